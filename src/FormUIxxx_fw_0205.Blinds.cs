/*
 * Turns user input on the blind and time-program settings of the form into register writes. Each
 * text box, radio button or check box converts its value to a bit field and passes it to
 * SetMaskValue with a mask for the bits that field owns and a register number. Several fields
 * share one register, such as 55, 200, 201, 202, 203 and 3, split into high byte, low byte or low
 * bits, so each handler must stay inside its own mask. Text boxes follow one pattern: Enter saves
 * the text in the shared lastvalue field, the Enter key and Leave validate, scale and write it,
 * and bad text shows a message and restores lastvalue. reset() writes a command bit and then polls
 * a status word for confirmation.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Drawing;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0205 : System.Windows.Forms.Form
    {
        private void TbTPGTimeDecPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)//If key press is Enter key
                {

                    // The range 0 to 2 is checked here. The value is truncated to a whole
                    // number and written to the low byte of register 55, whose high byte the
                    // step-minutes handlers write.
                    if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2)
                    {
                        // Holds the form's monitor across the write and the lastvalue update, so
                        // other code that locks the form cannot run between them.
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest whole number, with halves going to
                        // the even one, so 1.6 becomes 2 and 0.5 becomes 0.
                        short time = (short)Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));
                        SetMaskValue(0x00FF, time, 55);
                        // Saving the accepted text makes it the value that the next rejected entry
                        // in this box falls back to.
                        lastvalue = Tb_TPG_TimeDecPlaces.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range number shows the message and puts back the text saved
                        // when the box gained focus.
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                        Tb_TPG_TimeDecPlaces.Text = lastvalue;
                    }
                }
                
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                Tb_TPG_TimeDecPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus so that a rejected entry can be undone. lastvalue is one field
        /// shared by all the boxes, and it holds the right value because each box refreshes it when
        /// it gains focus.
        /// </summary>
        private void TbTPGTimeDecPlaces_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_TimeDecPlaces.Text;
        }

        /// <summary>
        /// Same focus snapshot as the other Enter handlers, here for the step-minutes box.
        /// </summary>
        private void TPG_Step_Minutes_Enter(object sender, EventArgs e)
        {
            lastvalue = TPG_Step_Minutes.Text;
        }

        /// <summary>
        /// Validates the step minutes on the Enter key and writes them to the high byte of register
        /// 55.
        /// </summary>
        private void TPG_Step_Minutes_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)//If key press is Enter key
                {

                    // The XOR is true only when exactly one side holds, so the value must be above
                    // 0 and at most 255: 30 passes (true ^ false), 0 fails (true ^ true) and 300
                    // fails (false ^ false).
                    if (Convert.ToDouble(TPG_Step_Minutes.Text) <= 255 ^ Convert.ToDouble(TPG_Step_Minutes.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // The rounded whole number is shifted into the high byte of register 55,
                        // so 30 becomes 0x1E00 and 255 becomes 0xFF00, the largest value that
                        // still fits. The 0xFF00 mask leaves the decimal-places byte untouched.
                        ushort shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) << 8);
                        SetMaskValue(0xFF00, shortvalue, 55);
                        lastvalue = TPG_Step_Minutes.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                        TPG_Step_Minutes.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                TPG_Step_Minutes.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Enter-key logic when focus leaves the box. A value typed without pressing
        /// Enter is still written, and a value already confirmed with Enter is written a second
        /// time.
        /// </summary>
        private void TPG_Step_Minutes_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TPG_Step_Minutes.Text) <= 255 ^ Convert.ToDouble(TPG_Step_Minutes.Text) <= 0)
                {
                    Monitor.Enter(this);
                    ushort shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) << 8);
                    SetMaskValue(0xFF00, shortvalue, 55);
                    lastvalue = TPG_Step_Minutes.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                    TPG_Step_Minutes.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                TPG_Step_Minutes.Text = lastvalue;
            }
        }

        private void BtTimeSchedule_Click(object sender, EventArgs e)
        {
            TimeSchedule();
        }

        /// <summary>
        /// Rotation time, entered in seconds with one decimal, goes to the high byte of register
        /// 201 in tenths.
        /// </summary>
        private void TbSBRotationTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)//If key press is Enter key
                {

                    // Same XOR test with bounds 25.5 and -0.1: anything above -0.1 up to 25.5
                    // passes, so 0 and 12.3 are accepted and 26 is refused.
                    if (Convert.ToDouble(Tb_SB_RotationTime.Text) <= 25.5 ^ Convert.ToDouble(Tb_SB_RotationTime.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        // Multiplying by 10 stores tenths: 12.3 gives 123, shifted to 0x7B00, and
                        // 25.5 gives 255, the most a byte holds. The rounding in Convert.ToInt64
                        // absorbs the small binary error of 12.3 * 10. Here shortvalue is the
                        // form's field, not a local. The low nibble of this register belongs to
                        // the None/Up/Down radio buttons.
                        shortvalue = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_SB_RotationTime.Text) * 10)) << 8);
                        SetMaskValue(0xFF00, shortvalue, 201);
                        lastvalue = Tb_SB_RotationTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Only number (0 -> 25,5)", MessageBoxButtons.OK);
                        Tb_SB_RotationTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Only number (0 -> 25,5)", MessageBoxButtons.OK);
                Tb_SB_RotationTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the Enter-key handler, writing the same high byte of register 201.
        /// </summary>
        private void TbSBRotationTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_SB_RotationTime.Text) <= 25.5 ^ Convert.ToDouble(Tb_SB_RotationTime.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_SB_RotationTime.Text) * 10)) << 8);
                    SetMaskValue(0xFF00, shortvalue, 201);
                    lastvalue = Tb_SB_RotationTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Only number (0 -> 25,5)", MessageBoxButtons.OK);
                    Tb_SB_RotationTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Only number (0 -> 25,5)", MessageBoxButtons.OK);
                Tb_SB_RotationTime.Text = lastvalue;
            }
        }

        private void TbSBRotationTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_SB_RotationTime.Text;
        }

        /// <summary>
        /// Switch short time shares register 202 with the whole-position time. This field owns the
        /// high byte, in tenths, and the other owns the low byte, in whole units.
        /// </summary>
        private void TbSBSwitchShortTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)//If key press is Enter key
                {
                    if (Convert.ToDouble(Tb_SB_SwitchShortTime.Text) <= 25.5 ^ Convert.ToDouble(Tb_SB_SwitchShortTime.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        // For example 0.8 becomes 8 tenths and is shifted to 0x0800.
                        shortvalue = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_SB_SwitchShortTime.Text) * 10)) << 8);
                        SetMaskValue(0xFF00, shortvalue, 202);
                        lastvalue = Tb_SB_SwitchShortTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Only number (0 -> 25,5)", MessageBoxButtons.OK);
                        Tb_SB_SwitchShortTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Only number (0 -> 25,5)", MessageBoxButtons.OK);
                Tb_SB_SwitchShortTime.Text = lastvalue;
            }
        }

        private void TbSBSwitchShortTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_SB_SwitchShortTime.Text;
        }

        /// <summary>
        /// Leave counterpart, writing the same high byte of register 202.
        /// </summary>
        private void TbSBSwitchShortTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_SB_SwitchShortTime.Text) <= 25.5 ^ Convert.ToDouble(Tb_SB_SwitchShortTime.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_SB_SwitchShortTime.Text) * 10)) << 8);
                    SetMaskValue(0xFF00, shortvalue, 202);
                    lastvalue = Tb_SB_SwitchShortTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Only number (0 -> 25,5)", MessageBoxButtons.OK);
                    Tb_SB_SwitchShortTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Only number (0 -> 25,5)", MessageBoxButtons.OK);
                Tb_SB_SwitchShortTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Whole-position time goes, unscaled, into the low byte of register 202.
        /// </summary>
        private void TbSBWholePositionTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)//If key press is Enter key
                {
                    if (Convert.ToDouble(Tb_SB_WholePositionTime.Text) <= 255 ^ Convert.ToDouble(Tb_SB_WholePositionTime.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        // Unlike the other boxes, the text is parsed straight as an integer. A
                        // value such as 12.5 passes the range test, but Convert.ToInt64 then
                        // throws a FormatException and the catch restores the old text. A value of
                        // 120 is written unshifted as 0x0078.
                        shortvalue = (ushort)(Convert.ToInt64(Tb_SB_WholePositionTime.Text));
                        SetMaskValue(0xFF, shortvalue, 202);
                        lastvalue = Tb_SB_WholePositionTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                        Tb_SB_WholePositionTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                Tb_SB_WholePositionTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart, writing the same low byte of register 202.
        /// </summary>
        private void TbSBWholePositionTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_SB_WholePositionTime.Text) <= 255 ^ Convert.ToDouble(Tb_SB_WholePositionTime.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort)(Convert.ToInt64(Tb_SB_WholePositionTime.Text));
                    SetMaskValue(0xFF, shortvalue, 202);
                    lastvalue = Tb_SB_WholePositionTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                    Tb_SB_WholePositionTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                Tb_SB_WholePositionTime.Text = lastvalue;
            }
        }

        private void TbSBWholePositionTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_SB_WholePositionTime.Text;
        }

        /// <summary>
        /// Move short time goes to the low byte of register 203 in tenths. The high byte of that
        /// register holds the waiting time.
        /// </summary>
        private void TbSBMoveShortTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)//If key press is Enter key
                {
                    if (Convert.ToDouble(Tb_SB_MoveShortTime.Text) <= 25.5 ^ Convert.ToDouble(Tb_SB_MoveShortTime.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        // No shift is applied here, so 1.2 becomes 12, that is 0x000C, which stays
                        // inside the 0xFF mask.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_SB_MoveShortTime.Text) * 10));
                        SetMaskValue(0xFF, shortvalue, 203);
                        lastvalue = Tb_SB_MoveShortTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Only number (0 -> 25,5)", MessageBoxButtons.OK);
                        Tb_SB_MoveShortTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Only number (0 -> 25,5)", MessageBoxButtons.OK);
                Tb_SB_MoveShortTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart, writing the same low byte of register 203.
        /// </summary>
        private void TbSBMoveShortTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_SB_MoveShortTime.Text) <= 25.5 ^ Convert.ToDouble(Tb_SB_MoveShortTime.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_SB_MoveShortTime.Text) * 10));
                    SetMaskValue(0xFF, shortvalue, 203);
                    lastvalue = Tb_SB_MoveShortTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Only number (0 -> 25,5)", MessageBoxButtons.OK);
                    Tb_SB_MoveShortTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 25,5)", "Only number (0 -> 25,5)", MessageBoxButtons.OK);
                Tb_SB_MoveShortTime.Text = lastvalue;
            }
        }

        private void TbSBMoveShortTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_SB_MoveShortTime.Text;
        }

        /// <summary>
        /// Waiting time up/down goes to the high byte of register 203 in tenths. Its lower bound
        /// sits above zero, unlike the other time fields.
        /// </summary>
        private void TbSBWaitingTimeUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)//If key press is Enter key
                {

                    // Accepts values above 5.9 up to 25.5, the tenths that fit the high byte.
                    if (Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) <= 25.5 ^ Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) <= 5.9)
                    {
                        Monitor.Enter(this);
                        // 6.0 becomes 60 tenths and is shifted to 0x3C00, and 25.5 gives 0xFF00.
                        shortvalue = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) * 10)) << 8);
                        SetMaskValue(0xFF00, shortvalue, 203);
                        lastvalue = Tb_SB_WaitingTimeUpDown.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (6 -> 25,5)", "Only number (6 -> 25,5)", MessageBoxButtons.OK);
                        Tb_SB_WaitingTimeUpDown.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (6 -> 25,5)", "Only number (6 -> 25,5)", MessageBoxButtons.OK);
                Tb_SB_WaitingTimeUpDown.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart, with the same bounds and the same high byte of register 203.
        /// </summary>
        private void TbSBWaitingTimeUpDown_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) <= 25.5 ^ Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) <= 5.9)
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort)(Convert.ToInt64((Convert.ToDouble(Tb_SB_WaitingTimeUpDown.Text) * 10)) << 8);
                    SetMaskValue(0xFF00, shortvalue, 203);
                    lastvalue = Tb_SB_WaitingTimeUpDown.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (6 -> 25,5)", "Only number (6 -> 25,5)", MessageBoxButtons.OK);
                    Tb_SB_WaitingTimeUpDown.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (6 -> 25,5)", "Only number (6 -> 25,5)", MessageBoxButtons.OK);
                Tb_SB_WaitingTimeUpDown.Text = lastvalue;
            }
        }

        private void TbSBWaitingTimeUpDown_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_SB_WaitingTimeUpDown.Text;
        }

        /// <summary>
        /// Position command goes to the high byte of register 200. Bit 0 of that register is the
        /// manual-control flag.
        /// </summary>
        private void TbSBPositionCommand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)//If key press is Enter key
                {
                    // Accepts values above -0.1 up to 100.
                    if (Convert.ToDouble(Tb_SB_PositionCommand.Text) <= 100 ^ Convert.ToDouble(Tb_SB_PositionCommand.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        // The rounded whole number is shifted up, so 75 becomes 0x4B00.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_SB_PositionCommand.Text)) << 8);
                        SetMaskValue(0xFF00, shortvalue, 200);
                        lastvalue = Tb_SB_PositionCommand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Tb_SB_PositionCommand.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_SB_PositionCommand.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart, writing the same high byte of register 200.
        /// </summary>
        private void TbSBPositionCommand_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_SB_PositionCommand.Text) <= 100 ^ Convert.ToDouble(Tb_SB_PositionCommand.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_SB_PositionCommand.Text)) << 8);
                    SetMaskValue(0xFF00, shortvalue, 200);
                    lastvalue = Tb_SB_PositionCommand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Tb_SB_PositionCommand.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_SB_PositionCommand.Text = lastvalue;
            }
        }

        private void TbSBPositionCommand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_SB_PositionCommand.Text;
        }

        /// <summary>
        /// Reads all three radio buttons and writes the code of whichever is checked into the low
        /// nibble (mask 0xF) of register 201: None is 0, Up is 1 and Down is 2. Nothing is written
        /// while allowwrite is false, and no call is made if no button is checked.
        /// </summary>
        private void RbSBNone_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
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
        /// Sets or clears bit 0 of register 200 to match the box. It has no allowwrite test, so it
        /// writes on every change of the box, including changes made in code.
        /// </summary>
        private void ChbSBManualControl_CheckedChanged(object sender, EventArgs e)
        {
            if (Chb_SB_ManualControl.Checked == true)
            {
                SetMaskValue(0x1, 0x1, 200);
            }
            else
            {
                SetMaskValue(0x1, 0x0, 200);
            }
        }

        /// <summary>
        /// Bits 2 and 3 of register 22 select the mode: Presence gives 0x4 in that field, DayNight
        /// gives 0x8 and Analog gives 0xC. Each handler acts only when its own button becomes
        /// checked, so the previous button being unchecked writes nothing.
        /// </summary>
        private void Rb_TPG_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_Presence.Checked == true)
                {
                    // Two separate calls, one per bit, together leave the pattern 0x4.
                    SetMaskValue(0x4, 0x4, 22);
                    SetMaskValue(0x8, 0x0, 22);
                }
            }
        }

        private void Rb_TPG_DayNight_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_DayNight.Checked == true)
                {
                    SetMaskValue(0x4, 0x0, 22);
                    SetMaskValue(0x8, 0x8, 22);
                }
            }
        }

        private void Rb_TPG_Analog_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_Analog.Checked == true)
                {
                    // One call with mask 0xC sets both bits at once.
                    SetMaskValue(0xC, 0xC, 22);
                }
            }
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Sets or clears bit 4 (mask 0x10) of the register whose number the settings field holds,
        /// only while allowwrite is set.
        /// </summary>
        private void Chb_Settings_WriteProtect_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_WriteProtect_Enable.Checked)
                {
                    SetMaskValue(0x10, 0x10, settings);
                }
                else SetMaskValue(0x10, 0x00, settings);
            }
        }

        /// <summary>
        /// The menu entry goes through reset(), which handles the confirmation polling.
        /// </summary>
        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// Requests a software reset and polls up to three times for confirmation. The reading
        /// timer is stopped first so its periodic reads do not run in between, and it is started
        /// again after either outcome.
        /// </summary>
        private void reset()
        {
            ReadingTimer.Enabled = false;
            // Bit 1 of register 2 is the reset command.
            SetMaskValue(0x2, 0x2, 2);
            for (int i = 0; i < 3; i++)
            {
                // Each attempt refreshes the status through CreateAndRegisterVariables100 and
                // mDriver.UpdateItem, then reads the first entry of m100Variables.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(0, out attributes);
                // Bit 13 (0x2000) of that word signals the reset. When it is set, SetValue(1,
                // 1001) is written, success is shown and the loop ends early.
                if ((longvalue & 0x2000) > 0)
                {
                    SetValue(1, 1001);
                    System.Windows.Forms.MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK);
                    break;
                }
                // Waits 100 ms after each miss. After the third miss (i equal to 2) the error
                // message is shown and the loop ends, so the total wait is about 300 ms.
                Thread.Sleep(100);
                if (2 <= i) System.Windows.Forms.MessageBox.Show("Reset error!", "Reset error!", MessageBoxButtons.OK);
            }
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Maps the baud-rate text to a code from 10 for 1200 up to 17 for 115200 and writes it
        /// into the high byte of register 3, whose low byte is the new address. Text matching none
        /// of the eight entries leaves br at its previous value, which is then written again.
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
                // For example 9600 gives 13, shifted to 0x0D00.
                ushort shortvalue = (ushort)(br << 8);
                SetMaskValue(0xFF00, shortvalue, 3);
                // Sets the background back to the normal window colour once the code has been
                // written.
                CbBaudrate.BackColor = SystemColors.Window;

            }
        }

        /// <summary>
        /// Validates on every text change, so typing 12 writes 1 and then 12 to the low byte of
        /// register 3.
        /// </summary>
        private void CbNewAddress_TextChanged(object sender, EventArgs e)
        {
            // Text that Convert.ToInt16 cannot parse, such as an empty box or a number beyond the
            // short range, throws and is ignored: nothing is written and the text stays as typed.
            try
            {
                // The XOR is true when exactly one bound is broken, which refuses 0, negatives and
                // values above 255 and keeps 1 to 255. For example 300 gives true ^ false and is
                // refused.
                if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    // Setting Text back raises TextChanged again, which writes the restored value
                    // if it is in range.
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort shortvalue = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xFF, shortvalue, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception ex)
            {;}
        }

        /// <summary>
        /// Uvolněte všechny používané prostředky.
        /// </summary>
        /// <param name="disposing">hodnota true, když by se spravované prostředky měly odstranit; jinak false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and may be null. disposing is false
            // when called from a finalizer, and managed objects must not be touched then.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form then releases its window handle and its child controls.
            base.Dispose(disposing);
        }
    }
}
