/*
 * Form event handlers that turn operator edits into masked writes through SetMaskValue. Each write
 * takes a bit mask, a value and an index. Temperature text boxes follow a fixed pattern: the Enter
 * handler saves the current text into a shared field (lastvalue, valueminreltempcorr or
 * valuemaxreltempcorr). Return or Leave then parses the text, range-checks it, scales it to
 * hundredths and writes it, or shows a message and restores the saved text. Combo boxes, radio
 * buttons and check boxes set or clear single bits when allowwrite is true. reset() pauses
 * ReadingTimer while it requests a reset and polls a status bit.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0113 : Form
    {
        /// <summary>
        /// Commits the day cooling setpoint when focus leaves the box. It keeps the same parse,
        /// range-check, scale and write steps as the Return handlers below, using index 17. On
        /// rejection it restores the text from lastvalue, the field the Enter handlers fill.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    // Scales to hundredths: an entry of 21.5 becomes 2150. Convert.ToInt64 rounds
                    // a fractional result to the nearest integer, with midpoints going to the even
                    // neighbour. Parsing follows the current culture, which is why the messages
                    // show a comma as the decimal separator.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
                    // Mask 65535 covers the low 16 bits. The scaled value goes to index 17, the
                    // slot the night (18) and depression (19) handlers keep separate from.
                    SetMaskValue(65535L, value, 17);
                    // Updates the restore point only after the write call returns, so a later
                    // rejected entry falls back to this accepted text.
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Out-of-range input ends here. The box is reset to the last accepted or
                    // entered text, so nothing is written for this entry.
                    DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Parse failures and any exception from the write path land here, with the same
                // message and restore as the range failure.
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the text on entry so Return or Leave can put it back if the new input is
        /// rejected. lastvalue is one field shared by several boxes, and only the most recent Enter
        /// counts.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Return is the only key acted on; other keys pass through without parsing. This lets the
        /// user type freely and commit explicitly, while the Leave handler commits on focus loss.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same -200 < x <= 199.99 window as the day setpoint, by the same XOR rule.
                    if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
                        // Night cooling setpoint goes to index 18 with the full 16-bit mask. The
                        // Leave handler writes the same index, so pressing Return and then tabbing
                        // away writes the value twice.
                        SetMaskValue(65535L, value, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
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
        /// Focus-loss twin of the Return handler above: same check, scale and index 18, so a value
        /// is committed however the user leaves the box.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
                    SetMaskValue(65535L, value, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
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
        /// Saves the depression cooling text into the shared lastvalue for restoring on rejection.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Return-key commit for the depression cooling setpoint, range -200 &lt; x &lt;= 199.99,
        /// scaled by 100.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
                        // Depression cooling setpoint lives at index 19.
                        SetMaskValue(65535L, value, 19);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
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
        /// Focus-loss commit for the depression cooling setpoint, mirroring the Return handler with
        /// index 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
                    SetMaskValue(65535L, value, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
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
        /// This box uses its own restore field, valueminreltempcorr, rather than lastvalue, so its
        /// saved text is not overwritten by the setpoint boxes.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Return-key commit for the minimum relative correction, which is accepted only at zero or
        /// below.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // With 0.0 as the upper bound the XOR accepts -200 < x <= 0. For x = 1.5 both
                    // comparisons are false and it is rejected; for x = -250 both are true and it
                    // is rejected.
                    if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // The factor is -100, so the non-positive entry is sent as a non-negative
                        // magnitude: -1.5 becomes 150, and 0 becomes 0.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
                        // Minimum relative correction goes to index 32, next to the maximum
                        // correction at 33.
                        SetMaskValue(65535L, value, 32);
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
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
        /// Focus-loss version of the minimum correction commit, with the same -200 &lt; x &lt;= 0
        /// window and negated scaling.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // For -12.34 the check passes (-12.34 <= 0 is true, -12.34 <= -200 is false), and
                // -12.34 * -100 gives 1234.
                if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
                    SetMaskValue(65535L, value, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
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
        /// Saves into valuemaxreltempcorr, the restore field used only by the maximum correction
        /// handlers.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Return-key commit for the maximum relative correction.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 <= x <= 199.99. A negative value is rejected because both
                    // comparisons are true and XOR gives false.
                    if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0))
                    {
                        Monitor.Enter(this);
                        // The positive factor here differs from the minimum correction: 3.25
                        // becomes 325, written to index 33.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
                        SetMaskValue(65535L, value, 33);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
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
        /// Focus-loss commit for the maximum relative correction, index 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same 0 <= x <= 199.99 window as the Return path.
                if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
                    SetMaskValue(65535L, value, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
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
        /// Stores the minimum user setting text in the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Return-key commit for the minimum user setting, using the same -200 &lt; x &lt;= 199.99
        /// window as the cooling setpoints.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
                        // Minimum user setting goes to index 34.
                        SetMaskValue(65535L, value, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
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
        /// Focus-loss commit for the minimum user setting, index 34.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
                    SetMaskValue(65535L, value, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the maximum user setting text in the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Return-key commit for the maximum user setting, range -200 &lt; x &lt;= 199.99.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0);
                        // Maximum user setting goes to index 35, directly after the minimum at 34.
                        SetMaskValue(65535L, value, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the maximum user setting, index 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0);
                    SetMaskValue(65535L, value, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult result = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Maps DI1's regulation choice to bit 8 (mask 256) at index 25, the word that also holds
        /// DI2 regulation and both normal-state bits.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When allowwrite is false, a selection change only updates the control and nothing is
            // written.
            if (allowwrite)
            {
                // Compares the displayed text, so any text other than these two exact strings
                // writes nothing.
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(256L, 256L, 25);
                }

                // A disable choice clears only bit 8; the masks leave the other bits of index 25
                // out of the write.
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(256L, 0L, 25);
                }
            }
        }

        /// <summary>
        /// DI2 regulation uses bit 9 (mask 512) of index 25: set for enable, cleared for disable.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(512L, 512L, 25);
                }

                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(512L, 0L, 25);
                }
            }
        }

        /// <summary>
        /// DI1 normal state uses bit 10 (mask 1024) of index 25.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Normally close clears the bit and normally open sets it, the reverse polarity of
                // the regulation bits above.
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    SetMaskValue(1024L, 0L, 25);
                }

                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    SetMaskValue(1024L, 1024L, 25);
                }
            }
        }

        /// <summary>
        /// DI2 normal state uses bit 11 (mask 2048) of index 25, with the same polarity as DI1:
        /// close clears, open sets.
        /// </summary>
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    SetMaskValue(2048L, 0L, 25);
                }

                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    SetMaskValue(2048L, 2048L, 25);
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires both when the button is checked and when it is unchecked, so each
        /// change lands in one of the two branches.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // 2-pipe clears bit 7 (mask 128) at index 28; any other state of this button sets
                // it.
                if (Rb_ControllerType_FancoilType_2pipe.Checked)
                {
                    SetMaskValue(128L, 0L, 28);
                }
                else
                {
                    SetMaskValue(128L, 128L, 28);
                }
            }
        }

        /// <summary>
        /// Mirrors the check box into bit 5 (mask 32) of index 9: checked sets it, unchecked clears
        /// it.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsManualSWCO.Checked)
                {
                    SetMaskValue(32L, 32L, 9);
                }
                else
                {
                    SetMaskValue(32L, 0L, 9);
                }
            }
        }

        /// <summary>
        /// Pulses bit 0 of index 31 by writing 0 and then 1, leaving it set. Unlike the selection
        /// handlers, this runs without the allowwrite check.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(1L, 0L, 31);
            SetMaskValue(1L, 1L, 31);
        }

        /// <summary>
        /// Latch selection for DI1 on index 31. Disabled clears bit 0, and both Log options set it.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(1L, 0L, 31);
                }

                // Log(1) also sets bit 0 at index 30.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(1L, 1L, 31);
                    SetMaskValue(1L, 1L, 30);
                }

                // Log(0) sets the same bit at index 31 but clears bit 0 at index 30, so index 30
                // carries the chosen level.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(1L, 1L, 31);
                    SetMaskValue(1L, 0L, 30);
                }
            }
        }

        /// <summary>
        /// DI2 counterpart of the handler above, using bit 1 (mask 2) at indexes 31 and 30.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(2L, 0L, 31);
                }

                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(2L, 2L, 31);
                    SetMaskValue(2L, 2L, 30);
                }

                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(2L, 2L, 31);
                    SetMaskValue(2L, 0L, 30);
                }
            }
        }

        /// <summary>
        /// Second DI1 latch handler, using index 30 as the enable bit and index 37 as the level
        /// bit. It also sets whether the clear button can be pressed.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(1L, 0L, 30);
                    // With the latch disabled there is nothing to clear, so the DI1 clear button
                    // is greyed out.
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }

                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    // Log(1) sets bit 0 at both index 30 and index 37, while Log(0) sets it at 30
                    // and clears it at 37. Either choice enables the clear button.
                    SetMaskValue(1L, 1L, 30);
                    SetMaskValue(1L, 1L, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }

                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(1L, 1L, 30);
                    SetMaskValue(1L, 0L, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI2 version of the handler above, using bit 1 (mask 2) at indexes 30 and 37 and toggling
        /// the DI2 clear button.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(2L, 0L, 30);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }

                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(2L, 2L, 30);
                    SetMaskValue(2L, 2L, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }

                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(2L, 2L, 30);
                    SetMaskValue(2L, 0L, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Clears and then re-sets bit 0 at index 30, so the enable bit ends set after the pulse.
        /// It runs without the allowwrite check.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue(1L, 0L, 30);
            SetMaskValue(1L, 1L, 30);
        }

        /// <summary>
        /// Same clear-then-set pulse for DI2, on bit 1 of index 30.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(2L, 0L, 30);
            SetMaskValue(2L, 2L, 30);
        }

        /// <summary>
        /// The menu entry routes straight to reset(), which handles its own messaging.
        /// </summary>
        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// Requests a reset and confirms it by polling a status bit, reporting success or failure
        /// in a message box.
        /// </summary>
        private void reset()
        {
            // Stops ReadingTimer so its periodic reads do not run while this method drives its own
            // status reads. It is re-enabled at the end on both outcomes.
            ReadingTimer.Enabled = false;
            // The reset request is bit 1 (mask 2) at index 2.
            SetMaskValue(2L, 2L, 2);
            bool resetDone = false;
            // At most three polls with a 100 ms sleep after each miss, all on the calling UI
            // thread, so the form stays unresponsive for roughly 300 ms plus read time when the
            // bit never appears.
            for (int i = 0; i < 3; i++)
            {
                // Rebuilds the variable set and refreshes mStatusItem through the driver before
                // each read, so every poll takes a new reading.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                // Reads the first variable as a 64-bit integer. attributes is a field filled as an
                // out parameter, so this call overwrites it.
                long int64 = m100Variables[0].GetInt64(ValueSelection.De, out attributes, ValueTransformation.Full);
                // Success is bit 13 (mask 8192) of that value. For example, a reading of 8193
                // passes because 8193 & 8192 = 8192.
                if ((int64 & 8192L) > 0)
                {
                    // After a confirmed reset, writes 1001 through SetValue with first argument 1,
                    // before the success message is shown.
                    SetValue(1, 1001);
                    DialogResult dialogResult = MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK);
                    resetDone = true;
                    break;
                }
                // Waits between polls. It is reached only when the bit was not seen, since success
                // breaks out first.
                System.Threading.Thread.Sleep(100);
            }
            // resetDone stays false only if all three polls missed the bit.
            if (!resetDone)
            {
                DialogResult result = MessageBox.Show("Reset error!", "Reset error!", MessageBoxButtons.OK);
            }
            // Restarts periodic reading once the reset attempt has finished.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Saves the combo box text into the shared lastvalue, the same field used by the
        /// temperature text boxes.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }
    }
}
