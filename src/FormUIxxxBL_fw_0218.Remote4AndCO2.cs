/*
 * Event handlers for the fourth remote input's text boxes, the user display pattern controls and
 * the CO2 settings check what the user typed, scale or pack it, and pass it to SetValue or
 * SetMaskValue with a target number. Most boxes have an Enter handler that saves the current text
 * in the shared lastvalue field, a KeyDown handler that acts only on Return, and a Leave handler
 * that repeats the same check and write when focus moves away. Pressing Return and then leaving
 * the box therefore writes the same value twice. On bad input most handlers show a message box and
 * put lastvalue back into the box. Writes from the text boxes are done while holding Monitor on
 * the form instance.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0218 : Form
    {
        /// <summary>
        /// Step box: accepts a value above 0 and at most 2.55, times 100, so the result fits in the
        /// low byte selected by mask 0x00ff.
        /// </summary>
        private void Tb_Rem4_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55 && Convert.ToDouble(Tb_Rem4_Step.Text) > 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // Convert.ToUInt16 rounds to the nearest integer rather than truncating, which
                    // matters here: 2.55 * 100 is 254.99999999999997 in double and rounds to 255,
                    // and 1.25 becomes 125.
                    UInt16 value = Convert.ToUInt16(Convert.ToDouble(Tb_Rem4_Step.Text) * 100);
                    // Only the low byte is written (mask 0x00ff); step4 names the target and is
                    // defined elsewhere in the form.
                    SetMaskValue(0x00ff, value, step4);
                    // lastvalue is updated only after a successful write, so a later rejection
                    // restores this accepted text.
                    lastvalue = Tb_Rem4_Step.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Zero, negative values and values above 2.55 end here; the box is reset to
                    // lastvalue, the shared field that the Enter handlers fill.
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Rem4_Step.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Reached when the text cannot be parsed as a double, for example empty or
                // letters.
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem4_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text at focus time so a rejected edit can be compared against it; lastvalue is
        /// one field shared by every box in the form, so it holds the value of whichever box was
        /// entered last.
        /// </summary>
        private void Tb_Rem4_Min_Enter(object sender, EventArgs e) { lastvalue = Tb_Rem4_Min.Text; }
        /// <summary>
        /// Min box on Return: the range is above -200 and at most 199.99, scaled by 100 into a
        /// signed Int64, for example -12.34 becomes -1234.
        /// </summary>
        private void Tb_Rem4_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Unlike the step and CO2 boxes, a rejected min value shows a message but
                    // leaves the typed text in the box and does not touch lastvalue.
                    if (Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99 && Convert.ToDouble(Tb_Rem4_Min.Text) > -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToInt64 rounds to nearest, so 199.99 * 100 gives 19999 even if
                        // the double product is slightly off.
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem4_Min.Text) * 100));
                        SetValue(value, minremote4);
                        System.Threading.Monitor.Exit(this);
                    }
                    else System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Same check, scaling and write as the KeyDown handler above, run when the box loses
        /// focus.
        /// </summary>
        private void Tb_Rem4_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99 && Convert.ToDouble(Tb_Rem4_Min.Text) > -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem4_Min.Text) * 100));
                    SetValue(value, minremote4);
                    System.Threading.Monitor.Exit(this);
                }
                else System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Saves the max box text in the shared lastvalue field on focus.
        /// </summary>
        private void Tb_Rem4_Max_Enter(object sender, EventArgs e) { lastvalue = Tb_Rem4_Max.Text; }
        /// <summary>
        /// Max box on Return: same range and x100 scaling as the min box, written to maxremote4;
        /// for example 150.5 becomes 15050.
        /// </summary>
        private void Tb_Rem4_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99 && Convert.ToDouble(Tb_Rem4_Max.Text) > -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem4_Max.Text) * 100));
                        SetValue(value, maxremote4);
                        System.Threading.Monitor.Exit(this);
                    }
                    else System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Focus-loss version of the max box write; as with min, a rejection keeps the typed text.
        /// </summary>
        private void Tb_Rem4_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99 && Convert.ToDouble(Tb_Rem4_Max.Text) > -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64((Convert.ToDouble(Tb_Rem4_Max.Text) * 100));
                    SetValue(value, maxremote4);
                    System.Threading.Monitor.Exit(this);
                }
                else System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Saves the show-place text in lastvalue on focus, so a rejected value can be put back.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Enter(object sender, EventArgs e) { lastvalue = Tb_Rem4_ShowPlace.Text; }
        /// <summary>
        /// Show-place and set-place boxes share one target, decplaces7: both are read every time
        /// and packed into one value, set-place in the high byte and show-place in the low byte.
        /// </summary>
        private void Tb_Rem4_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Only the box being edited is range-checked (0 to 2, inclusive); the other
                    // box's text is read as is in the packing below.
                    if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2.0 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0)
                    {
                        // The lock is taken inside a try/finally here, so it is released even if
                        // parsing the other box throws.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt16 rounds to nearest even on halves, so 1.5 becomes 2 and
                        // 0.5 becomes 0; a fraction inside the 0 to 2 check can still change the
                        // digit.
                        Int16 sp = Convert.ToInt16(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                        // The set-place text is parsed too; if it is not a number the exception
                        // passes through finally to the outer catch, which resets the show-place
                        // box, not the set-place box.
                        Int16 setp = Convert.ToInt16(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                        // Example: set-place 2 and show-place 1 give (2 << 8) + 1 = 513; with both
                        // at most 2 the result is never above 0x0202.
                        Int64 value = Convert.ToInt16(setp << 8) + Convert.ToInt16(sp);
                        SetValue(value, decplaces7);
                        lastvalue = Tb_Rem4_ShowPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Rem4_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the show-place write, with the same packing and the same
        /// try/finally around the lock.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same 0 to 2 inclusive check on the show-place text; the set-place text is again
                // read without a range check.
                if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2.0 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    Int16 sp = Convert.ToInt16(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                    Int16 setp = Convert.ToInt16(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                    // The high byte comes from the set-place box as it stands, so leaving this box
                    // also resends whatever set-place currently holds.
                    Int64 value = Convert.ToInt16(setp << 8) + Convert.ToInt16(sp);
                    SetValue(value, decplaces7);
                    lastvalue = Tb_Rem4_ShowPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Rem4_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the set-place text in lastvalue on focus.
        /// </summary>
        private void Tb_Rem4_SetPlace_Enter(object sender, EventArgs e) { lastvalue = Tb_Rem4_SetPlace.Text; }
        /// <summary>
        /// Set-place on Return: the checked box is set-place, but both boxes are read and combined
        /// the same way as in the show-place handlers.
        /// </summary>
        private void Tb_Rem4_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2.0 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // A non-numeric show-place text throws here and the outer catch restores
                        // the set-place box to lastvalue.
                        Int16 sp = Convert.ToInt16(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                        Int16 setp = Convert.ToInt16(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                        // Example: set-place 1 and show-place 2 give (1 << 8) + 2 = 258.
                        Int64 value = Convert.ToInt16(setp << 8) + Convert.ToInt16(sp);
                        SetValue(value, decplaces7);
                        // lastvalue takes the accepted set-place text, not the packed number.
                        lastvalue = Tb_Rem4_SetPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_Rem4_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the set-place write; the check, packing and lock handling are the
        /// same as in the KeyDown handler.
        /// </summary>
        private void Tb_Rem4_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2.0 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    Int16 sp = Convert.ToInt16(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                    Int16 setp = Convert.ToInt16(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                    Int64 value = Convert.ToInt16(setp << 8) + Convert.ToInt16(sp);
                    SetValue(value, decplaces7);
                    lastvalue = Tb_Rem4_SetPlace.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_Rem4_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Forwards the three symbol registers of pattern control 1 to targets 184 to 186; these
        /// handlers take no lock and do not check allowwrite.
        /// </summary>
        private void display_V2_UserPattern1_SymbolRegisterChange(object sender, EventArgs e)
        {
            // Each pattern uses three consecutive numbers, pattern n starting at 184 + 3 * (n -
            // 1), so pattern 5 ends at 198.
            SetValue(display_V2_UserPattern1.SymbolRegister0, 184);
            SetValue(display_V2_UserPattern1.SymbolRegister1, 185);
            SetValue(display_V2_UserPattern1.SymbolRegister2, 186);
        }

        /// <summary>
        /// Pattern control 2 writes to 187, 188 and 189.
        /// </summary>
        private void display_V2_UserPattern2_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern2.SymbolRegister0, 187);
            SetValue(display_V2_UserPattern2.SymbolRegister1, 188);
            SetValue(display_V2_UserPattern2.SymbolRegister2, 189);
        }

        /// <summary>
        /// Pattern control 3 writes to 190, 191 and 192.
        /// </summary>
        private void display_V2_UserPattern3_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern3.SymbolRegister0, 190);
            SetValue(display_V2_UserPattern3.SymbolRegister1, 191);
            SetValue(display_V2_UserPattern3.SymbolRegister2, 192);
        }

        /// <summary>
        /// Pattern control 4 writes to 193, 194 and 195.
        /// </summary>
        private void display_V2_UserPattern4_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern4.SymbolRegister0, 193);
            SetValue(display_V2_UserPattern4.SymbolRegister1, 194);
            SetValue(display_V2_UserPattern4.SymbolRegister2, 195);
        }

        /// <summary>
        /// Pattern control 5 writes to 196, 197 and 198, the last of the block.
        /// </summary>
        private void display_V2_UserPattern5_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern5.SymbolRegister0, 196);
            SetValue(display_V2_UserPattern5.SymbolRegister1, 197);
            SetValue(display_V2_UserPattern5.SymbolRegister2, 198);
        }

        /// <summary>
        /// Saves the text of the 100 percent box in lastvalue on focus.
        /// </summary>
        private void Tb_CO2_100percentCO2_Enter(object sender, EventArgs e) { lastvalue = Tb_CO2_100percentCO2.Text; }
        /// <summary>
        /// 100 percent box on Return: a whole 16-bit value, 0 to 65535, written with the full mask
        /// 0xffff to target 201.
        /// </summary>
        private void Tb_CO2_100percentCO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The check runs on the double before conversion, so 65535.4 is rejected by
                    // the bound instead of being rounded and then overflowing in Convert.ToUInt16.
                    if (Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535 && Convert.ToDouble(Tb_CO2_100percentCO2.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // No scaling here; fractions are rounded to nearest, so 12.7 becomes 13.
                        UInt16 value = Convert.ToUInt16(Convert.ToDouble(Tb_CO2_100percentCO2.Text));
                        SetMaskValue(0xffff, value, 201);
                        lastvalue = Tb_CO2_100percentCO2.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_CO2_100percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the 100 percent write to target 201.
        /// </summary>
        private void Tb_CO2_100percentCO2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535 && Convert.ToDouble(Tb_CO2_100percentCO2.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 value = Convert.ToUInt16(Convert.ToDouble(Tb_CO2_100percentCO2.Text));
                    SetMaskValue(0xffff, value, 201);
                    lastvalue = Tb_CO2_100percentCO2.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_CO2_100percentCO2.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the 0 percent box text in lastvalue on focus.
        /// </summary>
        private void Tb_CO2_0percentCO2_Enter(object sender, EventArgs e) { lastvalue = Tb_CO2_0percentCO2.Text; }
        /// <summary>
        /// 0 percent box on Return: same 0 to 65535 check and full-mask write as the 100 percent
        /// box, but to target 202.
        /// </summary>
        private void Tb_CO2_0percentCO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535 && Convert.ToDouble(Tb_CO2_0percentCO2.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        UInt16 value = Convert.ToUInt16(Convert.ToDouble(Tb_CO2_0percentCO2.Text));
                        SetMaskValue(0xffff, value, 202);
                        lastvalue = Tb_CO2_0percentCO2.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_CO2_0percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_CO2_0percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the 0 percent write to target 202.
        /// </summary>
        private void Tb_CO2_0percentCO2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535 && Convert.ToDouble(Tb_CO2_0percentCO2.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 value = Convert.ToUInt16(Convert.ToDouble(Tb_CO2_0percentCO2.Text));
                    SetMaskValue(0xffff, value, 202);
                    lastvalue = Tb_CO2_0percentCO2.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_CO2_0percentCO2.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_CO2_0percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the correction box text in lastvalue on focus.
        /// </summary>
        private void Tb_CO2_CO2corr_Enter(object sender, EventArgs e) { lastvalue = Tb_CO2_CO2corr.Text; }
        /// <summary>
        /// Correction box on Return: a signed value, passed as Int64 with mask 0xffff to target
        /// 203.
        /// </summary>
        private void Tb_CO2_CO2corr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The lower bound is exclusive, so the smallest whole number accepted is
                    // -32765; 32767 is accepted.
                    if (Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767 && Convert.ToDouble(Tb_CO2_CO2corr.Text) > -32766)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Negative input stays negative here, for example -100 is passed as -100;
                        // how it fits the 16-bit mask is left to SetMaskValue.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));
                        SetMaskValue(0xffff, value, 203);
                        lastvalue = Tb_CO2_CO2corr.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-32766 -> +32767)", "Only number (-32766 -> +32767)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_CO2_CO2corr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-32766 -> +32767)", "Only number (-32766 -> +32767)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_CO2_CO2corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the correction write, with the same bounds and target 203.
        /// </summary>
        private void Tb_CO2_CO2corr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767 && Convert.ToDouble(Tb_CO2_CO2corr.Text) > -32766)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));
                    SetMaskValue(0xffff, value, 203);
                    lastvalue = Tb_CO2_CO2corr.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-32766 -> +32767)", "Only number (-32766 -> +32767)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_CO2_CO2corr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-32766 -> +32767)", "Only number (-32766 -> +32767)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_CO2_CO2corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the CO2 set box text in lastvalue on focus.
        /// </summary>
        private void Tb_CO2_CO2set_Enter(object sender, EventArgs e) { lastvalue = Tb_CO2_CO2set.Text; }
        /// <summary>
        /// CO2 set box on Return: 0 to 65535, full mask, target 69.
        /// </summary>
        private void Tb_CO2_CO2set_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535 && Convert.ToDouble(Tb_CO2_CO2set.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        UInt16 value = Convert.ToUInt16(Convert.ToDouble(Tb_CO2_CO2set.Text));
                        SetMaskValue(0xffff, value, 69);
                        lastvalue = Tb_CO2_CO2set.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_CO2_CO2set.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_CO2_CO2set.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the CO2 set write to target 69.
        /// </summary>
        private void Tb_CO2_CO2set_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535 && Convert.ToDouble(Tb_CO2_CO2set.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 value = Convert.ToUInt16(Convert.ToDouble(Tb_CO2_CO2set.Text));
                    SetMaskValue(0xffff, value, 69);
                    lastvalue = Tb_CO2_CO2set.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_CO2_CO2set.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 65535)", "Only number (0 -> 65535)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_CO2_CO2set.Text = lastvalue;
            }
        }

        /// <summary>
        /// Operation mode drives a single bit, 0x0020, in target 22 through a masked write, so the
        /// other bits are left to the mask handling.
        /// </summary>
        private void Cb_CO2_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes of selection while allowwrite is false write nothing.
            if (allowwrite)
            {
                // The "%" entry clears the bit; any other text, including an empty one, sets it.
                if (Cb_CO2_OperationMode.Text == "%") SetMaskValue(0x0020, 0x0000, 22);
                else SetMaskValue(0x0020, 0x0020, 22);
            }
        }

        /// <summary>
        /// Saves the hysteresis text in lastvalue on focus.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_Enter(object sender, EventArgs e) { lastvalue = Tb_CO2_CO2Hysteresis.Text; }
        /// <summary>
        /// The hysteresis box accepts 0 to 255, the mask 0x00ff of the write on register 5.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Negative values are rejected. The upper bound matches the low-byte mask.
                    if (Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255 && Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) >= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToInt64 rounds halves to even, so 12.5 becomes 12 and 13.5
                        // becomes 14.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));
                        SetMaskValue(0x00ff, value, 5);
                        lastvalue = Tb_CO2_CO2Hysteresis.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", System.Windows.Forms.MessageBoxButtons.OK);
                        Tb_CO2_CO2Hysteresis.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_CO2_CO2Hysteresis.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the hysteresis write, with the same 0 to 255 check and low-byte
        /// mask on target 5.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255 && Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    // The value stays within 0 to 255 after rounding, since 255 is the upper
                    // bound, so it never spills past the 0x00ff mask.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));
                    SetMaskValue(0x00ff, value, 5);
                    lastvalue = Tb_CO2_CO2Hysteresis.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", System.Windows.Forms.MessageBoxButtons.OK);
                    Tb_CO2_CO2Hysteresis.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", System.Windows.Forms.MessageBoxButtons.OK);
                Tb_CO2_CO2Hysteresis.Text = lastvalue;
            }
        }
    }
}
