/*
 * Event handlers for one form that turn edits in text boxes, combo boxes, check boxes and radio
 * buttons into masked writes through SetMaskValue. Each write names a numeric target such as 0x19,
 * 0x1c, 9, 10, 0x1f, 30, 0x25 or 40, and several controls share one target by using masks that do
 * not overlap. Numeric boxes follow one pattern: their Enter handler saves the text in the shared
 * lastvalue field, then pressing Return or leaving the box parses, range-checks, scales and writes
 * the value, or shows a message and restores lastvalue. Selection handlers write only while
 * allowwrite is true, and reset and SetValue talk to mDriver directly.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using System;
    using System.IO.Ports;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form_id_0509_fw_0106 : Form
    {
        /// <summary>
        /// Writes the minimum user temperature when Return is pressed; any other key falls through
        /// and does nothing. Parse and range errors show a message and put back the text saved in
        /// lastvalue.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the value is at most 199.99 and not at most
                    // -200.0, so the accepted range is above -200.0 up to 199.99. For example, 150
                    // passes (true ^ false), 250 fails (false ^ false) and -250 fails (true ^
                    // true).
                    if ((Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0))
                    {
                        // The form's monitor is held while the value is sent and lastvalue is
                        // updated, so other code that locks on this form cannot run between the
                        // two steps.
                        Monitor.Enter(this);
                        // The temperature is sent in hundredths. For example, 21.5 gives 2150 and
                        // -150.5 gives -15050. Convert.ToInt64 rounds halves to even, so 0.125
                        // gives 12.5, which becomes 12.
                        long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
                        // Mask 0xffff covers the whole 16-bit field at target 0x22. The maximum
                        // temperature handlers use target 0x23.
                        this.SetMaskValue(0xffffL, value, 0x22);
                        // lastvalue moves only after a successful write, so a later rejected entry
                        // falls back to the last value that was sent.
                        this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        // The rejected text is replaced by the saved text, so the box never keeps
                        // a value that was not written.
                        this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string str = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write as the Return path when focus leaves the box. A value
        /// already confirmed with Return is therefore sent again on leaving.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long mask = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
                    this.SetMaskValue(0xffffL, mask, 0x22);
                    this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string str = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on entry so a rejected edit of the maximum temperature can be undone.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// The Return path for the maximum temperature, with the same range, scaling by 100 and
        /// rounding as the minimum. It writes to target 0x23 instead of 0x22.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR window as the minimum: above -200.0 and at most 199.99.
                    if ((Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0);
                        this.SetMaskValue(0xffffL, value, 0x23);
                        this.lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string str = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss path for the maximum temperature. It repeats the Return path's check and
        /// write to target 0x23.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    long mask = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0);
                    this.SetMaskValue(0xffffL, mask, 0x23);
                    this.lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string str = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// DI1 and DI2 regulation and normal-state selections all write to target 0x19 with
        /// separate bits (0x100, 0x200, 0x400, 0x800), so each combo box changes only its own bit.
        /// Nothing is written unless allowwrite is true.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // The match is exact text. Any item other than these two strings writes nothing,
                // and since the strings differ at most one branch runs.
                if (this.Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    this.SetMaskValue(0x100L, 0x100L, 0x19);
                }
                if (this.Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    this.SetMaskValue(0x100L, 0L, 0x19);
                }
            }
        }

        /// <summary>
        /// Like DI1 regulation, but uses bit 0x200 of target 0x19.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {
                    this.SetMaskValue(0x200L, 0x200L, 0x19);
                }
                if (this.Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    this.SetMaskValue(0x200L, 0L, 0x19);
                }
            }
        }

        /// <summary>
        /// The polarity is the reverse of the regulation bits: "Normally close" clears bit 0x400
        /// and "Normally open" sets it.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    this.SetMaskValue(0x400L, 0L, 0x19);
                }
                if (this.Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    this.SetMaskValue(0x400L, 0x400L, 0x19);
                }
            }
        }

        /// <summary>
        /// Same polarity as DI1 normal state, using bit 0x800.
        /// </summary>
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    this.SetMaskValue(0x800L, 0L, 0x19);
                }
                if (this.Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    this.SetMaskValue(0x800L, 0x800L, 0x19);
                }
            }
        }

        /// <summary>
        /// Clears bit 0x80 of target 0x1c when the 2-pipe button is checked. It sets the bit
        /// whenever this handler runs with the button unchecked, since CheckedChanged also fires
        /// when a check is removed.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerType_FancoilType_2pipe.Checked)
                {
                    this.SetMaskValue(0x80L, 0L, 0x1c);
                }
                else
                {
                    this.SetMaskValue(0x80L, 0x80L, 0x1c);
                }
            }
        }

        /// <summary>
        /// Mirrors the check box into bit 0x20 of target 9. Bits 0x02 and 0x04 of the same target
        /// belong to the DO1 and DO2 manual check boxes.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.ChbOutputsManualSWCO.Checked)
                {
                    this.SetMaskValue(0x20L, 0x20L, 9);
                }
                else
                {
                    this.SetMaskValue(0x20L, 0L, 9);
                }
            }
        }

        /// <summary>
        /// Pulses bit 0x1 of target 0x1f, first clearing it and then setting it again, so the bit
        /// ends set. Unlike the selection handlers, it does not check allowwrite.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(1L, 0L, 0x1f);
            this.SetMaskValue(1L, 1L, 0x1f);
        }

        /// <summary>
        /// In this handler, target 0x1f holds the DI1 latch enable bit and target 30 holds the
        /// latched level. "Disabled" clears only the enable bit and leaves the level bit as it was.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    this.SetMaskValue(1L, 0L, 0x1f);
                }
                if (this.Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    // The enable bit is set before the level bit is written, for both "Log(1)" and
                    // "Log(0)".
                    this.SetMaskValue(1L, 1L, 0x1f);
                    this.SetMaskValue(1L, 1L, 30);
                }
                if (this.Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(1L, 1L, 0x1f);
                    this.SetMaskValue(1L, 0L, 30);
                }
            }
        }

        /// <summary>
        /// Same as the DI1 handler above with bit 0x2, so DI1 and DI2 share targets 0x1f and 30
        /// without touching each other's bit.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    this.SetMaskValue(2L, 0L, 0x1f);
                }
                if (this.Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(2L, 2L, 0x1f);
                    this.SetMaskValue(2L, 2L, 30);
                }
                if (this.Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(2L, 2L, 0x1f);
                    this.SetMaskValue(2L, 0L, 30);
                }
            }
        }

        /// <summary>
        /// A second DI1 latch handler that uses a different layout: target 30 holds the enable bit
        /// and target 0x25 holds the level. It also enables the clear button only while latching is
        /// on. Target 0x25's high byte is written by the presence-off delay, and mask 1 keeps the
        /// two apart.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    this.SetMaskValue(1L, 0L, 30);
                    // The clear button is disabled along with latching, so it can only be clicked
                    // while one of the Log choices is active.
                    this.Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (this.Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(1L, 1L, 30);
                    this.SetMaskValue(1L, 1L, 0x25);
                    this.Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (this.Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(1L, 1L, 30);
                    this.SetMaskValue(1L, 0L, 0x25);
                    this.Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI2 version of the second layout, with bit 0x2 at targets 30 and 0x25 and
        /// Bt_Digital_LatchDI2Clear as the matching button.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    this.SetMaskValue(2L, 0L, 30);
                    this.Bt_Digital_LatchDI2Clear.Enabled = false;
                }
                if (this.Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(2L, 2L, 30);
                    this.SetMaskValue(2L, 2L, 0x25);
                    this.Bt_Digital_LatchDI2Clear.Enabled = true;
                }
                if (this.Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(2L, 2L, 30);
                    this.SetMaskValue(2L, 0L, 0x25);
                    this.Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Pulses bit 0x1 of target 30, which is the enable bit in the second latch layout.
        /// Latching is briefly turned off and then back on, ending enabled.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            this.SetMaskValue(1L, 0L, 30);
            this.SetMaskValue(1L, 1L, 30);
        }

        /// <summary>
        /// DI2 version of the pulse, clearing and then setting bit 0x2 of target 30.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(2L, 0L, 30);
            this.SetMaskValue(2L, 2L, 30);
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.reset();
        }

        /// <summary>
        /// Runs a software reset handshake on the UI thread. It sets bit 0x2 of target 2, then
        /// checks the status word up to three times for bit 0x2000, 100 ms apart. On success it
        /// writes 1 through SetValue to address 0x3e9 (1001) and reports "Reset OK!". Otherwise it
        /// reports "Reset error!".
        /// </summary>
        private void reset()
        {
            // ReadingTimer stays off for the whole handshake, including while a message box is
            // open. It is switched back on at the end on both outcomes.
            this.ReadingTimer.Enabled = false;
            this.SetMaskValue(2L, 2L, 2);
            bool resetDone = false;
            // There are at most three checks. Each failed check sleeps 100 ms, including the
            // third, so a failing reset blocks the form for about 300 ms before the error box.
            for (int i = 0; i < 3; i++)
            {
                // The status variable is re-registered and re-read on every try, so each check
                // sees a fresh value rather than the one from the last timer read.
                this.CreateAndRegisterVariables100(2, 1);
                this.mDriver.UpdateItem(this.mStatusItem);
                // The read also overwrites the form's attributes field with this read's
                // attributes.
                long status = ((CommunicationVariable) this.m100Variables[0]).GetInt64(ValueSelection.ProcessValue, out this.attributes, ValueTransformation.User);
                // Only bit 0x2000 of the status value counts as success, and the other bits are
                // ignored.
                if ((status & 0x2000L) > 0L)
                {
                    // This write is done only after the status bit was seen, so a failed reset
                    // never reaches address 0x3e9.
                    this.SetValue(1, 0x3e9);
                    string text = "Reset OK!";
                    string caption = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    resetDone = true;
                    break;
                }
                Thread.Sleep(100);
            }
            // resetDone stays false only if all three checks missed bit 0x2000.
            if (!resetDone)
            {
                string message = "Reset error!";
                string caption = "Reset error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            this.ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Saves the overheat value text for restoring after a rejected edit.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Cb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Writes the manual overheat value when Return is pressed, after a range check. Bad input
        /// shows a message and puts back lastvalue.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -0.1 up to 100. For example, -0.05 passes and becomes 0
                    // after rounding, while -0.2 and 100.5 are rejected.
                    if ((Convert.ToDouble(this.Cb_Outputs_ManualOverHeat_Value.Text) <= 100.0) ^ (Convert.ToDouble(this.Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        // The value is rounded to a whole number and placed in the low byte. For
                        // example, 50.6 becomes 51 (0x33).
                        ushort mask = (ushort) Convert.ToInt64(Convert.ToDouble(this.Cb_Outputs_ManualOverHeat_Value.Text));
                        // Mask 0xff limits the write to the low byte of target 10. The overcool
                        // value uses the high byte of the same target.
                        this.SetMaskValue(0xffL, (long) mask, 10);
                        this.lastvalue = this.Cb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        this.Cb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string str = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                this.Cb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss path for the overheat value, with the same check and low-byte write to
        /// target 10.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Cb_Outputs_ManualOverHeat_Value.Text) <= 100.0) ^ (Convert.ToDouble(this.Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    ushort mask = (ushort) Convert.ToInt64(Convert.ToDouble(this.Cb_Outputs_ManualOverHeat_Value.Text));
                    this.SetMaskValue(0xffL, (long) mask, 10);
                    this.lastvalue = this.Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Cb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string str = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                this.Cb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the overcool value text for restoring after a rejected edit.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Same range as the overheat value, but the result goes to the high byte of target 10.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Cb_Outputs_ManualOverCool_Value.Text) <= 100.0) ^ (Convert.ToDouble(this.Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        // Shifting left by 8 moves the whole number into the high byte. For
                        // example, 40 becomes 0x2800.
                        ushort mask = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        // Mask 0xff00 keeps the overheat low byte of target 10 unchanged.
                        this.SetMaskValue(0xff00L, (long) mask, 10);
                        this.lastvalue = this.Cb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        this.Cb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string str = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                this.Cb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss path for the overcool value, writing the high byte of target 10 the same
        /// way.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Cb_Outputs_ManualOverCool_Value.Text) <= 100.0) ^ (Convert.ToDouble(this.Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    ushort mask = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    this.SetMaskValue(0xff00L, (long) mask, 10);
                    this.lastvalue = this.Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Cb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string str = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                this.Cb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
            }
        }

        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checking DO1 sets bit 0x02 of target 9 and also forces the overheat value to 100 in both
        /// the box and the low byte of target 10. Unchecking clears only the bit and leaves the low
        /// byte as it is.
        /// </summary>
        private void Chb_Outputs_Manual_DO1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Outputs_Manual_DO1.Checked)
                {
                    this.SetMaskValue(2L, 2L, 9);
                    // The box text is set first because the following line parses that text to get
                    // the value it writes.
                    this.Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    Monitor.Enter(this);
                    // "100" converts to 100 (0x64) for the low byte.
                    ushort mask = (ushort) Convert.ToInt64(Convert.ToDouble(this.Cb_Outputs_ManualOverHeat_Value.Text));
                    this.SetMaskValue(0xffL, (long) mask, 10);
                    this.lastvalue = this.Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    this.SetMaskValue(2L, 0L, 9);
                }
            }
        }

        /// <summary>
        /// Checking DO2 sets bit 0x04 of target 9 and forces the overcool value to 100. Unchecking
        /// clears only the bit.
        /// </summary>
        private void Chb_Outputs_Manual_DO2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Outputs_Manual_DO2.Checked)
                {
                    this.SetMaskValue(4L, 4L, 9);
                    this.Cb_Outputs_ManualOverCool_Value.Text = "100";
                    Monitor.Enter(this);
                    // "100" shifted into the high byte gives 0x6400, written under mask 0xff00 so
                    // the low byte is kept.
                    ushort mask = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    this.SetMaskValue(0xff00L, (long) mask, 10);
                    this.lastvalue = this.Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    this.SetMaskValue(4L, 0L, 9);
                }
            }
        }

        /// <summary>
        /// Writes one value as the setpoint of the variable registered for address adresa. It first
        /// reads that variable to get its quality attributes. If the quality has the invalid flag,
        /// it shows "Set error!" and writes nothing.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            // The variable has to be registered and read through mDriver before its attributes can
            // be checked.
            this.CreateAndRegisterVariables(adresa);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The value read here is discarded, and only its attributes are kept. The same
            // attributes are then passed back with the setpoint.
            RuntimeValueAttributes attributes;
            ((CommunicationVariable) this.mStatus).GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.User);
            // The check is on the QualityInvalid flag alone, so other quality flags do not block
            // the write.
            if ((attributes.Quality & QualityStatus.QualityInvalid) == QualityStatus.QualityInvalid)
            {
                string text = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
            }
            else
            {
                ((CommunicationVariable) this.mStatus).SetInt64Value(ValueSelection.SetPoint, (long) setvalue, attributes, ValueTransformation.User);
                // Setting the setpoint only changes the local variable. WriteItem is what sends it
                // to the device.
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        /// <summary>
        /// Writes the fan start delay when Return is pressed. The value is divided by 10, rounded,
        /// and stored in the high byte of target 40.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -0.1 up to 2550, which divided by 10 fits in one byte
                    // (0 to 255).
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_FanStartDelay.Text) <= 2550.0) ^ (Convert.ToDouble(this.Tb_ControllerSettings_FanStartDelay.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        // Example: 2550 gives 255 and then 0xFF00. 125 gives 12.5, which rounds
                        // half to even to 12, and then 0x0C00.
                        ushort mask = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_FanStartDelay.Text) / 10.0) << 8);
                        this.SetMaskValue(0xff00L, (long) mask, 40);
                        this.lastvalue = this.Tb_ControllerSettings_FanStartDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 2550)";
                        string caption = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        this.Tb_ControllerSettings_FanStartDelay.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string str = "Only number (0 -> 2550)";
                string caption = "Fan start delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                this.Tb_ControllerSettings_FanStartDelay.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the fan start delay text for restoring after a rejected edit.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_FanStartDelay.Text;
        }

        /// <summary>
        /// The focus-loss path for the fan start delay. It repeats the Return path's check,
        /// division by 10 and high-byte write to target 40.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_FanStartDelay.Text) <= 2550.0) ^ (Convert.ToDouble(this.Tb_ControllerSettings_FanStartDelay.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    ushort mask = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_FanStartDelay.Text) / 10.0) << 8);
                    this.SetMaskValue(0xff00L, (long) mask, 40);
                    this.lastvalue = this.Tb_ControllerSettings_FanStartDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 2550)";
                    string caption = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_ControllerSettings_FanStartDelay.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string str = "Only number (0 -> 2550)";
                string caption = "Fan start delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                this.Tb_ControllerSettings_FanStartDelay.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Writes the presence-off delay when Return is pressed, placing the whole number in the
        /// high byte of target 0x25.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // This check uses two plain comparisons joined by &, so the range is 0 to 255
                    // with both ends included. Both parses always run.
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_PresenceOffDelay.Text) <= 255.0) & (Convert.ToDouble(this.Tb_ControllerSettings_PresenceOffDelay.Text) >= 0.0))
                    {
                        Monitor.Enter(this);
                        // Example: 255 gives 0xFF00. 12.5 rounds half to even to 12, giving
                        // 0x0C00.
                        ushort mask = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                        // Mask 0xff00 keeps the low bits of target 0x25, which the second latch
                        // layout uses for DI1 and DI2 levels.
                        this.SetMaskValue(0xff00L, (long) mask, 0x25);
                        this.lastvalue = this.Tb_ControllerSettings_PresenceOffDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 255)";
                        string caption = "Presence off delay";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        this.Tb_ControllerSettings_PresenceOffDelay.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string str = "Only number (0 -> 255)";
                string caption = "Presence off delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                this.Tb_ControllerSettings_PresenceOffDelay.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss path for the presence-off delay, with the same inclusive 0 to 255 check
        /// and high-byte write to target 0x25.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_PresenceOffDelay.Text) <= 255.0) & (Convert.ToDouble(this.Tb_ControllerSettings_PresenceOffDelay.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    ushort mask = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                    this.SetMaskValue(0xff00L, (long) mask, 0x25);
                    this.lastvalue = this.Tb_ControllerSettings_PresenceOffDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 255)";
                    string caption = "Presence off delay";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_ControllerSettings_PresenceOffDelay.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string str = "Only number (0 -> 255)";
                string caption = "Presence off delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(str, caption, buttons);
                this.Tb_ControllerSettings_PresenceOffDelay.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the presence-off delay text for restoring after a rejected edit.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_PresenceOffDelay.Text;
        }

        /// <summary>
        /// Clears bit 0x40 of target 0x1c when the Logical button is checked and sets it otherwise.
        /// It shares target 0x1c with the 2-pipe bit 0x80.
        /// </summary>
        private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_SettingsStates_InputLevel_Logical.Checked)
                {
                    this.SetMaskValue(0x40L, 0L, 0x1c);
                }
                else
                {
                    this.SetMaskValue(0x40L, 0x40L, 0x1c);
                }
            }
        }

        /// <summary>
        /// Saves the text of Cb_Outputs_ManualOverHeat_Value, not of a DO1 box, so it loads the
        /// same text into lastvalue as the overheat box's own Enter handler.
        /// </summary>
        private void Cb_Outputs_Manual_DO1_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Cb_Outputs_ManualOverHeat_Value.Text;
        }
    }
}
