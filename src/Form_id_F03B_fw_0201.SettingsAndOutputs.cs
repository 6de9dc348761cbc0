/*
 * Turns user edits on the controller-settings and outputs parts of the form into masked writes
 * through SetMaskValue. Each numeric text box is checked when Return is pressed or when focus
 * leaves it. A valid number is scaled to an integer, shifted into the low or high byte where
 * needed, and written with a mask and an index. Invalid or unparsable input shows a message and
 * puts back lastvalue, the text saved by the box's Enter handler. Checkboxes set or clear single
 * bits only while allowwrite is true, reset writes a bit and polls a status value, and Dispose
 * releases the designer components.
 */
using System;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.WinControls;

namespace Caldelio
{
    public partial class Form_id_F03B_fw_0201 : Form
    {
        private void TbPband_Leave(object sender, EventArgs e)
        {
            try
            {
                // The text is parsed twice, once for each bound. Empty or non-numeric text throws
                // FormatException, which the catch below handles the same way as an out-of-range
                // value.
                if (Convert.ToDouble(this.Tb_ControllerSettings_Pband.Text) <= 6553.5 && Convert.ToDouble(this.Tb_ControllerSettings_Pband.Text) >= 0)
                {
                    // The form's monitor is held around the write and the lastvalue update, so
                    // other code that locks on this form cannot run between them.
                    Monitor.Enter(this);
                    // Scales to tenths. For example, 12.5 gives 125, and 6553.5 gives 65535, the
                    // largest value that fits the 0xFFFF mask. Convert.ToInt64 rounds to the
                    // nearest integer, with ties going to the even one, so 12.55 becomes 125.5 and
                    // then 126.
                    long M = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_Pband.Text) * 10);
                    SetMaskValue(0xFFFF, M, 26);
                    // Records the accepted text, so a later bad entry restores this value and not
                    // the one that was there before editing.
                    lastvalue = this.Tb_ControllerSettings_Pband.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Out-of-range numbers are not written. The box goes back to lastvalue, which
                    // is shared by every text box in this form and is refreshed by whichever Enter
                    // handler ran last.
                    DialogResult Result = MessageBox.Show("Only number (0 -> 6553,5)", "P band", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_Pband.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Reached on parse failure, for example "abc" or an empty box. The box is restored
                // exactly as in the out-of-range branch.
                DialogResult Result = MessageBox.Show("Only number (0 -> 65535)", "P band", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_Pband.Text = lastvalue;
            }
        }

        private void TbIconst_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // No scaling is done, so the value is an integer from 0 to 65535 written
                        // under the full 0xFFFF mask at index 27. A fraction is rounded to the
                        // nearest integer, for example 10.6 gives 11.
                        long M = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text));
                        SetMaskValue(0xFFFF, M, 27);
                        lastvalue = this.Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult Result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult Result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown check when focus leaves. Pressing Return and then tabbing away
        /// writes the same value twice, which is harmless because the write only depends on the
        /// text.
        /// </summary>
        private void TbIconst_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= 65535 && Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) >= 0)
                {
                    Monitor.Enter(this);
                    long M = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(0xFFFF, M, 27);
                    lastvalue = this.Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult Result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult Result = MessageBox.Show("Only number (0 -> 65535)", "I const", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on entry, so a rejected edit restores what the box held before the user
        /// changed it.
        /// </summary>
        private void TbIconst_Enter(System.Object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
        }

        /// <summary>
        /// Handles the time schedule step on Return. Valid input is 0 to 255, and the value is kept
        /// in the upper byte of index 38.
        /// </summary>
        private void TbTimeSchedStep_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Shifts the value into the high byte. For example, 3 gives 0x0300, and
                        // 255 gives 0xFF00, which still fits the ushort cast.
                        ushort M = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // Mask 0xFF00 limits the write to the upper byte. The temperature step
                        // uses the lower byte (0xFF) of the same index 38, so the two fields share
                        // one value.
                        SetMaskValue(0xFF00, M, 38);
                        lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult Result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult Result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the KeyDown handler above, with the same range, shift and mask.
        /// </summary>
        private void TbTimeSchedStep_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255 && Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort M = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    SetMaskValue(0xFF00, M, 38);
                    lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult Result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult Result = MessageBox.Show("Only number (0 -> 255)", "Time sched. step", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the current text for restoring on rejection.
        /// </summary>
        private void TbTimeSchedStep_Enter(System.Object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// Handles the edit return time on Return. The value is kept in the upper byte of index 41.
        /// </summary>
        private void TbEditReturnTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts a value only when exactly one test holds. Above 255, both
                    // tests are false. At or below -0.01, both tests are true. So the accepted
                    // range is greater than -0.01 up to 255. For example, -0.004 passes and is
                    // rounded to 0.
                    if (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= -0.01)
                    {
                        Monitor.Enter(this);
                        // Rounds and shifts into the high byte. For example, 30 gives 0x1E00.
                        ushort M = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        SetMaskValue(0xFF00, M, 41);
                        lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult Result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult Result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart, with the same XOR range check and high-byte write to index 41.
        /// </summary>
        private void TbEditReturnTime_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= -0.01)
                {
                    Monitor.Enter(this);
                    ushort M = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(0xFF00, M, 41);
                    lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult Result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult Result = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the current text for restoring on rejection.
        /// </summary>
        private void TbEditReturnTime_Enter(System.Object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Handles the temperature step on Return. Valid input is 0 to 2.55, stored in hundredths
        /// in the lower byte of index 38.
        /// </summary>
        private void TbTempStep_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_ControllerSettings_TempStep.Text) <= 2.55 && Convert.ToDouble(this.Tb_ControllerSettings_TempStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Scales to hundredths. 2.55 * 100 is 254.99999999999997 in double
                        // arithmetic, and Convert.ToInt64 rounds it to 255, the byte maximum.
                        // Similarly, 0.5 gives 50.
                        ushort M = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TempStep.Text) * 100.0));
                        // Mask 0xFF leaves the upper byte of index 38, the time schedule step,
                        // untouched.
                        SetMaskValue(0xFF, M, 38);
                        lastvalue = this.Tb_ControllerSettings_TempStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult Result = MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_TempStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult Result = MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TempStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the temperature step handler, with the same range, scale and
        /// low-byte mask.
        /// </summary>
        private void TbTempStep_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_ControllerSettings_TempStep.Text) <= 2.55 && Convert.ToDouble(this.Tb_ControllerSettings_TempStep.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort M = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TempStep.Text) * 100.0));
                    SetMaskValue(0xFF, M, 38);
                    lastvalue = this.Tb_ControllerSettings_TempStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult Result = MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TempStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult Result = MessageBox.Show("Only number (0 -> 2,55)", "Temperature step", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TempStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the current text for restoring on rejection.
        /// </summary>
        private void TbTempStep_Enter(System.Object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TempStep.Text;
        }

        /// <summary>
        /// Handles the temperature sensor correction on Return. This is the only field here that
        /// accepts negative values.
        /// </summary>
        private void TbTempSensCorr_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values greater than -200 up to 199.99. At -200 or below,
                    // both tests are true, so the value is rejected.
                    if (Convert.ToDouble(this.Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_ControllerSettings_TempSensCorr.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Scales to hundredths and keeps the sign, so M can be negative. For
                        // example, -1.5 gives -150 and 12.34 gives 1234. The value is passed as a
                        // long with mask 0xFFFF to index 36.
                        long M = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TempSensCorr.Text) * 100.0);
                        SetMaskValue(0xFFFF, M, 36);
                        lastvalue = this.Tb_ControllerSettings_TempSensCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult Result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                        this.Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult Result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart, with the same signed range and hundredths scaling to index 36.
        /// </summary>
        private void TbTempSensCorr_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_ControllerSettings_TempSensCorr.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_ControllerSettings_TempSensCorr.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long M = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TempSensCorr.Text) * 100.0);
                    SetMaskValue(0xFFFF, M, 36);
                    lastvalue = this.Tb_ControllerSettings_TempSensCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult Result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                    this.Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult Result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Temp sensor corr.", MessageBoxButtons.OK);
                this.Tb_ControllerSettings_TempSensCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the current text for restoring on rejection.
        /// </summary>
        private void TbTempSensCorr_Enter(System.Object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TempSensCorr.Text;
        }

        /// <summary>
        /// Menu entry for the software reset. It runs reset synchronously on the UI thread.
        /// </summary>
        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// Saves the manual overheat text for restoring on rejection.
        /// </summary>
        private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Only acts while allowwrite is true. When it is false, toggling the checkbox changes
        /// nothing through SetMaskValue.
        /// </summary>
        private void Chb_ControllerSettings_regulationtemp_Internal_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The bit is inverted. Checked clears bit 0x80 of index 28, and unchecked sets it.
                if (Chb_ControllerSettings_regulationtemp_Internal.Checked)
                {
                    SetMaskValue(0x80, 0x00, 28);
                }
                else
                {
                    SetMaskValue(0x80, 0x80, 28);
                }
            }
        }

        /// <summary>
        /// Handles the manual overheat value on Return. Valid input is 0 to 100, stored in the
        /// lower byte of index 10.
        /// </summary>
        private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values greater than -0.1 up to 100, so -0.05 passes and
                    // rounds to 0.
                    if (Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        // Rounds without scaling or shifting. For example, 42.5 rounds to the even
                        // 42, and 43.5 rounds to 44.
                        ushort M = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text)));
                        // Writes the low byte only, which leaves the overcool value in the high
                        // byte of index 10 unchanged.
                        SetMaskValue(0xFF, M, 10);
                        lastvalue = this.Tb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult Result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        this.Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult Result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                this.Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the overheat handler, with the same range and low-byte write to
        /// index 10.
        /// </summary>
        private void Tb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    ushort M = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(0xFF, M, 10);
                    lastvalue = this.Tb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult Result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    this.Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult Result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                this.Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Handles the manual overcool value on Return. It shares index 10 with overheat but uses
        /// the upper byte.
        /// </summary>
        private void TbManualovercool_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        // Shifts the rounded value into the high byte. For example, 100 gives
                        // 0x6400.
                        ushort M = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                        SetMaskValue(0xFF00, M, 10);
                        lastvalue = this.Tb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult Result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        this.Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult Result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                this.Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the overcool handler, with the same range and high-byte write.
        /// </summary>
        private void TbManualovercool_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    ushort M = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xFF00, M, 10);
                    lastvalue = this.Tb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult Result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    this.Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult Result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                this.Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the manual overcool text for restoring on rejection.
        /// </summary>
        private void TbManualovercool_Enter(System.Object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Ticking the box sets bit 0x02 of index 9 and then forces the overheat value to 100.
        /// Unticking only clears the bit and leaves the value byte as it was.
        /// </summary>
        private void ChbManualOverheat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbManualOverheat.Checked)
                {
                    SetMaskValue(0x02, 0x02, 9);
                    // Setting Text from code does not raise Leave or KeyDown, so the value 100 is
                    // written explicitly below.
                    this.Tb_Outputs_ManualOverHeat_Value.Text = "100";
                    Monitor.Enter(this);
                    // Repeats the low-byte write from the overheat text handlers for the forced
                    // value of 100.
                    ushort M = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(0xFF, M, 10);
                    lastvalue = this.Tb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x02, 0x00, 9);
                }
            }
        }

        /// <summary>
        /// Overcool version of the overheat checkbox handler. It uses bit 0x04 of index 9 and
        /// writes 100 to the high byte of index 10.
        /// </summary>
        private void ChbManualOverCool_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbManualOverCool.Checked)
                {
                    // Sets the overcool bit first, then writes 100 shifted to 0x6400 into the
                    // upper byte.
                    SetMaskValue(0x04, 0x04, 9);
                    this.Tb_Outputs_ManualOverCool_Value.Text = "100";
                    Monitor.Enter(this);
                    ushort M = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xFF00, M, 10);
                    lastvalue = this.Tb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x04, 0x00, 9);
                }
            }
        }

        /// <summary>
        /// Requests a reset by writing a bit, then polls a status value for confirmation. It shows
        /// "Reset OK!" on success or "Reset error!" after three failed polls.
        /// </summary>
        private void reset()
        {
            // Stops ReadingTimer for the whole sequence. Both exit paths turn it back on.
            this.ReadingTimer.Enabled = false;
            // Sets bit 0x0002 of index 2 and leaves the other bits of that value as they are.
            SetMaskValue(0x0002, 0x0002, 0x02);

            // Makes up to three attempts about 100 ms apart. Thread.Sleep blocks the UI thread, so
            // the form does not respond for up to about 300 ms.
            for (int i = 0; i < 3; i++)
            {
                // Registers the variables with the arguments 2 and 1, then has mDriver update
                // mStatusItem before m100Variables[0] is read.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);

                // Reads the raw current value. The attributes field is overwritten as an out
                // argument on each read.
                Int64 status = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
                // Bit 0x2000 marks success. For example, a status of 0x2001 gives 0x2000, which is
                // greater than zero, so the reset counts as confirmed.
                if ((status & 0x2000) > 0)
                {
                    // After confirmation, writes 1001 with SetValue at 1, then reports success and
                    // returns early.
                    SetValue(1, 1001);
                    DialogResult asd = MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK);
                    this.ReadingTimer.Enabled = true;
                    return;
                }
                // The bit is not set yet, so the code waits before the next poll.
                System.Threading.Thread.Sleep(100);
            }
            // All three polls failed to find bit 0x2000. The error is shown and polling resumes.
            DialogResult Result = MessageBox.Show("Reset error!", "Reset error!", MessageBoxButtons.OK);
            this.ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Standard Form disposal. The designer components container is disposed only on an
        /// explicit dispose, and the base Form is always given the call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
