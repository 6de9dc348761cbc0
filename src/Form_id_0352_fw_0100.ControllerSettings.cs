/*
 * Turns edits on the controller-settings controls into writes of numbered parameter words through
 * SetMaskValue and SetValue. Text boxes follow one cycle. Enter saves the current text in the
 * shared lastvalue field. A Return key press, or leaving the box, then parses the text as a
 * double, checks its range, scales it to an integer and writes it while holding a Monitor lock on
 * the form, after which lastvalue takes the new text. Out-of-range or unparsable text shows a
 * message box and puts lastvalue back into the box, with nothing written. Radio buttons and check
 * boxes write single bits, but only while allowwrite is true, and several fields share one index,
 * each filling its own byte or bit.
 */
namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form_id_0352_fw_0100 : Form
    {
        /// <summary>
        /// Validates the long push time when the box loses focus. Text from 0 to 25.5 is multiplied
        /// by 10 and rounded by Convert.ToInt64, so 2.5 becomes 25 and the limit 25.5 becomes 255,
        /// the largest value the low byte holds. It is written with mask 0xff at index 0x2b, and
        /// the super long push handlers write the same index with mask 0xff00, so the two values
        /// are passed with disjoint masks.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) <= 25.5) && (Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) >= 0.0))
                {
                    // The lock on the form covers only the conversion, the write and the lastvalue
                    // update, not the validation or the message boxes.
                    Monitor.Enter(this);
                    ushort val = (ushort) Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) * 10.0);
                    this.SetMaskValue(0xffL, val, 0x2b);
                    // Saving the accepted text makes it the value that a later rejected edit falls
                    // back to.
                    this.lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string szCaption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, szCaption, buttons);
                    // Restoring lastvalue undoes the rejected edit, so the box again shows the
                    // last accepted text or the text it held on Enter.
                    this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // Parse failures end up here, as does any exception thrown inside the lock, and
                // every case resets the box to lastvalue just like an out-of-range value.
                string message = "Only number (0 -> 25,5)";
                string szCaption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, szCaption, buttons);
                this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Records the text as it was when focus arrived, so a rejected edit can be reverted to it.
        /// lastvalue is one field shared by every text box here, so it holds whatever the most
        /// recently entered box recorded.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        /// <summary>
        /// Writes the super long push time when Return is pressed. The Leave handler below repeats
        /// the same validation and write when focus moves away, so a value confirmed with Return is
        /// sent again on leaving.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Any key other than Return skips all parsing, so typing never triggers a message
                // box.
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) && (Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0))
                    {
                        Monitor.Enter(this);
                        // Scaled by 10 as for the long push time, then shifted into the high byte.
                        // 25.5 gives 255, and shifted by 8 that is 0xFF00 (65280), which still
                        // fits the ushort cast and matches mask 0xff00 at index 0x2b.
                        ushort val = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8);
                        this.SetMaskValue(0xff00L, val, 0x2b);
                        this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string szCaption = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, szCaption, buttons);
                        this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string szCaption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, szCaption, buttons);
                this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same validation, scaling and write as the Return path when focus leaves. Both
        /// handlers must keep identical ranges and masks, or the written value would depend on how
        /// the edit was confirmed.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5) && (Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    ushort val = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0) << 8);
                    this.SetMaskValue(0xff00L, val, 0x2b);
                    this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string szCaption = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, szCaption, buttons);
                    this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string szCaption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, szCaption, buttons);
                this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_Pband.Text;
        }

        /// <summary>
        /// Accepts 0 to 6553.5 and stores ten times the value as a full 16-bit word at index 0x1a.
        /// For example, 12.3 becomes 123, and the limit 6553.5 becomes exactly 65535, the largest
        /// value a ushort holds.
        /// </summary>
        private void Tb_ControllerSettings_Pband_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both comparisons parse the text again, and a failure in either one goes to
                    // the catch.
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_Pband.Text) <= 6553.5) && (Convert.ToDouble(this.Tb_ControllerSettings_Pband.Text) >= 0.0))
                    {
                        Monitor.Enter(this);
                        // Convert.ToUInt16 rounds the scaled double to the nearest integer and
                        // throws OverflowException outside the ushort range. The range check above
                        // keeps accepted input inside that span.
                        this.ushortvalue = Convert.ToUInt16(Convert.ToDouble(this.Tb_ControllerSettings_Pband.Text) * 10.0);
                        // ushortvalue is a form field rather than a local, and it is set and
                        // passed on while the lock is held.
                        this.SetMaskValue(0xffffL, this.ushortvalue, 0x1a);
                        this.lastvalue = this.Tb_ControllerSettings_Pband.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 6553,5)";
                        string szCaption = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, szCaption, buttons);
                        this.Tb_ControllerSettings_Pband.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string szCaption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, szCaption, buttons);
                this.Tb_ControllerSettings_Pband.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the Return handler, with the same range, scaling and index 0x1a.
        /// </summary>
        private void Tb_ControllerSettings_Pband_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_Pband.Text) <= 6553.5) && (Convert.ToDouble(this.Tb_ControllerSettings_Pband.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    this.ushortvalue = Convert.ToUInt16(Convert.ToDouble(this.Tb_ControllerSettings_Pband.Text) * 10.0);
                    this.SetMaskValue(0xffffL, this.ushortvalue, 0x1a);
                    this.lastvalue = this.Tb_ControllerSettings_Pband.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 6553,5)";
                    string szCaption = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, szCaption, buttons);
                    this.Tb_ControllerSettings_Pband.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string szCaption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, szCaption, buttons);
                this.Tb_ControllerSettings_Pband.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR passes only when the first test holds and the second does not, so
                    // the accepted range is above -0.01 up to 65535. For example, 100 gives true ^
                    // false and is accepted, -5 gives true ^ true and is rejected, and 70000 gives
                    // false ^ false and is rejected.
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= 65535.0) ^ (Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        // Convert.ToUInt16 rounds to the nearest integer, so 12.6 is stored as 13.
                        // A small negative such as -0.005 passes the check and is stored as 0.
                        this.ushortvalue = Convert.ToUInt16(Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text));
                        this.SetMaskValue(0xffffL, this.ushortvalue, 0x1b);
                        this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string szCaption = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, szCaption, buttons);
                        this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string szCaption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, szCaption, buttons);
                this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Same XOR range and unscaled write as the Return handler, applied when the box loses
        /// focus.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= 65535.0) ^ (Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    this.ushortvalue = Convert.ToUInt16(Convert.ToDouble(this.Tb_ControllerSettings_Iconst.Text));
                    this.SetMaskValue(0xffffL, this.ushortvalue, 0x1b);
                    this.lastvalue = this.Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 65535)";
                    string szCaption = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, szCaption, buttons);
                    this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string szCaption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, szCaption, buttons);
                this.Tb_ControllerSettings_Iconst.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// Accepts 0 to 255, rounds it to a whole number and places it in the high byte of index
        /// 0x26, so 7 becomes 0x0700. The temperature step handlers write the low byte of the same
        /// index with mask 0xff.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0) && (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0))
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds before the shift, so 7.4 is sent as 7 and 7.6 as
                        // 8.
                        ushort val = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        this.SetMaskValue(0xff00L, val, 0x26);
                        this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string szCaption = "Time sched. step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, szCaption, buttons);
                        this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string szCaption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, szCaption, buttons);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart, writing the same high byte of index 0x26 with the same range.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255.0) && (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    ushort val = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    this.SetMaskValue(0xff00L, val, 0x26);
                    this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string szCaption = "Time sched. step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, szCaption, buttons);
                    this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string szCaption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, szCaption, buttons);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// Uses the XOR form of the range test, which accepts values above -0.01 up to 255. The
        /// rounded value goes into the high byte of index 0x29, so 30 becomes 0x1E00.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255.0) ^ (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        // A value such as -0.004 passes the check and rounds to 0 before the
                        // shift.
                        ushort val = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        this.SetMaskValue(0xff00L, val, 0x29);
                        this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string szCaption = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, szCaption, buttons);
                        this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string szCaption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, szCaption, buttons);
                this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return path when focus leaves, so a value confirmed with Return is validated
        /// and written once more when the box is left.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255.0) ^ (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    ushort val = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    this.SetMaskValue(0xff00L, val, 0x29);
                    this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string szCaption = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, szCaption, buttons);
                    this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string szCaption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, szCaption, buttons);
                this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_TempStep_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TempStep.Text;
        }

        /// <summary>
        /// Accepts 0 to 2.55 and stores a hundred times the value in the low byte of index 0x26,
        /// whose high byte holds the time schedule step. For example, 0.5 becomes 50, and 2.55
        /// rounds to 255, the byte's maximum.
        /// </summary>
        private void Tb_ControllerSettings_TempStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both bounds are inclusive, so 0 and 2.55 are accepted and 2.56 is rejected
                    // with a message box.
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_TempStep.Text) <= 2.55) && (Convert.ToDouble(this.Tb_ControllerSettings_TempStep.Text) >= 0.0))
                    {
                        Monitor.Enter(this);
                        ushort val = (ushort) Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TempStep.Text) * 100.0);
                        this.SetMaskValue(0xffL, val, 0x26);
                        this.lastvalue = this.Tb_ControllerSettings_TempStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string szCaption = "Temperature step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, szCaption, buttons);
                        this.Tb_ControllerSettings_TempStep.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string szCaption = "Temperature step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, szCaption, buttons);
                this.Tb_ControllerSettings_TempStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart, writing the same low byte of index 0x26 with the same scale of 100.
        /// </summary>
        private void Tb_ControllerSettings_TempStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_TempStep.Text) <= 2.55) && (Convert.ToDouble(this.Tb_ControllerSettings_TempStep.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    ushort val = (ushort) Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TempStep.Text) * 100.0);
                    this.SetMaskValue(0xffL, val, 0x26);
                    this.lastvalue = this.Tb_ControllerSettings_TempStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string szCaption = "Temperature step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, szCaption, buttons);
                    this.Tb_ControllerSettings_TempStep.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string szCaption = "Temperature step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, szCaption, buttons);
                this.Tb_ControllerSettings_TempStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Sets bit 0 of index 0x19 inversely to the control: checked writes 0 and unchecked writes
        /// 1. When checked it also enables groupBox9 and disables groupBox10, and when unchecked it
        /// does the reverse, so only one of the two group boxes is usable at a time. While
        /// allowwrite is false, nothing is written and neither box changes.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when the button gains its check and when it loses it, so
            // the else branch handles the other choice of the radio pair.
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    this.SetMaskValue(1L, 0, 0x19);
                    this.groupBox9.Enabled = true;
                    this.groupBox10.Enabled = false;
                }
                else
                {
                    this.SetMaskValue(1L, 1, 0x19);
                    this.groupBox10.Enabled = true;
                    this.groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Sets bit 1 (value 2) of index 0x19 when the absolute option is checked and clears it
        /// otherwise.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_PresenceMode_TempCorr_Absolute.Checked)
                {
                    this.SetMaskValue(2L, 2, 0x19);
                }
                else
                {
                    this.SetMaskValue(2L, 0, 0x19);
                }
            }
        }

        /// <summary>
        /// Sets bit 2 (value 4) of index 0x19 when the media-state option is checked and clears it
        /// otherwise.
        /// </summary>
        private void Rb_ControllerSettings_SymbolState_MediaState_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_SymbolState_MediaState.Checked)
                {
                    this.SetMaskValue(4L, 4, 0x19);
                }
                else
                {
                    this.SetMaskValue(4L, 0, 0x19);
                }
            }
        }

        /// <summary>
        /// Sets bit 4 (value 0x10) of index 0x19 when valve exercise is on and clears it otherwise.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_ON_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_ValveExercise_ON.Checked)
                {
                    this.SetMaskValue(0x10L, 0x10, 0x19);
                }
                else
                {
                    this.SetMaskValue(0x10L, 0, 0x19);
                }
            }
        }

        /// <summary>
        /// Sets bit 5 (value 0x20) of index 0x19 when the NO polarity is checked and clears it
        /// otherwise.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_ValvePolarity_NO.Checked)
                {
                    this.SetMaskValue(0x20L, 0x20, 0x19);
                }
                else
                {
                    this.SetMaskValue(0x20L, 0, 0x19);
                }
            }
        }

        /// <summary>
        /// Sets bit 7 (value 0x80) of index 0x19 for on/off regulation and clears it otherwise.
        /// Each bit handler passes a one-bit mask with either that bit or 0, so each call names
        /// only its own bit of the shared word.
        /// </summary>
        private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Rb_ControllerSettings_RegulationType_OnOff.Checked)
                {
                    this.SetMaskValue(0x80L, 0x80, 0x19);
                }
                else
                {
                    this.SetMaskValue(0x80L, 0, 0x19);
                }
            }
        }

        /// <summary>
        /// The show-mode check boxes each own one bit of index 40: temperature is bit 0, outside
        /// temperature bit 1 and time bit 2. Unlike the text-box handlers, these take no Monitor
        /// lock.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_ControllerSettings_ShowMode_Temp.Checked)
                {
                    this.SetMaskValue(1L, 1, 40);
                }
                else
                {
                    this.SetMaskValue(1L, 0, 40);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 1 (value 2) of index 40 to follow the outside-temperature check box.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_ControllerSettings_ShowMode_OutTemp.Checked)
                {
                    this.SetMaskValue(2L, 2, 40);
                }
                else
                {
                    this.SetMaskValue(2L, 0, 40);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 2 (value 4) of index 40 to follow the time check box.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_ControllerSettings_ShowMode_Time.Checked)
                {
                    this.SetMaskValue(4L, 4, 40);
                }
                else
                {
                    this.SetMaskValue(4L, 0, 40);
                }
            }
        }

        /// <summary>
        /// Saves the sensor-correction text before editing so a rejected value can be put back.
        /// </summary>
        private void Tb_ControllerSettings_TempSensCorr_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_TempSensCorr.Text;
        }

        /// <summary>
        /// The only handler here that writes a signed value. It calls SetValue with no mask, so it
        /// sends a whole word at index 0x24.
        /// </summary>
        private void Tb_ControllerSettings_TempSensCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values above -200 up to 199.99. For example, 0 gives true ^
                    // false and is accepted, -200 gives true ^ true and is rejected, and 250 gives
                    // false ^ false and is rejected.
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_TempSensCorr.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_ControllerSettings_TempSensCorr.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        // Scaled by 100 into Int16 with rounding, so -1.5 becomes -150 and 199.99
                        // becomes 19999. Every accepted input lands inside the Int16 range, so
                        // Convert.ToInt16 does not overflow for it.
                        this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_ControllerSettings_TempSensCorr.Text) * 100.0);
                        this.SetValue(this.shortvalue, 0x24);
                        this.lastvalue = this.Tb_ControllerSettings_TempSensCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string szCaption = "Temp sensor corr.";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, szCaption, buttons);
                        this.Tb_ControllerSettings_TempSensCorr.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string szCaption = "Temp sensor corr.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, szCaption, buttons);
                this.Tb_ControllerSettings_TempSensCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart with the same XOR range, scaling by 100 and unmasked write to index
        /// 0x24.
        /// </summary>
        private void Tb_ControllerSettings_TempSensCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_TempSensCorr.Text) <= 199.99) ^ (Convert.ToDouble(this.Tb_ControllerSettings_TempSensCorr.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    this.shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_ControllerSettings_TempSensCorr.Text) * 100.0);
                    this.SetValue(this.shortvalue, 0x24);
                    this.lastvalue = this.Tb_ControllerSettings_TempSensCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string szCaption = "Temp sensor corr.";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, szCaption, buttons);
                    this.Tb_ControllerSettings_TempSensCorr.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string szCaption = "Temp sensor corr.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, szCaption, buttons);
                this.Tb_ControllerSettings_TempSensCorr.Text = this.lastvalue;
            }
        }

        private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_ControllerSettings_ChangeOverPeriod.Text;
        }

        /// <summary>
        /// The lower bound here is 1, not 0. It accepts 1 to 255, rounds the value and writes the
        /// high byte of index 0x2a, and 0 or 0.5 is rejected with a message box.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255.0) && (Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1.0))
                    {
                        Monitor.Enter(this);
                        // Only the high byte is passed, with mask 0xff00, so 12 is sent as 0x0C00.
                        ushort val = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
                        this.SetMaskValue(0xff00L, val, 0x2a);
                        this.lastvalue = this.Tb_ControllerSettings_ChangeOverPeriod.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (1 -> 255)";
                        string szCaption = "Change over period";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, szCaption, buttons);
                        this.Tb_ControllerSettings_ChangeOverPeriod.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (1 -> 255)";
                string szCaption = "Change over period";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, szCaption, buttons);
                this.Tb_ControllerSettings_ChangeOverPeriod.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart with the same 1 to 255 range and the same high-byte write to index
        /// 0x2a.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255.0) && (Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1.0))
                {
                    Monitor.Enter(this);
                    ushort val = (ushort) (Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
                    this.SetMaskValue(0xff00L, val, 0x2a);
                    this.lastvalue = this.Tb_ControllerSettings_ChangeOverPeriod.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (1 -> 255)";
                    string szCaption = "Change over period";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, szCaption, buttons);
                    this.Tb_ControllerSettings_ChangeOverPeriod.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (1 -> 255)";
                string szCaption = "Change over period";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, szCaption, buttons);
                this.Tb_ControllerSettings_ChangeOverPeriod.Text = this.lastvalue;
            }
        }
    }
}
