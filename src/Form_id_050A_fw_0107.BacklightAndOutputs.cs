/*
 * Turns edits on the form's output overrides, digital-input latch settings, VAV and air-quality
 * parameters and backlight options into masked writes through SetMaskValue or SetValueFromControl,
 * each aimed at a numbered target. The numeric text boxes share one pattern: the Enter handler
 * stores the current text in lastvalue, and the Return-key and Leave handlers parse, range check
 * and scale the text, write it, and on an out-of-range value or a parse exception show a message
 * and put lastvalue back. The radio, check box and combo box handlers write only while allowwrite
 * is true. Several controls share one target by using disjoint masks: target 10 holds the heat
 * value in its low byte and the cool value in its high byte. The reset path stops ReadingTimer,
 * requests a reset, polls a status bit up to three times and confirms through SetValue, which
 * reads an item, checks its quality and writes only when the quality is not bad.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_050A_fw_0107 : Form
    {
        /// <summary>
        /// On Return, writes the heat override into the low byte of target 10 with mask 255. Other
        /// keys do nothing. Text that is out of range or cannot be parsed is replaced by lastvalue.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The text is parsed with the current culture. The lower bound of -0.1 lets
                    // values such as -0.05 through, and those round to 0, so only 0 to 100 can
                    // reach the write.
                    if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 && Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) > -0.1)
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest integer, with ties going to the
                        // even value, so 50.5 becomes 50 and 51.5 becomes 52. The result is at
                        // most 100, so it fits the low byte.
                        ushort x = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                        SetMaskValue(255, x, 10);
                        // The accepted text becomes the new fallback, so a later bad entry reverts
                        // to this value and not to the text from before the edit.
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // A conversion exception, for example from empty or non-numeric text, takes the
                // same path as an out-of-range value: it shows a message and restores the last
                // accepted text.
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Does the same as the Return-key path when focus leaves the box, so a value typed without
        /// pressing Return is still written or reverted.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 && Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) > -0.1)
                {
                    Monitor.Enter(this);
                    ushort x = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                    SetMaskValue(255, x, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Remembers the text on entry so that a rejected edit in the cool override box can restore
        /// it.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Writes the cool override into the high byte of target 10. The value is shifted left by 8
        /// and masked with 255 &lt;&lt; 8 (65280), which leaves the heat value in the low byte
        /// alone. For example, 75 becomes 75 &lt;&lt; 8 = 19200.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 && Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) > -0.1)
                    {
                        Monitor.Enter(this);
                        // A value of at most 100 shifted by 8 is at most 25600, so the cast to
                        // ushort keeps every bit.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        SetMaskValue(255 << 8, value, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the cool Return handler. It uses the same shift, mask and fallback
        /// rules.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 && Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) > -0.1)
                {
                    Monitor.Enter(this);
                    ushort x = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(255 << 8, x, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// A checked 2-pipe option clears bit 128 of target 28, and the other state sets it. The
        /// return keeps both writes from happening.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerType_FancoilType_2pipe.Checked)
                {
                    SetMaskValue(128, 0, 28);
                    return;
                }
                SetMaskValue(128, 128, 28);
            }
        }

        /// <summary>
        /// Sets or clears bit 32 of target 9 to match the check box. Bit 32 lies in the low byte,
        /// so it does not overlap the VAV override, which this code writes into the high byte of
        /// target 9.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsManualSWCO.Checked)
                {
                    SetMaskValue(32, 32, 9);
                    return;
                }
                SetMaskValue(32, 0, 9);
            }
        }

        /// <summary>
        /// Writes 0 and then 1 to bit 1 of target 31, so the bit ends set after passing through a
        /// cleared state.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(1, 0, 31);
            SetMaskValue(1, 1, 31);
        }

        /// <summary>
        /// Maps the DI1 latch choice text onto two bits. "Disabled" clears bit 1 of target 31.
        /// "Log(1)" sets it and also sets bit 1 of target 30. "Log(0)" sets it and clears bit 1 of
        /// target 30. Any other text writes nothing.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(1, 0, 31);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(1, 1, 31);
                    SetMaskValue(1, 1, 30);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(1, 1, 31);
                    SetMaskValue(1, 0, 30);
                }
            }
        }

        /// <summary>
        /// DI2 version of the latch mapping. It uses bit 2 on targets 31 and 30, so it does not
        /// disturb the DI1 bit 1 in those words.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(2, 0, 31);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(2, 2, 31);
                    SetMaskValue(2, 2, 30);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(2, 2, 31);
                    SetMaskValue(2, 0, 30);
                }
            }
        }

        /// <summary>
        /// Reads the checked state of Rb_ControllerSettings_Convector_Enable, not of the control in
        /// this handler's name, and sets or clears bit 64 of target 28. That bit is separate from
        /// the 2-pipe bit 128 in the same word.
        /// </summary>
        private void Rb_ControllerSettings_Autocalibration_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Convector_Enable.Checked)
                {
                    SetMaskValue(64, 64, 28);
                    return;
                }
                SetMaskValue(64, 0, 28);
            }
        }

        /// <summary>
        /// Second DI1 latch mapping, on targets 30 and 37. "Disabled" clears bit 1 of target 30 and
        /// disables the clear button. Either "Log" choice sets that bit, writes the chosen level
        /// into bit 1 of target 37 and enables the clear button.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(1, 0, 30);
                    // The clear button is usable only while the latch is enabled. Text that
                    // matches no case leaves both the bits and the button as they were.
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(1, 1, 30);
                    SetMaskValue(1, 1, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(1, 1, 30);
                    SetMaskValue(1, 0, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI2 version of the second latch mapping. It uses bit 2 on targets 30 and 37 and turns
        /// Bt_Digital_LatchDI2Clear on or off.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(2, 0, 30);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(2, 2, 30);
                    SetMaskValue(2, 2, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(2, 2, 30);
                    SetMaskValue(2, 0, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Clears bit 1 of target 30 and then sets it again, leaving the DI1 latch-enable bit set
        /// after a cleared state.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue(1, 0, 30);
            SetMaskValue(1, 1, 30);
        }

        /// <summary>
        /// Same clear-then-set sequence for bit 2 of target 30. The bit ends set, matching the
        /// enabled state that made this button clickable.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(2, 0, 30);
            SetMaskValue(2, 2, 30);
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// Runs on the calling thread and blocks it for up to three reads plus three 100 ms sleeps.
        /// ReadingTimer is off for the whole sequence and is turned back on after either outcome.
        /// </summary>
        private void reset()
        {
            ReadingTimer.Enabled = false;
            // Sets bit 2 of target 2 to request the reset before the status polling starts.
            SetMaskValue(2, 2, 2);
            bool resetOk = false;
            // Up to three attempts. The first one that sees the status bit ends the loop, so the
            // wait after the request is at most about 300 ms plus read time.
            for (int i = 0; i < 3; i++)
            {
                // Each attempt registers the variables again with arguments 2 and 1 and refreshes
                // mStatusItem, so m100Variables[0] holds a fresh read before the bit test.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                // Tests the raw value against 8192, which is bit 13. For example, a raw value of
                // 8193 has the bit set and counts as success, while 4096 does not.
                if ((((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw) & 8192L) > 0L)
                {
                    // After success, writes 1 to address 1001 through SetValue. If that read comes
                    // back with bad quality, SetValue shows its own error message, but "Reset OK!"
                    // is still shown here.
                    SetValue(1, 1001);
                    DialogResult dialogResult = MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK);
                    resetOk = true;
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
            // Reached with resetOk still false only when none of the three polls saw bit 13.
            if (!resetOk)
            {
                DialogResult result = MessageBox.Show("Reset error!", "Reset error!", MessageBoxButtons.OK);
            }
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Registers the variable for adresa, refreshes it through the driver and checks the
        /// quality of that read. Only a read whose quality lacks the Bad flag leads to writing
        /// setvalue, which is then sent with WriteItem.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            long int64 = mStatus.GetInt64(ValueSelection.Value, out runtimeValueAttributes, ValueTransformation.Raw);
            // The test matches whenever all Bad flag bits are present, whatever other quality bits
            // are set. In that case nothing is written and the method returns after the message.
            if ((runtimeValueAttributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                DialogResult dialogResult = MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
                return;
            }
            // The attributes from the read are passed to the write. The short is widened to long
            // and sent in raw form, without scaling.
            mStatus.SetInt64Value(ValueSelection.WriteValue, (long)setvalue, runtimeValueAttributes, ValueTransformation.Raw);
            mDriver.WriteItem(mStatusItem);
        }

        /// <summary>
        /// Stores the VAV override text on entry so a rejected value can be restored.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
        }

        /// <summary>
        /// Writes the VAV override into the high byte of target 9 with mask 65280. This leaves the
        /// low byte, including bit 32 from the SWCO check box, untouched. For example, 40 becomes
        /// 40 &lt;&lt; 8 = 10240.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= 100 && Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) > -0.1)
                    {
                        Monitor.Enter(this);
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text)) << 8);
                        SetMaskValue(255 << 8, value, 9);
                        lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the VAV override Return handler. It uses the same range, shift and
        /// fallback.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= 100 && Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) > -0.1)
                {
                    Monitor.Enter(this);
                    ushort x = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text)) << 8);
                    SetMaskValue(255 << 8, x, 9);
                    lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes the VAV minimum to the whole of target 137 (mask 65535) in hundredths. Commas
        /// become periods and the invariant culture is used, so "2,35" and "2.35" both give 235.
        /// Values from just above -0.01 up to 10 are accepted, so the largest write is 1000.
        /// </summary>
        private void TbVAVminimum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && allowwrite)
            {
                try
                {
                    double num = Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    if (num <= 10 && num > -0.01)
                    {
                        Monitor.Enter(this);
                        // Multiplying by 100 and then rounding absorbs floating-point error: 2.35
                        // × 100 is not exactly 235 in a double but still rounds to 235.
                        ushort registerValue = (ushort)Convert.ToInt64(Convert.ToDouble(num) * 100.0);
                        SetMaskValue(65535, registerValue, 137);
                        lastvalue = TbVAVminimum.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                        TbVAVminimum.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    DialogResult result = MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                    TbVAVminimum.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Leave counterpart of the VAV minimum handler. It writes only while allowwrite is true
        /// and uses the same scaling and fallback.
        /// </summary>
        private void TbVAVminimum_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    double num = Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    if (num <= 10 && num > -0.01)
                    {
                        Monitor.Enter(this);
                        ushort x = (ushort)Convert.ToInt64(Convert.ToDouble(num) * 100.0);
                        SetMaskValue(65535, x, 137);
                        lastvalue = TbVAVminimum.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                        TbVAVminimum.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    DialogResult result = MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                    TbVAVminimum.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Stores the VAV minimum text on entry so a rejected value can be restored.
        /// </summary>
        private void TbVAVminimum_Enter(object sender, EventArgs e)
        {
            lastvalue = TbVAVminimum.Text;
        }

        /// <summary>
        /// Stores the band text on entry so a rejected value can be restored.
        /// </summary>
        private void TbAQPband_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAQPband.Text;
        }

        /// <summary>
        /// On Return, and only while allowwrite is true, writes the band as a plain integer into
        /// all 16 bits of target 138.
        /// </summary>
        private void TbAQPband_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && allowwrite)
            {
                try
                {
                    // Commas are turned into periods and the text is parsed with the invariant
                    // culture. Accepted values are 0 to 5000 after rounding, which fits in a
                    // ushort.
                    double num = Convert.ToDouble(TbAQPband.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    if (num <= 5000 && num > -0.01)
                    {
                        Monitor.Enter(this);
                        // No scaling here: 1234.6 rounds to 1235, and -0.005 rounds to 0.
                        ushort x = (ushort)Convert.ToInt64(Convert.ToDouble(num));
                        SetMaskValue(65535, x, 138);
                        lastvalue = TbAQPband.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                        TbAQPband.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    DialogResult result = MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                    TbAQPband.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Leave counterpart of the band handler. It uses the same range, rounding and target 138.
        /// </summary>
        private void TbAQPband_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    double num = Convert.ToDouble(TbAQPband.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    if (num <= 5000 && num > -0.01)
                    {
                        Monitor.Enter(this);
                        ushort x = (ushort)Convert.ToInt64(Convert.ToDouble(num));
                        SetMaskValue(65535, x, 138);
                        lastvalue = TbAQPband.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                        TbAQPband.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    DialogResult result = MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                    TbAQPband.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Stores the setpoint text on entry so a rejected value can be restored.
        /// </summary>
        private void TbAQsetpoint_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAQsetpoint.Text;
        }

        /// <summary>
        /// Same parse and range as the band, but written to target 139. For example, "800,4"
        /// becomes 800.4 and is written as 800.
        /// </summary>
        private void TbAQsetpoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && allowwrite)
            {
                try
                {
                    double num = Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    if (num <= 5000 && num > -0.01)
                    {
                        Monitor.Enter(this);
                        ushort x = (ushort)Convert.ToInt64(Convert.ToDouble(num));
                        SetMaskValue(65535, x, 139);
                        lastvalue = TbAQsetpoint.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                        TbAQsetpoint.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    DialogResult result = MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                    TbAQsetpoint.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Index 0 clears bit 1 of target 147 and index 1 sets it. Any other index, including -1
        /// when nothing is selected, writes nothing.
        /// </summary>
        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Mode.SelectedIndex == 0)
                {
                    SetMaskValue(1, 0, 147);
                }
                if (Cb_Backlight_Mode.SelectedIndex == 1)
                {
                    SetMaskValue(1, 1, 147);
                }
            }
        }

        /// <summary>
        /// Index 0 clears bit 2 of target 147. Any other index, including -1, sets it. The
        /// backlight options share target 147 as separate bits 1, 2, 4 and 8.
        /// </summary>
        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0)
                {
                    SetMaskValue(2, 0, 147);
                    return;
                }
                SetMaskValue(2, 2, 147);
            }
        }

        /// <summary>
        /// Index 0 clears bit 4 of target 147, and any other index sets it.
        /// </summary>
        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Knob.SelectedIndex == 0)
                {
                    SetMaskValue(4, 0, 147);
                    return;
                }
                SetMaskValue(4, 4, 147);
            }
        }

        /// <summary>
        /// Index 0 clears bit 8 of target 147, and any other index sets it.
        /// </summary>
        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Afterglow.SelectedIndex == 0)
                {
                    SetMaskValue(8, 0, 147);
                    return;
                }
                SetMaskValue(8, 8, 147);
            }
        }

        /// <summary>
        /// Stores the text on entry, as the other Enter handlers do, before the Return or Leave
        /// handler submits the box.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityHight.Text;
        }

        /// <summary>
        /// Passes the box to SetValueFromControl with target 149, the "LSB" selector, limits 0 and
        /// 100 and factor 1.0. Parsing, range handling and the write happen inside that helper.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDIntensityHight, 149, "LSB", 0, 100, 1.0);
            }
        }

        /// <summary>
        /// Leave counterpart of the setpoint handler. It checks allowwrite and writes to target 139
        /// with the same rounding and fallback.
        /// </summary>
        private void TbAQsetpoint_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    double num = Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    if (num <= 5000 && num > -0.01)
                    {
                        Monitor.Enter(this);
                        ushort x = (ushort)Convert.ToInt64(Convert.ToDouble(num));
                        SetMaskValue(65535, x, 139);
                        lastvalue = TbAQsetpoint.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dialogResult = MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                        TbAQsetpoint.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    DialogResult result = MessageBox.Show("Only number (0-5000)", "Only number (0-5000)", MessageBoxButtons.OK);
                    TbAQsetpoint.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Submits the value through the same SetValueFromControl call as the Return path, so
        /// leaving the box has the same effect as pressing Return.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 149, "LSB", 0, 100, 1.0);
        }

        /// <summary>
        /// Stores the text on entry, as the other Enter handlers do.
        /// </summary>
        private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityLow.Text;
        }

        /// <summary>
        /// Shares target 149 with the high-intensity box but passes "MSB" instead of "LSB", with
        /// the same 0 to 100 limits.
        /// </summary>
        private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDIntensityLow, 149, "MSB", 0, 100, 1.0);
            }
        }

        /// <summary>
        /// Leave counterpart of the low-intensity handler. It uses the same arguments as the Return
        /// path.
        /// </summary>
        private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 149, "MSB", 0, 100, 1.0);
        }

        /// <summary>
        /// Stores the text on entry, as the other Enter handlers do.
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDAfterglow.Text;
        }

        /// <summary>
        /// Uses target 151 with "LSB" and a wider 0 to 255 range, which is the only backlight value
        /// here allowed past 100.
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_LCDAfterglow, 151, "LSB", 0, 255, 1.0);
            }
        }

        /// <summary>
        /// Leave counterpart of the afterglow handler. It uses the same arguments as the Return
        /// path.
        /// </summary>
        private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 151, "LSB", 0, 255, 1.0);
        }

        /// <summary>
        /// Stores the text on entry, as the other Enter handlers do.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
        }

        /// <summary>
        /// Knob equivalent of the LCD high-intensity box. It uses target 150 with "LSB" and limits
        /// 0 to 100.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 150, "LSB", 0, 100, 1.0);
            }
        }

        /// <summary>
        /// Leave counterpart of the knob high-intensity handler. It uses the same arguments as the
        /// Return path.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 150, "LSB", 0, 100, 1.0);
        }

        /// <summary>
        /// Stores the text on entry, as the other Enter handlers do.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
        }

        /// <summary>
        /// Shares target 150 with the knob high-intensity box but passes "MSB", with the same 0 to
        /// 100 limits.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 150, "MSB", 0, 100, 1.0);
            }
        }

        /// <summary>
        /// Leave counterpart of the knob low-intensity handler. It uses the same arguments as the
        /// Return path.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 150, "MSB", 0, 100, 1.0);
        }
    }
}
