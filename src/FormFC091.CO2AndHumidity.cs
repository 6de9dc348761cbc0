/*
 * Validates values typed into numeric boxes and the states of check boxes on the form, then writes
 * them into device registers through SetMaskValue. The mask argument limits each write to the
 * field's own bits, which matters where fields share a register: the fan-coil type bit and the CO2
 * sensor number share register 28, and the two RH speeds share register 142. For a numeric box,
 * Enter stores the current text in the shared lastvalue field. Return in KeyDown, or Leave, then
 * parses, range-checks, rounds and positions the value, writes it while holding the form's
 * monitor, and updates lastvalue. Bad input shows a message and puts lastvalue back. Check box
 * handlers write only while allowwrite is true.
 */
using System;
using System.Windows.Forms;
using Display_V2;

namespace Caldelio
{
    public partial class FormFC091 :Form
    {
        /// <summary>
        /// Runs when focus leaves the box. It parses the text as a percentage, accepts 0 to 100,
        /// rounds it, and writes it into the high byte of register 10. Anything else brings back
        /// the text saved in lastvalue.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // The lower bound is "> -0.1" rather than ">= 0", so text such as "-0.05" passes
                // the check and rounds to 0.
                if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100)
                    && (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) > -0.1))
                {
                    // Holds the form's monitor while the register is written and lastvalue is
                    // updated. This keeps the pair consistent with any other code that locks on
                    // this form instance.
                    System.Threading.Monitor.Enter(this);
                    // The percentage goes into the high byte of register 10, so 45 becomes 45 << 8
                    // = 0x2D00. The 0xff00 mask leaves the low byte as it is. Convert.ToInt64
                    // rounds to the nearest whole number, with halves going to even, so 99.6 is
                    // written as 100 (0x6400).
                    UInt16 temp = (UInt16) (Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xff00, temp, 10);
                    // lastvalue is updated only after a successful write, so a later rejection
                    // restores the last committed text and not a rejected one.
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // The message and the caption use the same text. MessageBox.Show is modal, so
                    // the restore on the next line waits until the user presses OK.
                    const string message = "Only number (0 -> 100)";
                    const string caption = "Only number (0 -> 100)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // No write happens on this path. The box goes back to the text held in
                    // lastvalue and drops the rejected input, for example 150.
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception )
            {
                // Handles any exception raised inside the try, whether from parsing or from the
                // write, and shows the same range message as a value outside 0 to 100.
                const string message = "Only number (0 -> 100)";
                const string caption = "Only number (0 -> 100)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // After a parse failure the rejected text is replaced, so the box never keeps text
                // that could not be read as a number.
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Unchecking also raises CheckedChanged. When the user picks another fan-coil type, this
        /// handler runs for the 2-pipe button going off and takes the else branch, which sets bit
        /// 7.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the Checked state is set from code. This guard keeps
            // such changes from being written to the device while allowwrite is false.
            if (allowwrite)
            {
                // Register 28 is shared. Bit 7 (mask 128) holds the fan-coil type and the high
                // byte holds the secondary CO2 sensor number, so each write must keep to its own
                // mask. Checking 2-pipe clears bit 7, and any other state sets it.
                if (Rb_ControllerType_FancoilType_2pipe.Checked) SetMaskValue(128, 0, 28);
                else SetMaskValue(128, 128, 28);
            }
        }

        /// <summary>
        /// Each toggle makes one masked write. While allowwrite stays true, bit 5 of register 9 on
        /// the device follows every change of the box. Toggles made while it is false are never
        /// sent, even later.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            // The same guard as for the fan-coil type: nothing is written unless allowwrite is
            // set.
            if (allowwrite)
            {
                // Bit 5 (mask 32) of register 9 follows the check box. The other bits of register
                // 9 are left untouched.
                if (ChbOutputsManualSWCO.Checked) SetMaskValue((UInt16) (32), (UInt16) (32), 9);
                else SetMaskValue((UInt16) (32), (UInt16) (0), 9);
            }
        }

        /// <summary>
        /// Keeps the text present on entry so that rejected input can be put back. One lastvalue
        /// field is shared by every box, so it is only valid for the box that currently has focus.
        /// </summary>
        private void Tb_CO2_100percentCO2_Enter(object sender, EventArgs e)
        {
            // The text is saved before any edit. If the first commit attempt is rejected, the box
            // returns to what it showed when it gained focus.
            lastvalue = Tb_CO2_100percentCO2.Text;
        }

        /// <summary>
        /// Return commits the value without leaving the box. Leaving it later runs the Leave
        /// handler, which commits the same value a second time.
        /// </summary>
        private void Tb_CO2_100percentCO2_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return branch parses text, so every other key skips the try body and can
            // never reach the catch.
            try
            {
                // KeyCode leaves out modifier keys, so Shift+Return or Ctrl+Return also commits.
                // Keys.Return has the same value as Keys.Enter.
                if (e.KeyCode == Keys.Return)
                {
                    // The check runs on the double before rounding, so the rounded value always
                    // fits a UInt16. For example, 65535.4 rounds to 65535, and 65535.6 is
                    // rejected.
                    if ((Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535) && (Convert.ToDouble(Tb_CO2_100percentCO2.Text) >= 0))
                    {
                        // The monitor is taken only after both bound checks pass, so rejected
                        // input never holds it.
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToInt64 rounds halves to even before the cast to UInt16. For
                        // example, 1000.5 is written as 1000 and 1001.5 as 1002.
                        UInt16 temp = (UInt16) Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text));
                        // The mask 65535 replaces all 16 bits of register 137 with the entered
                        // value.
                        SetMaskValue(65535, temp, 137);
                        // A later rejection, whether from Leave or another Return, now restores
                        // this committed text and not the text that was present on entry.
                        lastvalue = Tb_CO2_100percentCO2.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Reached for numbers below 0 or above 65535, such as -1 or 70000. Text
                        // that parses to NaN also lands here, because both comparisons are false
                        // for NaN.
                        const string message = "Only number (0 -> 65535)";
                        const string caption = "Only number (0 -> 65535)";
                        const MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // The rejected number is replaced by lastvalue, and register 137 is not
                        // touched.
                        Tb_CO2_100percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception )
            {
                const string message = "Only number (0 -> 65535)";
                const string caption = "Only number (0 -> 65535)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // Restores the last committed or entry text, so the box ends up showing a value
                // that was either read from it on entry or already written.
                Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same validation and write as the Return path, so moving focus away also commits the
        /// value.
        /// </summary>
        private void Tb_CO2_100percentCO2_Leave(object sender, EventArgs e)
        {
            // Runs every time focus leaves, even if the text was not edited, so an unchanged value
            // is written to register 137 again.
            try
            {
                if ((Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535) && (Convert.ToDouble(Tb_CO2_100percentCO2.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // For example, 400 gives temp = 400 (0x0190), which fills both bytes of
                    // register 137 under the full mask.
                    UInt16 temp = (UInt16) Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text));
                    SetMaskValue(65535, temp, 137);
                    lastvalue = Tb_CO2_100percentCO2.Text;
                    // Released after lastvalue is set, so the write and the saved text change
                    // during one hold of the monitor.
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Shown when the Leave path finds a number outside 0 to 65535. It is the same
                    // message as the Return path.
                    const string message = "Only number (0 -> 65535)";
                    const string caption = "Only number (0 -> 65535)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // The box gets back its committed or entry text, and register 137 keeps its
                    // previous content.
                    Tb_CO2_100percentCO2.Text = lastvalue;
                }
            }
            catch (Exception )
            {
                // Covers the parse failures on the Leave path, such as empty text when the user
                // tabs out of a cleared box.
                const string message = "Only number (0 -> 65535)";
                const string caption = "Only number (0 -> 65535)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the box's text on entry so that a rejected value for register 138 can be put back.
        /// </summary>
        private void Tb_CO2_0percentCO2_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_0percentCO2.Text;
        }

        /// <summary>
        /// Return commits the value for register 138, with the same parse, range check and rounding
        /// as the register 137 box.
        /// </summary>
        private void Tb_CO2_0percentCO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 65535 passes, while 65536 and -0.5 are both rejected. Unlike the 0 to 100
                    // check for register 10, the lower bound here is ">= 0", so small negative
                    // fractions do not pass.
                    if ((Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535) && (Convert.ToDouble(Tb_CO2_0percentCO2.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // A fractional entry rounds before the cast, for example 0.4 to 0 and 0.6
                        // to 1. The bound check above keeps the result within UInt16.
                        UInt16 temp = (UInt16) Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text));
                        // Register 138 is written whole, with the same 0 to 65535 range as
                        // register 137.
                        SetMaskValue(65535, temp, 138);
                        lastvalue = Tb_CO2_0percentCO2.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range message for the register 138 box on the Return path.
                        const string message = "Only number (0 -> 65535)";
                        const string caption = "Only number (0 -> 65535)";
                        const MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Restores lastvalue and skips the write, leaving register 138 unchanged.
                        Tb_CO2_0percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception )
            {
                // Parse failures on the Return path for register 138 end here, with the same
                // message and restore as the range check.
                const string message = "Only number (0 -> 65535)";
                const string caption = "Only number (0 -> 65535)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_0percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the register 138 value when focus leaves, using the same steps as the Return
        /// path.
        /// </summary>
        private void Tb_CO2_0percentCO2_Leave(object sender, EventArgs e)
        {
            try
            {
                // The bounds are checked on the unrounded double, so 65535.4 passes and is written
                // as 65535.
                if ((Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535) && (Convert.ToDouble(Tb_CO2_0percentCO2.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // The value fills the whole word, so 1000 becomes 0x03E8 in register 138.
                    UInt16 temp = (UInt16) Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text));
                    SetMaskValue(65535, temp, 138);
                    lastvalue = Tb_CO2_0percentCO2.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Out-of-range message for the register 138 box when focus leaves.
                    const string message = "Only number (0 -> 65535)";
                    const string caption = "Only number (0 -> 65535)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Leaves the register unwritten and puts the saved text back into the box.
                    Tb_CO2_0percentCO2.Text = lastvalue;
                }
            }
            catch (Exception )
            {
                // Catches parse failures on the Leave path for register 138.
                const string message = "Only number (0 -> 65535)";
                const string caption = "Only number (0 -> 65535)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_0percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the entry text of the register 139 box for restoring rejected input.
        /// </summary>
        private void Tb_CO2_speed1_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_speed1.Text;
        }

        /// <summary>
        /// Return commits the value for register 139. The parse, the 0 to 65535 range and the
        /// rounding match the register 137 and 138 boxes.
        /// </summary>
        private void Tb_CO2_speed1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts any number from 0 to 65535 inclusive. Values past either end go to
                    // the message below.
                    if ((Convert.ToDouble(Tb_CO2_speed1.Text) <= 65535) && (Convert.ToDouble(Tb_CO2_speed1.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Halves round to even, so 2.5 is written as 2 and 3.5 as 4.
                        UInt16 temp = (UInt16) Convert.ToInt64(Convert.ToDouble(Tb_CO2_speed1.Text));
                        // Register 139 is written whole, with the same 0 to 65535 range as
                        // registers 137 and 138.
                        SetMaskValue(65535, temp, 139);
                        lastvalue = Tb_CO2_speed1.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range message for the register 139 box.
                        const string message = "Only number (0 -> 65535)";
                        const string caption = "Only number (0 -> 65535)";
                        const MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Restores the saved text, and no write is made.
                        Tb_CO2_speed1.Text = lastvalue;
                    }
                }
            }
            catch (Exception )
            {
                const string message = "Only number (0 -> 65535)";
                const string caption = "Only number (0 -> 65535)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_speed1.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the register 139 value when focus leaves. After a Return commit, this writes the
        /// same value again.
        /// </summary>
        private void Tb_CO2_speed1_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same 0 to 65535 check as the Return path, evaluated on the text as it stands
                // when focus leaves.
                if ((Convert.ToDouble(Tb_CO2_speed1.Text) <= 65535) && (Convert.ToDouble(Tb_CO2_speed1.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // For example, 1200 is written whole as 0x04B0.
                    UInt16 temp = (UInt16) Convert.ToInt64(Convert.ToDouble(Tb_CO2_speed1.Text));
                    SetMaskValue(65535, temp, 139);
                    lastvalue = Tb_CO2_speed1.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (0 -> 65535)";
                    const string caption = "Only number (0 -> 65535)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Rejected input is replaced with lastvalue, and the register keeps its
                    // earlier content.
                    Tb_CO2_speed1.Text = lastvalue;
                }
            }
            catch (Exception )
            {
                // Parse failures on the Leave path for register 139 end here.
                const string message = "Only number (0 -> 65535)";
                const string caption = "Only number (0 -> 65535)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_speed1.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the entry text of the register 140 box.
        /// </summary>
        private void Tb_CO2_speed2_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_speed2.Text;
        }

        /// <summary>
        /// Return commits the value for register 140 with the same steps as the other full-word
        /// boxes.
        /// </summary>
        private void Tb_CO2_speed2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Rejects values outside 0 to 65535 before any rounding, so 65535.6 fails here
                    // instead of overflowing the cast.
                    if ((Convert.ToDouble(Tb_CO2_speed2.Text) <= 65535) && (Convert.ToDouble(Tb_CO2_speed2.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The rounded value goes into the whole register. For example, 1500
                        // becomes 0x05DC.
                        UInt16 temp = (UInt16) Convert.ToInt64(Convert.ToDouble(Tb_CO2_speed2.Text));
                        // Register 140 is written whole.
                        SetMaskValue(65535, temp, 140);
                        lastvalue = Tb_CO2_speed2.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        const string message = "Only number (0 -> 65535)";
                        const string caption = "Only number (0 -> 65535)";
                        const MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // No write on this path. The box shows lastvalue again.
                        Tb_CO2_speed2.Text = lastvalue;
                    }
                }
            }
            catch (Exception )
            {
                // Catches text that cannot be parsed in the register 140 box on Return.
                const string message = "Only number (0 -> 65535)";
                const string caption = "Only number (0 -> 65535)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_speed2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the register 140 value when focus leaves the box.
        /// </summary>
        private void Tb_CO2_speed2_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same full-word range check as the Return path.
                if ((Convert.ToDouble(Tb_CO2_speed2.Text) <= 65535) && (Convert.ToDouble(Tb_CO2_speed2.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // The same rounding as the Return path, so 1499.5 is written as 1500.
                    UInt16 temp = (UInt16) Convert.ToInt64(Convert.ToDouble(Tb_CO2_speed2.Text));
                    SetMaskValue(65535, temp, 140);
                    lastvalue = Tb_CO2_speed2.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (0 -> 65535)";
                    const string caption = "Only number (0 -> 65535)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Restores the saved text after an out-of-range value such as 70000.
                    Tb_CO2_speed2.Text = lastvalue;
                }
            }
            catch (Exception )
            {
                // Catches parse failures for register 140 when focus leaves.
                const string message = "Only number (0 -> 65535)";
                const string caption = "Only number (0 -> 65535)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_speed2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the entry text of the register 141 box.
        /// </summary>
        private void Tb_CO2_speed3_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_speed3.Text;
        }

        /// <summary>
        /// Return commits the value for register 141 with the same parse, range check and full-word
        /// write as registers 137 to 140.
        /// </summary>
        private void Tb_CO2_speed3_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 0 to 65535 inclusive. Values outside this range are rejected, and so is text
                    // that parses to NaN.
                    if ((Convert.ToDouble(Tb_CO2_speed3.Text) <= 65535) && (Convert.ToDouble(Tb_CO2_speed3.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, 1800 becomes 0x0708 and fills both bytes of register 141.
                        UInt16 temp = (UInt16) Convert.ToInt64(Convert.ToDouble(Tb_CO2_speed3.Text));
                        // Register 141 is written whole.
                        SetMaskValue(65535, temp, 141);
                        lastvalue = Tb_CO2_speed3.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        const string message = "Only number (0 -> 65535)";
                        const string caption = "Only number (0 -> 65535)";
                        const MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Restores lastvalue after a rejected value, and register 141 is not
                        // written.
                        Tb_CO2_speed3.Text = lastvalue;
                    }
                }
            }
            catch (Exception )
            {
                // Catches parse failures for register 141 on the Return path.
                const string message = "Only number (0 -> 65535)";
                const string caption = "Only number (0 -> 65535)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_speed3.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the register 141 value when focus leaves.
        /// </summary>
        private void Tb_CO2_speed3_Leave(object sender, EventArgs e)
        {
            try
            {
                // Checked on the raw double before rounding, like every other box in this file.
                if ((Convert.ToDouble(Tb_CO2_speed3.Text) <= 65535) && (Convert.ToDouble(Tb_CO2_speed3.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // The same rounding and cast as the Return path.
                    UInt16 temp = (UInt16) Convert.ToInt64(Convert.ToDouble(Tb_CO2_speed3.Text));
                    SetMaskValue(65535, temp, 141);
                    lastvalue = Tb_CO2_speed3.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (0 -> 65535)";
                    const string caption = "Only number (0 -> 65535)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // The rejected text is replaced by lastvalue.
                    Tb_CO2_speed3.Text = lastvalue;
                }
            }
            catch (Exception )
            {
                // Catches parse failures for register 141 on the Leave path.
                const string message = "Only number (0 -> 65535)";
                const string caption = "Only number (0 -> 65535)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_CO2_speed3.Text = lastvalue;
            }
        }

        /// <summary>
        /// CheckedChanged fires both when the button is checked and when it is unchecked. This
        /// handler writes 1 to the whole of register 33 only when the button becomes checked, and
        /// only while allowwrite is set, like the fan-coil type and output handlers.
        /// </summary>
        private void ChBox_Fan_regulation_mode_1_CheckedChanged(object sender, EventArgs e)
        {
            // All three mode handlers write the whole of register 33, so whichever box was checked
            // last decides its value. Unchecking a box writes nothing and leaves the register as
            // it was.
            if (allowwrite && ChBox_Fan_regulation_mode_1.Checked) SetMaskValue(65535, 1, 33);
        }

        /// <summary>
        /// Writes 2 to the whole of register 33 when this button becomes checked while allowwrite
        /// is set.
        /// </summary>
        private void ChBox_Fan_regulation_mode_2_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as mode 1. A checked box replaces any earlier mode value with 2.
            if (allowwrite && ChBox_Fan_regulation_mode_2.Checked) SetMaskValue(65535, 2, 33);
        }

        /// <summary>
        /// Writes 3 to the whole of register 33 when this button becomes checked while allowwrite
        /// is set.
        /// </summary>
        private void ChBox_Fan_regulation_mode_3_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as modes 1 and 2, with the value 3.
            if (allowwrite && ChBox_Fan_regulation_mode_3.Checked) SetMaskValue(65535, 3, 33);
        }

        /// <summary>
        /// Return commits the secondary CO2 sensor number into the high byte of register 28.
        /// </summary>
        private void TbSecCO2sensnumber_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The accepted range is 0 to 30. A value such as 30.4 is accepted and rounds
                    // to 30.
                    if ((Convert.ToDouble(TbSecCO2sensnumber.Text) <= 30) && (Convert.ToDouble(TbSecCO2sensnumber.Text) >= 0))
                    {
                        // Taken only after the 0 to 30 check passes.
                        System.Threading.Monitor.Enter(this);
                        // The sensor number (0 to 30) goes into the high byte of register 28, so
                        // 12 becomes 0x0C00. The 0xff00 mask keeps the type flag in bit 7 of the
                        // low byte unchanged.
                        UInt16 temp = (UInt16) (Convert.ToInt64(Convert.ToDouble(TbSecCO2sensnumber.Text)) << 8);
                        SetMaskValue(0xff00, temp, 28);
                        lastvalue = TbSecCO2sensnumber.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // This box has its own caption, unlike the full-word boxes, where the
                        // caption repeats the message.
                        const string message = "Only number (0 -> 30)";
                        const string caption = "Secondary CO2 sensor number";
                        const MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Restores the saved text. The sensor number and the type flag in register
                        // 28 are both left unchanged.
                        TbSecCO2sensnumber.Text = lastvalue;
                    }
                }
            }
            catch (Exception )
            {
                // Catches text that cannot be parsed as a sensor number.
                const string message = "Only number (0 -> 30)";
                const string caption = "Secondary CO2 sensor number";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbSecCO2sensnumber.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the secondary CO2 sensor number when focus leaves the box.
        /// </summary>
        private void TbSecCO2sensnumber_Leave(object sender, EventArgs e)
        {
            try
            {
                // 30.4 rounds to 30 and passes, while 30.6 fails because the check runs before
                // rounding.
                if ((Convert.ToDouble(TbSecCO2sensnumber.Text) <= 30) && (Convert.ToDouble(TbSecCO2sensnumber.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // Rounding happens before the shift. For example, 7 becomes 7 << 8 = 1792
                    // (0x0700), and the largest accepted value, 30, becomes 0x1E00.
                    UInt16 temp = (UInt16) (Convert.ToInt64(Convert.ToDouble(TbSecCO2sensnumber.Text)) << 8);
                    // The same high-byte write to register 28 as the Return path, done when focus
                    // leaves the box.
                    SetMaskValue(0xff00, temp, 28);
                    lastvalue = TbSecCO2sensnumber.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (0 -> 30)";
                    const string caption = "Secondary CO2 sensor number";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Puts back lastvalue when the number is outside 0 to 30.
                    TbSecCO2sensnumber.Text = lastvalue;
                }
            }
            catch (Exception )
            {
                // Parse failures on the Leave path end here, with the sensor-number caption.
                const string message = "Only number (0 -> 30)";
                const string caption = "Secondary CO2 sensor number";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbSecCO2sensnumber.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the entry text so that a rejected sensor number can be restored.
        /// </summary>
        private void TbSecCO2sensnumber_Enter(object sender, EventArgs e)
        {
            lastvalue = TbSecCO2sensnumber.Text;
        }

        /// <summary>
        /// Saves the entry text of the secondary RH sensor number box.
        /// </summary>
        private void TbSecRHsensnumber_Enter(object sender, EventArgs e)
        {
            lastvalue = TbSecRHsensnumber.Text;
        }

        /// <summary>
        /// Return commits the secondary RH sensor number into the low byte of register 37.
        /// </summary>
        private void TbSecRHsensnumber_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The accepted range is 0 to 10, and the value is rounded before it is
                    // written.
                    if ((Convert.ToDouble(TbSecRHsensnumber.Text) <= 10) && (Convert.ToDouble(TbSecRHsensnumber.Text) >= 0))
                    {
                        // Taken only for values that passed the 0 to 10 check.
                        System.Threading.Monitor.Enter(this);
                        // Halves round to even, so 9.5 and 10.5 both become 10. 10.5 is rejected
                        // first, though, because it is above the bound.
                        UInt16 temp = (UInt16) Convert.ToInt64(Convert.ToDouble(TbSecRHsensnumber.Text));
                        // The RH sensor number goes into the low byte of register 37 without a
                        // shift. The 0xff mask keeps the high byte of register 37 unchanged.
                        SetMaskValue(0xff, temp, 37);
                        lastvalue = TbSecRHsensnumber.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        const string message = "Only number (0 -> 10)";
                        const string caption = "Secondary RH sensor number";
                        const MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Restores the saved text and makes no write to register 37.
                        TbSecRHsensnumber.Text = lastvalue;
                    }
                }
            }
            catch (Exception )
            {
                // Catches text that cannot be parsed as an RH sensor number.
                const string message = "Only number (0 -> 10)";
                const string caption = "Secondary RH sensor number";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbSecRHsensnumber.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the RH sensor number when focus leaves the box.
        /// </summary>
        private void TbSecRHsensnumber_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same 0 to 10 bound as the Return path, checked on the unrounded value.
                if ((Convert.ToDouble(TbSecRHsensnumber.Text) <= 10) && (Convert.ToDouble(TbSecRHsensnumber.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // For example, 3 gives temp = 0x0003, which needs no shift because the field
                    // sits in the low byte.
                    UInt16 temp = (UInt16) Convert.ToInt64(Convert.ToDouble(TbSecRHsensnumber.Text));
                    // The same low-byte write to register 37 as the Return path.
                    SetMaskValue(0xff, temp, 37);
                    lastvalue = TbSecRHsensnumber.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (0 -> 10)";
                    const string caption = "Secondary RH sensor number";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Out-of-range input such as 11 is replaced by lastvalue.
                    TbSecRHsensnumber.Text = lastvalue;
                }
            }
            catch (Exception )
            {
                // Parse failures on the Leave path end here.
                const string message = "Only number (0 -> 10)";
                const string caption = "Secondary RH sensor number";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbSecRHsensnumber.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the entry text of the RH speed 1 box.
        /// </summary>
        private void Tb_RH_speed1_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_RH_speed1.Text;
        }

        /// <summary>
        /// Return commits RH speed 1 into the low byte of register 142.
        /// </summary>
        private void Tb_RH_speed1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The 0 to 255 bound keeps the rounded value inside one byte, because register
                    // 142 packs two thresholds.
                    if ((Convert.ToDouble(Tb_RH_speed1.Text) <= 255) && (Convert.ToDouble(Tb_RH_speed1.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Accepted values fit the low byte with no shift. For example, 60 is
                        // 0x003C, and 255.4 rounds to 255 (0x00FF).
                        UInt16 temp = (UInt16) Convert.ToInt64(Convert.ToDouble(Tb_RH_speed1.Text));
                        // RH speed 1 is the low byte of register 142, and speed 2 is its high
                        // byte. For example, speed 1 = 60 and speed 2 = 80 give 0x503C. The 0xff
                        // mask leaves speed 2 untouched.
                        SetMaskValue(0xff, temp, 142);
                        lastvalue = Tb_RH_speed1.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range message for RH speed 1, for example for 256 or -1.
                        const string message = "Only number (0 -> 255)";
                        const string caption = "Only number (0 -> 255)";
                        const MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Restores lastvalue, and both speeds in register 142 stay as they were.
                        Tb_RH_speed1.Text = lastvalue;
                    }
                }
            }
            catch (Exception )
            {
                // Catches text that cannot be parsed as RH speed 1.
                const string message = "Only number (0 -> 255)";
                const string caption = "Only number (0 -> 255)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_RH_speed1.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits RH speed 1 when focus leaves the box.
        /// </summary>
        private void Tb_RH_speed1_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same one-byte bound as the Return path.
                if ((Convert.ToDouble(Tb_RH_speed1.Text) <= 255) && (Convert.ToDouble(Tb_RH_speed1.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // The same rounding as the Return path, so 59.5 is written as 60.
                    UInt16 temp = (UInt16) Convert.ToInt64(Convert.ToDouble(Tb_RH_speed1.Text));
                    // The same low-byte write of RH speed 1 to register 142 as the Return path.
                    SetMaskValue(0xff, temp, 142);
                    lastvalue = Tb_RH_speed1.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (0 -> 255)";
                    const string caption = "Only number (0 -> 255)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Rejected input is replaced by the saved text.
                    Tb_RH_speed1.Text = lastvalue;
                }
            }
            catch (Exception )
            {
                // Parse failures for RH speed 1 on the Leave path end here.
                const string message = "Only number (0 -> 255)";
                const string caption = "Only number (0 -> 255)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_RH_speed1.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the entry text of the RH speed 2 box.
        /// </summary>
        private void Tb_RH_speed2_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_RH_speed2.Text;
        }

        /// <summary>
        /// Return commits RH speed 2 into the high byte of register 142.
        /// </summary>
        private void Tb_RH_speed2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The 0 to 255 bound keeps the shifted value within the high byte, so it
                    // cannot spill outside the 0xff00 mask.
                    if ((Convert.ToDouble(Tb_RH_speed2.Text) <= 255) && (Convert.ToDouble(Tb_RH_speed2.Text) >= 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // The value is rounded here and shifted in the call below. For example, 80
                        // becomes 0x5000 there.
                        UInt16 temp = (UInt16) Convert.ToInt64(Convert.ToDouble(Tb_RH_speed2.Text));
                        // temp is promoted to int before the shift, so 255 << 8 = 65280 (0xFF00)
                        // still fits. The value lands in the high byte of register 142, and the
                        // 0xff00 mask keeps speed 1 in the low byte.
                        SetMaskValue(0xff00, temp << 8, 142);
                        lastvalue = Tb_RH_speed2.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        const string message = "Only number (0 -> 255)";
                        const string caption = "Only number (0 -> 255)";
                        const MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Restores lastvalue and writes nothing to register 142.
                        Tb_RH_speed2.Text = lastvalue;
                    }
                }
            }
            catch (Exception )
            {
                // Catches text that cannot be parsed as RH speed 2.
                const string message = "Only number (0 -> 255)";
                const string caption = "Only number (0 -> 255)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_RH_speed2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits RH speed 2 when focus leaves the box.
        /// </summary>
        private void Tb_RH_speed2_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same one-byte bound as the Return path, checked before rounding.
                if ((Convert.ToDouble(Tb_RH_speed2.Text) <= 255) && (Convert.ToDouble(Tb_RH_speed2.Text) >= 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // 254.5 rounds to 254 (half to even) before the shift, giving 0xFE00.
                    UInt16 temp = (UInt16) Convert.ToInt64(Convert.ToDouble(Tb_RH_speed2.Text));
                    // The same high-byte write of RH speed 2 to register 142 as the Return path.
                    // For example, 80 becomes 0x5000.
                    SetMaskValue(0xff00, temp << 8, 142);
                    lastvalue = Tb_RH_speed2.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    const string message = "Only number (0 -> 255)";
                    const string caption = "Only number (0 -> 255)";
                    const MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Out-of-range input such as 300 is replaced by lastvalue.
                    Tb_RH_speed2.Text = lastvalue;
                }
            }
            catch (Exception )
            {
                // Parse failures for RH speed 2 on the Leave path end here.
                const string message = "Only number (0 -> 255)";
                const string caption = "Only number (0 -> 255)";
                const MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_RH_speed2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the text on entry so a rejected edit can be restored, as for the other boxes.
        /// </summary>
        private void Tb_RH_speed3_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_RH_speed3.Text;
        }
    }
}
