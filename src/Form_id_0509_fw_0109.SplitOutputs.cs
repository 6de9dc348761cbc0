/*
 * Handlers for text boxes and check boxes on the form's outputs, backlight and controller pages
 * turn typed numbers and check states into masked writes through SetMaskValue, or into calls to
 * SetValueFromControl. Each text entry is parsed as a double, checked against a range, rounded to
 * a whole number and shifted into the low or high byte of a 16-bit value. It is then sent with a
 * mask naming which bits change, so two settings can share one word without being written
 * together. Enter (focus) handlers and accepted writes store text in the shared lastvalue field; a
 * rejected or unparsable entry shows a modal message and puts that text back. Writes fire on the
 * Enter key and again when focus leaves a box, and the check-box handlers send nothing unless
 * allowwrite is true.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using Caldelio;
using ESG.Graphs.Implementation.Base;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0109 : Form
    { 

        /// <summary>
        /// Runs when focus leaves the knob low-intensity box. This handler does no parsing or range
        /// check of its own; all handling of the text is left to SetValueFromControl, which
        /// receives the box together with 150, "MSB", 0 and 100.
        /// </summary>
        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(this.Tb_Backlight_KNOBIntensityLow, 150, "MSB", 0, 100);
        }

        /// <summary>
        /// Only the Enter key leads to a call; every other key passes through untouched, so typing
        /// is not interrupted. The call is identical to the one in the Leave handler below, so the
        /// knob afterglow box is handled the same way whether the user confirms with Enter or tabs
        /// away.
        /// </summary>
        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(this.Tb_Backlight_KNOBAfterglow, 151, "MSB", 0, 255);
            }
        }
         
        /// <summary>
        /// Gate for the two check-box handlers. It starts false, and while it stays false a
        /// CheckedChanged event changes only the box on screen and sends nothing, so setting
        /// Checked from code during that time cannot echo the state back as a write.
        /// </summary>
        private bool allowwrite = false;
        /// <summary>
        /// Text to restore after a rejected entry. One field serves every box in this file: an
        /// Enter (focus) handler stores the box text on arrival, and an accepted write stores the
        /// new text. A rejected value therefore reverts to whatever was stored last, which is the
        /// same box's earlier text only when that box's Enter handler has run since the last store.
        /// </summary>
        private String lastvalue = "";

        /// <summary>
        /// Makes the same call as the Enter-key path above, so leaving the box after pressing Enter
        /// repeats the call with the same text.
        /// </summary>
        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, System.EventArgs e)
        {
            SetValueFromControl(this.Tb_Backlight_KNOBAfterglow, 151, "MSB", 0, 255);
        }

        /// <summary>
        /// Checks the manual digital cool value when the box loses focus and writes it into the
        /// high byte of the word numbered 29. The accepted range is above -0.1 and at most 100, so
        /// a small negative such as -0.05 passes the check and rounds to 0.
        /// </summary>
        private void Cb_Outputs_ManualDigitalCool_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Cb_Outputs_ManualDigitalCool_Value.Text) <= 100 & System.Convert.ToDouble(this.Cb_Outputs_ManualDigitalCool_Value.Text) > -0.1)
                {
                    // Holds the form's monitor across the write and the lastvalue update, so no
                    // other code that locks on this same form instance can run in between.
                    System.Threading.Monitor.Enter(this);
                    // Convert.ToInt64 rounds to the nearest whole number, sending halves to the
                    // even neighbour, before the shift moves the result into the high byte. For
                    // example, "42" becomes 42, then 42 << 8 = 10752 (0x2A00). "99.6" becomes 100,
                    // giving 25600 (0x6400).
                    ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(this.Cb_Outputs_ManualDigitalCool_Value.Text)) << 8);
                    // The mask 0xFF00 covers exactly the high byte the value was shifted into; the
                    // low byte of word 29 lies outside the mask.
                    SetMaskValue(0xFF00, newValue, 29);
                    // Only an accepted value becomes the new restore point for a later rejection.
                    lastvalue = this.Cb_Outputs_ManualDigitalCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (0 -> 100)";
                    var title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    // MessageBox.Show is modal, so the box text is put back only after the user
                    // dismisses the message.
                    var result = MessageBox.Show(message, title, buttons);
                    // On this path nothing was written, so restoring the stored text keeps the box
                    // from showing a value that was never sent.
                    Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                // Reached when parsing or the write throws. The user sees the same message as for
                // an out-of-range number, and the text reverts the same way.
                var message = "Only number (0 -> 100)";
                var title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                Cb_Outputs_ManualDigitalCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the change-over period text on focus, so a rejected edit in the Enter-key or
        /// Leave handler below can revert to it.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_ControllerSettings_ChangeOverPeriod.Text;
        }

        /// <summary>
        /// Enter-key write of the change-over period. It accepts 1 to 255 inclusive, rounds the
        /// value and writes it into the high byte of word 42 under mask 0xFF00. For example, "255"
        /// gives 255 &lt;&lt; 8 = 65280 (0xFF00), the largest value that still fits the ushort.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Unlike the 0 -> 100 boxes, the lower bound here is an inclusive 1, so 0 is
                    // refused. The bounds are tested on the unrounded double, so 0.9 is refused
                    // even though it would round to 1, and 255.4 is refused even though it would
                    // round to 255.
                    if (System.Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 & System.Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
                    {
            // Uses the same form-level lock as the Leave handler below, which writes the same word
            // with the same mask.
            System.Threading.Monitor.Enter(this);
                        ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
                        SetMaskValue(0xFF00, newValue, 42);
                        lastvalue = this.Tb_ControllerSettings_ChangeOverPeriod.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        var message = "Only number (1 -> 255)";
                        var title = "Change over period";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, title, buttons);
                        this.Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                    }}
            }
            catch (Exception ex)
            {
                // The try wraps the key test as well, so bad text typed before pressing Enter is
                // what ends up here; the reply matches the out-of-range branch.
                var message = "Only number (1 -> 255)";
                var title = "Change over period";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                this.Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Enter-key logic when focus leaves, so a value typed without pressing Enter
        /// is still checked and written. After an Enter press, it sends the same value a second
        /// time.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255 & System.Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1)
                {
                    System.Threading.Monitor.Enter(this);
                    ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
                    SetMaskValue(0xFF00, newValue, 42);
                    lastvalue = this.Tb_ControllerSettings_ChangeOverPeriod.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    var message = "Only number (1 -> 255)";
                    var title = "Change over period";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    this.Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                var message = "Only number (1 -> 255)";
                var title = "Change over period";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                this.Tb_ControllerSettings_ChangeOverPeriod.Text = lastvalue;
            }
        }

        /// <summary>
        /// Toggles bit 0 of word 147. Mask 1 with value 1 sets the bit, and mask 1 with value 0
        /// clears it. Bit 1, which the AO2 box below controls, lies outside the mask.
        /// </summary>
        private void ChbOutputsSplitAO1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {          
                if (this.ChbOutputsSplitAO1.Checked)
                {
                    SetMaskValue((long)1, (long)1, 147);
                }
                else
                {
                    SetMaskValue((long)1, (long)0, 147);
                }
            }
        }

        /// <summary>
        /// Same pattern on bit 1 of word 147: mask 2 with value 2 sets the bit, and value 0 clears
        /// it. The AO1 bit stays outside the mask, so the two boxes can share one word.
        /// </summary>
        private void ChbOutputsSplitAO2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (this.ChbOutputsSplitAO2.Checked)
                {
                    SetMaskValue((long)2, (long)2, 147);
                }
                else
                {
                    SetMaskValue((long)2, (long)0, 147);
                }
            }
        }

        /// <summary>
        /// Each of these eight Enter (focus) handlers stores its own box's text in the shared
        /// lastvalue. The matching KeyDown or Leave handler can then revert a rejected edit to that
        /// text.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Heat_100_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Cb_Outputs_SplitAO1_Heat_100_Value.Text;
        }

        private void Cb_Outputs_SplitAO1_Heat_0_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Cb_Outputs_SplitAO1_Heat_0_Value.Text;
        }

        private void Cb_Outputs_SplitAO1_Cool_100_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Cb_Outputs_SplitAO1_Cool_100_Value.Text;
        }

        private void Cb_Outputs_SplitAO1_Cool_0_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Cb_Outputs_SplitAO1_Cool_0_Value.Text;
        }

        private void Cb_Outputs_SplitAO2_Heat_100_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Cb_Outputs_SplitAO2_Heat_100_Value.Text;
        }

        private void Cb_Outputs_SplitAO2_Heat_0_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Cb_Outputs_SplitAO2_Heat_0_Value.Text;
        }

        private void Cb_Outputs_SplitAO2_Cool_100_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Cb_Outputs_SplitAO2_Cool_100_Value.Text;
        }

        private void Cb_Outputs_SplitAO2_Cool_0_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Cb_Outputs_SplitAO2_Cool_0_Value.Text;
        }

        /// <summary>
        /// The split-output handlers share one body and differ only in the four locals on its first
        /// line: the control, the mask, the number passed as i_rg, and the shift. The 100 settings
        /// go to the low byte (mask 255, shift 0) and the 0 settings to the high byte (mask 65280,
        /// shift 8). AO1 heat uses 148, AO1 cool 149, AO2 heat 150 and AO2 cool 151, so each word
        /// carries one pair of settings.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Heat_100_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Binding the settings to locals keeps the body below identical across the sixteen
                // split handlers. To change which bits a box writes, only these four values need
                // editing, in both its KeyDown and its Leave handler.
                Control sender_contrl = this.Cb_Outputs_SplitAO1_Heat_100_Value; int i_mask = 255; int i_rg = 148; int i_bits = 0;
                
                 
                try
                {
                    // The range is tested on the unrounded text: above -0.1 and up to 100
                    // inclusive. So 100.2 is refused, while 99.5 passes and rounds to 100, because
                    // Convert.ToInt64 rounds halves to the even neighbour.
                    if (System.Convert.ToDouble(sender_contrl.Text) <= 100 & System.Convert.ToDouble(sender_contrl.Text) > -0.1)
                    {
                        // With a shift of 0 the rounded value is sent unchanged; "75" gives 75
                        // (0x004B), which sits in the low byte.
                        ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(sender_contrl.Text)) << i_bits);
                        // Mask 255 limits the change to the low byte, so the heat 0 value held in
                        // the high byte of 148 lies outside the mask.
                        SetMaskValue(i_mask, newValue, i_rg);
                        lastvalue = sender_contrl.Text;
                    }
                    else
                    {
                        var message = "Only number (0 -> 100)";
                        var title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, title, buttons);
                        sender_contrl.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    // Catches the FormatException from empty or non-numeric text, as well as
                    // anything thrown by the write, and restores the stored text.
                    var message = "Only number (0 -> 100)";
                    var title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    sender_contrl.Text = lastvalue;
                }
            }
        }

        private void Cb_Outputs_SplitAO1_Heat_0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Same body with mask 65280 and shift 8, which places this value in the high byte
                // of 148, alongside the heat 100 value in the low byte.
                Control sender_contrl = this.Cb_Outputs_SplitAO1_Heat_0_Value; int i_mask = 65280; int i_rg = 148; int i_bits = 8;


                try
                {
                    if (System.Convert.ToDouble(sender_contrl.Text) <= 100 & System.Convert.ToDouble(sender_contrl.Text) > -0.1)
                    {
                        // For example, "30" becomes 30 << 8 = 7680 (0x1E00). The largest accepted
                        // value, 100, gives 25600 (0x6400), which fits the ushort.
                        ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(sender_contrl.Text)) << i_bits);
                        SetMaskValue(i_mask, newValue, i_rg);
                        lastvalue = sender_contrl.Text;
                    }
                    else
                    {
                        var message = "Only number (0 -> 100)";
                        var title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, title, buttons);
                        sender_contrl.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    var message = "Only number (0 -> 100)";
                    var title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    sender_contrl.Text = lastvalue;
                }
            }
        }

        private void Cb_Outputs_SplitAO1_Cool_100_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The AO1 cool 100 value goes to the low byte of 149, unshifted, under mask 255.
                Control sender_contrl = this.Cb_Outputs_SplitAO1_Cool_100_Value; int i_mask = 255; int i_rg = 149; int i_bits = 0;


                try
                {
                    if (System.Convert.ToDouble(sender_contrl.Text) <= 100 & System.Convert.ToDouble(sender_contrl.Text) > -0.1)
                    {
                        ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(sender_contrl.Text)) << i_bits);
                        SetMaskValue(i_mask, newValue, i_rg);
                        lastvalue = sender_contrl.Text;
                    }
                    else
                    {
                        var message = "Only number (0 -> 100)";
                        var title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, title, buttons);
                        sender_contrl.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    var message = "Only number (0 -> 100)";
                    var title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    sender_contrl.Text = lastvalue;
                }
            }
        }

        private void Cb_Outputs_SplitAO1_Cool_0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The AO1 cool 0 value goes to the high byte of 149, shifted by 8, under mask
                // 65280.
                Control sender_contrl = this.Cb_Outputs_SplitAO1_Cool_0_Value; int i_mask = 65280; int i_rg = 149; int i_bits = 8;


                try
                {
                    if (System.Convert.ToDouble(sender_contrl.Text) <= 100 & System.Convert.ToDouble(sender_contrl.Text) > -0.1)
                    {
                        ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(sender_contrl.Text)) << i_bits);
                        SetMaskValue(i_mask, newValue, i_rg);
                        lastvalue = sender_contrl.Text;
                    }
                    else
                    {
                        var message = "Only number (0 -> 100)";
                        var title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, title, buttons);
                        sender_contrl.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    var message = "Only number (0 -> 100)";
                    var title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    sender_contrl.Text = lastvalue;
                }
            }
        }

        private void Cb_Outputs_SplitAO2_Heat_100_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The AO2 heat 100 value goes to the low byte of 150, unshifted, under mask 255.
                Control sender_contrl = this.Cb_Outputs_SplitAO2_Heat_100_Value; int i_mask = 255; int i_rg = 150; int i_bits = 0;


                try
                {
                    if (System.Convert.ToDouble(sender_contrl.Text) <= 100 & System.Convert.ToDouble(sender_contrl.Text) > -0.1)
                    {
                        ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(sender_contrl.Text)) << i_bits);
                        SetMaskValue(i_mask, newValue, i_rg);
                        lastvalue = sender_contrl.Text;
                    }
                    else
                    {
                        var message = "Only number (0 -> 100)";
                        var title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, title, buttons);
                        sender_contrl.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    var message = "Only number (0 -> 100)";
                    var title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    sender_contrl.Text = lastvalue;
                }
            }
        }

        private void Cb_Outputs_SplitAO2_Heat_0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The AO2 heat 0 value goes to the high byte of 150, shifted by 8, under mask
                // 65280.
                Control sender_contrl = this.Cb_Outputs_SplitAO2_Heat_0_Value; int i_mask = 65280; int i_rg = 150; int i_bits = 8;


                try
                {
                    if (System.Convert.ToDouble(sender_contrl.Text) <= 100 & System.Convert.ToDouble(sender_contrl.Text) > -0.1)
                    {
                        ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(sender_contrl.Text)) << i_bits);
                        SetMaskValue(i_mask, newValue, i_rg);
                        lastvalue = sender_contrl.Text;
                    }
                    else
                    {
                        var message = "Only number (0 -> 100)";
                        var title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, title, buttons);
                        sender_contrl.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    var message = "Only number (0 -> 100)";
                    var title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    sender_contrl.Text = lastvalue;
                }
            }
        }

        private void Cb_Outputs_SplitAO2_Cool_100_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The AO2 cool 100 value goes to the low byte of 151, unshifted, under mask 255.
                Control sender_contrl = this.Cb_Outputs_SplitAO2_Cool_100_Value; int i_mask = 255; int i_rg = 151; int i_bits = 0;


                try
                {
                    if (System.Convert.ToDouble(sender_contrl.Text) <= 100 & System.Convert.ToDouble(sender_contrl.Text) > -0.1)
                    {
                        ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(sender_contrl.Text)) << i_bits);
                        SetMaskValue(i_mask, newValue, i_rg);
                        lastvalue = sender_contrl.Text;
                    }
                    else
                    {
                        var message = "Only number (0 -> 100)";
                        var title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, title, buttons);
                        sender_contrl.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    var message = "Only number (0 -> 100)";
                    var title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    sender_contrl.Text = lastvalue;
                }
            }
        }

        private void Cb_Outputs_SplitAO2_Cool_0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The AO2 cool 0 value goes to the high byte of 151, shifted by 8, under mask
                // 65280; for example, "100" gives 0x6400.
                Control sender_contrl = this.Cb_Outputs_SplitAO2_Cool_0_Value; int i_mask = 65280; int i_rg = 151; int i_bits = 8;


                try
                {
                    if (System.Convert.ToDouble(sender_contrl.Text) <= 100 & System.Convert.ToDouble(sender_contrl.Text) > -0.1)
                    {
                        ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(sender_contrl.Text)) << i_bits);
                        SetMaskValue(i_mask, newValue, i_rg);
                        lastvalue = sender_contrl.Text;
                    }
                    else
                    {
                        var message = "Only number (0 -> 100)";
                        var title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        var result = MessageBox.Show(message, title, buttons);
                        sender_contrl.Text = lastvalue;
                    }
                }
                catch (Exception ex)
                {
                    var message = "Only number (0 -> 100)";
                    var title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    sender_contrl.Text = lastvalue;
                }
            }
        }


        /// <summary>
        /// Leave counterpart of the Enter-key handler for the same box, with the same four values.
        /// Moving focus away checks and writes the text even without Enter, and writes it again if
        /// Enter was already pressed.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Heat_100_Value_Leave(object sender, System.EventArgs e)
        {
            Control sender_contrl = this.Cb_Outputs_SplitAO1_Heat_100_Value; int i_mask = 255; int i_rg = 148; int i_bits = 0;


            try
            {
                if (System.Convert.ToDouble(sender_contrl.Text) <= 100 & System.Convert.ToDouble(sender_contrl.Text) > -0.1)
                {
                    ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(sender_contrl.Text)) << i_bits);
                    SetMaskValue(i_mask, newValue, i_rg);
                    lastvalue = sender_contrl.Text;
                }
                else
                {
                    var message = "Only number (0 -> 100)";
                    var title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    // Reverts to lastvalue, which holds the text stored by this box's Enter
                    // (focus) handler or by the last accepted write.
                    sender_contrl.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                var message = "Only number (0 -> 100)";
                var title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                sender_contrl.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the AO1 heat 0 value: the high byte of 148, mask 65280, shift 8.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Heat_0_Value_Leave(object sender, System.EventArgs e)
        {
            Control sender_contrl = this.Cb_Outputs_SplitAO1_Heat_0_Value; int i_mask = 65280; int i_rg = 148; int i_bits = 8;


            try
            {
                if (System.Convert.ToDouble(sender_contrl.Text) <= 100 & System.Convert.ToDouble(sender_contrl.Text) > -0.1)
                {
                    ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(sender_contrl.Text)) << i_bits);
                    SetMaskValue(i_mask, newValue, i_rg);
                    lastvalue = sender_contrl.Text;
                }
                else
                {
                    var message = "Only number (0 -> 100)";
                    var title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    sender_contrl.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                var message = "Only number (0 -> 100)";
                var title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                sender_contrl.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the AO1 cool 100 value: the low byte of 149, mask 255, no shift.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Cool_100_Value_Leave(object sender, System.EventArgs e)
        {
            Control sender_contrl = this.Cb_Outputs_SplitAO1_Cool_100_Value; int i_mask = 255; int i_rg = 149; int i_bits = 0;


            try
            {
                if (System.Convert.ToDouble(sender_contrl.Text) <= 100 & System.Convert.ToDouble(sender_contrl.Text) > -0.1)
                {
                    ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(sender_contrl.Text)) << i_bits);
                    SetMaskValue(i_mask, newValue, i_rg);
                    lastvalue = sender_contrl.Text;
                }
                else
                {
                    var message = "Only number (0 -> 100)";
                    var title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    sender_contrl.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                var message = "Only number (0 -> 100)";
                var title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                sender_contrl.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the AO1 cool 0 value: the high byte of 149, mask 65280, shift 8.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Cool_0_Value_Leave(object sender, System.EventArgs e)
        {
            Control sender_contrl = this.Cb_Outputs_SplitAO1_Cool_0_Value; int i_mask = 65280; int i_rg = 149; int i_bits = 8;


            try
            {
                if (System.Convert.ToDouble(sender_contrl.Text) <= 100 & System.Convert.ToDouble(sender_contrl.Text) > -0.1)
                {
                    ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(sender_contrl.Text)) << i_bits);
                    SetMaskValue(i_mask, newValue, i_rg);
                    lastvalue = sender_contrl.Text;
                }
                else
                {
                    var message = "Only number (0 -> 100)";
                    var title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    sender_contrl.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                var message = "Only number (0 -> 100)";
                var title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                sender_contrl.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the AO2 heat 100 value: the low byte of 150, mask 255, no shift.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Heat_100_Value_Leave(object sender, System.EventArgs e)
        {
            Control sender_contrl = this.Cb_Outputs_SplitAO2_Heat_100_Value; int i_mask = 255; int i_rg = 150; int i_bits = 0;


            try
            {
                if (System.Convert.ToDouble(sender_contrl.Text) <= 100 & System.Convert.ToDouble(sender_contrl.Text) > -0.1)
                {
                    ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(sender_contrl.Text)) << i_bits);
                    SetMaskValue(i_mask, newValue, i_rg);
                    lastvalue = sender_contrl.Text;
                }
                else
                {
                    var message = "Only number (0 -> 100)";
                    var title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    sender_contrl.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                var message = "Only number (0 -> 100)";
                var title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                sender_contrl.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the AO2 heat 0 value: the high byte of 150, mask 65280, shift 8.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Heat_0_Value_Leave(object sender, System.EventArgs e)
        {
            Control sender_contrl = this.Cb_Outputs_SplitAO2_Heat_0_Value; int i_mask = 65280; int i_rg = 150; int i_bits = 8;


            try
            {
                if (System.Convert.ToDouble(sender_contrl.Text) <= 100 & System.Convert.ToDouble(sender_contrl.Text) > -0.1)
                {
                    ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(sender_contrl.Text)) << i_bits);
                    SetMaskValue(i_mask, newValue, i_rg);
                    lastvalue = sender_contrl.Text;
                }
                else
                {
                    var message = "Only number (0 -> 100)";
                    var title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    sender_contrl.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                var message = "Only number (0 -> 100)";
                var title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                sender_contrl.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the AO2 cool 100 value: the low byte of 151, mask 255, no shift.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Cool_100_Value_Leave(object sender, System.EventArgs e)
        {
            Control sender_contrl = this.Cb_Outputs_SplitAO2_Cool_100_Value; int i_mask = 255; int i_rg = 151; int i_bits = 0;


            try
            {
                if (System.Convert.ToDouble(sender_contrl.Text) <= 100 & System.Convert.ToDouble(sender_contrl.Text) > -0.1)
                {
                    ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(sender_contrl.Text)) << i_bits);
                    SetMaskValue(i_mask, newValue, i_rg);
                    lastvalue = sender_contrl.Text;
                }
                else
                {
                    var message = "Only number (0 -> 100)";
                    var title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    sender_contrl.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                var message = "Only number (0 -> 100)";
                var title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                sender_contrl.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave path for the AO2 cool 0 value: the high byte of 151, mask 65280, shift 8. For
        /// example, "12" gives 12 &lt;&lt; 8 = 3072 (0x0C00).
        /// </summary>
        private void Cb_Outputs_SplitAO2_Cool_0_Value_Leave(object sender, System.EventArgs e)
        {
            Control sender_contrl = this.Cb_Outputs_SplitAO2_Cool_0_Value; int i_mask = 65280; int i_rg = 151; int i_bits = 8;


            try
            {
                if (System.Convert.ToDouble(sender_contrl.Text) <= 100 & System.Convert.ToDouble(sender_contrl.Text) > -0.1)
                {
                    ushort newValue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(sender_contrl.Text)) << i_bits);
                    SetMaskValue(i_mask, newValue, i_rg);
                    lastvalue = sender_contrl.Text;
                }
                else
                {
                    var message = "Only number (0 -> 100)";
                    var title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, title, buttons);
                    sender_contrl.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                // Same recovery as in the other split handlers: the modal message, then the text
                // stored in lastvalue is put back into this box.
                var message = "Only number (0 -> 100)";
                var title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, title, buttons);
                sender_contrl.Text = lastvalue;
            }
        }

        private void toolStripStatusSTATUS_Click(object sender, EventArgs e)
        {

        }
    }
}
