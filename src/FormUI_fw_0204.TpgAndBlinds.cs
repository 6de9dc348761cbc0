namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUI_fw_0204 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only Return is acted on; every other key passes through untouched.
        /// </summary>
        private void TbTPGTimeDecPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Determine if key is Return.
                if (e.KeyCode == Keys.Return)
                {
                    // The range 0 to 2 is checked here. The value is rounded to a whole number
                    // and written to the low byte of register 55, keeping the step minutes.
                    if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= (double)2)
                    {
                        // The lock on the form instance covers both the register write and the
                        // lastvalue update, so other code locking the form waits until both have
                        // changed.
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds halves to the even neighbour, so 0,5 is written
                        // as 0 and 1,5 as 2.
                        short value = (short)Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));
                        SetMaskValue(0x00FF, value, 55);
                        this.lastvalue = Tb_TPG_TimeDecPlaces.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string title = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        // lastvalue holds the text from when the box gained focus or from the last
                        // accepted entry, so the box reverts to that.
                        Tb_TPG_TimeDecPlaces.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception error)
            {
                string message = "Only number (0 -> 2)";
                string title = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_TPG_TimeDecPlaces.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Each Enter handler saves its box's text in the one lastvalue field shared by every box.
        /// This must run before the matching KeyDown or Leave handler, or a rejected entry would be
        /// replaced with another box's text.
        /// </summary>
        private void TbTPGTimeDecPlaces_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_TPG_TimeDecPlaces.Text;
        }

        private void TPG_Step_Minutes_Enter(object sender, EventArgs e)
        {
            this.lastvalue = TPG_Step_Minutes.Text;
        }

        private void TPG_Step_Minutes_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Determine if key is Return.
                if (e.KeyCode == Keys.Return)
                {
                    // Both tests are upper bounds, so the XOR is true only when the value is at
                    // most 255 and not at most 0, that is 0 < x <= 255. The same pattern with
                    // other bounds guards the boxes below.
                    if ((Convert.ToDouble(TPG_Step_Minutes.Text) <= (double)255) ^ (Convert.ToDouble(TPG_Step_Minutes.Text) <= (double)0))
                    {
                        Monitor.Enter(this);
                        // Step minutes go to the high byte: 30 becomes 30 << 8 = 0x1E00. The
                        // 0xFF00 mask leaves the decimal-places setting in the low byte of
                        // register 55 untouched.
                        UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) << 8);
                        SetMaskValue(0xFF00, value, 55);
                        this.lastvalue = TPG_Step_Minutes.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string title = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        TPG_Step_Minutes.Text = this.lastvalue;

                    }
                }
            }
            catch (Exception error)
            {
                string message = "Only number (0 -> 255)";
                string title = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TPG_Step_Minutes.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return handler's check and write when focus leaves the box, so text typed
        /// without Return is still sent. An entry already accepted with Return is written a second
        /// time with the same value.
        /// </summary>
        private void TPG_Step_Minutes_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same 0 < x <= 255 test as the Return handler; keep both in step when the range
                // changes.
                if ((Convert.ToDouble(TPG_Step_Minutes.Text) <= (double)255) ^ (Convert.ToDouble(TPG_Step_Minutes.Text) <= (double)0))
                {
                    Monitor.Enter(this);
                    UInt16 value = (UInt16)(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) << 8);
                    SetMaskValue(0xFF00, value, 55);
                    this.lastvalue = TPG_Step_Minutes.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string title = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    TPG_Step_Minutes.Text = this.lastvalue;
                }
            }
            catch (Exception error)
            {
                string message = "Only number (0 -> 255)";
                string title = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                TPG_Step_Minutes.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The button only forwards to TimeSchedule.
        /// </summary>
        private void BtTimeSchedule_Click(object sender, EventArgs e)
        {
            this.TimeSchedule();
        }

        private void TbSBRotationTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Determine if key is Return.
                if (e.KeyCode == Keys.Return)
                {
                    // With the lower bound -0.1, zero is accepted. The upper bound 25.5 is the
                    // largest value whose tenths (255) still fit in one byte.
                    if ((Convert.ToDouble(Tb_SB_RotationTime.Text) <= 25.5) ^ (Convert.ToDouble(Tb_SB_RotationTime.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        // The value is stored in tenths in the high byte: 2,5 becomes 25, shifted
                        // to 0x1900, and 2,57 rounds to 26, giving 0x1A00. The result goes to the
                        // shortvalue field rather than a local, so it keeps the last written value
                        // after the handler returns.
                        shortvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_SB_RotationTime.Text) * (double)10) << 8);
                        // The 0xFF00 mask keeps the low byte of register 201, whose low four bits
                        // hold the direction code written by RbSBNone_CheckedChanged.
                        SetMaskValue(0xFF00, shortvalue, 201);
                        this.lastvalue = Tb_SB_RotationTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string title = "Only number (0 -> 25,5)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_SB_RotationTime.Text = this.lastvalue;

                    }
                }
            }
            catch (Exception error)
            {
                string message = "Only number (0 -> 25,5)";
                string title = "Only number (0 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_SB_RotationTime.Text = this.lastvalue;
            }
        }

        private void TbSBRotationTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same check as the Return handler, run on loss of focus.
                if ((Convert.ToDouble(Tb_SB_RotationTime.Text) <= 25.5) ^ (Convert.ToDouble(Tb_SB_RotationTime.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    shortvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_SB_RotationTime.Text) * (double)10) << 8);
                    SetMaskValue(0xFF00, shortvalue, 201);
                    this.lastvalue = Tb_SB_RotationTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string title = "Only number (0 -> 25,5)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_SB_RotationTime.Text = this.lastvalue;
                }
            }
            catch (Exception error)
            {
                string message = "Only number (0 -> 25,5)";
                string title = "Only number (0 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_SB_RotationTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the rotation time text before editing so a rejected value can be restored.
        /// </summary>
        private void TbSBRotationTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_SB_RotationTime.Text;
        }

        private void TbSBSwitchShortTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Determine if key is Return.
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -0.1 < x <= 25.5, the same window as the rotation time.
                    if ((Convert.ToDouble(Tb_SB_SwitchShortTime.Text) <= 25.5) ^ (Convert.ToDouble(Tb_SB_SwitchShortTime.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        shortvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_SB_SwitchShortTime.Text) * (double)10) << 8);
                        // Switch time takes the high byte of register 202, and the whole-position
                        // time uses the low byte of the same register, so each write masks out the
                        // other half.
                        SetMaskValue(0xFF00, shortvalue, 202);
                        this.lastvalue = Tb_SB_SwitchShortTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string title = "Only number (0 -> 25,5)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_SB_SwitchShortTime.Text = this.lastvalue;

                    }
                }
            }
            catch (Exception error)
            {
                string message = "Only number (0 -> 25,5)";
                string title = "Only number (0 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_SB_SwitchShortTime.Text = this.lastvalue;
            }
        }

        private void TbSBSwitchShortTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_SB_SwitchShortTime.Text;
        }

        private void TbSBSwitchShortTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus-loss twin of the Return handler above, writing the same high byte of
                // register 202.
                if ((Convert.ToDouble(Tb_SB_SwitchShortTime.Text) <= 25.5) ^ (Convert.ToDouble(Tb_SB_SwitchShortTime.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    shortvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_SB_SwitchShortTime.Text) * (double)10) << 8);
                    SetMaskValue(0xFF00, shortvalue, 202);
                    this.lastvalue = Tb_SB_SwitchShortTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string title = "Only number (0 -> 25,5)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_SB_SwitchShortTime.Text = this.lastvalue;
                }
            }
            catch (Exception error)
            {
                string message = "Only number (0 -> 25,5)";
                string title = "Only number (0 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_SB_SwitchShortTime.Text = this.lastvalue;
            }
        }

        private void TbSBWholePositionTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Determine if key is Return.
                if (e.KeyCode == Keys.Return)
                {
                    // The upper bound here is 255 whole units, not 25.5, because this value is not
                    // scaled to tenths.
                    if ((Convert.ToDouble(Tb_SB_WholePositionTime.Text) <= (double)255) ^ (Convert.ToDouble(Tb_SB_WholePositionTime.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        shortvalue = (UInt16)Convert.ToInt64(Tb_SB_WholePositionTime.Text);
                        // Whole units, unscaled, in the low byte of register 202: 40 is written as
                        // 0x0028.
                        SetMaskValue(0xFF, shortvalue, 202);
                        this.lastvalue = Tb_SB_WholePositionTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string title = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_SB_WholePositionTime.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception error)
            {
                string message = "Only number (0 -> 255)";
                string title = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_SB_WholePositionTime.Text = this.lastvalue;
            }
        }

        private void TbSBWholePositionTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same two-step conversion as the Return handler, so fractional text is refused
                // here too via the catch branch.
                if ((Convert.ToDouble(Tb_SB_WholePositionTime.Text) <= (double)255) ^ (Convert.ToDouble(Tb_SB_WholePositionTime.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    shortvalue = (UInt16)Convert.ToInt64(Tb_SB_WholePositionTime.Text);
                    SetMaskValue(0xFF, shortvalue, 202);
                    this.lastvalue = Tb_SB_WholePositionTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string title = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_SB_WholePositionTime.Text = this.lastvalue;
                }
            }
            catch (Exception error)
            {
                string message = "Only number (0 -> 255)";
                string title = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_SB_WholePositionTime.Text = this.lastvalue;
            }
        }

        private void TbSBWholePositionTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_SB_WholePositionTime.Text;
        }

        private void TbSBMoveShortTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Determine if key is Return.
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -0.1 < x <= 25.5 before scaling to tenths.
                    if ((Convert.ToDouble(Tb_SB_MoveShortTime.Text) <= 25.5) ^ (Convert.ToDouble(Tb_SB_MoveShortTime.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        // Tenths without a shift: 1,2 becomes 12 (0x000C) in the low byte of
                        // register 203. The up/down waiting time in the high byte is kept by the
                        // mask.
                        shortvalue = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_SB_MoveShortTime.Text) * (double)10);
                        SetMaskValue(0xFF, shortvalue, 203);
                        this.lastvalue = Tb_SB_MoveShortTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string title = "Only number (0 -> 25,5)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_SB_MoveShortTime.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception error)
            {
                string message = "Only number (0 -> 25,5)";
                string title = "Only number (0 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_SB_MoveShortTime.Text = this.lastvalue;
            }
        }

        private void TbSBMoveShortTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus-loss version of the move time check, writing the low byte of register 203.
                if ((Convert.ToDouble(Tb_SB_MoveShortTime.Text) <= 25.5) ^ (Convert.ToDouble(Tb_SB_MoveShortTime.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    shortvalue = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_SB_MoveShortTime.Text) * (double)10);
                    SetMaskValue(0xFF, shortvalue, 203);
                    this.lastvalue = Tb_SB_MoveShortTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string title = "Only number (0 -> 25,5)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_SB_MoveShortTime.Text = this.lastvalue;
                }
            }
            catch (Exception error)
            {
                string message = "Only number (0 -> 25,5)";
                string title = "Only number (0 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_SB_MoveShortTime.Text = this.lastvalue;
            }
        }

        private void TbSBMoveShortTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_SB_MoveShortTime.Text;
        }

        private void TbSBWaitingTimeUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Determine if key is Return.
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 5.9 < x <= 25.5, which matches the "6 -> 25,5" message; 255 tenths
                    // fill the high byte.
                    if ((Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) <= 25.5) ^ (Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) <= 5.9))
                    {
                        Monitor.Enter(this);
                        // 6 becomes 60 tenths, shifted to 0x3C00 in the high byte of register 203.
                        shortvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) * (double)10) << 8);
                        SetMaskValue(0xFF00, shortvalue, 203);
                        this.lastvalue = Tb_SB_WaitingTimeUpDown.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (6 -> 25,5)";
                        string title = "Only number (6 -> 25,5)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_SB_WaitingTimeUpDown.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception error)
            {
                string message = "Only number (6 -> 25,5)";
                string title = "Only number (6 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_SB_WaitingTimeUpDown.Text = this.lastvalue;
            }
        }

        private void TbSBWaitingTimeUpDown_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same 5.9 < x <= 25.5 window as the Return handler.
                if ((Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) <= 25.5) ^ (Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) <= 5.9))
                {
                    Monitor.Enter(this);
                    shortvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) * (double)10) << 8);
                    SetMaskValue(0xFF00, shortvalue, 203);
                    this.lastvalue = Tb_SB_WaitingTimeUpDown.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (6 -> 25,5)";
                    string title = "Only number (6 -> 25,5)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_SB_WaitingTimeUpDown.Text = this.lastvalue;
                }
            }
            catch (Exception error)
            {
                string message = "Only number (6 -> 25,5)";
                string title = "Only number (6 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_SB_WaitingTimeUpDown.Text = this.lastvalue;
            }
        }

        private void TbSBWaitingTimeUpDown_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_SB_WaitingTimeUpDown.Text;
        }

        private void TbSBPositionCommand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Determine if key is Return.
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -0.1 < x <= 100, and the value is rounded to whole units, so 99,6 is
                    // sent as 100 and 0,04 as 0.
                    if ((Convert.ToDouble(Tb_SB_PositionCommand.Text) <= (double)100) ^ (Convert.ToDouble(Tb_SB_PositionCommand.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        // The position goes in the high byte of register 200: 42 is written as
                        // 0x2A00. Bit 0 of the same register carries the manual-control flag,
                        // which the 0xFF00 mask preserves.
                        shortvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_SB_PositionCommand.Text)) << 8);
                        SetMaskValue(0xFF00, shortvalue, 200);
                        this.lastvalue = Tb_SB_PositionCommand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_SB_PositionCommand.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception error)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_SB_PositionCommand.Text = this.lastvalue;
            }
        }

        private void TbSBPositionCommand_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus-loss version of the position check; the written value is again rounded to
                // whole units.
                if ((Convert.ToDouble(Tb_SB_PositionCommand.Text) <= (double)100) ^ (Convert.ToDouble(Tb_SB_PositionCommand.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    shortvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_SB_PositionCommand.Text)) << 8);
                    SetMaskValue(0xFF00, shortvalue, 200);
                    this.lastvalue = Tb_SB_PositionCommand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_SB_PositionCommand.Text = this.lastvalue;
                }
            }
            catch (Exception error)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_SB_PositionCommand.Text = this.lastvalue;
            }
        }

        private void TbSBPositionCommand_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_SB_PositionCommand.Text;
        }

        /// <summary>
        /// Reads all three direction buttons instead of the sender and writes 0, 1 or 2 into the
        /// low four bits of register 201, below the rotation time in the high byte. Whichever event
        /// triggers it, the code written is that of the button checked at that moment. If none is
        /// checked, nothing is written.
        /// </summary>
        private void RbSBNone_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_SB_None.Checked == true)
                {
                    SetMaskValue(0xF, 0, 201);
                }
                if (Rb_SB_Up.Checked == true)
                {
                    SetMaskValue(0xF, 1, 201);
                }
                if (Rb_SB_Down.Checked == true)
                {
                    SetMaskValue(0xF, 2, 201);
                }
            }
        }

        /// <summary>
        /// Bit 0 of register 200 follows the box. No allowwrite check is made here, so it writes on
        /// every change of Checked, including changes made from code.
        /// </summary>
        private void ChbSBManualControl_CheckedChanged(object sender, EventArgs e)
        {
            if (Chb_SB_ManualControl.Checked == true)
            {
                SetMaskValue(1, 1, 200);
            }
            else
            {
                SetMaskValue(1, 0, 200);
            }
        }

        /// <summary>
        /// Presence mode sets the two-bit field in bits 2 and 3 of the settings register to 01
        /// (0x04), using one write per bit. Only the newly checked button writes, so the event
        /// raised for the button being cleared changes nothing.
        /// </summary>
        private void Rb_TPG_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_TPG_Presence.Checked == true)
                {
                    SetMaskValue(0x04, 0x04, settings);
                    SetMaskValue(0x08,   00, settings);

                }
            }
        }

        /// <summary>
        /// Day/night mode sets the same field to 10 (0x08): bit 2 cleared, bit 3 set.
        /// </summary>
        private void Rb_TPG_DayNight_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_TPG_DayNight.Checked == true)
                {
                    SetMaskValue(0x04, 00, settings);
                    SetMaskValue(0x08,   8, settings);

                }
            }
        }

        /// <summary>
        /// Analog mode sets both bits in a single write with mask 0x0C, giving field value 11.
        /// </summary>
        private void Rb_TPG_Analog_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_TPG_Analog.Checked == true)
                {
                    SetMaskValue(0x0C, 0xC, settings);

                }
            }
        }

        /// <summary>
        /// The button only forwards to writealltoeeprom.
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            this.writealltoeeprom();
        }
        /// <summary>
        /// Bit 4 (0x10) of the settings register mirrors the write-protect box, and only while
        /// allowwrite is true.
        /// </summary>
        private void Chb_Settings_WriteProtect_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Settings_WriteProtect_Enable.Checked)
                {
                    this.SetMaskValue(0x10L, 0x10L, this.settings);
                }
                else
                {
                    this.SetMaskValue(0x10L, 0L, this.settings);
                }
            }
        }
        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.reset();
        }
        /// <summary>
        /// ReadingTimer stays disabled for the whole sequence and is enabled again at the end,
        /// whatever the outcome. The sequence sets bit 1 of register 2, then checks the status read
        /// up to three times, 100 ms apart, for bit 13. Everything runs on the calling thread, so
        /// with a UI caller the form does not respond during the waits.
        /// </summary>
        private void reset()
        {
            this.ReadingTimer.Enabled = false;
            this.SetMaskValue(2L, 2L, 2);
            bool resetDone = false;
            for (int i = 0; i < 3; i++)
            {
                // Each try calls CreateAndRegisterVariables100 with 2 and 1 and has the driver
                // update mStatusItem. It then reads m100Variables[0] with the mask applied into
                // longvalue.
                this.CreateAndRegisterVariables100(2, 1);
                this.mDriver.UpdateItem(this.mStatusItem);
                this.longvalue = this.m100Variables[0].GetInt64(ValueSelection.Actual, out this.attributes, ValueTransformation.ApplyMask);
                // When bit 13 (0x2000) is set, SetValue is called with 1 and 0x3e9, success is
                // reported and the loop ends without the final sleep.
                if ((this.longvalue & 0x2000L) > 0L)
                {
                    this.SetValue(1, 0x3e9);
                    string message = "Reset OK!";
                    string caption = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    resetDone = true;
                    break;
                }
                // Reached only after a try that did not see bit 13.
                Thread.Sleep(100);
            }
            // After three tries without bit 13, an error box is shown and nothing further is
            // written.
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
        /// Maps the selected rate to a code from 0xa (1200) to 0x11 (115200) and writes it to the
        /// high byte of register 3. The mask keeps the address held in the low byte. Text that
        /// matches no entry leaves br at its previous value, which is then written again.
        /// </summary>
        private void CbBaudrate_Leave(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbBaudrate.Text == "1200") { br = 0xa; }
                if (CbBaudrate.Text == "2400") { br = 0xb; }
                if (CbBaudrate.Text == "4800") { br = 0xc; }
                if (CbBaudrate.Text == "9600") { br = 0xd; }
                if (CbBaudrate.Text == "19200") { br = 0xe; }
                if (CbBaudrate.Text == "38400") { br = 0xf; }
                if (CbBaudrate.Text == "57600") { br = 0x10; }
                if (CbBaudrate.Text == "115200") { br = 0x11; }


                // 9600 gives br = 0xd, shifted to 0x0D00.
                UInt16 value = (UInt16)(br << 8);
                SetMaskValue(0xFF00, value, 3);
                // After the write, the box's background is set back to the standard window color.
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }

        }

        /// <summary>
        /// Fires on every text change, so typing 1 and then 2 writes 1 and then 12 to the low byte
        /// of register 3. Text that is not a 16-bit integer, including an empty box, throws and is
        /// ignored without a message.
        /// </summary>
        private void CbNewAddress_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The two tests cannot both be true, so the XOR works as an OR: values above 255
                // or at most 0 are refused, and only 1 to 255 reach the write.
                if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) <= 00)
                {
                    // Setting Text here raises TextChanged again for the restored text, which goes
                    // through this same check.
                    CbNewAddress.Text = this.lastvalue;
                }
                else
                {
                    // Within 1 to 255 the cast to UInt16 keeps the value unchanged and it fits the
                    // low-byte mask.
                    UInt16 value = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xFF, value, 3);
                    this.lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception error)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call (disposing
            // true), before the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
