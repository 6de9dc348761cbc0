/*
 * Handles the temperature text boxes on the form: each box's text is parsed as a number, checked
 * against a range, scaled by 100 and sent to the device, through SetValue for temperatures or
 * through SetMaskValue for the step. Enter handlers save the box's current text into the single
 * shared lastvalue field. KeyDown handlers commit on Return, and Leave handlers commit again when
 * focus moves away. A rejected or unparsable entry shows a message box and puts lastvalue back
 * into the box. Each write runs while holding the form's monitor, and each KeyDown and Leave
 * handler catches any exception, so a failure in parsing, scaling or writing ends in the same
 * message and restore.
 */
using System;
using System.Drawing.Text;
using System.Resources;
using System.Windows.Forms;
using System.Threading;
using ESG.Graphs.Implementation;
using Display_V2;

namespace Caldelio {
    public partial class FormUIxxx_fw_0205 : Form {
        // Temperature
        private void Tb_Temperature_SetTemp_Min_Leave(object sender, EventArgs e) {
            try {
                // Accepts values above -200 and up to 199.99: the XOR is true only when the first
                // test holds and the second fails. For example, 25 passes, 200 fails the first
                // test, and -250 passes both tests so the XOR is false.
                if (Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200) {
                    // Monitor.Enter is reentrant for the thread that already holds the lock, so it
                    // only makes other threads that lock the same form wait. The finally below
                    // releases the lock even when SetValue throws.
                    Monitor.Enter(this);
                    // Only SetValue runs under the lock here. This handler does not copy the
                    // accepted text into lastvalue, so the restore point stays as the last Enter
                    // handler or accepted write left it.
                    try {
                    // The device takes hundredths. Convert.ToInt64 rounds to the nearest whole
                    // number and sends ties to the even one, so 21.5 becomes 2150 and 0.125 * 100
                    // = 12.5 becomes 12.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                    // The write to the device runs while holding the form's monitor, so it cannot
                    // interleave with other writes that lock the same form instance.
                    SetValue(value, mintemp);
                    }
                    finally {
                        Monitor.Exit(this);
                    }
                }
                else {
                    // The same text is used for the message and the caption, and it is repeated in
                    // every handler. Change them all together.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    // MessageBox.Show blocks until the user closes the dialog, and only after that
                    // is the box text restored.
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Restores whatever the most recent Enter handler, or the most recent accepted
                    // write, stored in the shared lastvalue field.
                    Tb_Temperature_SetTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception err) {
                // Reached when parsing or conversion fails, for example on an empty box, letters,
                // or a value too large for Int64. No value is written, and the box is put back to
                // lastvalue.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // A failed parse means SetValue is never reached, so nothing is written for this
                // entry.
                Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the text on focus so a rejected edit can be undone. lastvalue is a single field
        /// shared by every box on the form, so it only holds the value for the box that was entered
        /// most recently.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Enter(object sender, EventArgs e) {
            // The text in the box on focus is saved as it stands, even if it would itself fail the
            // range test, so a later restore can put back text that is not a valid number.
            lastvalue = Tb_Temperature_SetTemp_Max.Text;
        }
        /// <summary>
        /// Return commits immediately. Any other key falls through without parsing, so typing a
        /// partial number never triggers the warning.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_KeyDown(object sender, KeyEventArgs e) {
            // SetValue is also inside this try, so an exception from the device write is reported
            // with the same number-format message and the box is reverted.
            try {
                // In WinForms, Keys.Return and Keys.Enter have the same value, so this test
                // matches the Enter key.
                if (e.KeyCode == Keys.Return) {
                    // Uses the same acceptance range as the other handlers: above -200 and up to
                    // 199.99.
                    if (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200) {
                        // The text is parsed again inside the lock rather than reusing the number
                        // from the test above, so the same string is converted twice.
                        Monitor.Enter(this);
                        try {
                        // The largest accepted value, 199.99, is multiplied in double arithmetic
                        // and rounded by Convert.ToInt64 to 19999. At the other end, -199.99
                        // becomes -19999.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                        // maxtemp is passed as the target of the write. The minimum, maximum and
                        // correction each pass their own field, and the scaled value format is the
                        // same for all of them.
                        SetValue(value, maxtemp);
                        // The accepted text becomes the new restore point. That way, a later
                        // rejected edit in this box reverts to what was last sent rather than to
                        // the value shown on focus.
                        lastvalue = Tb_Temperature_SetTemp_Max.Text;
                        }
                        finally {
                            Monitor.Exit(this);
                        }
                    }
                    else {
                        // Reached for numbers of 200 or more, and for numbers of -200 or less,
                        // where both tests hold and the XOR turns false. For example, exactly -200
                        // is rejected even though the message suggests a symmetric range.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception err) {
                // Reached for an empty box, for text that does not parse as a number in the
                // current culture, for a product too large for Int64, or for an exception from
                // SetValue.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // Because the box is reverted here as well, a failed device write leaves the
                // screen showing the previous restore point, not the text that was typed.
                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leaving the box writes the value again, even if it was already sent with Return, so both
        /// paths must produce the same scaled value. For example, 45.5 is sent as 4550 both times.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Leave(object sender, EventArgs e) {
            // Runs each time focus leaves the box, including right after a Return commit, so an
            // accepted value is sent twice.
            try {
                // If an earlier Return was rejected, the box already holds the restored lastvalue
                // when focus leaves. In that case this test runs on the restored text, and if it
                // passes, that text is written again.
                if (Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200) {
                    // The lock is taken only after the range test passes, so rejected input in
                    // this handler does not touch the monitor.
                    Monitor.Enter(this);
                    try {
                    // Scaled by 100 like every other temperature. For example, -12.34 becomes
                    // -1234.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                    SetValue(value, maxtemp);
                    // lastvalue changes only if SetValue returns normally. If SetValue throws, the
                    // catch puts back the previous restore point instead.
                    lastvalue = Tb_Temperature_SetTemp_Max.Text;
                    }
                    finally {
                        Monitor.Exit(this);
                    }
                }
                else {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception err) {
                // The same message is shown whether the text failed to parse or the write itself
                // failed, so the message alone does not tell which one happened.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }
        }
        /// <summary>
        /// The correction uses the same shared lastvalue restore point as the setpoints.
        /// </summary>
        private void Tb_Temperature_Corr_Enter(object sender, EventArgs e) {
            // Because lastvalue is shared, focusing this box overwrites any restore point that was
            // saved for the setpoint boxes.
            lastvalue = Tb_Temperature_Corr.Text;
        }
        /// <summary>
        /// Commits the correction on Return with the same range test and scaling by 100 as the
        /// setpoints. Only the target field passed to SetValue differs.
        /// </summary>
        private void Tb_Temperature_Corr_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // The correction accepts negative values in the same range as the setpoints,
                    // above -200 and up to 199.99.
                    if (Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200) {
                        Monitor.Enter(this);
                        // For example, a correction of -1.5 is sent as -150.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                        // corrtemp selects the correction setting, so the correction is sent in
                        // the same hundredths format as the setpoints.
                        SetValue(value, corrtemp);
                        lastvalue = Tb_Temperature_Corr.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        // Corrections such as 250 or -200 come here. The user must press OK before
                        // the old text is put back.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_Corr.Text = lastvalue;
                    }
                }
            }
            catch (Exception err) {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Corr.Text = lastvalue;
            }
        }
        /// <summary>
        /// Mirrors the correction's Return path. A change to the range, the scaling or the target
        /// must be made in the KeyDown handler too, or the two paths will send different values.
        /// </summary>
        private void Tb_Temperature_Corr_Leave(object sender, EventArgs e) {
            try {
                // The test is applied before scaling. For example, -199.999 passes because it is
                // above -200, then scales to -19999.9, which Convert.ToInt64 rounds to -20000. So
                // the sent value can reach -20000, while the top end stops at 19999.
                if (Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200) {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                    SetValue(value, corrtemp);
                    lastvalue = Tb_Temperature_Corr.Text;
                    Monitor.Exit(this);
                }
                else {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_Corr.Text = lastvalue;
                }
            }
            catch (Exception err) {
                // When parsing fails, SetValue is not called, so no correction is written for this
                // entry.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Corr.Text = lastvalue;
            }
        }
        /// <summary>
        /// The step has its own handlers because it is written through SetMaskValue instead of
        /// SetValue.
        /// </summary>
        private void Tb_Temperature_Step_Enter(object sender, EventArgs e) {
            // Uses the same shared restore point as every other box, so tabbing from a setpoint
            // into the step replaces the saved setpoint text.
            lastvalue = Tb_Temperature_Step.Text;
        }
        /// <summary>
        /// The step is checked with an ordinary AND of two inclusive bounds, rather than the XOR
        /// used by the temperature boxes.
        /// </summary>
        private void Tb_Temperature_Step_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // The step takes 0 to 2.55, the hundredths that fit the low byte, and the result
                    // is cast to UInt16 below.
                    if (Convert.ToDouble(Tb_Temperature_Step.Text) >= 0 && Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55) {
                        // The lock covers both SetMaskValue and the lastvalue update. The finally
                        // releases it if SetMaskValue throws.
                        Monitor.Enter(this);
                        try {
                        // The scaled value is narrowed to 16 bits with an unchecked cast. An
                        // accepted step of at most 2.55 gives at most 255, which
                        // fits. For example, 0.5 becomes 50.
                        UInt16 value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                        // The 255 is passed as the first argument of SetMaskValue, together with
                        // the scaled step and step1.
                        SetMaskValue(255, value, step1);
                        lastvalue = Tb_Temperature_Step.Text;
                        }
                        finally {
                            Monitor.Exit(this);
                        }
                    }
                    else {
                        // Values such as 2.56 or -0.01 fail the bounds and show this message. Like
                        // the temperature message, it writes the decimal separator as a comma.
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception err) {
                // The bounds are checked before scaling, so Int64 overflow cannot happen here.
                // This catch is reached only when the text does not parse or when SetMaskValue
                // throws.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Step.Text = lastvalue;
            }
        }
        /// <summary>
        /// Writes the step again through SetMaskValue when focus moves away, so a step committed
        /// with Return is sent a second time, and an edit left without pressing Return is still
        /// committed.
        /// </summary>
        private void Tb_Temperature_Step_Leave(object sender, EventArgs e) {
            try {
                // At the top end, 2.55 * 100 comes out in double arithmetic just under 255.
                // Convert.ToInt64 rounds it up to 255 rather than truncating, so the largest
                // accepted step still sends 255.
                if (Convert.ToDouble(Tb_Temperature_Step.Text) >= 0 && Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55) {
                    Monitor.Enter(this);
                    try {
                    // Uses the same scaling and 16-bit narrowing as the Return path, so both paths
                    // send identical data. For example, 2.25 becomes 225.
                    UInt16 value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                    SetMaskValue(255, value, step1);
                    lastvalue = Tb_Temperature_Step.Text;
                    }
                    finally {
                        Monitor.Exit(this);
                    }
                }
                else {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_Step.Text = lastvalue;
                }
            }
            catch (Exception err) {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Step.Text = lastvalue;
            }
        }
        /// <summary>
        /// The outside-temperature setpoint and its limits follow the same pattern: save on Enter,
        /// write on Return, and write again on Leave.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Enter(object sender, EventArgs e) {
            lastvalue = Tb_Temperature_SetOutsideTemp.Text;
        }
        /// <summary>
        /// Commits the outside setpoint on Return, with the same range and scaling as the room
        /// setpoints.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200) {
                        Monitor.Enter(this);
                        // For example, an outside setpoint of -10 is sent as -1000.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                        // setoutsidetemp selects the target. The outside minimum and maximum use
                        // their own fields with the same encoding.
                        SetValue(value, setoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception err) {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same write as the Return path for the outside setpoint. Keep both paths in step if the
        /// scaling or the target changes.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Leave(object sender, EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200) {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                    SetValue(value, setoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception err) {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }
        }
        private void Tb_Temperature_SetOutsideTemp_Min_Enter(object sender, EventArgs e) {
            lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
        }
        private void Tb_Temperature_SetOutsideTemp_Min_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // Each limit is checked only against the fixed range. For example, a minimum
                    // of 150 and a maximum of -50 would each be accepted and written.
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200) {
                        Monitor.Enter(this);
                        // The outside minimum is written independently of the outside setpoint and
                        // maximum. No ordering between the limits is checked here.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                        SetValue(value, minoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception err) {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
            }
        }
        private void Tb_Temperature_SetOutsideTemp_Min_Leave(object sender, EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200) {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                    SetValue(value, minoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
                    Monitor.Exit(this);
                }
                else {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception err) {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
            }
        }
        private void Tb_Temperature_SetOutsideTemp_Max_Enter(object sender, EventArgs e) {
            lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
        }
        private void Tb_Temperature_SetOutsideTemp_Max_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200) {
                        Monitor.Enter(this);
                        // Here the write sits in try/finally, so the monitor is released when
                        // SetValue throws, before the outer catch shows the message.
                        try {
                        // As with the minimum, nothing here compares this maximum against the
                        // minimum before writing.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                        SetValue(value, maxoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                        }
                        finally {
                        Monitor.Exit(this);
                        }
                    }
                    else {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception err) {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave path for the outside maximum, with the same lock, write and lastvalue update as
        /// its Return path.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Leave(object sender, EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200) {
                    Monitor.Enter(this);
                    try {
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                    SetValue(value, maxoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
                    }
                    finally {
                    Monitor.Exit(this);
                    }
                }
                else {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception err) {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }
        }
        /// <summary>
        /// The hot-water setpoint and its limits use the same range and the same scaling by 100.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Enter(object sender, EventArgs e) {
            lastvalue = Tb_Temperature_SetDHWTemp.Text;
        }
        /// <summary>
        /// Commits the hot-water setpoint to setdhwtemp on Return.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // Hot-water values use the full temperature range rather than a narrower one.
                    // For example, 95 passes and is sent as 9500, while 205 is rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200) {
                        Monitor.Enter(this);
                        // For example, 55.25 is sent as 5525.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
                        SetValue(value, setdhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDHWTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception err) {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Repeats the setdhwtemp write, so tabbing away without pressing Return still commits the
        /// edit.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Leave(object sender, EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200) {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
                    SetValue(value, setdhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp.Text;
                    Monitor.Exit(this);
                }
                else {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDHWTemp.Text = lastvalue;
                }
            }
            catch (Exception err) {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }
        }
        private void Tb_Temperature_SetDHWTemp_Min_Enter(object sender, EventArgs e) {
            lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
        }
        private void Tb_Temperature_SetDHWTemp_Min_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200) {
                        Monitor.Enter(this);
                        // The hot-water minimum is written without being compared to the hot-water
                        // setpoint or maximum.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
                        SetValue(value, mindhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception err) {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave path for the hot-water minimum. The edit is committed here even if Return was
        /// never pressed.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Min_Leave(object sender, EventArgs e) {
            try {
                if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) <= -200) {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Min.Text) * 100);
                    SetValue(value, mindhwtemp);
                    lastvalue = Tb_Temperature_SetDHWTemp_Min.Text;
                    Monitor.Exit(this);
                }
                else {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception err) {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Min.Text = lastvalue;
            }
        }
        private void Tb_Temperature_SetDHWTemp_Max_Enter(object sender, EventArgs e) {
            lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
        }
        private void Tb_Temperature_SetDHWTemp_Max_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // For example, the highest accepted maximum, 199.99, is sent as 19999, and 200
                    // is rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) <= -200) {
                        Monitor.Enter(this);
                        // The hot-water maximum is written on Return. Leaving the box afterwards
                        // writes it again.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDHWTemp_Max.Text) * 100);
                        SetValue(value, maxdhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp_Max.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception err) {
                // As in the other handlers, a failed parse or write reverts the box to lastvalue.
                // That is this box's text from its Enter event, unless another box was focused or
                // a write was accepted since then.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp_Max.Text = lastvalue;
            }
        }
    }
}
