/*
 * Validates what the operator types for one remote channel's value, step, minimum, maximum and
 * decimal places, and for the TPG time settings. Each accepted number is scaled to an integer and
 * written to a device register with SetValue, or with SetMaskValue where the field shares its
 * register with another field. Each text box follows one pattern: its Enter handler copies its
 * text into the shared lastvalue field, and pressing Return or leaving the box parses,
 * range-checks and writes while holding the form's monitor. A bad entry shows the allowed range,
 * and all boxes but the minimum and maximum ones then put the text back to lastvalue. The
 * remaining handlers copy three symbol registers from each of five user-pattern display controls
 * and clear two setting bits when TPG is switched off.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Display_V2;

namespace Caldelio
{
    public partial class FormUI_fw_0138 : Form
    {
        /// <summary>
        /// Handles key presses in the value box. Only Return does anything: the text is parsed as a
        /// double, checked, multiplied by 100 and written whole to the register given by remote4.
        /// </summary>
        private void Tb_Rem4_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys other than Return fall through untouched, so ordinary typing is not checked
                // until Return or focus loss.
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99d) ^ (Convert.ToDouble(Tb_Rem4_Value.Text) <= -200d))
                    {
                        // The form's monitor is held across the write and the lastvalue update so
                        // they do not interleave with any other code that locks this form; the
                        // same thread may re-enter it.
                        Monitor.Enter(this);
                        // Scaling by 100 keeps two decimals as an integer: 12.34 becomes 1234 and
                        // -5.5 becomes -550. Convert.ToInt64 rounds the product to the nearest
                        // whole number, with halves going to the even one.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Value.Text) * 100.0d);
                        SetValue(value, remote4);
                        // Recording the accepted text means a later rejected entry reverts to this
                        // written value rather than to an older one.
                        lastvalue = Tb_Rem4_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Rem4_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when the text is empty or not a number (FormatException), when it is too
                // large for a double (OverflowException), or when the write itself throws.
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Rem4_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write as the Return handler when focus leaves the box, so a
        /// value typed without pressing Return is still written or rejected. After a Return write,
        /// leaving the box writes the same value a second time.
        /// </summary>
        private void Tb_Rem4_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_Value.Text) <= 199.99d) ^ (Convert.ToDouble(Tb_Rem4_Value.Text) <= -200d))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Value.Text) * 100.0d);
                    SetValue(value, remote4);
                    lastvalue = Tb_Rem4_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Rem4_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Rem4_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Takes a copy on focus so a rejected step entry can be put back to the text the box held
        /// before editing.
        /// </summary>
        private void Tb_Rem4_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Step.Text;
        }

        /// <summary>
        /// Handles Return in the step box by writing the step, in hundredths, into the high byte of
        /// the step4 register.
        /// </summary>
        private void Tb_Rem4_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 < x <= 2.55. Zero fails because both sides of the XOR are then
                    // true, and anything above 2.55 fails because both are false.
                    if ((Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55d) ^ (Convert.ToDouble(Tb_Rem4_Step.Text) <= 0d))
                    {
                        Monitor.Enter(this);
                        // The step in hundredths (1 to 255) is shifted into the high byte: 1.5
                        // gives 150, and 150 << 8 = 38400 (0x9600). The ushort cast keeps 16 bits,
                        // and the largest value, 255 << 8 = 65280, still fits.
                        ushort stepValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text) * 100.0d) << 8);
                        // This Return path also keeps the shifted step in the shortvalue field;
                        // the Leave handler writes the same value without storing it there.
                        shortvalue = stepValue;
                        // Mask 65280 is 0xFF00, the byte the step was shifted into, so the masked
                        // write targets only the high byte of the step4 register.
                        SetMaskValue(65280L, shortvalue, step4);
                        lastvalue = Tb_Rem4_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                        Tb_Rem4_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                Tb_Rem4_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the step Return handler, with the same 0 &lt; x &lt;= 2.55
        /// check, the same shift and the same 0xFF00 mask.
        /// </summary>
        private void Tb_Rem4_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_Step.Text) <= 2.55d) ^ (Convert.ToDouble(Tb_Rem4_Step.Text) <= 0d))
                {
                    Monitor.Enter(this);
                    ushort stepValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Step.Text) * 100.0d) << 8);
                    SetMaskValue(65280L, stepValue, step4);
                    lastvalue = Tb_Rem4_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                    Tb_Rem4_Step.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                Tb_Rem4_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Copies the minimum box's text into the shared lastvalue on focus; the minimum handlers
        /// below never read it back.
        /// </summary>
        private void Tb_Rem4_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Min.Text;
        }

        /// <summary>
        /// On Return, writes the minimum to the minremote4 register, scaled by 100, with the same
        /// -200 &lt; x &lt;= 199.99 check as the value box. A rejected entry only shows the
        /// message: the box keeps the typed text and lastvalue is left as it was.
        /// </summary>
        private void Tb_Rem4_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99d) ^ (Convert.ToDouble(Tb_Rem4_Min.Text) <= -200d))
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100.0d);
                        SetValue(value, minremote4);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Repeats the minimum check and write on focus loss; a bad entry again leaves the typed
        /// text in the box.
        /// </summary>
        private void Tb_Rem4_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99d) ^ (Convert.ToDouble(Tb_Rem4_Min.Text) <= -200d))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100.0d);
                    SetValue(value, minremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Copies the maximum box's text into the shared lastvalue on focus.
        /// </summary>
        private void Tb_Rem4_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_Max.Text;
        }

        /// <summary>
        /// Maximum counterpart of the minimum handlers, writing to maxremote4 with the same range,
        /// the same scaling and the same message-only rejection.
        /// </summary>
        private void Tb_Rem4_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99d) ^ (Convert.ToDouble(Tb_Rem4_Max.Text) <= -200d))
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text) * 100.0d);
                        SetValue(value, maxremote4);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Repeats the maximum check and write on focus loss.
        /// </summary>
        private void Tb_Rem4_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_Max.Text) <= 199.99d) ^ (Convert.ToDouble(Tb_Rem4_Max.Text) <= -200d))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Max.Text) * 100.0d);
                    SetValue(value, maxremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Copies the show-places text on focus so a rejected entry can revert to it.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_ShowPlace.Text;
        }

        /// <summary>
        /// Return in the show-places box rewrites decplaces7, a single register that carries both
        /// place counts, so the set-places box is read as well.
        /// </summary>
        private void Tb_Rem4_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Here the range is the closed 0..2, so 0 and 2 both pass. Only the box being
                    // edited is range-checked; the set-places text is parsed as it stands.
                    if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2d)
                    {
                        Monitor.Enter(this);
                        // The try/finally releases the monitor even when parsing the other box or
                        // the write throws. The exception then reaches the outer catch, which
                        // shows the message and reverts this box.
                        try
                        {
                        // A fractional entry is rounded with halves going to even, so 1.5 becomes
                        // 2 and 0.5 becomes 0.
                        short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                        short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                        // Set places go in the high byte and show places in the low byte. For
                        // example, set 2 and show 1 give (2 << 8) + 1 = 513 (0x0201).
                        long setdata = Convert.ToInt16(setPlaces << 8) + showPlaces;
                        SetValue(setdata, decplaces7);
                        lastvalue = Tb_Rem4_ShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                        Tb_Rem4_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the show-places write, with the same 0..2 check, packing and
        /// revert.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2d)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                    short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                    long setdata = Convert.ToInt16(setPlaces << 8) + showPlaces;
                    SetValue(setdata, decplaces7);
                    lastvalue = Tb_Rem4_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    Tb_Rem4_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Copies the set-places text on focus so a rejected entry can revert to it.
        /// </summary>
        private void Tb_Rem4_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem4_SetPlace.Text;
        }

        /// <summary>
        /// Mirror of the show-places handler for the set-places box. It applies the same 0..2 check
        /// to this box and packs both boxes into decplaces7, but a failure reverts this box.
        /// </summary>
        private void Tb_Rem4_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2d)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Both boxes are read again, so the packed word carries the current show
                        // count next to the new set count.
                        short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                        short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                        long setdata = Convert.ToInt16(setPlaces << 8) + showPlaces;
                        SetValue(setdata, decplaces7);
                        lastvalue = Tb_Rem4_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                        Tb_Rem4_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the set-places write.
        /// </summary>
        private void Tb_Rem4_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2d)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short showPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                    short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                    long setdata = Convert.ToInt16(setPlaces << 8) + showPlaces;
                    SetValue(setdata, decplaces7);
                    lastvalue = Tb_Rem4_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    Tb_Rem4_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Whenever the control reports a change, copies the three symbol registers of user pattern
        /// 1 to addresses 184, 185 and 186, one SetValue call each.
        /// </summary>
        private void display_V2_UserPattern1_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern1.SymbolRegister0, 184);
            SetValue(display_V2_UserPattern1.SymbolRegister1, 185);
            SetValue(display_V2_UserPattern1.SymbolRegister2, 186);
        }

        /// <summary>
        /// Pattern 2 takes the next three addresses, 187 to 189. Pattern n starts at 184 + 3 * (n -
        /// 1), so the five patterns use 184 to 198 without gaps.
        /// </summary>
        private void display_V2_UserPattern2_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern2.SymbolRegister0, 187);
            SetValue(display_V2_UserPattern2.SymbolRegister1, 188);
            SetValue(display_V2_UserPattern2.SymbolRegister2, 189);
        }

        /// <summary>
        /// Pattern 3 maps to addresses 190 to 192.
        /// </summary>
        private void display_V2_UserPattern3_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern3.SymbolRegister0, 190);
            SetValue(display_V2_UserPattern3.SymbolRegister1, 191);
            SetValue(display_V2_UserPattern3.SymbolRegister2, 192);
        }

        /// <summary>
        /// Pattern 4 maps to addresses 193 to 195.
        /// </summary>
        private void display_V2_UserPattern4_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern4.SymbolRegister0, 193);
            SetValue(display_V2_UserPattern4.SymbolRegister1, 194);
            SetValue(display_V2_UserPattern4.SymbolRegister2, 195);
        }

        /// <summary>
        /// Pattern 5 maps to addresses 196 to 198, the last block.
        /// </summary>
        private void display_V2_UserPattern5_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern5.SymbolRegister0, 196);
            SetValue(display_V2_UserPattern5.SymbolRegister1, 197);
            SetValue(display_V2_UserPattern5.SymbolRegister2, 198);
        }

        /// <summary>
        /// CheckedChanged fires both when the button is selected and when it is deselected. The
        /// Checked test limits the writes to selection of the off button, and allowwrite must also
        /// be set. Two separate masked writes of zero clear bit 2 (mask 4) and bit 3 (mask 8) of
        /// the settings register.
        /// </summary>
        private void Rb_TPG_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite && Rb_TPG_Off.Checked)
            {
                SetMaskValue(4L, 0L, settings);
                SetMaskValue(8L, 0L, settings);
            }
        }

        /// <summary>
        /// Return in the TPG minimum-time box writes the time, in hundredths, to register 46.
        /// </summary>
        private void TbTPGMinTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 < x <= 655 and refuses zero. The upper bound keeps the scaled
                    // value at or below 65500, inside an unsigned 16-bit word.
                    if ((Convert.ToDouble(Tb_TPG_MinTime.Text) <= 655d) ^ (Convert.ToDouble(Tb_TPG_MinTime.Text) <= 0d))
                    {
                        Monitor.Enter(this);
                        // For example, 2.5 becomes 250 and 655 becomes 65500.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text) * 100.0d);
                        SetValue(value, 46);
                        lastvalue = Tb_TPG_MinTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 655)", "Only number (0 -> 655)", MessageBoxButtons.OK);
                        Tb_TPG_MinTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 655)", "Only number (0 -> 655)", MessageBoxButtons.OK);
                Tb_TPG_MinTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the minimum-time write to register 46.
        /// </summary>
        private void TbTPGMinTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_TPG_MinTime.Text) <= 655d) ^ (Convert.ToDouble(Tb_TPG_MinTime.Text) <= 0d))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text) * 100.0d);
                    SetValue(value, 46);
                    lastvalue = Tb_TPG_MinTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 655)", "Only number (0 -> 655)", MessageBoxButtons.OK);
                    Tb_TPG_MinTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 655)", "Only number (0 -> 655)", MessageBoxButtons.OK);
                Tb_TPG_MinTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Copies the minimum-time text on focus so a rejected entry can revert to it.
        /// </summary>
        private void TbTPGMinTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_MinTime.Text;
        }

        /// <summary>
        /// Same check, scaling and revert as the minimum-time handler, but the write goes to
        /// register 47.
        /// </summary>
        private void TbTPGMaxTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655d) ^ (Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 0d))
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text) * 100.0d);
                        SetValue(value, 47);
                        lastvalue = Tb_TPG_MaxTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 655)", "Only number (0 -> 655)", MessageBoxButtons.OK);
                        Tb_TPG_MaxTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 655)", "Only number (0 -> 655)", MessageBoxButtons.OK);
                Tb_TPG_MaxTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the maximum-time write to register 47.
        /// </summary>
        private void TbTPGMaxTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655d) ^ (Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 0d))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text) * 100.0d);
                    SetValue(value, 47);
                    lastvalue = Tb_TPG_MinTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 655)", "Only number (0 -> 655)", MessageBoxButtons.OK);
                    Tb_TPG_MaxTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 655)", "Only number (0 -> 655)", MessageBoxButtons.OK);
                Tb_TPG_MaxTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Copies the maximum-time text on focus so a rejected entry can revert to it.
        /// </summary>
        private void TbTPGMaxTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_MaxTime.Text;
        }

        /// <summary>
        /// Return in the TPG time-step box writes the step, in hundredths, into the high byte of
        /// register 59, with the same 0 &lt; x &lt;= 2.55 range and shift as the remote step.
        /// </summary>
        private void TbTPGTimeStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55d) ^ (Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 0d))
                    {
                        Monitor.Enter(this);
                        // For example, 0.25 gives 25, which shifts to 6400 (0x1900) and sits
                        // inside the 0xFF00 mask.
                        ushort stepValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text) * 100.0d) << 8);
                        SetMaskValue(65280L, stepValue, 59);
                        lastvalue = Tb_TPG_TimeStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                        Tb_TPG_TimeStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                Tb_TPG_TimeStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the time-step write to register 59.
        /// </summary>
        private void TbTPGTimeStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55d) ^ (Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 0d))
                {
                    Monitor.Enter(this);
                    ushort stepValue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text) * 100.0d) << 8);
                    SetMaskValue(65280L, stepValue, 59);
                    lastvalue = Tb_TPG_TimeStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                    Tb_TPG_TimeStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2,55)", "Only number (0 -> 2,55)", MessageBoxButtons.OK);
                Tb_TPG_TimeStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Copies the time-step text on focus so a rejected entry can revert to it.
        /// </summary>
        private void TbTPGTimeStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_TimeStep.Text;
        }

        /// <summary>
        /// Writes the TPG time decimal places when focus leaves the box. It accepts the closed
        /// range 0..2 and rounds fractions with halves going to even.
        /// </summary>
        private void TbTPGTimeDecPlaces_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2d)
                {
                    Monitor.Enter(this);
                    // Only the low byte of register 55 is written; its high byte holds the step
                    // minutes.
                    short decPlaces = (short)Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));
                    // The count (0, 1 or 2) needs no shift, because it already fits the low byte
                    // that mask 0x00FF selects.
                    SetMaskValue(0x00FF, decPlaces, 55);
                    lastvalue = Tb_TPG_TimeDecPlaces.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                    Tb_TPG_TimeDecPlaces.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 2)", "Only number (0 -> 2)", MessageBoxButtons.OK);
                Tb_TPG_TimeDecPlaces.Text = lastvalue;
            }
        }
    }
}
