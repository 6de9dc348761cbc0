/*
 * Validates numbers typed into the remote-4 and CO2 settings boxes of this form and, when they are
 * in range, scales them and hands them to SetValue or SetMaskValue along with a fixed target
 * number or field. Most boxes share one pattern. An Enter handler saves the current text in the
 * shared lastvalue field. A KeyDown handler acts only on Return. A Leave handler repeats the same
 * check when focus moves away, so pressing Return and then leaving the box sends the value twice.
 * Text that is out of range or will not parse shows a message box and, for most boxes, puts back
 * lastvalue. Writes sit inside Monitor.Enter/Exit on the form instance, and five pattern-display
 * events each copy three symbol properties to consecutive targets.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0217 : Form
    {
        /// <summary>
        /// Accepts values above 0 up to 2.55, multiplies by 100 and passes the result with mask
        /// 0xFF and the target in step4. For example, "1.5" becomes 150. "2.55" gives the double
        /// product 254.99999999999997, which Convert.ToInt64 rounds to the nearest integer, 255, so
        /// the scaled value still fits the 8-bit mask. "0" is rejected because the lower bound is
        /// strict.
        /// </summary>
        private void Tb_Rem4_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_Step.Text) <= (double) 2.55m) & (Convert.ToDouble(Tb_Rem4_Step.Text) > 0))
                {
                    // Serializes the write and the lastvalue update with any other code that locks
                    // on this same form instance.
                    Monitor.Enter(this);
                    SetMaskValue(0xFF, (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text)*(double) 100m)),
                        step4);
                    // lastvalue changes only after a successful write, so a later rejected entry
                    // falls back to this accepted text.
                    lastvalue = Tb_Rem4_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Shows the message, then puts back the text saved by the Enter handler or by
                    // the last accepted write.
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)",
                        buttons);
                    Tb_Rem4_Step.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                // Parse failures end here and restore lastvalue, the same as a rejected range.
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)",
                    buttons);
                Tb_Rem4_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot taken when the box gains focus. It is the text restored if the next entry is
        /// rejected.
        /// </summary>
        private void Tb_Rem4_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Min.Text;
        }

        /// <summary>
        /// Acts only when Return is pressed; every other key passes through untouched. Accepts
        /// values above -200 up to 199.99, multiplies by 100 into a signed long and passes it to
        /// SetValue with target minremote4, without a mask. For example, "-12.34" becomes -1234 and
        /// "199.99" becomes 19999.
        /// </summary>
        private void Tb_Rem4_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Because the lower bound is "> -200", inputs such as -199.999 also pass. That
                    // value scales to about -19999.9 and rounds to -20000.
                    if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) &
                        (Convert.ToDouble(Tb_Rem4_Min.Text) > -200))
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest integer rather than truncating, so
                        // 0.125 becomes 12.5, which goes to the even neighbour 12.
                        long len = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text)*(double) 100m);
                        SetValue(len, minremote4);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // On rejection this box keeps the typed text and does not touch lastvalue,
                        // unlike the step, place and CO2 boxes.
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)",
                            "Only number (-199,99 -> +199,99)", buttons);
                    }
                }
            }
            catch (Exception ex)
            {
                // Unparsable text reaches here. The text stays in the box and nothing is written.
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)", buttons);
            }
        }

        /// <summary>
        /// Runs the same range check and write as the Return path, so leaving the box after
        /// pressing Return sends the value a second time.
        /// </summary>
        private void Tb_Rem4_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) & (Convert.ToDouble(Tb_Rem4_Min.Text) > -200))
                {
                    Monitor.Enter(this);
                    long len = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text)*(double) 100m);
                    SetValue(len, minremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)", buttons);
                }
            }
            catch (Exception ex)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)", buttons);
            }
        }

        /// <summary>
        /// Saves the Max box text on focus. The Max handlers below never read it back.
        /// </summary>
        private void Tb_Rem4_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Max.Text;
        }

        /// <summary>
        /// Mirrors the Min handler but targets maxremote4, with the same -200 &lt; x &lt;= 199.99
        /// range and the same x100 scaling. Pressing Return with "150.5" passes 15050.
        /// </summary>
        private void Tb_Rem4_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99) & (Convert.ToDouble(Tb_Rem4_Max.Text) > -200))
                    {
                        Monitor.Enter(this);
                        long len = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text)*(double) 100m);
                        SetValue(len, maxremote4);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)",
                            "Only number (-199,99 -> +199,99)", buttons);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)", buttons);
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the Max Return handler, with the same range, scaling and
        /// target.
        /// </summary>
        private void Tb_Rem4_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99) & (Convert.ToDouble(Tb_Rem4_Max.Text) > -200))
                {
                    Monitor.Enter(this);
                    long len = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text)*(double) 100m);
                    SetValue(len, maxremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)",
                        "Only number (-199,99 -> +199,99)", buttons);
                }
            }
            catch (Exception ex)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (-199,99 -> +199,99)",
                    "Only number (-199,99 -> +199,99)", buttons);
            }
        }

        /// <summary>
        /// Saves the ShowPlace text on focus. It is restored on rejection and is also overwritten
        /// once a write succeeds.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_ShowPlace.Text;
        }

        /// <summary>
        /// Combines the two place boxes into one value: SetPlace goes in the upper byte and
        /// ShowPlace in the lower byte. The result is passed to SetValue with target decplaces7.
        /// For example, SetPlace 1 and ShowPlace 2 give 256 + 2 = 258, and both at 2 give 514.
        /// </summary>
        private void Tb_Rem4_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The limits 0 and 2 are tested here.
                    if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0)
                    {
                        // The try/finally makes Monitor.Exit run even if parsing SetPlace throws.
                        // The exception then reaches the outer catch, which restores the ShowPlace
                        // text.
                        Monitor.Enter(this);
                        try
                        {
                        // Fractional input inside 0..2 passes the check and is rounded by
                        // Convert.ToInt64, for example 1.5 becomes 2 and 0.5 becomes 0 (ties go to
                        // the even neighbour).
                        var showPlace = (short) Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                        // SetPlace is read here but only ShowPlace is range-checked by this
                        // handler. A SetPlace value that does not parse throws and leads to the
                        // catch.
                        var setPlace = (short) Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                        // setPlace << 8 is computed as an int. Convert.ToInt16 throws
                        // OverflowException if the shifted value leaves the short range, for
                        // example setPlace 128 gives 32768.
                        long places = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);

                        SetValue(places, decplaces7);
                        // From here lastvalue holds the ShowPlace text, so a later rejection in
                        // this box restores it.
                        lastvalue = Tb_Rem4_ShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)",
                            buttons);
                        // Rejected range: the ShowPlace text reverts and nothing is written.
                        Tb_Rem4_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers parse failures in either place box, but only the ShowPlace text is
                // restored.
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)",
                    buttons);
                Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the ShowPlace Return handler, with the same packing, locking and
        /// restore behaviour.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Rounded the same way as on the Return path, so the value packed here matches
                    // what Return would send.
                    var showPlace = (short) Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                    var setPlace = (short) Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                    // The upper byte holds SetPlace and the lower byte holds ShowPlace, the same
                    // layout the SetPlace handlers build.
                    long places = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);

                    SetValue(places, decplaces7);
                    lastvalue = Tb_Rem4_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)",
                        buttons);
                    // Only the ShowPlace box is reset. The SetPlace box keeps whatever it shows.
                    Tb_Rem4_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)",
                    buttons);
                Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the SetPlace text on focus, for restoring after a rejected entry.
        /// </summary>
        private void Tb_Rem4_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_SetPlace.Text;
        }

        /// <summary>
        /// Builds the same packed value as the ShowPlace handlers. Here SetPlace is range-checked
        /// and ShowPlace is read without a check. For example, SetPlace 2 with ShowPlace 0 gives
        /// 512.
        /// </summary>
        private void Tb_Rem4_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0)
                    {
                        // The lock is released in the finally, so a throw from parsing either box
                        // cannot leave it held.
                        Monitor.Enter(this);
                        try
                        {
                        var showPlace = (short) Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                        var setPlace = (short) Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                        // Same packing as the ShowPlace handlers: (setPlace << 8) + showPlace.
                        long places = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);

                        SetValue(places, decplaces7);
                        // lastvalue now tracks the SetPlace text.
                        lastvalue = Tb_Rem4_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)",
                            buttons);
                        // Rejected range resets only the SetPlace box.
                        Tb_Rem4_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // A non-numeric ShowPlace also lands here and resets the SetPlace text, not the
                // ShowPlace text.
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)",
                    buttons);
                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the SetPlace Return handler, with the same packing, locking and
        /// restore behaviour.
        /// </summary>
        private void Tb_Rem4_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    var showPlace = (short) Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                    var setPlace = (short) Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                    long places = Convert.ToInt16(setPlace << 8) + Convert.ToInt16(showPlace);

                    SetValue(places, decplaces7);
                    // The accepted SetPlace text becomes the fallback for the next rejection in
                    // this box.
                    lastvalue = Tb_Rem4_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)",
                        buttons);
                    Tb_Rem4_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)",
                    buttons);
                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Copies SymbolRegister0, 1 and 2 of pattern 1 to targets 184, 185 and 186. There is no
        /// range check and no lock. Patterns 2 to 5 continue the run in blocks of three, so pattern
        /// n uses 181+3n through 183+3n; pattern 5, for example, gives 196 to 198.
        /// </summary>
        private void display_V2_UserPattern1_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern1.SymbolRegister0, 184);
            SetValue(display_V2_UserPattern1.SymbolRegister1, 185);
            SetValue(display_V2_UserPattern1.SymbolRegister2, 186);
        }

        /// <summary>
        /// Pattern 2 uses targets 187 to 189, directly after pattern 1.
        /// </summary>
        private void display_V2_UserPattern2_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern2.SymbolRegister0, 187);
            SetValue(display_V2_UserPattern2.SymbolRegister1, 188);
            SetValue(display_V2_UserPattern2.SymbolRegister2, 189);
        }

        /// <summary>
        /// Pattern 3 uses targets 190 to 192.
        /// </summary>
        private void display_V2_UserPattern3_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern3.SymbolRegister0, 190);
            SetValue(display_V2_UserPattern3.SymbolRegister1, 191);
            SetValue(display_V2_UserPattern3.SymbolRegister2, 192);
        }

        /// <summary>
        /// Pattern 4 uses targets 193 to 195.
        /// </summary>
        private void display_V2_UserPattern4_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern4.SymbolRegister0, 193);
            SetValue(display_V2_UserPattern4.SymbolRegister1, 194);
            SetValue(display_V2_UserPattern4.SymbolRegister2, 195);
        }

        /// <summary>
        /// Pattern 5 uses targets 196 to 198, the last block in the run.
        /// </summary>
        private void display_V2_UserPattern5_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern5.SymbolRegister0, 196);
            SetValue(display_V2_UserPattern5.SymbolRegister1, 197);
            SetValue(display_V2_UserPattern5.SymbolRegister2, 198);
        }

        /// <summary>
        /// Saves the 100% box text for restoring after a rejected entry.
        /// </summary>
        private void Tb_CO2_100percentCO2_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_100percentCO2.Text;
        }

        /// <summary>
        /// Accepts 0 to 65535 and passes the rounded integer with a full 16-bit mask to target 201.
        /// For example, "400.6" becomes 401. "65535.4" passes the check and rounds to 65535, while
        /// "65535.6" fails the &lt;= 65535 check.
        /// </summary>
        private void Tb_CO2_100percentCO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535) &
                        (Convert.ToDouble(Tb_CO2_100percentCO2.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // unchecked((ushort)-1) is 0xFFFF, all sixteen bits. Without unchecked,
                        // the constant conversion would not compile.
                        SetMaskValue(unchecked((ushort) -1),
                            (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text))), 201);
                        lastvalue = Tb_CO2_100percentCO2.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number (0 -> 65535)",
                            "Only number (0 -> 65535)", buttons);
                        // Rejected range restores the saved text.
                        Tb_CO2_100percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)",
                    buttons);
                Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the 100% Return handler, with the same range, mask and target
        /// 201.
        /// </summary>
        private void Tb_CO2_100percentCO2_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535) &
                    (Convert.ToDouble(Tb_CO2_100percentCO2.Text) >= 0))
                {
                    Monitor.Enter(this);
                    SetMaskValue(unchecked((ushort) -1),
                        (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text))), 201);
                    lastvalue = Tb_CO2_100percentCO2.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)",
                        buttons);
                    Tb_CO2_100percentCO2.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)",
                    buttons);
                Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the 0% box text on focus.
        /// </summary>
        private void Tb_CO2_0percentCO2_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_0percentCO2.Text;
        }

        /// <summary>
        /// Same 0..65535 check, rounding and 0xFFFF mask as the 100% box, but the target is 202.
        /// For example, "0.4" becomes 0.
        /// </summary>
        private void Tb_CO2_0percentCO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535) &
                        (Convert.ToDouble(Tb_CO2_0percentCO2.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // The cast to ushort is safe within the range: the accepted range tops out
                        // at 65535.4, which rounds to 65535.
                        SetMaskValue(unchecked((ushort) -1), (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text))),
                            202);
                        lastvalue = Tb_CO2_0percentCO2.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number (0 -> 65535)",
                            "Only number (0 -> 65535)", buttons);
                        Tb_CO2_0percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)",
                    buttons);
                Tb_CO2_0percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the 0% Return handler, writing to target 202.
        /// </summary>
        private void Tb_CO2_0percentCO2_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535) &
                    (Convert.ToDouble(Tb_CO2_0percentCO2.Text) >= 0))
                {
                    Monitor.Enter(this);
                    SetMaskValue(unchecked((ushort) -1), (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text))),
                        202);
                    lastvalue = Tb_CO2_0percentCO2.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)",
                        buttons);
                    Tb_CO2_0percentCO2.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)",
                    buttons);
                Tb_CO2_0percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the correction box text on focus.
        /// </summary>
        private void Tb_CO2_CO2corr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_CO2corr.Text;
        }

        /// <summary>
        /// A signed correction: accepts values above -32766 up to 32767, rounds them to a long and
        /// passes it with mask 0xFFFF to target 203. Unlike the other CO2 boxes, there is no ushort
        /// cast, so "-250" is passed as the long -250.
        /// </summary>
        private void Tb_CO2_CO2corr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767) &
                        (Convert.ToDouble(Tb_CO2_CO2corr.Text) > -32766))
                    {
                        Monitor.Enter(this);
                        // Rounds to the nearest integer, so "12.5" gives 12 and "13.5" gives 14
                        // (ties go to the even neighbour).
                        long len = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));
                        SetMaskValue(unchecked((ushort) -1), len, 203);
                        lastvalue = Tb_CO2_CO2corr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number (-32766 -> +32767)",
                            "Only number (-32766 -> +32767)", buttons);
                        Tb_CO2_CO2corr.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (-32766 -> +32767)",
                    "Only number (-32766 -> +32767)", buttons);
                Tb_CO2_CO2corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the correction Return handler, with the same signed range and
        /// target 203.
        /// </summary>
        private void Tb_CO2_CO2corr_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767) & (Convert.ToDouble(Tb_CO2_CO2corr.Text) > -32766))
                {
                    Monitor.Enter(this);
                    long len = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));
                    SetMaskValue(unchecked((ushort) -1), len, 203);
                    lastvalue = Tb_CO2_CO2corr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show("Only number (-32766 -> +32767)",
                        "Only number (-32766 -> +32767)", buttons);
                    Tb_CO2_CO2corr.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (-32766 -> +32767)",
                    "Only number (-32766 -> +32767)", buttons);
                Tb_CO2_CO2corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the set-point box text on focus.
        /// </summary>
        private void Tb_CO2_CO2set_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_CO2set.Text;
        }

        /// <summary>
        /// Accepts 0 to 65535, rounds the value and passes it with mask 0xFFFF to target 69. This
        /// is the same target the Leave handler below uses. For example, "1000" becomes 1000.
        /// </summary>
        private void Tb_CO2_CO2set_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535) &
                        (Convert.ToDouble(Tb_CO2_CO2set.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        SetMaskValue(unchecked((ushort) -1), (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text))), 69);
                        lastvalue = Tb_CO2_CO2set.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number (0 -> 65535)",
                            "Only number (0 -> 65535)", buttons);
                        // Rejected range restores the text saved at Enter or at the last accepted
                        // write.
                        Tb_CO2_CO2set.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)",
                    buttons);
                Tb_CO2_CO2set.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the set-point Return handler, with the same range and mask.
        /// </summary>
        private void Tb_CO2_CO2set_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535) & (Convert.ToDouble(Tb_CO2_CO2set.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // The focus-leave path writes register 69.
                    SetMaskValue(unchecked((ushort) -1), (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text))), 69);
                    lastvalue = Tb_CO2_CO2set.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)",
                        buttons);
                    Tb_CO2_CO2set.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)",
                    buttons);
                Tb_CO2_CO2set.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes only while allowwrite is true; otherwise a change of selection sends nothing.
        /// Mask 32 is the single bit 0x20 of target 22. The "%" entry passes 0 for that bit, and
        /// any other text passes 32.
        /// </summary>
        private void Cb_CO2_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Compares the displayed text, not the index, so every entry except "%" takes the
                // else branch.
                if (Cb_CO2_OperationMode.Text == "%")
                {
                    SetMaskValue(32, 0, 22);
                }
                else
                {
                    SetMaskValue(32, 32, 22);
                }
            }
        }

        /// <summary>
        /// Saves the hysteresis box text on focus.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_CO2_CO2Hysteresis.Text;
        }

        /// <summary>
        /// Accepts 0 to 255 and writes register 5 under the 0xFF mask.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255) &
                        (Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // Rounds to the nearest integer. For example, "12.7" becomes 13 and
                        // "254.5" becomes 254 (ties go to the even neighbour), so results stay
                        // within the 0xFF mask.
                        long len = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));
                        SetMaskValue(0xFF, len, 5);
                        lastvalue = Tb_CO2_CO2Hysteresis.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)",
                            "Only number (0 -> 255)", buttons);
                        // Rejected range restores the saved text.
                        Tb_CO2_CO2Hysteresis.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)",
                    buttons);
                Tb_CO2_CO2Hysteresis.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the hysteresis Return handler, with the same 0..255 range,
        /// 0xFF mask and target 5.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255) &
                    (Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) >= 0))
                {
                    Monitor.Enter(this);
                    long len = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));
                    // Same mask and target as the Return path, so pressing Return and then leaving
                    // the box repeats the identical write.
                    SetMaskValue(0xFF, len, 5);
                    lastvalue = Tb_CO2_CO2Hysteresis.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)",
                        "Only number (0 -> 255)", buttons);
                    Tb_CO2_CO2Hysteresis.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)",
                    buttons);
                Tb_CO2_CO2Hysteresis.Text = lastvalue;
            }
        }
    }
}
