/*
 * Checks the values typed into the controller-setting text boxes and writes them through
 * SetMaskValue as masked integers. Each box's Enter handler copies its text into the shared
 * lastvalue field. Its KeyDown handler on Return, and its Leave handler on every exit, parse the
 * text as a double and range-check it. They then scale it to an integer, shift it into the byte
 * its mask selects, and pass mask, value and an index to SetMaskValue while holding the form's
 * monitor. An accepted value becomes the new lastvalue; a rejected or unparsable one shows a
 * message box and puts lastvalue back into the box.
 */
#region using

using System;
using System.Windows.Forms;
using System.Threading;

using ESG.Graphs.Implementation;

using Caldelio;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;


#endregion

namespace Caldelio
{
    /// <summary>
    ///  Main App Classes form implementation class
    /// </summary>
    public partial class Form_id_F012_fw_0110 : Form
    {
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Inclusive range 0 to 25.5, which is the span of one byte once the value is
                    // scaled by 10.
                    if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                        {
                            // The form's monitor is held around the write and the lastvalue
                            // update, so code on another thread that locks this form instance
                            // waits until both are done.
                            Monitor.Enter(this);
                            // Scales to tenths and moves the result into the high byte. For
                            // example, 2.5 gives 25, and shifting left by 8 gives 0x1900 (6400).
                            // The upper bound 25.5 gives 255, which becomes 0xFF00, so the UInt16
                            // cast always holds the result. Convert.ToInt64 rounds to the nearest
                            // integer rather than truncating, so 1.26 becomes 13, not 12.
                            UInt16 tempdata = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10)) << 8);
                            // Mask 0xFF00 matches the shifted value, so only the high byte at
                            // index 43 is targeted.
                            SetMaskValue(0xFF00, tempdata, 43);
                            // Storing the accepted text makes it the value restored after the next
                            // rejected edit.
                            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            // The dialog result is not used; the box is simply reset to the last
                            // accepted or entered text.
                            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                            Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                        }
                }
            }
            catch (System.Exception ex)
            {
                // Reached when the text cannot be parsed as a double, for example an empty box or
                // letters.
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same validation and write when focus leaves the box, with no key test. A value
        /// already committed with Return is therefore sent again with the same text when the user
        /// tabs away.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 && Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        UInt16 tempdata = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10)) << 8);
                        SetMaskValue(0xFF00, tempdata, 43);
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Super long push time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot taken on focus so that a rejected edit can restore the text that was there
        /// before typing.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }

        /// <summary>
        /// Return-key commit for P band, a full 16-bit setting stored in tenths.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The upper bound 6553.5 is chosen so that multiplying by 10 gives 65535, the
                    // largest unsigned 16-bit value.
                    if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0)
                        {
                            Monitor.Enter(this);
                            // Not shifted, because the mask covers the whole word. For example,
                            // 100.25 gives 1002.5, which Convert.ToInt64 rounds to the even
                            // integer 1002.
                            Int64 tempdata = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
                            // Mask 0xFFFF targets all 16 bits at index 26.
                            SetMaskValue(0xFFFF, tempdata, 26);
                            lastvalue = Tb_ControllerSettings_PBand.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 6553,5)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                            Tb_ControllerSettings_PBand.Text = lastvalue;
                        }
                }
            }
            catch (System.Exception ex)
            {
                // Parse failures land here, and the box reverts to lastvalue.
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits P band on focus loss using the same range, scaling and index as the Return
        /// handler.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 && Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        Int64 tempdata = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
                        SetMaskValue(0xFFFF, tempdata, 26);
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 6553,5)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "P band", System.Windows.Forms.MessageBoxButtons.OK);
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
                    // Inclusive range 0 to 65535, the full unsigned 16-bit span.
                    if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                        {
                            Monitor.Enter(this);
                            // Fractional input is rounded, not rejected. Ties go to the even
                            // integer: 10.5 becomes 10 and 11.5 becomes 12.
                            Int64 tempdata = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                            // Whole-word mask at index 27.
                            SetMaskValue(0xFFFF, tempdata, 27);
                            lastvalue = Tb_ControllerSettings_Iconst.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                            Tb_ControllerSettings_Iconst.Text = lastvalue;
                        }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        Int64 tempdata = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        SetMaskValue(0xFFFF, tempdata, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "I const", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Keeps the time schedule step text so it can be restored if the new entry fails.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// Return-key commit for the time schedule step, a one-byte value in whole units.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Inclusive 0 to 255 fits one byte without scaling.
                    if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                        {
                            Monitor.Enter(this);
                            // Places whole units in the high byte. For example, 7 gives 0x0700
                            // (1792), and 255 gives 0xFF00.
                            UInt16 tempdata = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))) << 8);
                            // Index 38 is also written by the temperature-step handlers, with mask
                            // 0xFF. This handler uses the high byte and that one the low byte, so
                            // the two masks do not overlap.
                            SetMaskValue(0xFF00, tempdata, 38);
                            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                            Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                        }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the time schedule step, writing the same high byte of index 38.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        UInt16 tempdata = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text))) << 8);
                        SetMaskValue(0xFF00, tempdata, 38);
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Time sched. step", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Keeps the edit return time text for restoring after a rejected entry.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Return-key commit for edit return time, one byte in whole units.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR passes only values above 0 up to 255. For 100 the test is true ^
                    // false, which is true. For 0 or any negative number both sides are true, so
                    // the result is false and the box reverts. For 300 both sides are false, which
                    // is also a rejection.
                    if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
                        {
                            Monitor.Enter(this);
                            // Whole units shifted into the high byte: 30 gives 0x1E00 (7680).
                            UInt16 tempdata = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))) << 8);
                            // Only the high byte of index 41 is targeted by mask 0xFF00.
                            SetMaskValue(0xFF00, tempdata, 41);
                            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                            Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                        }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for edit return time. It uses the same XOR test, so 0 is rejected here
        /// too.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        UInt16 tempdata = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text))) << 8);
                        SetMaskValue(0xFF00, tempdata, 41);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Edit return time", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Keeps the temperature step text for restoring after a rejected entry.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// Return-key commit for the temperature step, one byte stored in hundredths.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The bound 2.55 times 100 gives 255, the largest value one byte can hold.
                    if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
                        {
                            Monitor.Enter(this);
                            // Hundredths go into the low byte with no shift: 1.2 gives 120.
                            // Because Convert.ToInt64 rounds to the nearest integer, a 2.55 * 100
                            // product that lands slightly under 255 still becomes 255.
                            UInt16 tempdata = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                            // Mask 0xFF targets the low byte of index 38, the same index whose
                            // high byte holds the time schedule step.
                            SetMaskValue(0xFF, tempdata, 38);
                            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                            Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                        }
                }
            }
            catch (System.Exception ex)
            {
                // Parse failures show the same range text and revert the box.
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the temperature step, writing the low byte of index 38.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 && Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        UInt16 tempdata = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                        SetMaskValue(0xFF, tempdata, 38);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Keeps the temperature sensor correction text for restoring after a rejected entry.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// Return-key commit for the sensor correction, a signed value stored in hundredths.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR passes values above -200 up to 199.99. For 12.5 the test is true ^
                    // false, which is true. For -200 both sides are true, so it is rejected. For
                    // 250 both sides are false, also rejected. A value such as -199.995 is
                    // accepted.
                    if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
                        {
                            Monitor.Enter(this);
                            // Scaled to hundredths and kept signed. For example, -12.34 gives
                            // about -1233.99999, which rounds to -1234. That negative Int64 is
                            // passed to SetMaskValue with mask 0xFFFF at index 36.
                            Int64 tempdata = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                            SetMaskValue(0xFFFF, tempdata, 36);
                            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                            Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                        }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the sensor correction, with the same XOR range and scaling.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 tempdata = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                        SetMaskValue(0xFFFF, tempdata, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Keeps the number-of-slave text for restoring after a rejected entry.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }

        /// <summary>
        /// Return-key commit for the number of slaves, one byte in whole units.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Only the value is checked here, not its form. Text such as "3.5" passes this
                    // test as a double.
                    if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 && Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0)
                        {
                            Monitor.Enter(this);
                            // The finally releases the monitor even if the integer parse or
                            // SetMaskValue throws; the exception then reaches the outer catch.
                            try
                            {
                            // The text is parsed straight to an integer, not through a double.
                            // "3.5" therefore throws FormatException here and takes the catch
                            // path, while "12" gives 0x0C00 (3072).
                            UInt16 tempdata = (UInt16)((Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text)) << 8);
                            // High byte of index 28.
                            SetMaskValue(0xFF00, tempdata, 28);
                            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                            }
                            finally
                            {
                            Monitor.Exit(this);
                            }
                        }
                        else
                        {
                            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Number of slave", System.Windows.Forms.MessageBoxButtons.OK);
                            Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                        }
                }
            }
            catch (System.Exception ex)
            {
                // Shown for non-numeric text and for decimal text that the integer parse refuses.
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Number of slave", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the number of slaves. It uses the same integer-only parse, guarded
        /// by try/finally.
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
                        UInt16 tempdata = (UInt16)((Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text)) << 8);
                        SetMaskValue(0xFF00, tempdata, 28);
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Number of slave", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Number of slave", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }

        /// <summary>
        /// Keeps the temperature correction text for restoring after a rejected entry.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// Return-key commit for the set-temperature correction. Its bounds are not fixed in the
        /// code but are read from valueminreltempcorr and valuemaxreltempcorr each time.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR passes min <= x <= max. With a minimum of -5 and a maximum of 5: 2
                    // gives true ^ false, so it is accepted; -6 gives true ^ true, rejected; 6
                    // gives false ^ false, rejected. The lower bound is inclusive here because
                    // this test uses < rather than <=.
                    if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
                        {
                            Monitor.Enter(this);
                            // Stored signed in hundredths: -2.5 gives -250 and 1.25 gives 125.
                            Int64 tempdata = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                            // Full-word mask at index 11.
                            SetMaskValue(0xFFFF, tempdata, 11);
                            lastvalue = Tb_Temperature_SetTempCorrection.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            // The message is built from the current bounds, so it always shows the
                            // limits that were just applied.
                            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", System.Windows.Forms.MessageBoxButtons.OK);
                            Tb_Temperature_SetTempCorrection.Text = lastvalue;
                        }
                }
            }
            catch (System.Exception ex)
            {
                // Reached when the box text, or either bound, cannot be converted to a double.
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the temperature correction, using the same bounds read at the
        /// moment it runs.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
                    {
                        Monitor.Enter(this);
                        Int64 tempdata = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                        SetMaskValue(0xFFFF, tempdata, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")", "Value out of range", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Only records the day heating temperature text on entry, so a later rejected edit of that
        /// box can restore it.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

    }
}
