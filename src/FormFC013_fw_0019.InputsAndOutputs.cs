/*
 * Handles the input, output and controller settings on this form by turning edits in text boxes,
 * combo boxes, checkboxes and radio buttons into SetMaskValue calls, each given a bit mask, a
 * value inside that mask and a numbered target. Numeric boxes are committed both on Return and on
 * leaving the box. They are parsed, range checked and scaled or shifted into the right byte, and a
 * rejected entry is reverted to the text kept in the shared lastvalue field. Selection handlers
 * write only while allowwrite is set. The reset routine requests a reset, polls a status value up
 * to three times and on success writes a follow-up value through SetValue, which checks read
 * quality before writing.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormFC013_fw_0019 : Form
    {
        /// <summary>
        /// Commits the temperature text box when Return is pressed: the text is parsed with the
        /// current culture, range checked, scaled by 100 to a whole number and passed to
        /// SetMaskValue with mask 65535 and target 35; other keys do nothing.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when exactly one comparison holds, so it accepts values
                    // above -200 and up to 199.99: 50 gives true^false and is accepted, while 250
                    // gives false^false and -250 gives true^true, both rejected.
                    if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                    {
                        // The conversion, the write and the lastvalue update run while holding
                        // this form's monitor, so they don't interleave with other code that locks
                        // on the same form.
                        Monitor.Enter(this);
                        // Scaling keeps two decimals as an integer: 21.5 becomes 2150, and -12.34
                        // becomes -1234 after Convert.ToInt64 rounds the product to the nearest
                        // whole number (ties to even).
                        var intvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)*100);
                        SetMaskValue(65535, intvalue, 35);
                        // Stores the accepted text so that a later rejected entry in this box is
                        // reverted to it.
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        const string message = "Only number (-199,99 -> +199,99)";
                        const string caption = "Only number (-199,99 -> +199,99)";
                        const MessageBoxButtons buttons = MessageBoxButtons.OK;
                        // The dialog result is not used; the box is reset after the user dismisses
                        // the message.
                        var result = MessageBox.Show(message, caption, buttons);
                        // lastvalue is one field shared by every edit box in this file, so the
                        // text restored is whatever was last recorded, either by an Enter handler
                        // or by the last accepted write.
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same validation, scaling and write as the Return handler, run when focus leaves the box,
        /// so pressing Return and then leaving sends the same value a second time.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    var intvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)*100);
                    // The 65535 mask covers all 16 bits, so the scaled value is offered to target
                    // 35 as a whole word.
                    SetMaskValue(65535, intvalue, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (-199,99 -> +199,99)";
                    const string caption = "Only number (-199,99 -> +199,99)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                const string message = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes bit 0x0100 (256) of target 25 from the DI1 regulation choice: "Regulation enable"
        /// sets it, "Regulation disable" clears it, and any other text writes nothing.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With allowwrite false the handler does nothing, so a selection change made while it
            // is clear stays in the UI and reaches no target.
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(256, 256, 25);
                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(256, 0, 25);
                }
            }
        }

        /// <summary>
        /// Same as the DI1 handler, but for bit 0x0200 (512) of target 25.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(512, 512, 25);
                }
                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(512, 0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 0x0400 (1024) of target 25 holds the DI1 normal state: "Normally open" sets it and
        /// "Normally close" clears it.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    SetMaskValue(1024, 0, 25);
                }
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    SetMaskValue(1024, 1024, 25);
                }
            }
        }

        /// <summary>
        /// DI2 counterpart using bit 0x0800 (2048) of target 25, with the same polarity: open sets
        /// the bit, close clears it.
        /// </summary>
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    SetMaskValue(2048, 0, 25);
                }
                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    SetMaskValue(2048, 2048, 25);
                }
            }
        }

        /// <summary>
        /// Checking sets bit 0x0002 of target 9, forces the heat value box to "100" and writes that
        /// value into the low byte of target 10; unchecking only clears bit 0x0002 and leaves the
        /// byte as it was.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverHeat.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 9);
                    // The box is filled before the conversion below, so the value written on
                    // checking is always 100, whatever the box held.
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    Monitor.Enter(this);
                    var intvalue = (ushort) Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                    // 100 is 0x0064, which lies inside the 0x00FF mask; the high byte of target 10
                    // holds the cool value written by the cool handlers.
                    SetMaskValue(0x00FF, intvalue, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 9);
                }
            }
        }

        /// <summary>
        /// Cool counterpart of the heat checkbox: bit 0x0004 of target 9 and the high byte of
        /// target 10.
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
                    // Shifting left by 8 puts the percentage into the high byte: 100 becomes
                    // 0x6400, matching the 0xFF00 mask.
                    var intvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xFF00, intvalue, 10);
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
        /// Records the text on focus so the KeyDown and Leave handlers can put it back when an
        /// entry is rejected.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Commits the manual heat value on Return into the low byte of target 10 after a range
        /// check.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // As with the temperature box, the XOR accepts values above -0.1 and up to
                    // 100: 0 and 100 pass, while 100.5 and -1 fail. A value such as -0.05 passes
                    // and rounds to 0.
                    if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest whole number with ties to even, so
                        // 42.5 becomes 42 and 43.5 becomes 44; the result, at most 100, fits the
                        // ushort cast.
                        var intvalue = (ushort) Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                        SetMaskValue(0x00ff, intvalue, 10);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        const string message = "Only number (0 -> 100)";
                        const string caption = "Only number (0 -> 100)";
                        const MessageBoxButtons buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                const string message = "Only number (0 -> 100)";
                const string caption = "Only number (0 -> 100)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the heat value check and write again when focus leaves the box.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    var intvalue = (ushort) Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                    SetMaskValue(0x00ff, intvalue, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (0 -> 100)";
                    const string caption = "Only number (0 -> 100)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                const string message = "Only number (0 -> 100)";
                const string caption = "Only number (0 -> 100)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Commits the manual cool value on Return; it differs from the heat handler only in
        /// shifting the percentage into the high byte of target 10.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        // Example: 75 is 0x004B and becomes 0x4B00 after the shift, which stays
                        // within 16 bits for every accepted value.
                        var intvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text))
                                                 << 8);
                        SetMaskValue(0xFF00, intvalue, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        const string message = "Only number (0 -> 100)";
                        const string caption = "Only number (0 -> 100)";
                        const MessageBoxButtons buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                const string message = "Only number (0 -> 100)";
                const string caption = "Only number (0 -> 100)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the cool KeyDown handler, with the same range and byte placement.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    var intvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text))
                                             << 8);
                    SetMaskValue(0xFF00, intvalue, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (0 -> 100)";
                    const string caption = "Only number (0 -> 100)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                const string message = "Only number (0 -> 100)";
                const string caption = "Only number (0 -> 100)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Bit 0x0080 (128) of target 28 follows this radio button inversely: checked clears it and
        /// unchecked sets it. A radio button raises CheckedChanged both when it gains and when it
        /// loses its check, so selecting another button in the group sets the bit through this
        /// handler.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerType_FancoilType_2pipe.Checked)
                {
                    SetMaskValue(128, 0, 28);
                }
                else
                {
                    SetMaskValue(128, 128, 28);
                }
            }
        }

        /// <summary>
        /// Bit 0x0020 (32) of target 9 follows the checkbox directly, sharing that word with the
        /// heat and cool override bits.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsManualSWCO.Checked)
                {
                    SetMaskValue(32, 32, 9);
                }
                else
                {
                    SetMaskValue(32, 0, 9);
                }
            }
        }

        /// <summary>
        /// Writes bit 0x0001 of target 31 as 0 and then as 1, giving a falling then a rising edge;
        /// reversing the two calls would leave the bit clear. Runs without the allowwrite check.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0001, 0x0000, 31);
            SetMaskValue(0x0001, 0x0001, 31);
        }

        /// <summary>
        /// Chooses the DI1 latching bits: "Disabled" clears bit 0x0001 of target 31; "Log(1)" sets
        /// it and sets bit 0x0001 of target 30; "Log(0)" sets it and clears the target 30 bit.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x0001, 0x0000, 31);
                }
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

        /// <summary>
        /// Writes bit 0x0002 of targets 31 and 30 in the same pattern as the DI1 handler, with the
        /// branch chosen from the text of Cb_Digital_LatchStateDI1Enabled.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x0002, 0x0000, 31);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x0002, 0x0002, 31);
                    SetMaskValue(0x0002, 0x0002, 30);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x0002, 0x0002, 31);
                    SetMaskValue(0x0002, 0x0000, 30);
                }
            }
        }

        /// <summary>
        /// Here target 30 carries the enable and target 37 the level: "Disabled" clears bit 0x0001
        /// of target 30 and greys out the DI1 clear button, while "Log(1)" and "Log(0)" set that
        /// bit, write bit 0x0001 of target 37 as 1 or 0, and enable the button.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x0001, 0x0000, 30);
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x0001, 0x0001, 30);
                    // Target 37 also receives the presence off delay in its high byte through mask
                    // 0xFF00; this call touches only bit 0x0001.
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
        /// DI2 counterpart using bit 0x0002 of targets 30 and 37 and the DI2 clear button, choosing
        /// from Cb_Digital_LatchStateDI2Enabled.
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
        /// Pulses bit 0x0001 of target 30: cleared first, then set.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue(0x0001, 0x0000, 30);
            SetMaskValue(0x0001, 0x0001, 30);
        }

        /// <summary>
        /// Same pulse on bit 0x0002 of target 30, for DI2.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0002, 0x0000, 30);
            SetMaskValue(0x0002, 0x0002, 30);
        }

        /// <summary>
        /// Menu entry that runs reset on the UI thread, so the form doesn't respond during the
        /// dialogs and the polling sleeps.
        /// </summary>
        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        ///     Provede Reset a tri pokusy
        /// </summary>
        private void reset()
        {
            // Stops ReadingTimer so its ticks don't run between the reset request and the status
            // polling; it is turned back on at the end whether the reset succeeds or fails.
            ReadingTimer.Enabled = false;
            // Sets bit 0x0002 of target 2 once, before polling; the loop below only reads and does
            // not repeat this write.
            SetMaskValue(0x0002, 0x0002, 2);
            var resetOk = false;
            // Up to three polls with a 100 ms sleep after each failed one, so a reset that never
            // reports success costs about 300 ms of sleeping plus the reads.
            for (var temp = 0; temp < 3; temp++)
            {
                // The variables are registered again for each poll before mStatusItem is updated
                // and the first entry of m100Variables is read.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                var VALUE = m100Variables[0].GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.Full);
                // Success is bit 0x2000 of the value read: 0x2001 passes and 0x1FFF doesn't.
                if ((VALUE & 0x2000) > 0)
                {
                    // On success writes 1 through SetValue to 1001 before the confirmation dialog,
                    // then leaves the loop.
                    SetValue(1, 1001);
                    const string message = "Reset OK!";
                    const string caption = "Reset";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    resetOk = true;
                    break;
                }
                Thread.Sleep(100);
            }
            // resetOk stays false only if all three polls missed bit 0x2000.
            if (!resetOk)
            {
                const string message = "Reset error!";
                const string caption = "Reset error!";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
            }
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        ///     Globalni nastaveni HW Reset
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            // Registers address adresa, refreshes mStatusItem and reads mStatus only for its
            // attributes; the value read is discarded.
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes Atrib;
            mStatus.GetInt64(ValueSelection.ReadValue, out Atrib, ValueTransformation.Full);
            // Bit 2 of Quality decides: a quality of 6 has it (6 & 2 == 2) and stops the write
            // with an error box, while 4 (4 & 2 == 0) lets the write go ahead.
            var errors = ((int) Atrib.Quality & 2) == 2;
            if (errors)
            {
                const string message = "Set error!";
                const string caption = "Set error!";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // The write reuses the attributes just read, and WriteItem then sends mStatusItem.
                mStatus.SetInt64Value(ValueSelection.WriteValue, setvalue, Atrib, ValueTransformation.Full);
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Commits the fan start delay on Return: values above 0 and up to 255 are divided by 10,
        /// rounded and placed in the high byte of target 40.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR rejects 0 itself, since 0 makes both comparisons true; 0.5 and 255
                    // pass, while 256 fails.
                    if (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // 120 becomes 12 and then 0x0C00; 255 gives 25.5, which rounds to 26 (ties
                        // to even) and becomes 0x1A00. Because of the divide, a box value of 4
                        // gives 0.4 and writes 0.
                        var intvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text)/10) << 8);
                        SetMaskValue(0xFF00, intvalue, 40);
                        lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        const string message = "Only number (0 -> 255)";
                        const string caption = "Edit return time";
                        const MessageBoxButtons buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                const string message = "Only number (0 -> 255)";
                const string caption = "Fan start delay";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the text on focus so it can be restored when an entry is rejected.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
        }

        /// <summary>
        /// Leave counterpart of the fan start delay KeyDown handler, with the same range, scaling
        /// and target.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 0)
                {
                    Monitor.Enter(this);
                    var intvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text)/10) << 8);
                    SetMaskValue(0xFF00, intvalue, 40);
                    lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (0 -> 255)";
                    const string caption = "Edit return time";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                const string message = "Only number (0 -> 255)";
                const string caption = "Fan start delay";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the presence off delay on Return into the high byte of target 37, without the
        /// divide by 10 used for the fan start delay.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The non-short-circuit & evaluates both comparisons and gives an inclusive
                    // range of 0 to 255: 0 and 255 pass, while -1 and 256 fail.
                    if (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // 30 becomes 0x1E00; 255.4 rounds to 255 and gives 0xFF00, the largest
                        // value the mask takes.
                        var intvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                        SetMaskValue(0xFF00, intvalue, 37);
                        lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        const string message = "Only number (0 -> 255)";
                        const string caption = "Presence off delay";
                        const MessageBoxButtons buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                    }
                }
            }


            catch (Exception)
            {
                const string message = "Only number (0 -> 255)";
                const string caption = "Presence off delay";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart with the same inclusive range and byte placement.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0)
                {
                    Monitor.Enter(this);
                    var intvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                    SetMaskValue(0xFF00, intvalue, 37);
                    lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (0 -> 255)";
                    const string caption = "Presence off delay";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                }
            }


            catch (Exception)
            {
                const string message = "Only number (0 -> 255)";
                const string caption = "Presence off delay";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the text on focus for the restore paths.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
        }

        /// <summary>
        /// 32+32 is 64 (0x0040), a bit of target 28 next to the 0x0080 fancoil bit; checked clears
        /// it and unchecked sets it.
        /// </summary>
        private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_SettingsStates_InputLevel_Logical.Checked)
                {
                    SetMaskValue(32+32, 0, 28);
                }
                else
                {
                    SetMaskValue(32+32, 32+32, 28);
                }
            }
        }

        /// <summary>
        /// Commits the manual fan value on Return into the high byte of target 9, whose low byte
        /// holds the 0x0002, 0x0004 and 0x0020 bits written by the checkbox handlers.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR range as the heat and cool boxes: above -0.1 and up to 100.
                    if (Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        // 50 is 0x0032 and becomes 0x3200 after the shift.
                        var intvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) << 8);
                        SetMaskValue(0xFF00, intvalue, 9);
                        lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        const string message = "Only number (0 -> 100)";
                        const string caption = "Only number (0 -> 100)";
                        const MessageBoxButtons buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, caption, buttons);
                        Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                const string message = "Only number (0 -> 100)";
                const string caption = "Only number (0 -> 100)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart with the same range and target.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    var intvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) << 8);
                    SetMaskValue(0xFF00, intvalue, 9);
                    lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (0 -> 100)";
                    const string caption = "Only number (0 -> 100)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                const string message = "Only number (0 -> 100)";
                const string caption = "Only number (0 -> 100)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the text on focus for the restore paths.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
        }
    }
}
