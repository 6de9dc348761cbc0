/*
 * Turns operator edits on this form into masked writes of device settings, and runs a device reset
 * that it checks by polling. Each numeric text box follows one cycle. Its Enter handler saves the
 * current text in the shared lastvalue field. Its KeyDown (Enter key) and Leave handlers parse and
 * range-check the text, scale and shift it into the bit field its mask selects, and pass mask,
 * value and target number to SetMaskValue; on a bad value or a parse exception they show a message
 * and put the saved text back. Several controls share one target split by mask (55, 200, 201, 202,
 * 203, 22 and 3), and the radio, write-protect and baud-rate handlers write only while allowwrite
 * is true.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0207 : Form
    {
    #region CHECk
        /// <summary>
        /// Acts only on the Enter key; other keys pass through with no effect. Any parse failure,
        /// including empty text, lands in the catch and restores lastvalue, the text saved by
        /// TbTPGTimeDecPlaces_Enter.
        /// </summary>
        private void TbTPGTimeDecPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter) // press enter
                {
                    // The range 0 to 2 is checked here. The value is rounded to a whole
                    // number and written to the low byte of register 55.
                    if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2)
                    {
                        // Takes the form's monitor around the conversion, the write and the update
                        // of lastvalue, the same lock every text-box write handler here takes.
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToInt64 rounds a double to the nearest whole number with ties to
                        // even, so 1.6 becomes 2 and 0.5 becomes 0. The result already sits in the
                        // low byte that mask 0x00FF selects, so no shift is needed.
                        short svalue = (short)Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));

                        SetMaskValue(0x00FF, svalue, 55);
                        // Recording the accepted text makes it the value restored if a later entry
                        // in this box is rejected.
                        lastvalue = Tb_TPG_TimeDecPlaces.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // The returned result is never read; the box only informs the user before
                        // the old text is restored.
                        result = MessageBox.Show(message, caption, buttons);
                        // lastvalue holds the text of whichever box was entered most recently, so
                        // this restore relies on the Enter handler of this same box having run
                        // first.
                        Tb_TPG_TimeDecPlaces.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_TPG_TimeDecPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot taken on focus so a rejected entry can be rolled back. lastvalue is one field
        /// shared by all boxes, so every box needs its own Enter handler to keep restores correct.
        /// </summary>
        private void TbTPGTimeDecPlaces_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_TimeDecPlaces.Text;
        }

        /// <summary>
        /// Same focus snapshot for the step box, feeding the restores in its KeyDown and Leave
        /// handlers.
        /// </summary>
        private void TPG_Step_Minutes_Enter(object sender, EventArgs e)
        {
            lastvalue = TPG_Step_Minutes.Text;
        }

        /// <summary>
        /// Writes the step value into the high byte of target 55; the low byte of the same target
        /// carries the decimal places from Tb_TPG_TimeDecPlaces.
        /// </summary>
        private void TPG_Step_Minutes_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter) // press enter
                {
                    // Accepts values above 0 up to 255; 0 itself fails the check and the old text
                    // is restored.
                    if ((Convert.ToDouble(TPG_Step_Minutes.Text) <= 255) && (Convert.ToDouble(TPG_Step_Minutes.Text) > 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Worked example: 30 rounds to 30, & 255 keeps it, and << 8 gives 7680
                        // (0x1E00). The largest value, 255, gives 65280, exactly the mask, so the
                        // shifted value never reaches the low byte.
                        ushort stepvalue = (ushort)((Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) & 255) << 8);

                        // Mask 65280 is 0xFF00, which selects the high byte, the same bits the
                        // shifted value occupies.
                        SetMaskValue(65280, stepvalue, 55);
                        lastvalue = TPG_Step_Minutes.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        TPG_Step_Minutes.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                TPG_Step_Minutes.Text = lastvalue;
            }
        }


        /// <summary>
        /// Leave repeats the check and write of the KeyDown handler, so moving focus away also
        /// commits the text. After Enter was pressed, leaving writes the same value a second time,
        /// and an invalid text shows the message again.
        /// </summary>
        private void TPG_Step_Minutes_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TPG_Step_Minutes.Text) <= 255) && (Convert.ToDouble(TPG_Step_Minutes.Text) > 0))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort stepvalue = (ushort)((Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) & 255) << 8);

                    SetMaskValue(65280, stepvalue, 55);
                    lastvalue = TPG_Step_Minutes.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    TPG_Step_Minutes.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                TPG_Step_Minutes.Text = lastvalue;
            }
        }
        private void BtTimeSchedule_Click(object sender, EventArgs e)
        {
            TimeSchedule();
        }
        /// <summary>
        /// Rotation time is entered with one decimal place and stored in tenths in the high byte of
        /// target 201; the low nibble of that target holds the direction code written by
        /// RbSBNone_CheckedChanged.
        /// </summary>
        private void TbSBRotationTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter) // press enter
                {
                    // The -0.1 lower bound lets 0 pass. 25.5 is the upper limit because 25.5 * 10
                    // = 255, the largest value one byte holds.
                    if (Convert.ToDouble(Tb_SB_RotationTime.Text) <= 25.5 && Convert.ToDouble(Tb_SB_RotationTime.Text) > -0.1)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Worked example: 2.5 * 10 = 25, and shifting left 8 gives 6400 (0x1900).
                        // shortvalue is a form field shared by many handlers and is written here
                        // under the monitor.
                        shortvalue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_SB_RotationTime.Text) * 10) & 255) << 8);

                        SetMaskValue(65280, shortvalue, 201);
                        lastvalue = Tb_SB_RotationTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Only number (0 -> 25,5)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_SB_RotationTime.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Only number (0 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_SB_RotationTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for rotation time, with the same check, scaling and target as the
        /// KeyDown handler.
        /// </summary>
        private void TbSBRotationTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_SB_RotationTime.Text) <= 25.5 && Convert.ToDouble(Tb_SB_RotationTime.Text) > -0.1)
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_SB_RotationTime.Text) * 10) & 255) << 8);

                    SetMaskValue(65280, shortvalue, 201);
                    lastvalue = Tb_SB_RotationTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Only number (0 -> 25,5)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_SB_RotationTime.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Only number (0 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_SB_RotationTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus snapshot for the rotation time box.
        /// </summary>
        private void TbSBRotationTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_SB_RotationTime.Text;
        }

        /// <summary>
        /// Switch short time goes into the high byte of target 202, in tenths; the low byte of 202
        /// belongs to the whole position time.
        /// </summary>
        private void TbSBSwitchShortTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter) // press enter
                {
                    if (Convert.ToDouble(Tb_SB_SwitchShortTime.Text) <= 25.5 && Convert.ToDouble(Tb_SB_SwitchShortTime.Text) > -0.1)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Worked example: 1.2 * 10 rounds to 12, and 12 << 8 gives 3072 (0x0C00).
                        shortvalue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_SB_SwitchShortTime.Text) * 10) & 255) << 8);

                        SetMaskValue(65280, shortvalue, 202);
                        lastvalue = Tb_SB_SwitchShortTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Only number (0 -> 25,5)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_SB_SwitchShortTime.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Only number (0 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_SB_SwitchShortTime.Text = lastvalue;
            }
        }

        private void TbSBSwitchShortTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_SB_SwitchShortTime.Text;
        }

        /// <summary>
        /// Leave counterpart for switch short time, writing the same high byte of target 202.
        /// </summary>
        private void TbSBSwitchShortTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_SB_SwitchShortTime.Text) <= 25.5 && Convert.ToDouble(Tb_SB_SwitchShortTime.Text) > -0.1)
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_SB_SwitchShortTime.Text) * 10) & 255) << 8);

                    SetMaskValue(65280, shortvalue, 202);
                    lastvalue = Tb_SB_SwitchShortTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Only number (0 -> 25,5)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_SB_SwitchShortTime.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Only number (0 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_SB_SwitchShortTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Whole position time is a whole number written unscaled into the low byte of target 202,
        /// so unlike its neighbours it has no * 10 and no shift.
        /// </summary>
        private void TbSBWholePositionTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter) // press enter
                {
                    if (Convert.ToDouble(Tb_SB_WholePositionTime.Text) <= 255 && Convert.ToDouble(Tb_SB_WholePositionTime.Text) > -0.1)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Here the text is parsed with Convert.ToInt64(string), which accepts only
                        // integer text. An entry such as 12.5 passes the double range test above,
                        // then throws at this point and is handled by the catch, which shows the
                        // message and restores lastvalue.
                        shortvalue = (ushort)((Convert.ToInt64(Tb_SB_WholePositionTime.Text)) & 255);

                        // Mask 255 selects the low byte, matching the unshifted value.
                        SetMaskValue(255, shortvalue, 202);
                        lastvalue = Tb_SB_WholePositionTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_SB_WholePositionTime.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_SB_WholePositionTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for whole position time, with the same integer parse as the KeyDown
        /// path.
        /// </summary>
        private void TbSBWholePositionTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_SB_WholePositionTime.Text) <= 255 && Convert.ToDouble(Tb_SB_WholePositionTime.Text) > -0.1)
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = (ushort)((Convert.ToInt64(Tb_SB_WholePositionTime.Text)) & 255);

                    SetMaskValue(255, shortvalue, 202);
                    lastvalue = Tb_SB_WholePositionTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_SB_WholePositionTime.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_SB_WholePositionTime.Text = lastvalue;
            }
        }

        private void TbSBWholePositionTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_SB_WholePositionTime.Text;
        }

        /// <summary>
        /// Move short time is stored in tenths in the low byte of target 203, unshifted; the high
        /// byte of 203 holds the waiting time.
        /// </summary>
        private void TbSBMoveShortTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter) // press enter
                {
                    if (Convert.ToDouble(Tb_SB_MoveShortTime.Text) <= 25.5 && Convert.ToDouble(Tb_SB_MoveShortTime.Text) > -0.1)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Worked example: 0.8 * 10 = 8, and & 255 keeps it at 8, which fits mask
                        // 255.
                        shortvalue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_SB_MoveShortTime.Text) * 10)) & 255);

                        SetMaskValue(255, shortvalue, 203);
                        lastvalue = Tb_SB_MoveShortTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Only number (0 -> 25,5)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_SB_MoveShortTime.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Only number (0 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_SB_MoveShortTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for move short time.
        /// </summary>
        private void TbSBMoveShortTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_SB_MoveShortTime.Text) <= 25.5 && Convert.ToDouble(Tb_SB_MoveShortTime.Text) > -0.1)
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_SB_MoveShortTime.Text) * 10)) & 255);

                    SetMaskValue(255, shortvalue, 203);
                    lastvalue = Tb_SB_MoveShortTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Only number (0 -> 25,5)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_SB_MoveShortTime.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Only number (0 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_SB_MoveShortTime.Text = lastvalue;
            }
        }

        private void TbSBMoveShortTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_SB_MoveShortTime.Text;
        }

        /// <summary>
        /// Waiting time has a higher floor than its neighbours: the check &gt; 5.9 admits 6.0 up to
        /// 25.5.
        /// </summary>
        private void TbSBWaitingTimeUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter) // press enter
                {
                    if (Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) <= 25.5 && Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) > 5.9)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Worked example: 6.0 * 10 = 60, and << 8 gives 15360 (0x3C00); the upper
                        // limit 25.5 gives 65280, the full high byte.
                        shortvalue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) * 10) & 255) << 8);

                        SetMaskValue(65280, shortvalue, 203);
                        lastvalue = Tb_SB_WaitingTimeUpDown.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (6 -> 25,5)";
                        string caption = "Only number (6 -> 25,5)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_SB_WaitingTimeUpDown.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                string message = "Only number (6 -> 25,5)";
                string caption = "Only number (6 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_SB_WaitingTimeUpDown.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for waiting time, sharing the 5.9 floor.
        /// </summary>
        private void TbSBWaitingTimeUpDown_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) <= 25.5 && Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) > 5.9)
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) * 10) & 255) << 8);

                    SetMaskValue(65280, shortvalue, 203);
                    lastvalue = Tb_SB_WaitingTimeUpDown.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (6 -> 25,5)";
                    string caption = "Only number (6 -> 25,5)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_SB_WaitingTimeUpDown.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (6 -> 25,5)";
                string caption = "Only number (6 -> 25,5)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_SB_WaitingTimeUpDown.Text = lastvalue;
            }
        }

        private void TbSBWaitingTimeUpDown_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_SB_WaitingTimeUpDown.Text;
        }


        /// <summary>
        /// Position command takes 0 to 100, rounded to a whole number, and writes it to the high
        /// byte of target 200; bit 0 of the same target is the manual control flag.
        /// </summary>
        private void TbSBPositionCommand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter) // press enter
                {
                    if (Convert.ToDouble(Tb_SB_PositionCommand.Text) <= 100 && Convert.ToDouble(Tb_SB_PositionCommand.Text) > -0.1)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Worked example: 75 stays 75, and << 8 gives 19200 (0x4B00).
                        shortvalue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_SB_PositionCommand.Text)) & 255) << 8);

                        SetMaskValue(65280, shortvalue, 200);
                        lastvalue = Tb_SB_PositionCommand.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        Tb_SB_PositionCommand.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_SB_PositionCommand.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for position command.
        /// </summary>
        private void TbSBPositionCommand_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_SB_PositionCommand.Text) <= 100 && Convert.ToDouble(Tb_SB_PositionCommand.Text) > -0.1)
                {
                    System.Threading.Monitor.Enter(this);
                    shortvalue = (ushort)((Convert.ToInt64(Convert.ToDouble(Tb_SB_PositionCommand.Text)) & 255) << 8);

                    SetMaskValue(65280, shortvalue, 200);
                    lastvalue = Tb_SB_PositionCommand.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_SB_PositionCommand.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_SB_PositionCommand.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus snapshot for the position command box.
        /// </summary>
        private void TbSBPositionCommand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_SB_PositionCommand.Text;
        }

        /// <summary>
        /// CheckedChanged fires both on the button that loses its check and on the one that gains
        /// it. The handler reads all three buttons and writes the code of whichever is checked, so
        /// either event gives the same result. Codes go into the low nibble (mask 15) of target
        /// 201: 0 none, 1 up, 2 down. If no button is checked, nothing is written.
        /// </summary>
        private void RbSBNone_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_SB_None.Checked)
                {
                    SetMaskValue(15, 0, 201);
                }

                if (Rb_SB_Up.Checked)
                {
                    SetMaskValue(15, 1, 201);
                }
                if (Rb_SB_Down.Checked)
                {
                    SetMaskValue(15, 2, 201);
                }
            }
        }

        /// <summary>
        /// This handler is not gated by allowwrite, so any change of the checkbox, including one
        /// made from code, writes bit 0 of target 200: 1 when checked, 0 when cleared.
        /// </summary>
        private void ChbSBManualControl_CheckedChanged(object sender, EventArgs e)
        {
            if (Chb_SB_ManualControl.Checked)
            {
                SetMaskValue(1, 1, 200);

            }
            else
            {
                SetMaskValue(1, 0, 200);

            }
        }
        /// <summary>
        /// Bits 2 and 3 of target 22 encode the mode. Presence sets bit 2 and clears bit 3 (01 in
        /// that pair), day/night does the reverse (10), and analog sets both (11). Each handler
        /// acts only when its own button became checked and ignores the uncheck event.
        /// </summary>
        private void Rb_TPG_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_Presence.Checked)
                {
                    SetMaskValue(4, 4, 22);
                    SetMaskValue(8, 0, 22);
                }
            }
        }

        private void Rb_TPG_DayNight_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_DayNight.Checked)
                {
                    SetMaskValue(4, 0, 22);
                    SetMaskValue(8, 8, 22);
                }
            }
        }
        /// <summary>
        /// Mask 12 covers bits 2 and 3, so one call sets both together to the analog pattern.
        /// </summary>
        private void Rb_TPG_Analog_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_Analog.Checked)
                {
                    SetMaskValue(12, 12, 22);
                }
            }
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Toggles bit 4 (mask 16) with the checkbox. The target number comes from the settings
        /// field instead of a literal.
        /// </summary>
        private void Chb_Settings_WriteProtect_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_WriteProtect_Enable.Checked)
                {
                    SetMaskValue(16, 16, settings);
                }
                else
                {
                    SetMaskValue(16, 0, settings);
                }
            }
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// ReadingTimer is disabled for the whole sequence and re-enabled on both the success exit
        /// and the failure exit.
        /// </summary>
        private void reset()
        {
            ReadingTimer.Enabled = false;
            // Requests the reset by setting bit 1 of target 2 through mask 2.
            SetMaskValue(2, 2, 2);
            // Up to three polls, 100 ms apart, which gives at most about 300 ms of sleeping before
            // giving up; Thread.Sleep blocks the UI thread for that time.
            for (int i = 0; i < 3; i++)
            {
                // Each pass calls CreateAndRegisterVariables100(2, 1), then
                // mDriver.UpdateItem(mStatusItem), then reads the first entry of m100Variables as
                // a 64-bit integer into the shared longvalue field.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(ValueSelection.Current, out attributes);
                // Bit 13 (0x2000) is the success test. For a word of 0x2001, 0x2001 & 0x2000 =
                // 0x2000, which is greater than 0, so the reset counts as done.
                if ((longvalue & 0x2000) > 0)
                {
                    // On success, SetValue(1, 1001) is issued before the confirmation message is
                    // shown.
                    SetValue(1, 1001);
                    string message = "Reset OK!";
                    string caption = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    ReadingTimer.Enabled = true;
                    // Returning here skips the error message below; the timer has already been
                    // re-enabled.
                    return;
                }
                System.Threading.Thread.Sleep(100);

            }
            // Reached only when none of the three reads had bit 13 set.
            string message1 = "Reset error!";
            string caption1 = "Reset error!";
            MessageBoxButtons buttons1 = MessageBoxButtons.OK;
            DialogResult result1;

            result1 = MessageBox.Show(message1, caption1, buttons1);
            ReadingTimer.Enabled = true;
        }




        /// <summary>
        /// Maps the chosen baud rate text to a code from 10 (1200) to 17 (115200) and writes it to
        /// the high byte of target 3, whose low byte holds the address from CbNewAddress. The match
        /// is exact string equality; text that matches none leaves br at its previous value, which
        /// is then written again.
        /// </summary>
        private void CbBaudrate_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200")
                {
                    br = 10;
                }
                if (CbBaudrate.Text == "2400")
                {
                    br = 11;
                }
                if (CbBaudrate.Text == "4800")
                {
                    br = 12;
                }
                if (CbBaudrate.Text == "9600")
                {
                    br = 13;
                }
                if (CbBaudrate.Text == "19200")
                {
                    br = 14;
                }
                if (CbBaudrate.Text == "38400")
                {
                    br = 15;
                }
                if (CbBaudrate.Text == "57600")
                {
                    br = 16;
                }
                if (CbBaudrate.Text == "115200")
                {
                    br = 17;
                }
                // Worked example: 9600 maps to 13, and 13 << 8 gives 3328 (0x0D00), which fits
                // mask 65280.
                ushort brvalue = (ushort)(br << 8);

                SetMaskValue(65280, brvalue, 3);
                // The combo box colour is set back to the normal window colour once the write has
                // been issued.
                CbBaudrate.BackColor = SystemColors.Window;

            }
        }

        /// <summary>
        /// Runs on every text change rather than on Enter or Leave, so each keystroke that forms a
        /// valid 1 to 255 writes at once. Typing 128 writes 1, then 12, then 128. Typing 300 writes
        /// 3 and 30, then reverts to 30 at the third digit.
        /// </summary>
        private void CbNewAddress_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt16 throws on empty text, non-numeric text or values beyond the
                // short range. The empty catch then leaves the text as typed, with no write and no
                // message.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    // Assigning Text raises TextChanged again, so the restored text goes through
                    // this same check once more. lastvalue is the last accepted address only if no
                    // other box's Enter handler replaced it in between.
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort address = (ushort)(Convert.ToInt16(CbNewAddress.Text));

                    // Mask 255 puts the address in the low byte of target 3, leaving the baud code
                    // in the high byte.
                    SetMaskValue(255, address, 3);

                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {

            }
        }


        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components held by the designer container are disposed only on the managed path
            // (disposing true); the base Form dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
