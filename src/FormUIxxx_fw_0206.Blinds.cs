/*
 * Turns edits on a Windows Forms device screen into masked register writes through SetMaskValue;
 * most registers hold two 8-bit settings, written with mask 0x00FF for the low byte or with a
 * shift by 8 and mask 0xFF00 for the high byte. Text boxes share one pattern: Enter saves the text
 * in the shared field lastvalue, then the Enter-key and Leave handlers parse, range-check, scale
 * or shift and write it under Monitor.Enter(this), and bad input shows a message box and restores
 * lastvalue. Radio, baud-rate and write-protect handlers write only while allowwrite is true; the
 * manual-control checkbox and the address box do not test it. reset stops ReadingTimer, requests a
 * reset in register 2 and polls a status bit up to three times before reporting and restarting the
 * timer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared;
using System.Xml.Serialization;
using Timer = System.Windows.Forms.Timer;
using System.Threading;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0206 : Form
    {

        #region Time Program TPG u21061

        #region textboxes
        /// <summary>
        /// Validates the time decimal-place count on Enter and writes it to the low byte of register
        /// 55, keeping the step minutes in the high byte. Text that does not parse, or any value
        /// above 2, shows a message and restores the text saved on focus.
        /// </summary>
        private void TbTPGTimeDecPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Any other key is ignored, so text typed here is only committed on Enter.
                if (e.KeyCode == Keys.Enter)
                {
                    // The range 0 to 2 is checked here. The cast to Int16 keeps the low 16 bits
                    // of the rounded value.
                    if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2)
                    {
                        // Convert.ToInt64 rounds to the nearest integer with ties going to the
                        // even one, so "1.5" writes 2 and "0.5" writes 0; accepted text then
                        // becomes the new restore value.
                        Monitor.Enter(this); Int16 m = (Int16)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text))); SetMaskValue(0x00FF, m, 55); lastvalue = Tb_TPG_TimeDecPlaces.Text; Monitor.Exit(this);
                    }
                    else
                    {
                        // The catch below shows the same message and restores the same way, so
                        // out-of-range and unparsable text get one response.
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_TPG_TimeDecPlaces.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_TPG_TimeDecPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// lastvalue is one field for every box, so it is only meaningful for the box that received
        /// focus last.
        /// </summary>
        private void TbTPGTimeDecPlaces_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_TimeDecPlaces.Text;
        }
        #endregion

        #endregion

        #region textBox
     
        private void TPG_Step_Minutes_Enter(object sender, EventArgs e)
        {
            lastvalue = TPG_Step_Minutes.Text;
        }

        /// <summary>
        /// Commits the step minutes on Enter into the high byte of register 55; the low byte holds
        /// the decimal-place count.
        /// </summary>
        private void TPG_Step_Minutes_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR is true only when exactly one side holds; x <= 0 implies x <= 255,
                    // so it passes for values above 0 up to 255, and 0 or negatives fall to the
                    // else branch.
                    if (Convert.ToDouble(TPG_Step_Minutes.Text) <= 255 ^ Convert.ToDouble(TPG_Step_Minutes.Text) <= 0)
                    {
                        // Worked value: "30" becomes 30 << 8 = 7680 (0x1E00), written with mask
                        // 0xFF00; "29.6" rounds to 30 first and gives the same result.
                        Monitor.Enter(this); UInt16 m = (UInt16)(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) << 8); SetMaskValue(0xFF00, m, 55); lastvalue = TPG_Step_Minutes.Text; Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        TPG_Step_Minutes.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TPG_Step_Minutes.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown check and write without the key test, so a value confirmed with
        /// Enter is written a second time when focus leaves.
        /// </summary>
        private void TPG_Step_Minutes_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TPG_Step_Minutes.Text) <= 255 ^ Convert.ToDouble(TPG_Step_Minutes.Text) <= 0)
                {
                    Monitor.Enter(this); UInt16 m = (UInt16)(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) << 8); SetMaskValue(0xFF00, m, 55); lastvalue = TPG_Step_Minutes.Text; Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    TPG_Step_Minutes.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TPG_Step_Minutes.Text = lastvalue;
            }
        }

        #endregion

        #region Checkboxes
        /// <summary>
        /// Delegates entirely to TimeSchedule.
        /// </summary>
        private void BtTimeSchedule_Click(object sender, EventArgs e)
        {
            TimeSchedule();
        }


        #endregion

        #region Sunblind u212223

        #region Textboxes
        /// <summary>
        /// Writes the rotation time in tenths into the high byte of register 201, whose low nibble
        /// holds the direction code from the radio buttons.
        /// </summary>
        private void TbSBRotationTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_SB_RotationTime.Text) <= 25.5 ^ Convert.ToDouble(Tb_SB_RotationTime.Text) <= -0.1)
                    {
                        // Worked value: "12.3" times 10 is 123 after rounding, shifted to 0x7B00.
                        // The result goes through the field shortvalue, not a local, so it holds
                        // the last value any of these handlers wrote.
                        Monitor.Enter(this); shortvalue = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_SB_RotationTime.Text)) * 10) << 8); SetMaskValue(0xFF00, shortvalue, 201); lastvalue = Tb_SB_RotationTime.Text; Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Only number (0 -> 25,5)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_SB_RotationTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Only number (0 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_SB_RotationTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and write as the KeyDown handler, run on every focus loss.
        /// </summary>
        private void TbSBRotationTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_SB_RotationTime.Text) <= 25.5 ^ Convert.ToDouble(Tb_SB_RotationTime.Text) <= -0.1)
                {
                    Monitor.Enter(this); shortvalue = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_SB_RotationTime.Text)) * 10) << 8); SetMaskValue(0xFF00, shortvalue, 201); lastvalue = Tb_SB_RotationTime.Text; Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Only number (0 -> 25,5)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_SB_RotationTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Only number (0 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_SB_RotationTime.Text = lastvalue;
            }
        }

        private void TbSBRotationTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_SB_RotationTime.Text;
        }

        /// <summary>
        /// Writes the switch short time in tenths into the high byte of register 202; the low byte
        /// belongs to the whole-position time.
        /// </summary>
        private void TbSBSwitchShortTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_SB_SwitchShortTime.Text) <= 25.5 ^ Convert.ToDouble(Tb_SB_SwitchShortTime.Text) <= -0.1)
                    {
                        // Worked value: "0.5" gives 5, shifted to 0x0500, written with mask
                        // 0xFF00.
                        Monitor.Enter(this); shortvalue = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_SB_SwitchShortTime.Text)) * 10) << 8); SetMaskValue(0xFF00, shortvalue, 202); lastvalue = Tb_SB_SwitchShortTime.Text; Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Only number (0 -> 25,5)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_SB_SwitchShortTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Only number (0 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_SB_SwitchShortTime.Text = lastvalue;
            }
        }

        private void TbSBSwitchShortTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_SB_SwitchShortTime.Text;
        }

        private void TbSBSwitchShortTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_SB_SwitchShortTime.Text) <= 25.5 ^ Convert.ToDouble(Tb_SB_SwitchShortTime.Text) <= -0.1)
                {
                    Monitor.Enter(this); shortvalue = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_SB_SwitchShortTime.Text)) * 10) << 8); SetMaskValue(0xFF00, shortvalue, 202); lastvalue = Tb_SB_SwitchShortTime.Text; Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Only number (0 -> 25,5)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_SB_SwitchShortTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Only number (0 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_SB_SwitchShortTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes the whole-position time unscaled into the low byte of register 202, next to the
        /// switch short time in the high byte.
        /// </summary>
        private void TbSBWholePositionTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_SB_WholePositionTime.Text) <= 255 ^ Convert.ToDouble(Tb_SB_WholePositionTime.Text) <= -0.1)
                    {
                        // Convert.ToInt64 parses the text itself, not the double, so "12.5" passes
                        // the range check but fails here as a non-integer string and lands in the
                        // catch; "200" writes 0xC8.
                        Monitor.Enter(this); shortvalue = (UInt16)(Convert.ToInt64(Tb_SB_WholePositionTime.Text)); SetMaskValue(0x00FF, shortvalue, 202); lastvalue = Tb_SB_WholePositionTime.Text; Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_SB_WholePositionTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_SB_WholePositionTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and write as the KeyDown handler, run on every focus loss.
        /// </summary>
        private void TbSBWholePositionTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_SB_WholePositionTime.Text) <= 255 ^ Convert.ToDouble(Tb_SB_WholePositionTime.Text) <= -0.1)
                {
                    Monitor.Enter(this); shortvalue = (UInt16)(Convert.ToInt64(Tb_SB_WholePositionTime.Text)); SetMaskValue(0x00FF, shortvalue, 202); lastvalue = Tb_SB_WholePositionTime.Text; Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_SB_WholePositionTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_SB_WholePositionTime.Text = lastvalue;
            }
        }

        private void TbSBWholePositionTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_SB_WholePositionTime.Text;
        }

        /// <summary>
        /// Writes the move short time in tenths into the low byte of register 203, with no shift.
        /// </summary>
        private void TbSBMoveShortTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_SB_MoveShortTime.Text) <= 25.5 ^ Convert.ToDouble(Tb_SB_MoveShortTime.Text) <= -0.1)
                    {
                        // Worked value: "2.5" times 10 gives 25 (0x0019), written with mask
                        // 0x00FF; the high byte keeps the waiting time.
                        Monitor.Enter(this); shortvalue = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_SB_MoveShortTime.Text)) * 10)); SetMaskValue(0x00FF, shortvalue, 203); lastvalue = Tb_SB_MoveShortTime.Text; Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Only number (0 -> 25,5)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_SB_MoveShortTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Only number (0 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_SB_MoveShortTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and write as the KeyDown handler, run on every focus loss.
        /// </summary>
        private void TbSBMoveShortTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_SB_MoveShortTime.Text) <= 25.5 ^ Convert.ToDouble(Tb_SB_MoveShortTime.Text) <= -0.1)
                {
                    Monitor.Enter(this); shortvalue = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_SB_MoveShortTime.Text)) * 10)); SetMaskValue(0x00FF, shortvalue, 203); lastvalue = Tb_SB_MoveShortTime.Text; Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Only number (0 -> 25,5)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_SB_MoveShortTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Only number (0 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_SB_MoveShortTime.Text = lastvalue;
            }
        }

        private void TbSBMoveShortTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_SB_MoveShortTime.Text;
        }

        /// <summary>
        /// Writes the up/down waiting time in tenths into the high byte of register 203.
        /// </summary>
        private void TbSBWaitingTimeUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Passes for values above 5.9 and at most 25.5, the tenths that fit the high byte.
                    if (Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) <= 25.5 ^ Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) <= 5.9)
                    {
                        // Worked value: "6" gives 60, shifted to 0x3C00. Input just above the 5.9
                        // bound, such as 5.92, becomes 59.2 and rounds to 59.
                        Monitor.Enter(this); shortvalue = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text)) * 10) << 8); SetMaskValue(0xFF00, shortvalue, 203); lastvalue = Tb_SB_WaitingTimeUpDown.Text; Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (6 -> 25,5)";
                        string caption = "Only number (6 -> 25,5)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_SB_WaitingTimeUpDown.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (6 -> 25,5)";
                string caption = "Only number (6 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_SB_WaitingTimeUpDown.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and write as the KeyDown handler, run on every focus loss.
        /// </summary>
        private void TbSBWaitingTimeUpDown_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) <= 25.5 ^ Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) <= 5.9)
                {
                    Monitor.Enter(this); shortvalue = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text)) * 10) << 8); SetMaskValue(0xFF00, shortvalue, 203); lastvalue = Tb_SB_WaitingTimeUpDown.Text; Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (6 -> 25,5)";
                    string caption = "Only number (6 -> 25,5)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_SB_WaitingTimeUpDown.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (6 -> 25,5)";
                string caption = "Only number (6 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_SB_WaitingTimeUpDown.Text = lastvalue;
            }
        }

        private void TbSBWaitingTimeUpDown_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_SB_WaitingTimeUpDown.Text;
        }

        /// <summary>
        /// Writes the position command unscaled into the high byte of register 200; bit 0 of the
        /// same register is the manual-control flag.
        /// </summary>
        private void TbSBPositionCommand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Passes for values above -0.1 up to 100, found the same way as the other XOR
                    // checks.
                    if (Convert.ToDouble(Tb_SB_PositionCommand.Text) <= 100 ^ Convert.ToDouble(Tb_SB_PositionCommand.Text) <= -0.1)
                    {
                        // Worked value: "75" becomes 75 << 8 = 19200 (0x4B00), written with mask
                        // 0xFF00.
                        Monitor.Enter(this); shortvalue = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_SB_PositionCommand.Text))) << 8); SetMaskValue(0xFF00, shortvalue, 200); lastvalue = Tb_SB_PositionCommand.Text; Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_SB_PositionCommand.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_SB_PositionCommand.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and write as the KeyDown handler, run on every focus loss.
        /// </summary>
        private void TbSBPositionCommand_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_SB_PositionCommand.Text) <= 100 ^ Convert.ToDouble(Tb_SB_PositionCommand.Text) <= -0.1)
                {
                    Monitor.Enter(this); shortvalue = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_SB_PositionCommand.Text))) << 8); SetMaskValue(0xFF00, shortvalue, 200); lastvalue = Tb_SB_PositionCommand.Text; Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_SB_PositionCommand.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_SB_PositionCommand.Text = lastvalue;
            }
        }

        private void TbSBPositionCommand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_SB_PositionCommand.Text;
        }
        #endregion

        #region radiobuttons
        /// <summary>
        /// Sets the low nibble of register 201 to the direction code: 0 for none, 1 for up, 2 for
        /// down.
        /// </summary>
        private void RbSBNone_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // All three buttons are tested in turn, so the value written matches whichever one
                // is checked; if none is checked, nothing is written.
                if (Rb_SB_None.Checked) { SetMaskValue(0x000F, 0x0000, 201); }
                if (Rb_SB_Up.Checked) { SetMaskValue(0x000F, 0x0001, 201); }
                if (Rb_SB_Down.Checked) { SetMaskValue(0x000F, 0x0002, 201); }
            }
        }
        #endregion

        #region checkbox
        /// <summary>
        /// Mirrors the checkbox into bit 0 of register 200. It has no allowwrite test, so every
        /// change of Checked writes, including changes made from code.
        /// </summary>
        private void ChbSBManualControl_CheckedChanged(object sender, EventArgs e)
        {
            if (Chb_SB_ManualControl.Checked) { SetMaskValue(0x0001, 0x0001, 200); }
            else { SetMaskValue(0x0001, 0x0000, 200); }
        }
        #endregion

        #endregion

        #region Time Program TPG u21061 - graphic part
        /// <summary>
        /// Bits 2 and 3 of register 22 form a two-bit mode field: presence 0x4, day/night 0x8,
        /// analog 0xC.
        /// </summary>
        private void Rb_TPG_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Acting only on the checked button means the event raised for the button being
                // unchecked writes nothing.
                if (Rb_TPG_Presence.Checked)
                {
                    // Two calls are needed to set bit 2 and clear bit 3, giving the field the
                    // value 0x4.
                    SetMaskValue(0x0004, 0x0004, 22);
                    SetMaskValue(0x0008, 0x0000, 22);
                }
            }
        }

       private void Rb_TPG_DayNight_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_DayNight.Checked)
                {
                    // Clears bit 2 and sets bit 3, giving the field the value 0x8.
                    SetMaskValue(0x0004, 0x0000, 22);
                    SetMaskValue(0x0008, 0x0008, 22);
                }
            }
        }

        private void Rb_TPG_Analog_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_Analog.Checked)
                {
                    // One call with mask 0x000C sets both bits at once, giving the field the value
                    // 0xC.
                    SetMaskValue(0x000C, 0x000C, 22);
                }
            }
        }

        /// <summary>
        /// Maps the selected baud rate to a code from 10 to 17 and writes it into the high byte of
        /// register 3.
        /// </summary>
        private void CbBaudrate_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Text matching none of these strings leaves br at whatever it held before, and
                // that code is written again.
                if (CbBaudrate.Text == "1200") br = 10;
                if (CbBaudrate.Text == "2400") br = 11;
                if (CbBaudrate.Text == "4800") br = 12;
                if (CbBaudrate.Text == "9600") br = 13;
                if (CbBaudrate.Text == "19200") br = 14;
                if (CbBaudrate.Text == "38400") br = 15;
                if (CbBaudrate.Text == "57600") br = 16;
                if (CbBaudrate.Text == "115200") br = 17;

                // Worked value: "9600" gives br = 13, shifted to 0x0D00 (3328), written with mask
                // 0xFF00.
                UInt16 m = (UInt16)(br << 8);
                SetMaskValue(0xFF00, m, 3);
                // Resets the box color to the system window color once the write is made.
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Writes the new address into the low byte of register 3 on every text change, while the
        /// baud-rate code occupies the high byte.
        /// </summary>
        private void CbNewAddress_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Accepts 1 to 255; other Int16 values restore lastvalue, the shared field, which
                // holds whatever text was stored last. Setting Text raises this handler again with
                // the restored text.
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0) { CbNewAddress.Text = lastvalue; }
                else { UInt16 m = (UInt16)(Convert.ToInt16(CbNewAddress.Text)); SetMaskValue(0x00FF, m, 3); lastvalue = CbNewAddress.Text; }
            }
            catch (Exception) { }
        }
        #endregion

        #region BtWriteAllToEEPROM
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            // Delegates entirely to writealltoeeprom.
            writealltoeeprom();
        }
        #endregion

        #region Settings

        /// <summary>
        /// Mirrors the checkbox into bit 4 (0x0010) of the register number held in settings, only
        /// while allowwrite is true.
        /// </summary>
        private void Chb_Settings_WriteProtect_Enable_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (Chb_Settings_WriteProtect_Enable.Checked) { SetMaskValue(0x0010, 0x0010, settings); }
                else { SetMaskValue(0x0010, 0x0000, settings); }
            }

        }

        #endregion

        #region Reset
        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the reset sequence in reset.
            reset();
        }

        /// <summary>
        /// Runs on the UI thread, so the screen does not respond while the tries and their 100 ms
        /// pauses run.
        /// </summary>
        private void reset()
        {
            // Stops the periodic reads so they do not run while the reset status is polled.
            ReadingTimer.Enabled = false;
            // Sets bit 1 (mask 2, value 2) of register 2 to request the reset.
            SetMaskValue(2, 0x000002, 2);
            bool resetDone = false;
            for (int i=0; i < 3;i++)   // 3 pokusy
            {
                // Each try re-registers the variables with arguments (2, 1), asks the driver to
                // update mStatusItem, and reads the first entry of m100Variables as a 64-bit
                // value.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);

                // Bit 13 (0x2000) of the value read counts as success; the loop then calls
                // SetValue(1, 1001), reports, and leaves at once.
                if ((longvalue & 0x2000) > 0)
                {
                    SetValue(1, 1001);
                    string message = "Reset OK!";
                    string caption = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    resetDone = true;
                    break;
                }
                // The pause follows every failed try, the third included, so a reset that never
                // succeeds costs about 300 ms of sleep plus three reads.
                System.Threading.Thread.Sleep(100);
            }
            // Reached only when no try saw bit 13, which shows the error message.
            if (!resetDone)
            {
                string message = "Reset error!";
                string caption = "Reset error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            // Restarts the periodic reads on both the success and the error path.
            ReadingTimer.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Disposes the components container when called with disposing true, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
