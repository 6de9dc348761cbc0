/*
 * Turns operator edits on the form's manual-output and controller-setting controls into masked
 * writes to numbered device registers through SetMaskValue. Each text box follows the same cycle.
 * Enter saves the current text in the shared lastvalue field. Return in KeyDown, or leaving the
 * box, parses and range-checks the text, then scales or shifts it into its byte lane and writes it
 * while holding the form's monitor. Rejected or unparsable text shows a message box and puts
 * lastvalue back. Check box and radio handlers run only while allowwrite is set; they flip single
 * bits in register 9 or the HighLoWByte register, and some also force a companion value to 100.
 * SetValue is a separate path: it refreshes a driver item, checks its write-error quality flag,
 * and then issues a new value.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0110 : Form
    {
        /// <summary>
        /// Commits the manual overheat percentage when focus leaves the box. It writes the low byte
        /// of register 10 and leaves the high byte, which holds the overcool value, to the 0xFF00
        /// writers below.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR passes only when the first test is true and the second is false, that is
                // for -0.1 < x <= 100. For example, 150 gives false^false and -5 gives true^true,
                // so both are rejected, while 0 and 100 pass.
                if ((System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= (100)) ^ (System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                {

                    // Holds the form's monitor so the register write and the lastvalue update
                    // happen together with respect to any other code that locks on this form
                    // instance.
                    Monitor.Enter(this);
                    // Convert.ToInt64(double) rounds to the nearest integer, with halves going to
                    // the even neighbour. For example, 42.7 becomes 43 and 42.5 becomes 42, so the
                    // result always fits the 0..100 byte lane.
                    UInt16 value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    // Mask 255 (0xFF) selects the low byte of register 10, which is where the
                    // unshifted value sits.
                    SetMaskValue(255, value, 10);
                    // Recording the accepted text means a later rejected edit restores this value
                    // rather than the text the box held on Enter.
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;
                    // The result is not inspected; the dialog only has an OK button.
                    result = MessageBox.Show(message, caption, buttons);
                    // Restores the last accepted text so the box never keeps a value that was not
                    // written.
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the overcool text before editing so rejected input can be rolled back to it.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Commits the manual overcool percentage when Return is pressed. The range rule and
        /// rollback are the same as for overheat, but the value goes to the high byte of register
        /// 10.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Other keys fall through with no write, so typing is never interrupted by
                // validation.
                if (e.KeyCode == Keys.Return)
                {
                    if ((System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= (100)) ^ (System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                    {

                        Monitor.Enter(this);
                        // Shifting by 8 moves the percentage into bits 8..15 to line up with the
                        // 0xFF00 mask. For example, 75 becomes 75 << 8 = 19200 (0x4B00).
                        UInt16 value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        SetMaskValue(0xFF00, value, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown commit on focus loss. After Return has already been pressed, leaving
        /// the box writes the same value a second time.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= (100)) ^ (System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                {

                    Monitor.Enter(this);
                    UInt16 value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xFF00, value, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }


        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Switches manual digital output 1. Checking it sets bit 0x2 of register 9 and also forces
        /// the overheat percentage to 100 in the low byte of register 10.
        /// </summary>
        private void Chb_Outputs_Manual_DO1_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, programmatic changes to the check box send nothing to the
            // device.
            if (allowwrite)
            {
                if (Chb_Outputs_Manual_DO1.Checked)
                {
                    // Mask and value are both 0x2, so only that bit of register 9 is set.
                    SetMaskValue(0x2, 0x2, 9);

                    // The box text is set first and then parsed back, so the same conversion path
                    // as a typed entry yields 100.
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    Monitor.Enter(this);
                    UInt16 value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(0xFF, value, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Unchecking clears only bit 0x2; the percentage already in register 10 is
                    // left as it was.
                    SetMaskValue(0x2, 0x0, 9);
                }
            }
        }

        /// <summary>
        /// Switches manual digital output 2 with bit 0x4 of register 9. Checking it also forces the
        /// overcool percentage to 100 in the high byte of register 10.
        /// </summary>
        private void Chb_Outputs_Manual_DO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_Manual_DO2.Checked)
                {
                    SetMaskValue(0x4, 0x4, 9);

                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    Monitor.Enter(this);
                    // 100 << 8 = 25600 (0x6400), which fills only the upper byte selected by the
                    // 0xFF00 mask.
                    UInt16 value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xFF00, value, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x4, 0x0, 9);
                }
            }
        }

        /// <summary>
        /// Writes setvalue to the status item for register adresa. It first refreshes the item from
        /// the driver so the quality of the last write can be checked.
        /// </summary>
        private void SetValue(Int16 setvalue, int adresa)
        {
            // Prepares mStatus and mStatusItem for the given address before they are read or
            // written below.
            CreateAndRegisterVariables(adresa);
            // Reads the current item state so the quality flags below reflect the device's latest
            // response.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attrib;
            Int64 vol = mStatus.GetInt64(ValueSelection.Value, out attrib, ValueTransformation.NoScaling);
            // Tests the ProcessWriteError bit alone. Other quality bits being set does not block
            // the write.
            bool SetError = (((int)attrib.Quality) & (int)(DataQualityFlags.ProcessWriteError)) ==
                              (int)(DataQualityFlags.ProcessWriteError);
            if (SetError)
            { 
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Returns without writing, so a pending write error is reported instead of being
                // overwritten by a new request.
                return;
            }
            else
            {
                // modify the value locally
                mStatus.SetInt64Value(ValueSelection.Issued, setvalue, attrib, ValueTransformation.NoScaling);
                // Sends the issued value to the device once the local item carries it.
                mDriver.WriteItem(mStatusItem);
            }
        }


        /// <summary>
        /// Commits the fan start delay when Return is pressed. The delay is stored in tenths in the
        /// high byte of ControllerSettings2, so 2550 is the largest value that fits.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
        {
                try
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        // Same XOR range rule as the percentage boxes: -0.1 < x <= 2550.
                        if ((System.Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= (2550)) ^ (System.Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= -0.1))
                        {
                            Monitor.Enter(this);
                            // The division happens before rounding. For example, 1234 gives 123.4,
                            // which rounds to 123, and 123 << 8 = 31488 (0x7B00). The maximum,
                            // 2550, gives 255, a full byte.
                            UInt16 value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
                            // The target register comes from the RegistersToBeWritten enum rather
                            // than from a literal index.
                            SetMaskValue(0xFF00, value, (int)RegistersToBeWritten.ControllerSettings2);
                            lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            string message = "Only number (0 -> 2550)";
                            string caption = "Edit return time";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;

                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);
                            Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                        }
                    }
                }
                catch (Exception ex)
                {
                    string message = "Only number (0 -> 2550)";
                    string caption = "Fan start delay";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                }
            }

        /// <summary>
        /// Saves the fan start delay text for rollback on rejected input.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
        }

        /// <summary>
        /// Focus-loss twin of the fan start delay KeyDown commit, with identical scaling and
        /// register.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= (2550)) ^ (System.Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    UInt16 value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8);
                    SetMaskValue(0xFF00, value, (int)RegistersToBeWritten.ControllerSettings2);
                    lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2550)";
                    string caption = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2550)";
                string caption = "Fan start delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the presence-off delay on Return into the high byte of register 37, with no
        /// scaling.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_KeyDown(object sender, KeyEventArgs e)
        {
                try
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        // The range is checked directly as 0 <= x <= 255. The non-short-circuit &
                        // still evaluates both comparisons, and a parse failure throws into the
                        // catch either way.
                        if (((System.Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= (255)) & (System.Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= (0))))
                        {
                            Monitor.Enter(this);
                            // For example, 30 becomes 30 << 8 = 7680 (0x1E00). An entry of 255.4
                            // passes and rounds to 255, while 255.6 is rejected by the <= 255
                            // test.
                            UInt16 value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                            SetMaskValue(0xFF00, value, 37);
                            lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            string message = "Only number (0 -> 255)";
                            string caption = "Presence off delay";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;

                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);
                            Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                        }
                    }
                }
                catch (Exception ex)
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Presence off delay";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                }
            }

        /// <summary>
        /// Focus-loss twin of the presence-off delay KeyDown commit.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((System.Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= (255)) & (System.Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= (0))))
                {
                    Monitor.Enter(this);
                    UInt16 value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8);
                    SetMaskValue(0xFF00, value, 37);
                    lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Presence off delay";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Presence off delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the presence-off delay text for rollback.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
        }

        /// <summary>
        /// Maps the logical input-level choice onto bit 0x40 of the HighLoWByte register.
        /// CheckedChanged fires both when this button gains and when it loses its check, so every
        /// switch of the group writes once through this handler.
        /// </summary>
        private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_SettingsStates_InputLevel_Logical.Checked)
                {
                    // Logical level selected clears the bit.
                    SetMaskValue(0x40, 0x00, (int)RegistersToBeWritten.HighLoWByte);
                   
                }
                else
                {
                    // Any other choice in the group sets the bit.
                    SetMaskValue(0x40, 0x40, (int)RegistersToBeWritten.HighLoWByte);
                }
            }
        }

        /// <summary>
        /// Saves the text of Cb_Outputs_ManualOverHeat_Value, not of a DO1-named box, so its
        /// rollback value is shared with the overheat handlers.
        /// </summary>
        private void Cb_Outputs_Manual_DO1_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// On Return, validates and writes Cb_Outputs_ManualOverHeat_Value to the low byte of
        /// register 10. It behaves exactly like the overheat handlers, with the mask written as
        /// 0xFF.
        /// </summary>
        private void Cb_Outputs_Manual_DO1_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= (100)) ^ (System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                    {

                        Monitor.Enter(this);
                        UInt16 value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                        SetMaskValue(0xFF, value, 10);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the handler above. It also operates on the overheat box and the
        /// low byte of register 10.
        /// </summary>
        private void Cb_Outputs_Manual_DO1_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= (100)) ^ (System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                {

                    Monitor.Enter(this);
                    UInt16 value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(0xFF, value, 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text of Cb_Outputs_ManualOverCool_Value for rollback.
        /// </summary>
        private void Cb_Outputs_Manual_DO2_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// On Return, commits Cb_Outputs_ManualOverCool_Value to the high byte of register 10, the
        /// same path as the overcool handlers.
        /// </summary>
        private void Cb_Outputs_Manual_DO2_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= (100)) ^ (System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                    {

                        Monitor.Enter(this);
                        UInt16 value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        SetMaskValue(0xFF00, value, 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the handler above, writing the overcool box to the high byte of
        /// register 10.
        /// </summary>
        private void Cb_Outputs_Manual_DO2_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= (100)) ^ (System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                {

                    Monitor.Enter(this);
                    UInt16 value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xFF00, value, 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// These handlers read and restore TbFanMinimum; the save here feeds their rollback.
        /// </summary>
        private void Tb_ControllerSettings_FanMinimum_Enter(object sender, EventArgs e)
        {
            lastvalue = TbFanMinimum.Text;
        }

        /// <summary>
        /// Commits the fan minimum on Return as a full 16-bit value in hundredths into register 39.
        /// </summary>
        private void Tb_ControllerSettings_FanMinimum_KeyDown(object sender, KeyEventArgs e)
        {
                try
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        // With <= 0 as the second test, the accepted range is 0 < x <= 10, so an
                        // entry of exactly 0 is rejected.
                        if ((System.Convert.ToDouble(TbFanMinimum.Text) <= (10)) ^ (System.Convert.ToDouble(TbFanMinimum.Text) <= (0)))
                        {
                            Monitor.Enter(this);
                            // Scaled to hundredths and rounded. For example, 2.5 gives 250, 10
                            // gives 1000, and 3.456 gives 345.6, which rounds to 346.
                            Int64 value = System.Convert.ToInt64(System.Convert.ToDouble(TbFanMinimum.Text) * 100);
                            // Mask 0xFFFF replaces the whole register, since the scaled value can
                            // exceed one byte.
                            SetMaskValue(0xFFFF, value, 39);
                            lastvalue = TbFanMinimum.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            string message = "Only number (0 -> 10)";
                            string caption = "Only number (0 -> 10)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;

                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);
                            TbFanMinimum.Text = lastvalue;
                        }
                    }
                }
                catch (Exception ex)
                {
                    string message = "Only number (0 -> 10)";
                    string caption = "Only number (0 -> 10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbFanMinimum.Text = lastvalue;
                }
            }

        /// <summary>
        /// Focus-loss twin of the fan minimum KeyDown commit.
        /// </summary>
        private void Tb_ControllerSettings_FanMinimum_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(TbFanMinimum.Text) <= (10)) ^ (System.Convert.ToDouble(TbFanMinimum.Text) <= (0)))
                {
                    Monitor.Enter(this);
                    Int64 value = System.Convert.ToInt64(System.Convert.ToDouble(TbFanMinimum.Text) * 100);
                    SetMaskValue(0xFFFF, value, 39);
                    lastvalue = TbFanMinimum.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 10)";
                    string caption = "Only number (0 -> 10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbFanMinimum.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 10)";
                string caption = "Only number (0 -> 10)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbFanMinimum.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the manual digital-heat percentage on focus loss into the low byte of register
        /// 29, using the same -0.1 &lt; x &lt;= 100 rule.
        /// </summary>
        private void Cb_Outputs_ManualDigitalHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= (100)) ^ (System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= -0.1))
                {

                    Monitor.Enter(this);
                    UInt16 value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text)));
                    // Register 29 pairs heat in the low byte with cool in the high byte, mirroring
                    // the layout of register 10.
                    SetMaskValue(0xFF, value, 29);
                    lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;

                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the digital-heat text for rollback.
        /// </summary>
        private void Cb_Outputs_ManualDigitalHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
        }

        /// <summary>
        /// Checking sets bit 0x8 of register 9 and forces the digital-heat percentage to 100 in the
        /// low byte of register 29. Unchecking clears only the bit.
        /// </summary>
        private void Chb_Outputs_ManualHeatDigitalOutput_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualHeatDigitalOutput.Checked)
                {
                    SetMaskValue(0x8, 0x8, 9);

                    Cb_Outputs_ManualDigitalHeat_Value.Text = "100";
                    Monitor.Enter(this);
                    // Unlike the other handlers, this parses the string straight to Int64 without
                    // going through double. That is enough here because the text was just set to
                    // "100".
                    UInt16 value = (UInt16)(System.Convert.ToInt64(Cb_Outputs_ManualDigitalHeat_Value.Text));
                    SetMaskValue(0xFF, value, 29);
                    lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x8, 0x0, 9);
                }
            }
        }

        /// <summary>
        /// Checking sets bit 0x10 of register 9 and forces the digital-cool percentage to 100 in
        /// the high byte of register 29. Unchecking clears only the bit.
        /// </summary>
        private void Chb_Outputs_ManualCoolDigitalOutput_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualCoolDigitalOutput.Checked)
                {
                    SetMaskValue(0x10, 0x10, 9);
                    Cb_Outputs_ManualDigitalCool_Value.Text = "100";
                    Monitor.Enter(this);
                    // 100 << 8 = 25600 (0x6400), placed in the upper byte by the 0xFF00 mask.
                    UInt16 value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)) << 8);
                    SetMaskValue(0xFF00, value, 29);
                    lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x10, 0x0, 9);
                }
            }
        }

        /// <summary>
        /// Return-key counterpart of the digital-heat Leave handler, writing the low byte of
        /// register 29.
        /// </summary>
        private void Cb_Outputs_ManualDigitalHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= (100)) ^ (System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        UInt16 value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text)));
                        SetMaskValue(0xFF, value, 29);
                        lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;

                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;

                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the digital-cool text so the shared lastvalue holds it while this box has focus.
        /// </summary>
        private void Cb_Outputs_ManualDigitalCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
        }

    }
}
