using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0205 : Form
    {
        //###################################################################################################################
        // TRV remote function Reg.No.4
        //###################################################################################################################
        private void Tb_Rem4_Value_KeyDown(object sender, KeyEventArgs e)
        {
            // Return commits the setpoint. Leaving the box commits it again (see the Leave
            // handler), so one edit can be written twice.
            try
            {
                // Only the Return key commits. Every other key skips parsing entirely, so a
                // half-typed entry such as "-" raises no message while the user is still typing.
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the first test passes and the second fails, so the
                    // value is accepted in the range -200 < x <= 199.99. Text that is not a number
                    // throws and ends in the catch below.
                    if ((Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_Rem4_Value.Text) <= -200))
                    {
                        // The lock is taken on the form instance itself, so this write waits for,
                        // and holds off, any other code that locks the same form object.
                        Monitor.Enter(this);
                        // The value goes to the device as hundredths. For example, 21.5 becomes
                        // 2150 and -12.34 becomes -1234. Convert.ToInt64 rounds to the nearest
                        // whole number rather than cutting off the fraction.
                        long tmpval = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Value.Text) * 100);
                        // SetValue receives the signed hundredths together with the register held
                        // in remote4. A negative setpoint reaches it as a negative long, for
                        // example -5 as -500.
                        SetValue(tmpval, remote4);
                        // lastvalue is kept only after a successful write, so later rejections
                        // roll back to the last value the device accepted.
                        lastvalue = Tb_Rem4_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // The dialog is modal and offers only OK, so the rollback on the next line
                        // runs after the user closes it, and the returned result does not change
                        // the outcome.
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        // A rejected entry is replaced with the text held in lastvalue.
                        Tb_Rem4_Value.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                // Reached when the text is empty or not a number in the current culture, which
                // raises a FormatException, or when anything else inside the try throws, including
                // the write itself. The box then returns to lastvalue.
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem4_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and scaling as the Return handler, applied when focus moves away.
        /// </summary>
        private void Tb_Rem4_Value_Leave(object sender, EventArgs e)
        {
            // Runs on every loss of focus, even when the text was not edited, so tabbing through
            // the box rewrites the register with its current content.
            try
            {

                // Accepts -200 < x <= 199.99, as in the KeyDown handler.
                if ((Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_Rem4_Value.Text) <= -200))
                {
                    Monitor.Enter(this);
                    // The extremes of this range: 199.99 gives 19999, and an entry just above
                    // -200, such as -199.996, gives -19999.6, which rounds to -20000.
                    long tmpval = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Value.Text) * 100);
                    SetValue(tmpval, remote4);
                    // The typed text is stored as it stands, not a reformatted number, so a later
                    // rollback restores exactly what was entered, for example "21,50" rather than
                    // "21.5".
                    lastvalue = Tb_Rem4_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    // If lastvalue was last set by another box's Enter handler, this puts that
                    // box's text here, because all boxes share the one field.
                    Tb_Rem4_Value.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem4_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the text on focus so that a rejected entry can be rolled back to it.
        /// </summary>
        private void Tb_Rem4_Step_Enter(object sender, EventArgs e)
        {
            // Saving on Enter gives the rollback a value before anything has been committed in
            // this box, so the first rejected entry returns to the text the box showed when it got
            // focus.
            lastvalue = Tb_Rem4_Step.Text;
        }

        /// <summary>
        /// Commits the step box on Return as one byte in the upper half of the register held in
        /// step4. The lower byte of that register is left to the device by the mask.
        /// </summary>
        private void Tb_Rem4_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 < x <= 2.55. Zero and negative values fail the XOR and are
                    // rejected.
                    if ((Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55) ^
                        (Convert.ToDouble(Tb_Rem4_Step.Text) <= (0.00)))
                    {
                        Monitor.Enter(this);
                        // The step is counted in hundredths and placed in the high byte. For
                        // example, 0.5 gives 50 << 8 = 12800 (0x3200), and 2.55 gives 255 << 8 =
                        // 0xFF00. The range check keeps the result within 16 bits.
                        ushort tmpval = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text) * 100) << 8);
                        // The encoded step is also kept in the shortvalue field. Only this Return
                        // path stores it; the Leave path passes its local value straight to
                        // SetMaskValue.
                        shortvalue = tmpval;
                        // The 0xFF00 mask writes only the high byte of the register.
                        SetMaskValue(0XFF00, shortvalue, step4);
                        lastvalue = Tb_Rem4_Step.Text;
                        Monitor.Exit(this);
                    }

                    else
                    {
                        // Entries above 2.55, zero and negatives end here with a message and a
                        // rollback. Text that does not parse takes the catch path below with the
                        // same message.
                        string text = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        Tb_Rem4_Step.Text = lastvalue;                      
                    }
                }
            }
            
            catch (Exception)
            {
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem4_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the step again when focus leaves, using the same 0 &lt; x &lt;= 2.55 check and
        /// the same high-byte encoding.
        /// </summary>
        private void Tb_Rem4_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55) ^
                        (Convert.ToDouble(Tb_Rem4_Step.Text) <= (0.00)))
                {
                    Monitor.Enter(this);
                    // Same encoding as the Return handler: hundredths shifted into the high byte.
                    ushort tmpval = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text) * 100) << 8);
                    // 2.55 * 100 is not exactly 255 in binary floating point, and the rounding in
                    // Convert.ToInt64 brings it back to 255 before the shift. A tiny positive
                    // entry such as 0.004 passes the check, but 0.4 rounds to 0, so the high byte
                    // is then written as zero.
                    SetMaskValue(0XFF00, tmpval, step4);
                    lastvalue = Tb_Rem4_Step.Text;
                    Monitor.Exit(this);
                }

                else
                {
                    string text = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_Rem4_Step.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem4_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Min has no rollback on rejection. lastvalue is stored here, but the handlers below never
        /// restore it or update it.
        /// </summary>
        private void Tb_Rem4_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Min.Text;
        }

        /// <summary>
        /// Commits the lower limit to the register held in minremote4 on Return, using the same
        /// signed hundredths as the setpoint box.
        /// </summary>
        private void Tb_Rem4_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < x <= 199.99 and writes the value in hundredths.
                    if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_Rem4_Min.Text) <= (-200)))
                    {
                        Monitor.Enter(this);
                        long tmpval = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                        // Nothing here compares this limit with the Max box or the setpoint, so
                        // each limit is written independently of the others. For example, a Min of
                        // 25 above a Max of 20 is still written as 2500.
                        SetValue(tmpval, minremote4);
                        Monitor.Exit(this);
                    }

                    else
                    {
                        // On rejection the box keeps the typed text, because Min does not restore
                        // the previous value.
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    }
                }
            }
            
            catch (Exception)
            {
                // An entry that does not parse also stays visible in the box after the message,
                // since nothing is restored on this path either.
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
            }
        }

        /// <summary>
        /// Repeats the commit on loss of focus. A rejected value that is still in the box is
        /// checked again, and reported again, each time focus leaves it.
        /// </summary>
        private void Tb_Rem4_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_Rem4_Min.Text) <= (-200)))
                {
                    Monitor.Enter(this);
                    long tmpval = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                    // For example, 5.5 becomes 550 and -10 becomes -1000 in minremote4.
                    SetValue(tmpval, minremote4);
                    Monitor.Exit(this);
                }

                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                }
            }

            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
            }
        }

        private void Tb_Rem4_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Max.Text;
        }

        private void Tb_Rem4_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same range and scaling as Min. On rejection the typed text stays in the box.
                    if ((Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_Rem4_Max.Text) <= (-200)))
                    {
                        Monitor.Enter(this);
                        long tmpval = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text) * 100);
                        // For example, 30 becomes 3000 and 199.99 becomes 19999, written to the
                        // register held in maxremote4.
                        SetValue(tmpval, maxremote4);
                        Monitor.Exit(this);
                    }

                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    }
                }
            }
            
            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
            }
        }

        /// <summary>
        /// Every loss of focus writes the limit again, even when the text is unchanged since the
        /// last Return.
        /// </summary>
        private void Tb_Rem4_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_Rem4_Max.Text) <= (-200)))
                {
                    Monitor.Enter(this);
                    long tmpval = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text) * 100);
                    SetValue(tmpval, maxremote4);
                    Monitor.Exit(this);
                }

                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                }
            }

            catch (Exception)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
            }
        }

        /// <summary>
        /// Both decimal-place boxes save their text on Enter, but into the same lastvalue field, so
        /// moving between them overwrites the other box's saved text.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_ShowPlace.Text;
        }

        /// <summary>
        /// Show places and set places share one register, so both boxes are read each time either
        /// one changes.
        /// </summary>
        private void Tb_Rem4_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range 0 to 2 is checked here, so a negative whole number is refused.
                    if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2)
                    {
                        // The lock is released in the finally block. A parse or overflow exception
                        // from either box therefore frees it before the outer catch shows the
                        // message.
                        Monitor.Enter(this);
                        // The set-place text is read here without a range check. Convert.ToInt16
                        // on setPlace << 8 throws OverflowException once that text reaches 128,
                        // because 128 << 8 = 32768 is beyond the short range. That error lands in
                        // this box's catch and rolls back this box.
                        try
                        {
                        // A fraction is rounded to the nearest whole number before it is packed.
                        short showPlace = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text)));
                        // A bad entry in the set-place box throws here. That shows this box's
                        // message and rolls back this box.
                        short setPlace = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text)));
                        // Set places go in the high byte and show places in the low byte. For
                        // example, set 1 and show 2 gives (1 << 8) + 2 = 258 (0x0102).
                        long tmpval = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        // The combined word carries both boxes, so each commit here also rewrites
                        // the set-place byte with whatever text the other box currently holds.
                        SetValue(tmpval, decplaces7);
                        // Only this box's text is stored as the rollback value, even though the
                        // other box's number was written in the same call.
                        lastvalue = Tb_Rem4_ShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }

                    else
                    {
                        string text = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        Tb_Rem4_ShowPlace.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same combined write when focus leaves. Leaving without a change still rewrites
        /// both bytes of decplaces7.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same packing as the Return handler: set places in the high byte, show places in
                // the low byte.
                if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text)));
                    short setPlace = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text)));
                    // Convert.ToInt64 rounds halves to the even whole number, so a show-place
                    // entry of 0.5 becomes 0 and 1.5 becomes 2 before packing.
                    long tmpval = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    SetValue(tmpval, decplaces7);
                    lastvalue = Tb_Rem4_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }

                else
                {
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_Rem4_ShowPlace.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }

        private void Tb_Rem4_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_SetPlace.Text;
        }

        /// <summary>
        /// Commits the set-place box on Return. Like the show-place handlers, it reads both boxes
        /// and writes them together.
        /// </summary>
        private void Tb_Rem4_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range 0 to 2 is checked. The value is packed with the show-place box
                    // into one register.
                    if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // The show-place text is not range-checked on this path. Because the two
                        // parts are added rather than masked, a show value above 255 carries into
                        // the high byte: set 2 and show 300 give 512 + 300 = 812.
                        short showPlace = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text)));
                        short setPlace = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text)));
                        // Set places in the high byte, show places in the low byte. For example,
                        // set 2 and show 0 gives 512.
                        long tmpval = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                        // Register decplaces7 is the same one the show-place handlers write, so
                        // the last commit from either box decides both bytes.
                        SetValue(tmpval, decplaces7);
                        lastvalue = Tb_Rem4_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }

                    else
                    {
                        string text = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        Tb_Rem4_SetPlace.Text = lastvalue;
                    }
                }
            }
            
            catch (Exception)
            {
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same packing on loss of focus, with this box's 0 to 2 check.
        /// </summary>
        private void Tb_Rem4_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlace = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text)));
                    short setPlace = (short)(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text)));
                    // For example, set 1 and show 1 give 256 + 1 = 257 (0x0101). Set 0 and show 2
                    // give 2.
                    long tmpval = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);
                    SetValue(tmpval, decplaces7);
                    lastvalue = Tb_Rem4_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }

                else
                {
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_Rem4_SetPlace.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        //###################################################################################################################
        // LCD user symbol
        //###################################################################################################################
        private void display_V2_UserPattern1_SymbolRegisterChange(object sender, EventArgs e)
        {
            // The whole pattern is rewritten on any change, so all three registers stay consistent
            // with the control.
            SetValue(display_V2_UserPattern1.SymbolRegister0, 184);
            // These symbol writes run without the form lock and without any allowwrite check,
            // unlike the numeric boxes and the TPG Off button.
            SetValue(display_V2_UserPattern1.SymbolRegister1, 185);
            SetValue(display_V2_UserPattern1.SymbolRegister2, 186);
        }

        /// <summary>
        /// Registers go in blocks of three per pattern. Pattern N uses 184 + 3 × (N - 1) and the
        /// next two numbers, so pattern 2 starts at 187 and pattern 5 at 196.
        /// </summary>
        private void display_V2_UserPattern2_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern2.SymbolRegister0, 187);
            SetValue(display_V2_UserPattern2.SymbolRegister1, 188);
            SetValue(display_V2_UserPattern2.SymbolRegister2, 189);
        }

        private void display_V2_UserPattern3_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern3.SymbolRegister0, 190);
            SetValue(display_V2_UserPattern3.SymbolRegister1, 191);
            SetValue(display_V2_UserPattern3.SymbolRegister2, 192);
        }

        private void display_V2_UserPattern4_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern4.SymbolRegister0, 193);
            SetValue(display_V2_UserPattern4.SymbolRegister1, 194);
            SetValue(display_V2_UserPattern4.SymbolRegister2, 195);
        }

        /// <summary>
        /// The last pattern ends at register 198. Each of the five handlers writes its three symbol
        /// registers in order 0, 1, 2.
        /// </summary>
        private void display_V2_UserPattern5_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern5.SymbolRegister0, 196);
            SetValue(display_V2_UserPattern5.SymbolRegister1, 197);
            SetValue(display_V2_UserPattern5.SymbolRegister2, 198);
        }

        //###################################################################################################################
        // TPG functions
        //###################################################################################################################

        private void Rb_TPG_Off_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, changing the radio button does not write to the device.
            if (allowwrite == true)
            {
                // CheckedChanged also fires when the button is unchecked. Only the checked state
                // writes.
                if (Rb_TPG_Off.Checked == true)
                {
                    // Selecting Off clears bits 0x0004 and 0x0008 of register 22, and leaves the
                    // other bits unchanged.
                    SetMaskValue(0x0004, 0, 22);
                    // Each call clears one bit, so register 22 is written twice. Between the two
                    // calls only 0x0004 has been cleared.
                    SetMaskValue(0x0008, 0, 22);
                }
            }
        }

        /// <summary>
        /// Commits the minimum TPG time to register 46 on Return. The XOR test works as in the
        /// remote boxes: both tests true means zero or below, and both false means above 655.
        /// </summary>
        private void TbTPGMinTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 < x <= 655. Zero is rejected.
                    if (Convert.ToDouble(Tb_TPG_MinTime.Text) <= 655 ^
                        Convert.ToDouble(Tb_TPG_MinTime.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // The time is written in hundredths. 655 gives 65500, which still fits in
                        // 16 bits. For example, 12.5 gives 1250.
                        long prumer = Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text) * 100);
                        // For example, 0.25 becomes 25. No check compares this value with the
                        // maximum time in register 47, so a minimum above the maximum is still
                        // written.
                        SetValue(prumer, 46);
                        lastvalue = Tb_TPG_MinTime.Text;
                        Monitor.Exit(this);
                    }

                    else
                    {
                        string text = "Only number (0 -> 655)";
                        string caption = "Only number (0 -> 655)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        // A rejected time returns to lastvalue, which TbTPGMinTime_Enter set when
                        // the box got focus, unless a commit replaced it since.
                        Tb_TPG_MinTime.Text = lastvalue;
                    }
                }
            }

            catch (Exception)
            {
                string text = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_TPG_MinTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes register 46 again on loss of focus, whether or not Return already wrote the same
        /// value.
        /// </summary>
        private void TbTPGMinTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_TPG_MinTime.Text) <= 655 ^
                        Convert.ToDouble(Tb_TPG_MinTime.Text) <= 0)
                {
                    Monitor.Enter(this);
                    // Same hundredths scaling as the Return handler, written to register 46.
                    long prumer = Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text) * 100);
                    // An entry such as 654.999 passes the check and rounds to 65500, the same as
                    // 655.
                    SetValue(prumer, 46);
                    lastvalue = Tb_TPG_MinTime.Text;
                    Monitor.Exit(this);
                }

                else
                {
                    string text = "Only number (0 -> 655)";
                    string caption = "Only number (0 -> 655)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_TPG_MinTime.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string text = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_TPG_MinTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text for the rollback used by both the Return and Leave handlers of this box.
        /// </summary>
        private void TbTPGMinTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_MinTime.Text;
        }

        /// <summary>
        /// Commits the maximum TPG time to register 47 on Return, with the same limits and
        /// hundredths scaling as the minimum time.
        /// </summary>
        private void TbTPGMaxTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same range as the minimum time, 0 < x <= 655, written to register 47.
                    if (Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655 ^
                                            Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // For example, 100 gives 10000.
                        long prumer = Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text) * 100);
                        // Register 47 receives the hundredths directly as a long; 655 gives 65500,
                        // the largest value this check lets through.
                        SetValue(prumer, 47);
                        lastvalue = Tb_TPG_MaxTime.Text;
                        Monitor.Exit(this);
                    }

                    else
                    {
                        string text = "Only number (0 -> 655)";
                        string caption = "Only number (0 -> 655)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        Tb_TPG_MaxTime.Text = lastvalue;
                    }
                }
            }
            
            catch (Exception)
            {
                string text = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_TPG_MaxTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes register 47 again on every loss of focus, with the same check.
        /// </summary>
        private void TbTPGMaxTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655 ^
                        Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 0)
                {
                    Monitor.Enter(this);
                    long prumer = Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text) * 100);
                    SetValue(prumer, 47);
                    lastvalue = Tb_TPG_MaxTime.Text;
                    Monitor.Exit(this);
                }

                else
                {
                    string text = "Only number (0 -> 655)";
                    string caption = "Only number (0 -> 655)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_TPG_MaxTime.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string text = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_TPG_MaxTime.Text = lastvalue;
            }
        }

        private void TbTPGMaxTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_MaxTime.Text;
        }

        /// <summary>
        /// Commits the TPG time step on Return into the high byte of register 59, encoded like the
        /// remote step.
        /// </summary>
        private void TbTPGTimeStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 < x <= 2.55. Zero is rejected.
                    if ((Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55) ^
                        (Convert.ToDouble(Tb_TPG_TimeStep.Text) <= (0.00)))
                    {
                        Monitor.Enter(this);
                        // Hundredths are shifted into the high byte. For example, 1.0 gives 100 <<
                        // 8 = 25600.
                        ushort tmpval = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text) * 100) << 8);
                        // Only the high byte of register 59 changes.
                        SetMaskValue(0XFF00, tmpval, 59);
                        // The typed text becomes the rollback value only after the masked write
                        // returns.
                        lastvalue = Tb_TPG_TimeStep.Text;
                        Monitor.Exit(this);
                    }

                    else
                    {
                        string text = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        Tb_TPG_TimeStep.Text = lastvalue;
                    }
                }
            }
            
            catch (Exception)
            {
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_TPG_TimeStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes the time step again on loss of focus, with the same 0 &lt; x &lt;= 2.55 range.
        /// </summary>
        private void TbTPGTimeStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55) ^
                        (Convert.ToDouble(Tb_TPG_TimeStep.Text) <= (0.00)))
                {
                    Monitor.Enter(this);
                    // Same high-byte encoding as the Return handler.
                    ushort tmpval = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text) * 100) << 8);
                    // With the 0xFF00 mask, only the high byte comes from tmpval. For example,
                    // 2.55 gives 0xFF00 and 0.01 gives 0x0100.
                    SetMaskValue(0XFF00, tmpval, 59);
                    lastvalue = Tb_TPG_TimeStep.Text;
                    Monitor.Exit(this);
                }

                else
                {
                    string text = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    Tb_TPG_TimeStep.Text = lastvalue;
                }
            }
            
            catch (Exception)
            {
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_TPG_TimeStep.Text = lastvalue;
            }
        }

        private void TbTPGTimeStep_Enter(object sender, EventArgs e)
        {
            // Saves the step text for the rollback in this box's Return and Leave handlers.
            lastvalue = Tb_TPG_TimeStep.Text;
        }

        /// <summary>
        /// This box is committed only when focus leaves it. No Return handler is shown for it.
        /// </summary>
        private void TbTPGTimeDecPlaces_Leave(object sender, EventArgs e)
        {
            // Commits the TPG time decimal places into the low byte of register 55.
            try
            {
                // The range 0 to 2 is checked.
                if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2)
                {
                    Monitor.Enter(this);
                    // The number is rounded to a whole number and written to the low byte of
                    // register 55.
                    short prumer = (short)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text)));
                    // The 0x00FF mask leaves the high byte of register 55 untouched. For example,
                    // 1.6 rounds to 2 and lands as 0x02 in the low byte, while 0.5 rounds to 0.
                    SetMaskValue(0x00FF, prumer, 55);
                    lastvalue = Tb_TPG_TimeDecPlaces.Text;
                    Monitor.Exit(this);
                }

                else
                {
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    // The restored text is whatever lastvalue currently holds, which may come from
                    // another box if this one saved nothing on Enter.
                    Tb_TPG_TimeDecPlaces.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                Tb_TPG_TimeDecPlaces.Text = lastvalue;
            }
        }
    }
}
