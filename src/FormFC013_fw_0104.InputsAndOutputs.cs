/*
 * Turns edits on the form's settings controls into device writes. Most handlers pass either a bit
 * pattern or a scaled number to SetMaskValue, together with a numeric target. The `allowwrite`
 * flag gates the combo box, check box and radio handlers. The text-entry handlers all share the
 * single `lastvalue` field: Enter handlers capture the text, successful writes update it, and
 * rejected input restores it. `reset` pauses ReadingTimer, polls for a status bit, then uses
 * SetValue, which writes only when the driver's read reports no communication error.
 */
using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormFC013_fw_0104 : Form
    {
        #region UserSettings
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Any other key falls through and does nothing, so typing characters never
                // triggers a write.
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR is true only when exactly one comparison holds, so it accepts values
                    // above -200 and up to 199.99. For example, -250 makes both comparisons true
                    // (rejected), 250 makes both false (rejected), and 25 makes only the first
                    // true (accepted).
                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                    {
                        // Locks on the form while the value is scaled, written and stored in
                        // `lastvalue`.
                        Monitor.Enter(this);
                        // Scales to hundredths so two decimals survive as an integer. For example,
                        // "21.5" gives 2150, which is passed with mask 0xFFFF to target 35.
                        // Convert.ToInt64 rounds to the nearest integer, with halves going to
                        // even.
                        long tmp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                        SetMaskValue(0xFFFF, tmp, 35);
                        // Records the accepted text so a later rejected entry can roll back to it.
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range input is not written; the box reverts to the last accepted
                        // or captured text.
                        DialogResult message = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures (format or overflow) get the same message and rollback as
                // out-of-range values.
                DialogResult message = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Applies the same check, scaling and write as the KeyDown handler when focus leaves the
        /// box. A value already committed with Enter is therefore sent a second time on Leave.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR range test as above: above -200 and at most 199.99.
                if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long tmp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    SetMaskValue(0xFFFF, tmp, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult message = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult message = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }
        #endregion

        #region CheckBox prepinace

        #region Inputs
        /// <summary>
        /// Sets bit 0x0100 of target 25 for "Regulation enable" and clears it for "Regulation
        /// disable". Any other text writes nothing, and nothing is written while `allowwrite` is
        /// false.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The match is exact and case-sensitive, so the combo box item strings must stay
                // identical to these literals.
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(0x0100, 0x0100, 25);
                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(0x0100, 0x0000, 25);
                }
            }
        }

        /// <summary>
        /// Same as the DI1 handler but on bit 0x0200 of target 25.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(0x0200, 0x0200, 25);
                }
                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(0x0200, 0x0000, 25);
                }
            }
        }

        /// <summary>
        /// "Normally open" sets bit 0x0400 of target 25 and "Normally close" clears it. The DI2
        /// handler below uses bit 0x0800 of the same target in the same way.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    SetMaskValue(0x0400, 0x0000, 25);
                }
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    SetMaskValue(0x0400, 0x0400, 25);
                }
            }
        }

        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    SetMaskValue(0x0800, 0x0000, 25);
                }
                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    SetMaskValue(0x0800, 0x0800, 25);
                }
            }
        }
        #endregion

        #region Outputs

        /// <summary>
        /// Checking sets bit 0x0002 of target 9 and writes a manual heat value of 100 into the low
        /// byte of target 10. Unchecking only clears the bit.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverHeat.Checked)
                {
                    // The enable bit is written before the value, so the flag reaches the device
                    // first.
                    SetMaskValue(0x0002, 0x0002, 9);
                    // Forces the text to 100 so the box shows the value that is about to be
                    // written.
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    Monitor.Enter(this);
                    // 100 fits in the low byte; mask 0x00FF keeps the cool value held in the high
                    // byte of target 10 unchanged by this call.
                    ushort tmp = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(0x00FF, tmp, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Only the enable bit is cleared; the last value in target 10 is left as it
                    // was.
                    SetMaskValue(0x0002, 0x0000, 9);
                }
            }
        }

        /// <summary>
        /// Mirror of the heat handler using bit 0x0004 of target 9. The value goes into the high
        /// byte of target 10.
        /// </summary>
        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverCool.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 9);
                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    Monitor.Enter(this);
                    // Shifting by 8 places the percentage in the high byte. For example, 100
                    // becomes 0x6400, written with mask 0xFF00.
                    ushort tmp = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text))<<8);
                    SetMaskValue(0xFF00, tmp, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 9);
                }
            }
        }

        /// <summary>
        /// Captures the text on focus so a rejected edit can restore what was shown before editing
        /// began.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }
        /// <summary>
        /// Commits the manual heat percentage on Enter, using the same parse, range and rollback
        /// pattern as the temperature box.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts values above -0.1 and up to 100. For example, -0.05 passes and is
                    // rounded to 0, while -1 and 101 are rejected.
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        // Rounds to a whole percent with halves going to even, so 99.6 becomes 100
                        // and 50.5 becomes 50.
                        ushort tmp = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                        // 0xFF is the same low-byte mask as 0x00FF in the checkbox handler.
                        SetMaskValue(0xFF, tmp, 10);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult message = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult message = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and low-byte write as the KeyDown handler, run when focus leaves the box.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    ushort tmp = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(0xFF, tmp, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult message = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult message = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the cool value text on focus for rollback.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Commits the manual cool percentage on Enter into the high byte of target 10.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        // For example, 75 becomes 75 << 8 = 0x4B00. The 0xFF00 mask keeps the heat
                        // value in the low byte.
                        ushort tmp = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text))<<8);
                        SetMaskValue(0xFF00, tmp, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult message = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult message = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same high-byte write as the KeyDown handler, run when focus leaves the box.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    ushort tmp = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text))<<8);
                    SetMaskValue(0xFF00, tmp, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult message = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult message = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        #endregion

        #region ControllerSetings
        /// <summary>
        /// Clears bit 0x0080 of target 28 when 2-pipe is checked and sets it otherwise.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // CheckedChanged fires on both check and uncheck. When another radio button in the
                // group takes the check, this handler runs again and takes the else branch.
                if ((Rb_ControllerType_FancoilType_2pipe.Checked))
                {
                    SetMaskValue(0x0080, 0x0000, 28);
                }
                else
                {
                    SetMaskValue(0x0080, 0x0080, 28);
                }
            }
        }
        #endregion

        #region SettingsStates
        #region SWCO
        /// <summary>
        /// Mirrors the checkbox onto bit 0x0020 of target 9. This is the same target as the heat
        /// and cool enable bits, but a different bit.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsManualSWCO.Checked)
                {
                    SetMaskValue(0x0020, 0x0020, 9);
                }
                else
                {
                    SetMaskValue(0x0020, 0x0000, 9);
                }
            }
        }
        #endregion
        /// <summary>
        /// Logical input level clears bit 0x0040 of target 28, and unchecking sets it. It shares
        /// target 28 with the fancoil type bit 0x0080.
        /// </summary>
        private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if ((Rb_SettingsStates_InputLevel_Logical.Checked))
                {
                    SetMaskValue(0x0040, 0x0000, 28);
                }
                else
                {
                    SetMaskValue(0x0040, 0x0040, 28);
                }
            }
        }
        #endregion

        #region Digital
        #region DI1
        /// <summary>
        /// Pulses bit 0x0001 of target 31: it is written to 0, then back to 1.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            // The order matters: the bit ends set, so the pulse leaves the enable state on.
            SetMaskValue(0x0001, 0x0000, 31);
            SetMaskValue(0x0001, 0x0001, 31);
        }

        /// <summary>
        /// "Disabled" clears bit 0x0001 of target 31. "Log(1)" and "Log(0)" both set it and then
        /// set or clear the same bit of target 30.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x0001, 0x0000, 31);
                }
                // Enable is written before the level bit, so the level is sent after the enable.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x0001, 0x0001, 31);
                    SetMaskValue(0x0001, 0x0001, 30);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x0001, 0x0001, 31);
                    SetMaskValue(0x0001, 0x0000, 30);
                }
            }
        }
        #endregion

        #region DI2
        /// <summary>
        /// Same scheme as DI1 but on bit 0x0002 of targets 31 and 30.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x0002, 0x0000, 31);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x0002, 0x0002, 31);
                    SetMaskValue(0x0002, 0x0002, 30);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x0002, 0x0002, 31);
                    SetMaskValue(0x0002, 0x0000, 30);
                }
            }
        }

        /// <summary>
        /// Alternative DI1 handler that uses target 30 as the enable bit and target 37 as the level
        /// bit. It also enables or disables the clear button.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x0001, 0x0000, 30);
                    // With latching disabled, the clear button is turned off, so its pulse handler
                    // cannot be clicked.
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x0001, 0x0001, 30);
                    // Target 37 is also written by the presence off delay with mask 0xFF00, while
                    // this call uses only bit 0x0001, so the two do not overlap.
                    SetMaskValue(0x0001, 0x0001, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x0001, 0x0001, 30);
                    SetMaskValue(0x0001, 0x0000, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI2 counterpart on bit 0x0002 of targets 30 and 37, toggling the DI2 clear button.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x0002, 0x0000, 30);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x0002, 0x0002, 30);
                    SetMaskValue(0x0002, 0x0002, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x0002, 0x0002, 30);
                    SetMaskValue(0x0002, 0x0000, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Pulses bit 0x0001 of target 30 from 0 back to 1, ending with the bit set.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue(0x0001, 0x0000, 30);
            SetMaskValue(0x0001, 0x0001, 30);
        }

        /// <summary>
        /// Pulses bit 0x0002 of target 30, ending with the bit set.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0002, 0x0000, 30);
            SetMaskValue(0x0002, 0x0002, 30);
        }
        #endregion
        #endregion
        #endregion

        #region Reset and set value
        /// <summary>
        /// Menu entry that runs the reset sequence on the form's thread.
        /// </summary>
        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// Requests a reset by setting bit 0x2 of target 2, then polls up to three times for bit
        /// 0x2000 in the status read. On success it writes 1 to 1001 via SetValue; otherwise it
        /// reports an error.
        /// </summary>
        private void reset()
        {
            // Stops periodic reads so they do not interleave with the polling reads below.
            ReadingTimer.Enabled = false;
            SetMaskValue(0x2, 0x2, 2);
            bool resetDone = false;
            // Three attempts, with 100 ms sleeps between failed polls. Thread.Sleep blocks the
            // form's thread for that time.
            for (int i = 0; i < 3; i++)
            {
                CreateAndRegisterVariables100(0x2, 1);
                mDriver.UpdateItem(mStatusItem);
                // `attributes` here is a form field, not a local, because it is used with out and
                // no declaration.
                long ReadData = m100Variables[0].GetInt64(0, out attributes, (ValueTransformation)2);
                // For example, a read of 0x2004 has bit 0x2000 set and counts as done, while
                // 0x0004 does not.
                if ((ReadData & 0x2000) > 0)
                {
                    // Runs only after the status bit is confirmed, so 1001 is written only after a
                    // successful poll.
                    SetValue(1, 1001);
                    DialogResult message = MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK);
                    resetDone = true;
                    break;
                }
                else
                {
                    // A failed poll waits before the next attempt; no sleep follows the third
                    // failure.
                    Thread.Sleep(100);
                }
            }
            // Shown only when all three polls missed bit 0x2000.
            if (!resetDone)
            {
                string text = "Reset error!";
                string caption = "Reset error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
            }

            // Reached on both outcomes, so periodic reading resumes after the message box closes.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Writes `setvalue` to address `adresa`. It reads first so the driver's attributes can be
        /// checked for a communication error before anything is sent.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // The read value itself is not used; the call exists to obtain the quality attributes.
            long ReadData = mStatus.GetInt64(0, out attributes, (ValueTransformation)2);
            // Tests the CommError flag within the quality bits; other quality flags do not block
            // the write.
            bool error = ((attributes.Quality & QualityStatus.CommError) == QualityStatus.CommError);
            if (error)
            {
                // When a communication error is flagged, only the message is shown and no write
                // happens.
                DialogResult result = MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
            }
            else
            {
                // Reuses the attributes from the read, and WriteItem then sends the item to the
                // driver.
                mStatus.SetInt64Value((ValueSelection)1, setvalue, attributes, (ValueTransformation)2);
                mDriver.WriteItem(mStatusItem);
            }
        }
        #endregion

        #region Return speed control delay and fan srart delay
        /// <summary>
        /// Commits the fan start delay on Enter. The value is stored in tenths, in the high byte of
        /// target 40.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts values above 0 and up to 255. For example, 0 makes both comparisons
                    // true and is rejected, and 256 is rejected.
                    if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // Divides by 10 and then rounds. For example, 130 gives 13, which is
                        // 0x0D00 after the shift; 4 rounds to 0.
                        ushort tmp = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text)/10)<<8);
                        SetMaskValue(0xFF00, tmp, 40);
                        lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult message = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult message = MessageBox.Show("Only number (0 -> 255)", "Fan start delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the delay text on focus for rollback.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
        }

        /// <summary>
        /// Same check, divide by 10, and high-byte write as the KeyDown handler, run when focus
        /// leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 0)
                {
                    Monitor.Enter(this);
                    ushort tmp = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text)/10) << 8);
                    SetMaskValue(0xFF00, tmp, 40);
                    lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult message = MessageBox.Show("Only number (0 -> 255)", "Edit return time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult message = MessageBox.Show("Only number (0 -> 255)", "Fan start delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the presence off delay on Enter into the high byte of target 37.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Unlike the other range checks, this one uses AND with >= 0, so both 0 and
                    // 255 are accepted.
                    if ((Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // No scaling is applied. For example, 30 becomes 0x1E00 with mask 0xFF00,
                        // leaving the latch bits in the low byte of target 37 unchanged.
                        ushort tmp = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                        SetMaskValue(0xFF00, tmp, 37);
                        lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult message = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                        Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult message = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same inclusive 0 to 255 check and write as the KeyDown handler, run when focus leaves
        /// the box.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort tmp = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                    SetMaskValue(0xFF00, tmp, 37);
                    lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult message = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                    Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult message = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the presence delay text on focus for rollback.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
        }
        #endregion

        /// <summary>
        /// Commits the manual fan percentage on Enter into the high byte of target 9.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Same range test as the heat and cool boxes: above -0.1 and up to 100.
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        // For example, 40 becomes 0x2800. The 0xFF00 mask leaves the enable bits
                        // 0x0002, 0x0004 and 0x0020 in the low byte of target 9 unchanged.
                        ushort tmp = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) << 8);
                        SetMaskValue(0xFF00, tmp, 9);
                        lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult message = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult message = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same high-byte write to target 9 as the KeyDown handler, run when focus leaves the box.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    ushort tmp = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) << 8);
                    SetMaskValue(0xFF00, tmp, 9);
                    lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult message = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult message = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
            }
        }
        
        /// <summary>
        /// Captures the fan value text on focus for rollback.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
        }
    }
}
