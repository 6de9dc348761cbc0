/*
 * Lets the user edit controller settings in text boxes, validates each entry, scales it into a
 * register value and passes it to SetMaskValue with a mask and a register number. Each box follows
 * the same pattern: its Enter handler saves the current text in the shared lastvalue field, and
 * its KeyDown handler (on the Enter key) and Leave handler both parse, range-check, convert and
 * send. A rejected or unparsable entry shows a message box and puts lastvalue back into the box.
 * Several registers are shared between two boxes: 43 and 38 hold one setting per byte, and the
 * masks keep each write to its own byte. Each send holds a lock on the form around the
 * SetMaskValue call and the lastvalue update.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0105 : Form
    {
        /// <summary>
        /// Handles keys in the long push time box. On Enter it checks the range 0 to 25.5, converts
        /// the text to tenths and sends it to the low byte of register 43. A failure shows a
        /// message and restores lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            // Any exception from parsing, from the numeric conversions or from the SetMaskValue
            // call ends in the catch below, which reacts exactly like an out-of-range entry.
            try
            {
                // Only the Enter key commits the value. All other keys fall through without
                // validation so that typing can continue.
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                    {
                        // Locking the form serializes the register write and the lastvalue update
                        // with any other code that locks on this form.
                        System.Threading.Monitor.Enter(this);
                        // The text is stored in tenths so that it fits the low byte of register
                        // 43. For example, 12.3 becomes 123, and the 25.5 upper bound becomes 255.
                        // Convert.ToInt64 rounds to the nearest integer rather than truncating, so
                        // a product such as 12.3 * 10 that lands just below 123 in floating point
                        // still yields 123.
                        UInt16 data = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                        // Mask 0xFF writes only the low byte of register 43. The high byte of the
                        // same register holds the super long push time and is left as it is.
                        SetMaskValue(0xFF, data, 43);
                        // lastvalue is updated only after the write succeeds. A later rejected
                        // entry therefore reverts to the last value actually sent.
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        // Releases the form lock taken above. The lock spans both the SetMaskValue
                        // call and the lastvalue update.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The range branch and the catch show the same text, so the user sees the
                        // same message for a number that is too large and for text that is not a
                        // number.
                        String Message = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(Message, caption, buttons);
                        // Restores whichever text was stored last: either the text saved when
                        // focus arrived or the text of the last accepted entry.
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached for parse failures, and also for any exception raised by SetMaskValue
                // after the range check passed.
                String Message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
                // No SetMaskValue call is made on this path. The restored text is only sent again
                // if a later Enter key or Leave passes the check.
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leaving the box applies the same check and write as Enter, so an edit cannot stay on
        /// screen without being validated.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            // The same exceptions as in the KeyDown handler are caught here: parse failures,
            // conversion failures and anything thrown by SetMaskValue.
            try
            {
                // There is no key test here, so every Leave re-validates and resends. Pressing
                // Enter and then leaving the box runs the check and the send twice for the same
                // value.
                if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // Example: 3.7 times 10 gives 37, so data is 37 (0x0025), which sits entirely
                    // in the low byte.
                    UInt16 data = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10));
                    // The value is passed with the same mask and register as the Enter-key path,
                    // so both paths produce the same result.
                    SetMaskValue(0xFF, data , 43);
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(Message, caption, buttons);
                    // The box is reset to lastvalue. After a Leave, that value stays on screen
                    // when focus moves on.
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String Message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
                // Restores the saved text after a parse failure or an exception during the send.
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// The text is remembered when focus arrives so that a rejected edit can be put back.
        /// lastvalue is shared by every box, so it only holds the value of the field currently
        /// being edited.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }
        /// <summary>
        /// Handles keys in the super long push time box. It validates and scales like the long push
        /// time box, but the result is shifted into the high byte of register 43.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The accepted range is the same as for the long push time, 0 to 25.5, because
                    // both values share one 16-bit register at one byte each.
                    if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // This is the same tenths scaling as the long push time, shifted into the
                        // high byte. For example, 25.5 gives 255, and 255 << 8 gives 0xFF00
                        // (65280), which still fits a UInt16.
                        UInt16 data = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                        // Mask 0xFF00 keeps the long push time in the low byte of register 43
                        // untouched.
                        SetMaskValue(0xFF00, data, 43);
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        // Releases the form lock after the send and the lastvalue update.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        String Message = "Only number (0 -> 25,5)";
                        string caption = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(Message, caption, buttons);
                        // The box is reset to the text that was saved when it got focus, or to the
                        // last value accepted from it.
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String Message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
                // The caption names this setting, so the message can be told apart from the long
                // push time message with the same wording.
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Validates and sends the super long push time whenever focus leaves the box, whether or
        /// not Enter was pressed first.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // Example: 1.5 gives 15 in tenths, and 15 << 8 gives 3840 (0x0F00).
                    UInt16 data = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                    // Only the high byte is selected by the mask, so the long push time in the low
                    // byte of the same register is left as it was.
                    SetMaskValue(0xFF00, data, 43);
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (0 -> 25,5)";
                    string caption = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(Message, caption, buttons);
                    // The box is restored to lastvalue, which the Enter handler of this box filled
                    // when focus arrived.
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String Message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the P band text when focus arrives, so that a rejected entry can be put back.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }
        /// <summary>
        /// Handles keys in the P band box. On Enter it accepts 0 to 6553.5, converts the value to
        /// tenths and sends it to the full word of register 26.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The upper bound 6553.5 times 10 is exactly 65535. Negative entries are
                    // rejected before any scaling happens.
                    if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // The P band uses the whole 16-bit register in tenths. For example, 6553.5
                        // gives 65535, the largest value the word can hold.
                        Int64 data = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
                        // Here data is an Int64 and is not narrowed to UInt16. The range check
                        // above is the only thing that limits its size.
                        SetMaskValue(0xFFFF, data, 26);
                        // lastvalue keeps the text exactly as typed, not a reformatted version of
                        // the number that was sent.
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        String Message = "Only number (0 -> 6553,5)";
                        string caption = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(Message, caption, buttons);
                        // Restores the previous P band text after an out-of-range number.
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String Message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the same P band check and send when focus leaves the box, so the value is sent even
        /// if Enter was never pressed.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // Example: 100.5 times 10 gives 1005, which is passed as data unchanged.
                    Int64 data = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);
                    // Mask 0xFFFF selects the whole of register 26, so no other setting shares
                    // this register.
                    SetMaskValue(0xFFFF, data,26);
                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (0 -> 6553,5)";
                    string caption = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(Message, caption, buttons);
                    // Puts back the last P band text after a rejected entry on leave.
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String Message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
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
                if (e.KeyCode == Keys.Enter)
                {
                    // Fractions are not rejected here. They are accepted and rounded in the next
                    // step.
                    if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToInt64(double) rounds to the nearest integer and sends halves
                        // to the even neighbour. For example, 12.5 becomes 12, 13.5 becomes 14 and
                        // 12.6 becomes 13.
                        Int64 data = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                        // Mask 0xFFFF sends the whole word of register 27.
                        SetMaskValue(0xFFFF, data, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        String Message = "Only number (0 -> 65535)";
                        string caption = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(Message, caption, buttons);
                        // The text is restored to the last saved value and nothing is sent.
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String Message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // The same rounding applies as in the Enter-key path, so a fractional entry is
                    // sent rounded while lastvalue keeps the typed fraction.
                    Int64 data = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));
                    SetMaskValue(0xFFFF, data,27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (0 -> 65535)";
                    string caption = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(Message, caption, buttons);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String Message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the time schedule step text when focus arrives, for later restoring.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }
        /// <summary>
        /// Handles keys in the time schedule step box. On Enter it accepts 0 to 255, rounds to a
        /// whole number and sends it to the high byte of register 38.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // A fraction passes this check and is rounded to the nearest integer, with
                    // halves going to the even one. For example, 4.5 becomes 4 and is sent as
                    // 1024.
                    if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // The time schedule step goes into the high byte of register 38. For
                        // example, 255 << 8 gives 0xFF00.
                        UInt16 data = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // Register 38 is shared with the temperature step, which uses the low
                        // byte. The 0xFF00 mask keeps that low byte intact.
                        SetMaskValue(0xFF00,data,38);
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        // Releases the form lock after the high-byte send and the lastvalue
                        // update.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        String Message = "Only number (0 -> 255)";
                        string caption = "Time sched. step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(Message, caption, buttons);
                        // Restores the previous time schedule step text.
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String Message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }
        /// <summary>
        /// Validates and sends the time schedule step whenever focus leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // Example: 7 << 8 gives 1792 (0x0700).
                    UInt16 data = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    // The low byte of register 38 belongs to the temperature step, so only the
                    // high byte is selected.
                    SetMaskValue(0xFF00, data, 38);
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (0 -> 255)";
                    string caption = "Time sched. step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(Message, caption, buttons);
                    // Restores the saved text. Register 38 is not touched on this path.
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String Message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the edit return time text when focus arrives, for restoring after a rejected
        /// entry.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }
        /// <summary>
        /// Handles keys in the edit return time box. When the check below holds, it rounds the
        /// value to a whole number and sends it shifted into the high byte of register 41.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {

                    if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // The edit return time goes into the high byte of register 41. For
                        // example, 10 << 8 gives 2560.
                        UInt16 data = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        // Only the high byte of register 41 is selected, and its low byte is left
                        // as it was.
                        SetMaskValue(0xFF00, data, 41);
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        String Message = "Only number (0 -> 255)";
                        string caption = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(Message, caption, buttons);
                        // Restores the previous edit return time text.
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String Message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the edit return time check and send when focus leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 ^ Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // Example: 30 << 8 gives 7680 (0x1E00).
                    UInt16 data = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(0xFF00, data, 41);
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (0 -> 255)";
                    string caption = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(Message, caption, buttons);
                    // Puts back the saved edit return time text.
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String Message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the temperature step text when focus arrives, for restoring after a rejected
        /// entry.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }
        /// <summary>
        /// Handles keys in the temperature step box. On Enter it accepts 0 to 2.55, converts the
        /// value to hundredths and sends it to the low byte of register 38.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The bound 2.55 times 100 is 255, the largest value that fits one byte.
                    if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // The temperature step is stored in hundredths, so 2.55 becomes 255.
                        // Rounding in Convert.ToInt64 turns a product like 254.9999… back into
                        // 255.
                        UInt16 data = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                        // This is the low byte of register 38. The time schedule step in the high
                        // byte is preserved by the 0xFF mask.
                        SetMaskValue(0xFF, data, 38);
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        // Releases the form lock after the low-byte send.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Both the message and the caption carry the range text, so the dialog
                        // shows the range twice.
                        String Message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(Message, caption, buttons);
                        // Restores the previous temperature step text.
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String Message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }
        /// <summary>
        /// Validates and sends the temperature step whenever focus leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // Example: 0.5 times 100 gives 50 (0x32), which goes into the low byte.
                    UInt16 data = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100));
                    // The mask matches the Enter-key path. The time schedule step in the high byte
                    // is left as it was.
                    SetMaskValue(0xFF, data, 38);
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(Message, caption, buttons);
                    // Restores the saved temperature step text.
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String Message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the sensor correction text when focus arrives, for restoring after a rejected
        /// entry.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }
        /// <summary>
        /// Handles keys in the temperature sensor correction box. When the check below holds, it
        /// converts the value to hundredths and sends it to the full word of register 36.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // The sensor correction is stored in hundredths across the full word. For
                        // example, 12.34 becomes 1234, and -1.5 becomes -150.
                        Int64 data = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                        // data can be negative here. How a negative Int64 ends up in the 16-bit
                        // register depends on SetMaskValue.
                        SetMaskValue(0xFFFF, data, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        String Message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(Message, caption, buttons);
                        // Restores the previous sensor correction text.
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String Message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the sensor correction check and send when focus leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99 ^ Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    // Example: 0.25 times 100 gives 25.
                    Int64 data = Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100);
                    SetMaskValue(0xFFFF, data , 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String Message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(Message, caption, buttons);
                    // Puts back the saved sensor correction text.
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String Message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the number of slaves text when focus arrives, for restoring after a rejected
        /// entry.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
        }
        /// <summary>
        /// Handles keys in the number of slaves box. On Enter it accepts whole numbers 0 to 255 and
        /// sends them to the high byte of register 28.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // This check parses the text as a double, but the conversion below parses it
                    // again as an integer, so both parses must succeed.
                    if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // The inner try/finally releases the form lock even when the integer parse
                        // or the send throws. The exception then reaches the outer catch, which
                        // shows the message and restores lastvalue.
                        try
                        {
                        // Here the text is converted straight to Int64 without going through
                        // double. An entry with a fraction, such as "12.5", passes the range check
                        // but then throws, and the catch below restores the previous value.
                        UInt16 data = Convert.ToUInt16((Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text))<<8);
                        // The slave number occupies the high byte of register 28. The 0xFF00 mask
                        // leaves the low byte as it was.
                        SetMaskValue(0xFF00, data,28);
                        // lastvalue is updated only when both the conversion and the send have
                        // completed without an exception.
                        lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        String Message = "Only number (0 -> 255)";
                        string caption = "Number of slave";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(Message, caption, buttons);
                        // Restores the previous number of slaves text.
                        Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String Message = "Only number (0 -> 255)";
                string caption = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }
        /// <summary>
        /// Validates and sends the number of slaves whenever focus leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_NumberOfSlave_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_NumberOfSlave.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // As in the KeyDown handler, the lock is released in finally, so a rejected
                    // fractional entry does not leave the form locked.
                    try
                    {
                    // Example: 3 << 8 gives 768 (0x0300).
                    UInt16 data = Convert.ToUInt16((Convert.ToInt64(Tb_ControllerSettings_NumberOfSlave.Text))<<8);
                    SetMaskValue(0xFF00, data, 28);
                    lastvalue = Tb_ControllerSettings_NumberOfSlave.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    String Message = "Only number (0 -> 255)";
                    string caption = "Number of slave";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(Message, caption, buttons);
                    // Puts back the saved number of slaves text.
                    Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String Message = "Only number (0 -> 255)";
                string caption = "Number of slave";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
                Tb_ControllerSettings_NumberOfSlave.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the set temperature correction text when focus arrives, for restoring after a
        /// rejected entry.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }
        /// <summary>
        /// Handles keys in the set temperature correction box. The limits come from the
        /// valueminreltempcorr and valuemaxreltempcorr fields rather than from constants, and an
        /// accepted value goes to register 11 in hundredths.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {

                    if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) ^ Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) < Convert.ToDouble(valueminreltempcorr))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The set temperature correction is written in hundredths to the full word
                        // of register 11. For example, 1.25 becomes 125.
                        Int64 data = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                        // Mask 0xFFFF sends the whole word of register 11.
                        SetMaskValue(0xFFFF, data,11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The limits shown come from the same fields used in the check, so the
                        // message always matches the range being enforced.
                        String Message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(Message, caption, buttons);
                        // Restores the previous set temperature correction text.
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String Message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(Message, caption, buttons);
                // Restores the saved text after any exception, including one caused by converting
                // the limit fields.
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
    }
}
