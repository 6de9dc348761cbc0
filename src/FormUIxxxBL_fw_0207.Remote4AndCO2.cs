/*
 * Turns edits on the form's controls into device writes. The controls are text boxes for two Rem4
 * place numbers, CO2 calibration values, a correction, a setpoint, a hysteresis and two times,
 * plus combo boxes and radio buttons that set mode bits, and five pattern displays. Most text
 * boxes follow one cycle: the Enter handler saves the current text in the shared lastvalue field.
 * The KeyDown handler (on Return) and the Leave handler parse the text as a double, range-check
 * it, write through SetValue or SetMaskValue while holding a lock on the form, then save the
 * accepted text. Out-of-range or unparsable text shows a message box and puts lastvalue back.
 * Combo and radio handlers write bit fields only while allowwrite is true.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0207 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sends both Rem4 place numbers as one packed value when Return is pressed in the
        /// ShowPlace box. Only the ShowPlace text is range-checked here. The SetPlace text is
        /// parsed as it stands, so unparsable text in that box also ends in the catch and reverts
        /// this box.
        /// </summary>
        private void Tb_Rem4_ShowPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only Return triggers a write. Other keys pass through untouched because Handled
                // is never set.
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0)
                    {
                        // Locks the form instance itself. The lock is re-entrant on the UI thread,
                        // and the finally releases it even if SetValue throws.
                        Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64 rounds a double to the nearest integer, sending halves
                        // to the even one: "1.5" gives 2 and "0.5" gives 0.
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                        short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                        // SetPlace goes in the high byte and ShowPlace in the low byte. For
                        // example, setplace 2 and showplace 1 give 2<<8 = 512, plus 1, for 513
                        // (0x0201). Convert.ToInt16 throws OverflowException once the shifted
                        // value passes 32767, for example with a SetPlace of 128 or more, and the
                        // catch handles it.
                        Int64 value = Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace);
                        // The write target comes from the decplaces7 field rather than from a
                        // literal number like the other writes in this file.
                        SetValue(value, decplaces7);
                        // Updated only after a successful write, so a later rejected entry reverts
                        // to this text and not to the rejected one.
                        lastvalue = Tb_Rem4_ShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string sMsg, sTitle;
                        MessageBoxButtons btns;
                        DialogResult hResult;
                        sMsg = "Only number (0 -> 2)";
                        sTitle = "Only number (0 -> 2)";
                        btns = MessageBoxButtons.OK;
                        hResult = MessageBox.Show(sMsg, sTitle, btns);
                        // Puts back the last accepted text so the box does not keep showing a
                        // value that was never sent.
                        Tb_Rem4_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Parsing errors, the overflow from the byte shift and any exception from SetValue
                // all end here with the same range message, so a failed write looks to the user
                // like bad input.
                string sMsg, sTitle;
                MessageBoxButtons btns;
                DialogResult hResult;
                sMsg = "Only number (0 -> 2)";
                sTitle = "Only number (0 -> 2)";
                btns = MessageBoxButtons.OK;
                hResult = MessageBox.Show(sMsg, sTitle, btns);
                Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same parse, check, pack and write as the KeyDown handler whenever focus leaves
        /// the ShowPlace box. Pressing Return and then leaving the box sends the same packed value
        /// twice.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Leave fires even when the text has not changed, so simply tabbing through the
                // box rewrites the current packed value.
                if (Convert.ToDouble(Tb_Rem4_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_ShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {

                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                    short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                    // Same packing as the Return path: showplace 0 with setplace 1 gives 256.
                    Int64 value = Convert.ToInt16(setplace<<8) + Convert.ToInt16(showplace);
                    SetValue(value, decplaces7);
                    lastvalue = Tb_Rem4_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string sMsg, sTitle;
                    MessageBoxButtons btns;
                    DialogResult hResult;
                    sMsg = "Only number (0 -> 2)";
                    sTitle = "Only number (0 -> 2)";
                    btns = MessageBoxButtons.OK;
                    hResult = MessageBox.Show(sMsg, sTitle, btns);
                    Tb_Rem4_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string sMsg, sTitle;
                MessageBoxButtons btns;
                DialogResult hResult;
                sMsg = "Only number (0 -> 2)";
                sTitle = "Only number (0 -> 2)";
                btns = MessageBoxButtons.OK;
                hResult = MessageBox.Show(sMsg, sTitle, btns);
                Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the SetPlace text on focus so both SetPlace handlers can revert to it. lastvalue
        /// is one field shared by every box, so it holds the text of whichever box was entered or
        /// accepted most recently.
        /// </summary>
        private void Tb_Rem4_SetPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Rem4_SetPlace.Text;
        }

        /// <summary>
        /// Works like the ShowPlace KeyDown handler with the roles swapped. SetPlace is
        /// range-checked and its text saved, ShowPlace is read unchecked, and the packed value and
        /// target are identical.
        /// </summary>
        private void Tb_Rem4_SetPlace_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Converts the text twice, once for each bound. Both conversions throw alike
                    // on bad text, so the catch sees the same exception either way.
                    if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                        short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                        // Whichever box triggered the write, both boxes are read again, so the
                        // packed value always reflects the current text of both.
                        Int64 value = Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace);
                        SetValue(value, decplaces7);
                        lastvalue = Tb_Rem4_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string sMsg, sTitle;
                        MessageBoxButtons btns;
                        DialogResult hResult;
                        sMsg = "Only number (0 -> 2)";
                        sTitle = "Only number (0 -> 2)";
                        btns = MessageBoxButtons.OK;
                        hResult = MessageBox.Show(sMsg, sTitle, btns);
                        Tb_Rem4_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string sMsg, sTitle;
                MessageBoxButtons btns;
                DialogResult hResult;
                sMsg = "Only number (0 -> 2)";
                sTitle = "Only number (0 -> 2)";
                btns = MessageBoxButtons.OK;
                hResult = MessageBox.Show(sMsg, sTitle, btns);
                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the SetPlace KeyDown handler, with the same check, packing and
        /// revert.
        /// </summary>
        private void Tb_Rem4_SetPlace_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {

                    short showplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                    short setplace = (short)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                    // For example, setplace 1 and showplace 2 give 256 + 2 = 258 (0x0102).
                    Int64 value = Convert.ToInt16(setplace << 8) + Convert.ToInt16(showplace);
                    SetValue(value, decplaces7);
                    lastvalue = Tb_Rem4_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string sMsg, sTitle;
                    MessageBoxButtons btns;
                    DialogResult hResult;
                    sMsg = "Only number (0 -> 2)";
                    sTitle = "Only number (0 -> 2)";
                    btns = MessageBoxButtons.OK;
                    hResult = MessageBox.Show(sMsg, sTitle, btns);
                    Tb_Rem4_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string sMsg, sTitle;
                MessageBoxButtons btns;
                DialogResult hResult;
                sMsg = "Only number (0 -> 2)";
                sTitle = "Only number (0 -> 2)";
                btns = MessageBoxButtons.OK;
                hResult = MessageBox.Show(sMsg, sTitle, btns);
                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Copies the three symbol registers of pattern display 1 to targets 184, 185 and 186
        /// whenever the display raises its change event. All three are written on every event.
        /// </summary>
        private void display_V2_UserPattern1_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_V2_UserPattern1.SymbolRegister0, 184);
            SetValue(display_V2_UserPattern1.SymbolRegister1, 185);
            SetValue(display_V2_UserPattern1.SymbolRegister2, 186);
        }

        /// <summary>
        /// Pattern 2 uses the next block of three, 187 to 189. Pattern n starts at 184 + 3·(n−1),
        /// so pattern 3 starts at 190 and pattern 5 ends at 198.
        /// </summary>
        private void display_V2_UserPattern2_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_V2_UserPattern2.SymbolRegister0, 187);
            SetValue(display_V2_UserPattern2.SymbolRegister1, 188);
            SetValue(display_V2_UserPattern2.SymbolRegister2, 189);
        }

        private void display_V2_UserPattern3_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_V2_UserPattern3.SymbolRegister0, 190);
            SetValue(display_V2_UserPattern3.SymbolRegister1, 191);
            SetValue(display_V2_UserPattern3.SymbolRegister2, 192);
        }

        private void display_V2_UserPattern4_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_V2_UserPattern4.SymbolRegister0, 193);
            SetValue(display_V2_UserPattern4.SymbolRegister1, 194);
            SetValue(display_V2_UserPattern4.SymbolRegister2, 195);
        }

        /// <summary>
        /// Pattern 5 holds the last block written in this file, 196 to 198, ending just before the
        /// 201 to 203 targets used by the CO2 boxes.
        /// </summary>
        private void display_V2_UserPattern5_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_V2_UserPattern5.SymbolRegister0, 196);
            SetValue(display_V2_UserPattern5.SymbolRegister1, 197);
            SetValue(display_V2_UserPattern5.SymbolRegister2, 198);
        }

        /// <summary>
        /// Saves the text on focus so a rejected entry in this box can be put back.
        /// </summary>
        private void Tb_CO2_100percentCO2_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_CO2_100percentCO2.Text;
        }

        /// <summary>
        /// Writes the 100 % CO2 box as a full 16-bit word to target 201 when Return is pressed.
        /// </summary>
        private void Tb_CO2_100percentCO2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // XOR is true only when exactly one side holds. 40000 gives true ^ false =
                    // true, -5 gives true ^ true = false, and 70000 gives false ^ false = false,
                    // so this single expression accepts 0 through 65535.
                    if ((Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535) ^ (Convert.ToDouble(Tb_CO2_100percentCO2.Text) < 0))
                    {
                        Monitor.Enter(this);
                        // The range test keeps the rounded value within 0..65535, so the cast to
                        // UInt16 cannot wrap. For example, 12.6 becomes 13.
                        UInt16 register186value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text));
                        // Mask 0xffff covers all 16 bits, so the whole word at target 201 is given
                        // the new value.
                        SetMaskValue(0xffff, register186value, 201);
                        lastvalue = Tb_CO2_100percentCO2.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMsg, sTitle;
                        MessageBoxButtons btns;
                        DialogResult hResult;
                        sMsg = "Only number (0 -> 65535)";
                        sTitle = "Only number (0 -> 65535)";
                        btns = MessageBoxButtons.OK;
                        hResult = MessageBox.Show(sMsg, sTitle, btns);
                        Tb_CO2_100percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string sMsg, sTitle;
                MessageBoxButtons btns;
                DialogResult hResult;
                sMsg = "Only number (0 -> 65535)";
                sTitle = "Only number (0 -> 65535)";
                btns = MessageBoxButtons.OK;
                hResult = MessageBox.Show(sMsg, sTitle, btns);
                Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the 100 % handler, with the same check, cast and write to target
        /// 201.
        /// </summary>
        private void Tb_CO2_100percentCO2_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535) ^ (Convert.ToDouble(Tb_CO2_100percentCO2.Text) < 0))
                {
                    Monitor.Enter(this);
                    // Rounds the same way as the Return path, so entering the same text in either
                    // path sends the same word.
                    UInt16 register186value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text));
                    SetMaskValue(0xffff, register186value, 201);
                    lastvalue = Tb_CO2_100percentCO2.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMsg, sTitle;
                    MessageBoxButtons btns;
                    DialogResult hResult;
                    sMsg = "Only number (0 -> 65535)";
                    sTitle = "Only number (0 -> 65535)";
                    btns = MessageBoxButtons.OK;
                    hResult = MessageBox.Show(sMsg, sTitle, btns);
                    Tb_CO2_100percentCO2.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string sMsg, sTitle;
                MessageBoxButtons btns;
                DialogResult hResult;
                sMsg = "Only number (0 -> 65535)";
                sTitle = "Only number (0 -> 65535)";
                btns = MessageBoxButtons.OK;
                hResult = MessageBox.Show(sMsg, sTitle, btns);
                Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus for reverting this box.
        /// </summary>
        private void Tb_CO2_0percentCO2_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_CO2_0percentCO2.Text;
        }

        /// <summary>
        /// Works like the 100 % handler, but the value goes to target 202.
        /// </summary>
        private void Tb_CO2_0percentCO2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR test as the 100 % box: exactly one comparison must hold, which
                    // happens only for 0 through 65535.
                    if ((Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535) ^ (Convert.ToDouble(Tb_CO2_0percentCO2.Text) < 0))
                    {
                        Monitor.Enter(this);
                        UInt16 register186value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text));
                        SetMaskValue(0xffff, register186value, 202);
                        lastvalue = Tb_CO2_0percentCO2.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMsg, sTitle;
                        MessageBoxButtons btns;
                        DialogResult hResult;
                        sMsg = "Only number (0 -> 65535)";
                        sTitle = "Only number (0 -> 65535)";
                        btns = MessageBoxButtons.OK;
                        hResult = MessageBox.Show(sMsg, sTitle, btns);
                        Tb_CO2_0percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string sMsg, sTitle;
                MessageBoxButtons btns;
                DialogResult hResult;
                sMsg = "Only number (0 -> 65535)";
                sTitle = "Only number (0 -> 65535)";
                btns = MessageBoxButtons.OK;
                hResult = MessageBox.Show(sMsg, sTitle, btns);
                Tb_CO2_0percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the 0 % handler, also writing to target 202.
        /// </summary>
        private void Tb_CO2_0percentCO2_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535) ^ (Convert.ToDouble(Tb_CO2_0percentCO2.Text) < 0))
                {
                    Monitor.Enter(this);
                    UInt16 register186value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text));
                    SetMaskValue(0xffff, register186value, 202);
                    lastvalue = Tb_CO2_0percentCO2.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMsg, sTitle;
                    MessageBoxButtons btns;
                    DialogResult hResult;
                    sMsg = "Only number (0 -> 65535)";
                    sTitle = "Only number (0 -> 65535)";
                    btns = MessageBoxButtons.OK;
                    hResult = MessageBox.Show(sMsg, sTitle, btns);
                    Tb_CO2_0percentCO2.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string sMsg, sTitle;
                MessageBoxButtons btns;
                DialogResult hResult;
                sMsg = "Only number (0 -> 65535)";
                sTitle = "Only number (0 -> 65535)";
                btns = MessageBoxButtons.OK;
                hResult = MessageBox.Show(sMsg, sTitle, btns);
                Tb_CO2_0percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus for reverting this box.
        /// </summary>
        private void Tb_CO2_CO2corr_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_CO2_CO2corr.Text;
        }

        /// <summary>
        /// Sends a signed correction to target 203 with a full 16-bit mask when Return is pressed.
        /// </summary>
        private void Tb_CO2_CO2corr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both comparisons use "<=" here. 100 gives true ^ false = true, -40000 gives
                    // true ^ true = false, and 40000 gives false ^ false = false.
                    if ((Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767) ^ (Convert.ToDouble(Tb_CO2_CO2corr.Text) <= -32766))
                    {
                        Monitor.Enter(this);
                        // Kept as Int64 with no cast, so a negative correction reaches
                        // SetMaskValue as a negative number. For example, -5 stays -5, and
                        // narrowing it to the 16 masked bits is left to SetMaskValue.
                        Int64 register203value = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));
                        SetMaskValue(0xffff, register203value, 203);
                        lastvalue = Tb_CO2_CO2corr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMsg, sTitle;
                        MessageBoxButtons btns;
                        DialogResult hResult;
                        sMsg = "Only number (-32766 -> +32767)";
                        sTitle = "Only number (-32766 -> +32767)";
                        btns = MessageBoxButtons.OK;
                        hResult = MessageBox.Show(sMsg, sTitle, btns);
                        Tb_CO2_CO2corr.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string sMsg, sTitle;
                MessageBoxButtons btns;
                DialogResult hResult;
                sMsg = "Only number (-32766 -> +32767)";
                sTitle = "Only number (-32766 -> +32767)";
                btns = MessageBoxButtons.OK;
                hResult = MessageBox.Show(sMsg, sTitle, btns);
                Tb_CO2_CO2corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the correction handler, with the same XOR test and the same
        /// unnarrowed Int64 value.
        /// </summary>
        private void Tb_CO2_CO2corr_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767) ^ (Convert.ToDouble(Tb_CO2_CO2corr.Text) <= -32766))
                {
                    Monitor.Enter(this);
                    Int64 register203value = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));
                    SetMaskValue(0xffff, register203value, 203);
                    lastvalue = Tb_CO2_CO2corr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMsg, sTitle;
                    MessageBoxButtons btns;
                    DialogResult hResult;
                    sMsg = "Only number (-32766 -> +32767)";
                    sTitle = "Only number (-32766 -> +32767)";
                    btns = MessageBoxButtons.OK;
                    hResult = MessageBox.Show(sMsg, sTitle, btns);
                    Tb_CO2_CO2corr.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string sMsg, sTitle;
                MessageBoxButtons btns;
                DialogResult hResult;
                sMsg = "Only number (-32766 -> +32767)";
                sTitle = "Only number (-32766 -> +32767)";
                btns = MessageBoxButtons.OK;
                hResult = MessageBox.Show(sMsg, sTitle, btns);
                Tb_CO2_CO2corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus for reverting this box.
        /// </summary>
        private void Tb_CO2_CO2set_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_CO2_CO2set.Text;
        }

        /// <summary>
        /// Sends the setpoint as a full 16-bit word when Return is pressed. It goes to target 69,
        /// as on Leave, not to the 201 block used by the calibration boxes.
        /// </summary>
        private void Tb_CO2_CO2set_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR range test as the calibration boxes, accepting 0 through 65535.
                    if ((Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535) ^ (Convert.ToDouble(Tb_CO2_CO2set.Text) < 0))
                    {
                        Monitor.Enter(this);
                        UInt16 register201value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text));
                        SetMaskValue(0xffff, register201value, 69);
                        lastvalue = Tb_CO2_CO2set.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMsg, sTitle;
                        MessageBoxButtons btns;
                        DialogResult hResult;
                        sMsg = "Only number (0 -> 65535)";
                        sTitle = "Only number (0 -> 65535)";
                        btns = MessageBoxButtons.OK;
                        hResult = MessageBox.Show(sMsg, sTitle, btns);
                        Tb_CO2_CO2set.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string sMsg, sTitle;
                MessageBoxButtons btns;
                DialogResult hResult;
                sMsg = "Only number (0 -> 65535)";
                sTitle = "Only number (0 -> 65535)";
                btns = MessageBoxButtons.OK;
                hResult = MessageBox.Show(sMsg, sTitle, btns);
                Tb_CO2_CO2set.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the setpoint handler, with the same check and cast.
        /// </summary>
        private void Tb_CO2_CO2set_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535) ^ (Convert.ToDouble(Tb_CO2_CO2set.Text) < 0))
                {
                    Monitor.Enter(this);
                    UInt16 register201value = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text));
                    // On leaving the box, the setpoint goes to register 69.
                    SetMaskValue(0xffff, register201value, 69);
                    lastvalue = Tb_CO2_CO2set.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMsg, sTitle;
                    MessageBoxButtons btns;
                    DialogResult hResult;
                    sMsg = "Only number (0 -> 65535)";
                    sTitle = "Only number (0 -> 65535)";
                    btns = MessageBoxButtons.OK;
                    hResult = MessageBox.Show(sMsg, sTitle, btns);
                    Tb_CO2_CO2set.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string sMsg, sTitle;
                MessageBoxButtons btns;
                DialogResult hResult;
                sMsg = "Only number (0 -> 65535)";
                sTitle = "Only number (0 -> 65535)";
                btns = MessageBoxButtons.OK;
                hResult = MessageBox.Show(sMsg, sTitle, btns);
                Tb_CO2_CO2set.Text = lastvalue;
            }
        }

        /// <summary>
        /// Bit 5 of target 22 holds the operation mode. "%" clears it (mask 0x20, value 0), and any
        /// other displayed text sets it (value 0x20). While allowwrite is false, changing the
        /// selection writes nothing.
        /// </summary>
        private void Cb_CO2_OperationMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                // Compares the displayed text, so any item other than exactly "%" falls into the
                // branch that sets the bit.
                if (Cb_CO2_OperationMode.Text == "%")
                    SetMaskValue(1 << 5, 0 << 5, 22);
                else
                    SetMaskValue(1 << 5, 1 << 5, 22);
            }
        }

        /// <summary>
        /// Saves the text on focus for reverting this box.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_CO2_CO2Hysteresis.Text;
        }

        /// <summary>
        /// Puts the hysteresis into the low byte of target 5. That word also holds the DO1 choice
        /// in bits 8 and 9, which the combo handler below writes with its own mask.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepted values run from 0 to 255.
                    if ((Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255) ^ (Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) < 0))
                    {
                        Monitor.Enter(this);
                        // Rounded like the other boxes, so 2.5 gives 2 and 3.5 gives 4. The range
                        // test bounds the result to 0..255.
                        Int64 register5value = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));
                        // Mask 0xff limits this write to bits 0 to 7. For example, 20 puts 0x14 in
                        // the low byte.
                        SetMaskValue(0xff, register5value, 5);
                        lastvalue = Tb_CO2_CO2Hysteresis.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMsg, sTitle;
                        MessageBoxButtons btns;
                        DialogResult hResult;
                        sMsg = "Only number (0 -> 255)";
                        sTitle = "Only number (0 -> 255)";
                        btns = MessageBoxButtons.OK;
                        hResult = MessageBox.Show(sMsg, sTitle, btns);
                        Tb_CO2_CO2Hysteresis.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string sMsg, sTitle;
                MessageBoxButtons btns;
                DialogResult hResult;
                sMsg = "Only number (0 -> 255)";
                sTitle = "Only number (0 -> 255)";
                btns = MessageBoxButtons.OK;
                hResult = MessageBox.Show(sMsg, sTitle, btns);
                Tb_CO2_CO2Hysteresis.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the hysteresis handler, with the same mask and target.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255) ^ (Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) < 0))
                {
                    Monitor.Enter(this);
                    Int64 register5value = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));
                    SetMaskValue(0xff, register5value, 5);
                    lastvalue = Tb_CO2_CO2Hysteresis.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMsg, sTitle;
                    MessageBoxButtons btns;
                    DialogResult hResult;
                    sMsg = "Only number (0 -> 255)";
                    sTitle = "Only number (0 -> 255)";
                    btns = MessageBoxButtons.OK;
                    hResult = MessageBox.Show(sMsg, sTitle, btns);
                    Tb_CO2_CO2Hysteresis.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string sMsg, sTitle;
                MessageBoxButtons btns;
                DialogResult hResult;
                sMsg = "Only number (0 -> 255)";
                sTitle = "Only number (0 -> 255)";
                btns = MessageBoxButtons.OK;
                hResult = MessageBox.Show(sMsg, sTitle, btns);
                Tb_CO2_CO2Hysteresis.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes the DO1 choice as a 2-bit code in bits 8 and 9 of target 5 (mask 3&lt;&lt;8 =
        /// 0x300): Remote gives 0, CO2stat gives 0x100, Thermostat gives 0x200 and Hygrostat gives
        /// 0x300. Text matching none of these writes nothing.
        /// </summary>
        private void Cb_CO2_DO1settings_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_CO2_DO1settings.Text == "Remote")
                    SetMaskValue(3 << 8, 0 << 8, 5);
                else if (Cb_CO2_DO1settings.Text == "CO2stat")
                    SetMaskValue(3 << 8, 1 << 8, 5);
                else if (Cb_CO2_DO1settings.Text == "Thermostat")
                    SetMaskValue(3 << 8, 2 << 8, 5);
                else if (Cb_CO2_DO1settings.Text == "Hygrostat")
                    SetMaskValue(3 << 8, 3 << 8, 5);
            }
        }

        /// <summary>
        /// Radio buttons raise CheckedChanged when they are cleared as well as when they are set,
        /// so the Checked test lets only the newly selected button write. Off clears both bits 2
        /// and 3 of target 22.
        /// </summary>
        private void Rb_TPG_Off_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_Off.Checked == true)
                {
                    // Two single-bit calls together form a 2-bit mode in bits 2 and 3 of target
                    // 22: Off is 0, Presence 1, DayNight 2 and Analog 3.
                    SetMaskValue(1 << 2, 0 << 2, 22);
                    SetMaskValue(1 << 3, 0 << 3, 22);
                }
            }
        }

        /// <summary>
        /// Presence sets bit 2 and clears bit 3, giving field value 1 (0x4).
        /// </summary>
        private void Rb_TPG_Presence_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_Presence.Checked == true)
                {
                    SetMaskValue(1 << 2, 1 << 2, 22);
                    SetMaskValue(1 << 3, 0 << 3, 22);
                }
            }
        }

        /// <summary>
        /// DayNight clears bit 2 and sets bit 3, giving field value 2 (0x8).
        /// </summary>
        private void Rb_TPG_DayNight_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_DayNight.Checked == true)
                {
                    SetMaskValue(1 << 2, 0 << 2, 22);
                    SetMaskValue(1 << 3, 1 << 3, 22);
                }
            }
        }

        /// <summary>
        /// Analog sets both bits in one call, with mask and value both 3&lt;&lt;2 = 0xC, giving
        /// field value 3.
        /// </summary>
        private void Rb_TPG_Analog_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_Analog.Checked == true)
                {
                    SetMaskValue(3 << 2, 3 << 2, 22);
                }
            }
        }

        /// <summary>
        /// Sends the minimum time to target 46, scaled by 100, when Return is pressed.
        /// </summary>
        private void TbTPGMinTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The right side uses "<= 0". 10 gives true ^ false = true, 700 gives false ^
                    // false = false, and -3 gives true ^ true = false.
                    if ((Convert.ToDouble(Tb_TPG_MinTime.Text) <= 655) ^ (Convert.ToDouble(Tb_TPG_MinTime.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // Multiplies by 100 before rounding so two decimals survive. For example,
                        // 0.5 gives 50, and 655 gives 65500, which still fits in 16 bits.
                        SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text) * 100), 46);
                        lastvalue = Tb_TPG_MinTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMsg, sTitle;
                        MessageBoxButtons btns;
                        DialogResult hResult;
                        sMsg = "Only number (0 -> 655)";
                        sTitle = "Only number (0 -> 655)";
                        btns = MessageBoxButtons.OK;
                        hResult = MessageBox.Show(sMsg, sTitle, btns);
                        Tb_TPG_MinTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string sMsg, sTitle;
                MessageBoxButtons btns;
                DialogResult hResult;
                sMsg = "Only number (0 -> 655)";
                sTitle = "Only number (0 -> 655)";
                btns = MessageBoxButtons.OK;
                hResult = MessageBox.Show(sMsg, sTitle, btns);
                Tb_TPG_MinTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the minimum-time handler, with the same test, scaling and target
        /// 46.
        /// </summary>
        private void TbTPGMinTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_TPG_MinTime.Text) <= 655) ^ (Convert.ToDouble(Tb_TPG_MinTime.Text) <= 0))
                {
                    Monitor.Enter(this);
                    // Same scaling as the Return path: 30 gives 3000.
                    SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text) * 100), 46);
                    lastvalue = Tb_TPG_MinTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string sMsg, sTitle;
                    MessageBoxButtons btns;
                    DialogResult hResult;
                    sMsg = "Only number (0 -> 655)";
                    sTitle = "Only number (0 -> 655)";
                    btns = MessageBoxButtons.OK;
                    hResult = MessageBox.Show(sMsg, sTitle, btns);
                    Tb_TPG_MinTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string sMsg, sTitle;
                MessageBoxButtons btns;
                DialogResult hResult;
                sMsg = "Only number (0 -> 655)";
                sTitle = "Only number (0 -> 655)";
                btns = MessageBoxButtons.OK;
                hResult = MessageBox.Show(sMsg, sTitle, btns);
                Tb_TPG_MinTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus so either minimum-time handler can revert it.
        /// </summary>
        private void TbTPGMinTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_TPG_MinTime.Text;
        }

        /// <summary>
        /// Sends the maximum time to target 47 when Return is pressed, with the same XOR test and
        /// ×100 scaling as the minimum time.
        /// </summary>
        private void TbTPGMaxTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655) ^ (Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // For example, 120 gives 12000 and 1.25 gives 125.
                        SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text) * 100), 47);
                        lastvalue = Tb_TPG_MaxTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string sMsg, sTitle;
                        MessageBoxButtons btns;
                        DialogResult hResult;
                        sMsg = "Only number (0 -> 655)";
                        sTitle = "Only number (0 -> 655)";
                        btns = MessageBoxButtons.OK;
                        hResult = MessageBox.Show(sMsg, sTitle, btns);
                        Tb_TPG_MaxTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string sMsg, sTitle;
                MessageBoxButtons btns;
                DialogResult hResult;
                sMsg = "Only number (0 -> 655)";
                sTitle = "Only number (0 -> 655)";
                btns = MessageBoxButtons.OK;
                hResult = MessageBox.Show(sMsg, sTitle, btns);
                Tb_TPG_MaxTime.Text = lastvalue;
            }
        }
    }
}
