/*
 * Event handlers on a WinForms form turn edits in text boxes, combo boxes and radio buttons into
 * writes through SetValue and SetMaskValue. Each write goes to a numbered target, which the form's
 * own comment calls a register. The text boxes share one cycle: Enter saves the current text in
 * the shared lastvalue field, and Return or loss of focus parses the text as a double, checks its
 * range, writes under a lock on the form and saves the accepted text back to lastvalue. Unparsable
 * or out-of-range text shows a message box and puts lastvalue back into the box. Combo and radio
 * handlers write only while allowwrite is true, and they set bit fields through masks, so targets
 * 5 and 22 each carry settings from several controls.
 */
using System;
using System.Threading;
using System.Windows.Forms;


namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0209 : Form
    {
        /// <summary>
        /// Return in the display-place box packs both Rem4 boxes into one value and writes it with
        /// decplaces7 as the target. The 0..2 range test covers only this box; the set-place box's
        /// current text is read again below without a range check of its own.
        /// </summary>
        private void Tb_Rem4_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) <= 2 && Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) >= 0)
                    {
                        // Locks on the form instance so that the read, pack and write sequence
                        // cannot interleave with other code that locks on this form; the finally
                        // releases the lock even if the set-place text fails to parse or SetValue
                        // throws.
                        Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64 rounds halves to the nearest even integer before the
                        // cast to short, so 1.5 becomes 2 and 0.5 becomes 0.
                        short tmpShow = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text));
                        short tmpSet = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text));
                        // Set place goes in the high byte and display place in the low byte: set 2
                        // and show 1 give (2 << 8) + 1 = 513, which is 0x0201.
                        long setnewvalue = (Convert.ToInt16(tmpSet << 8) + Convert.ToInt16(tmpShow));

                        this.SetValue(setnewvalue, this.decplaces7);
                        // lastvalue changes only after a successful write, so it always holds the
                        // last accepted text that a later rejected entry is put back to.
                        this.lastvalue = Tb_Rem4_ShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        String message = "Only number (0 -> 2)";
                        string caption = ("Only number (0 -> 2)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // The revert relies on lastvalue still holding this box's text, but
                        // lastvalue is one field shared by every text box on the form and each
                        // Enter handler overwrites it.
                        this.Tb_Rem4_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the try lands here, whether a parse failure in either Rem4 box
                // or a failure inside SetValue, and only this box is reverted, not the set-place
                // box.
                String message = "Only number (0 -> 2)";
                string caption = ("Only number (0 -> 2)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same packing and write as the Return path when focus leaves the box, so
        /// pressing Return and then moving away sends the same packed value a second time.
        /// </summary>
        private void Tb_Rem4_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) <= 2 && Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Both boxes are read from their current text, so a set-place entry that was
                    // typed but not yet committed is packed in as well.
                    short tmpShow = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text));
                    short tmpSet = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text));
                    long setnewvalue = (Convert.ToInt16(tmpSet << 8) + Convert.ToInt16(tmpShow));

                    // Same target and packing as the Return path, so both events always produce an
                    // identical value for the same box contents.
                    this.SetValue(setnewvalue, this.decplaces7);
                    this.lastvalue = Tb_Rem4_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    String message = "Only number (0 -> 2)";
                    string caption = ("Only number (0 -> 2)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Out-of-range text such as 3 or -1 is replaced with the saved text, and
                    // nothing is written.
                    this.Tb_Rem4_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 2)";
                string caption = ("Only number (0 -> 2)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem4_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text present when the set-place box gets focus, as the value to restore if the
        /// entry is rejected.
        /// </summary>
        private void Tb_Rem4_SetPlace_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Rem4_SetPlace.Text;
        }

        /// <summary>
        /// Mirror of the display-place Return handler: the packing is the same, but the 0..2 check
        /// and the revert apply to the set-place box, and the display-place text is read without a
        /// check.
        /// </summary>
        private void Tb_Rem4_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // A value such as 2.4 passes the test and then rounds to 2 below; 2.6 fails
                    // here before any rounding.
                    if (Convert.ToDouble(this.Tb_Rem4_SetPlace.Text) <= 2 && Convert.ToDouble(this.Tb_Rem4_SetPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        short tmpShow = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text));
                        short tmpSet = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text));
                        // For example, set 1 and show 0 give (1 << 8) + 0 = 256; set 0 and show 2
                        // give 2.
                        long setnewvalue = (Convert.ToInt16(tmpSet << 8) + Convert.ToInt16(tmpShow));

                        this.SetValue(setnewvalue, this.decplaces7);
                        this.lastvalue = Tb_Rem4_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        String message = "Only number (0 -> 2)";
                        string caption = ("Only number (0 -> 2)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts the set-place box back to the text saved when it got focus, or to
                        // the last value accepted since then.
                        this.Tb_Rem4_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 2)";
                string caption = ("Only number (0 -> 2)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // A parse failure in the display-place box also ends here, and it reverts the
                // set-place box instead.
                this.Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Loss-of-focus twin of the set-place Return handler; it writes the same packed value
        /// again after a Return.
        /// </summary>
        private void Tb_Rem4_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.Tb_Rem4_SetPlace.Text) <= 2 && Convert.ToDouble(this.Tb_Rem4_SetPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short tmpShow = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_ShowPlace.Text));
                    short tmpSet = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Rem4_SetPlace.Text));
                    // High byte from set place, low byte from display place, exactly as in the
                    // other three Rem4 handlers.
                    long setnewvalue = (Convert.ToInt16(tmpSet << 8) + Convert.ToInt16(tmpShow));

                    this.SetValue(setnewvalue, this.decplaces7);
                    this.lastvalue = Tb_Rem4_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    String message = "Only number (0 -> 2)";
                    string caption = ("Only number (0 -> 2)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Rem4_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 2)";
                string caption = ("Only number (0 -> 2)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Copies the three symbol registers of user pattern 1 to consecutive targets 184 through
        /// 186; the next four handlers continue the run, three targets per pattern, up to 198.
        /// </summary>
        private void display_V2_UserPattern1_SymbolRegisterChange(object sender, EventArgs e)
        {
            this.SetValue(display_V2_UserPattern1.SymbolRegister0, 184);
            this.SetValue(display_V2_UserPattern1.SymbolRegister1, 185);
            this.SetValue(display_V2_UserPattern1.SymbolRegister2, 186);
        }

        /// <summary>
        /// User pattern 2 goes to targets 187 through 189.
        /// </summary>
        private void display_V2_UserPattern2_SymbolRegisterChange(object sender, EventArgs e)
        {
            this.SetValue(display_V2_UserPattern2.SymbolRegister0, 187);
            this.SetValue(display_V2_UserPattern2.SymbolRegister1, 188);
            this.SetValue(display_V2_UserPattern2.SymbolRegister2, 189);
        }

        /// <summary>
        /// User pattern 3 goes to targets 190 through 192.
        /// </summary>
        private void display_V2_UserPattern3_SymbolRegisterChange(object sender, EventArgs e)
        {
            this.SetValue(display_V2_UserPattern3.SymbolRegister0, 190);
            this.SetValue(display_V2_UserPattern3.SymbolRegister1, 191);
            this.SetValue(display_V2_UserPattern3.SymbolRegister2, 192);
        }

        /// <summary>
        /// User pattern 4 goes to targets 193 through 195.
        /// </summary>
        private void display_V2_UserPattern4_SymbolRegisterChange(object sender, EventArgs e)
        {
            this.SetValue(display_V2_UserPattern4.SymbolRegister0, 193);
            this.SetValue(display_V2_UserPattern4.SymbolRegister1, 194);
            this.SetValue(display_V2_UserPattern4.SymbolRegister2, 195);
        }

        /// <summary>
        /// User pattern 5 goes to targets 196 through 198, the end of the run.
        /// </summary>
        private void display_V2_UserPattern5_SymbolRegisterChange(object sender, EventArgs e)
        {
            this.SetValue(display_V2_UserPattern5.SymbolRegister0, 196);
            this.SetValue(display_V2_UserPattern5.SymbolRegister1, 197);
            this.SetValue(display_V2_UserPattern5.SymbolRegister2, 198);
        }

        /// <summary>
        /// Saves the current text on focus so that a rejected entry can be undone.
        /// </summary>
        private void Tb_CO2_100percentCO2_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_CO2_100percentCO2.Text;
        }

        /// <summary>
        /// Return in this box writes a 16-bit value to target 201.
        /// </summary>
        private void Tb_CO2_100percentCO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The check XORs two comparisons. For 0..65535 the left side is true and the
                    // right is false, so the entry passes. Below 0 both are true, and above 65535
                    // both are false, so XOR is false and the entry is rejected: -5 gives true ^
                    // true = false, and 70000 gives false ^ false = false.
                    if ((Convert.ToDouble(this.Tb_CO2_100percentCO2.Text) <= 65535 ^ Convert.ToDouble(this.Tb_CO2_100percentCO2.Text) < 0))
                    {
                        Monitor.Enter(this);
                        // Every accepted value fits a UInt16 after rounding: 65535.4 rounds to
                        // 65535, while 65535.6 has already failed the check above.
                        UInt16 newvalue = (UInt16)Convert.ToInt64(Convert.ToDouble(this.Tb_CO2_100percentCO2.Text));
                        // The mask 0xFFFF hands all 16 bits of the value to SetMaskValue for
                        // target 201.
                        this.SetMaskValue(0xFFFF, newvalue, 201);
                        this.lastvalue = Tb_CO2_100percentCO2.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (0 -> 65535)";
                        string caption = ("Only number (0 -> 65535)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Rejected text is replaced with lastvalue, and target 201 is not written.
                        this.Tb_CO2_100percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 65535)";
                string caption = ("Only number (0 -> 65535)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// The same check and write to target 201 run when focus leaves, so Return followed by
        /// leaving the box writes twice.
        /// </summary>
        private void Tb_CO2_100percentCO2_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same XOR range test as the Return path, accepting 0 through 65535.
                if ((Convert.ToDouble(this.Tb_CO2_100percentCO2.Text) <= 65535 ^ Convert.ToDouble(this.Tb_CO2_100percentCO2.Text) < 0))
                {
                    Monitor.Enter(this);
                    UInt16 newvalue = (UInt16)Convert.ToInt64(Convert.ToDouble(this.Tb_CO2_100percentCO2.Text));
                    this.SetMaskValue(0xFFFF, newvalue, 201);
                    this.lastvalue = Tb_CO2_100percentCO2.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String message = "Only number (0 -> 65535)";
                    string caption = ("Only number (0 -> 65535)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_CO2_100percentCO2.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 65535)";
                string caption = ("Only number (0 -> 65535)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus for the 0% box.
        /// </summary>
        private void Tb_CO2_0percentCO2_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_CO2_0percentCO2.Text;
        }

        /// <summary>
        /// Return writes the 0% value, 0 through 65535, to target 202 with the same XOR test and
        /// mask as the 100% box.
        /// </summary>
        private void Tb_CO2_0percentCO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 0 and 65535 both pass; -1 and 65536 both fail.
                    if ((Convert.ToDouble(this.Tb_CO2_0percentCO2.Text) <= 65535 ^ Convert.ToDouble(this.Tb_CO2_0percentCO2.Text) < 0))
                    {
                        Monitor.Enter(this);
                        UInt16 newvalue = (UInt16)Convert.ToInt64(Convert.ToDouble(this.Tb_CO2_0percentCO2.Text));
                        // Full 16-bit mask, and target 202 instead of 201.
                        this.SetMaskValue(0xFFFF, newvalue, 202);
                        this.lastvalue = Tb_CO2_0percentCO2.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (0 -> 65535)";
                        string caption = ("Only number (0 -> 65535)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        this.Tb_CO2_0percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 65535)";
                string caption = ("Only number (0 -> 65535)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_CO2_0percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// The loss-of-focus copy of the 0% handler writes to target 202.
        /// </summary>
        private void Tb_CO2_0percentCO2_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_CO2_0percentCO2.Text) <= 65535 ^ Convert.ToDouble(this.Tb_CO2_0percentCO2.Text) < 0))
                {
                    Monitor.Enter(this);
                    UInt16 newvalue = (UInt16)Convert.ToInt64(Convert.ToDouble(this.Tb_CO2_0percentCO2.Text));
                    // Same rounding and full mask as the Return path.
                    this.SetMaskValue(0xFFFF, newvalue, 202);
                    this.lastvalue = Tb_CO2_0percentCO2.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String message = "Only number (0 -> 65535)";
                    string caption = ("Only number (0 -> 65535)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_CO2_0percentCO2.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 65535)";
                string caption = ("Only number (0 -> 65535)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_CO2_0percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the correction text on focus.
        /// </summary>
        private void Tb_CO2_CO2corr_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_CO2_CO2corr.Text;
        }

        /// <summary>
        /// Return writes a signed correction value to target 203.
        /// </summary>
        private void Tb_CO2_CO2corr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both comparisons use <=. A value above -32766 up to 32767 makes only the
                    // left side true and passes, while -32766 or lower makes both true and is
                    // rejected, as is anything above 32767. For example, -100 gives true ^ false =
                    // true, and -32766 gives true ^ true = false.
                    if ((Convert.ToDouble(this.Tb_CO2_CO2corr.Text) <= 32767 ^ Convert.ToDouble(this.Tb_CO2_CO2corr.Text) <= -32766))
                    {
                        Monitor.Enter(this);
                        // The value stays a possibly negative Int64 and is passed with mask
                        // 0xFFFF, with no cast to a 16-bit type first.
                        Int64 newvalue = Convert.ToInt64(Convert.ToDouble(this.Tb_CO2_CO2corr.Text));
                        this.SetMaskValue(0xFFFF, newvalue, 203);
                        this.lastvalue = Tb_CO2_CO2corr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (-32766 -> +32767)";
                        string caption = ("Only number (-32766 -> +32767)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        this.Tb_CO2_CO2corr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String message = "Only number (-32766 -> +32767)";
                string caption = ("Only number (-32766 -> +32767)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_CO2_CO2corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// The loss-of-focus copy of the correction handler writes to target 203.
        /// </summary>
        private void Tb_CO2_CO2corr_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same signed test as the Return path, so -32765.5 passes and -32766 does not.
                if ((Convert.ToDouble(this.Tb_CO2_CO2corr.Text) <= 32767 ^ Convert.ToDouble(this.Tb_CO2_CO2corr.Text) <= -32766))
                {
                    Monitor.Enter(this);
                    Int64 newvalue = Convert.ToInt64(Convert.ToDouble(this.Tb_CO2_CO2corr.Text));
                    this.SetMaskValue(0xFFFF, newvalue, 203);
                    this.lastvalue = Tb_CO2_CO2corr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String message = "Only number (-32766 -> +32767)";
                    string caption = ("Only number (-32766 -> +32767)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_CO2_CO2corr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String message = "Only number (-32766 -> +32767)";
                string caption = ("Only number (-32766 -> +32767)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_CO2_CO2corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the setpoint text on focus.
        /// </summary>
        private void Tb_CO2_CO2set_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_CO2_CO2set.Text;
        }

        /// <summary>
        /// Return writes the setpoint, 0 through 65535, to target 69 with a full 16-bit mask.
        /// </summary>
        private void Tb_CO2_CO2set_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The same XOR test as the other unsigned boxes: in range gives true ^ false,
                    // and out of range gives a matching pair that XORs to false.
                    if ((Convert.ToDouble(this.Tb_CO2_CO2set.Text) <= 65535 ^ Convert.ToDouble(this.Tb_CO2_CO2set.Text) < 0))
                    {
                        Monitor.Enter(this);
                        UInt16 newvalue = (UInt16)Convert.ToInt64(Convert.ToDouble(this.Tb_CO2_CO2set.Text));
                        // Target 69 is written with mask 0xFFFF, just as the CO2 calibration boxes
                        // are.
                        this.SetMaskValue(0xFFFF, newvalue, 69);
                        this.lastvalue = Tb_CO2_CO2set.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (0 -> 65535)";
                        string caption = ("Only number (0 -> 65535)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        this.Tb_CO2_CO2set.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 65535)";
                string caption = ("Only number (0 -> 65535)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_CO2_CO2set.Text = lastvalue;
            }
        }

        /// <summary>
        /// On focus loss the setpoint is written to register 69, as on Return.
        /// </summary>
        private void Tb_CO2_CO2set_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same 0..65535 XOR test as the Return handler above.
                if ((Convert.ToDouble(this.Tb_CO2_CO2set.Text) <= 65535 ^ Convert.ToDouble(this.Tb_CO2_CO2set.Text) < 0))
                {
                    Monitor.Enter(this);
                    UInt16 newvalue = (UInt16)Convert.ToInt64(Convert.ToDouble(this.Tb_CO2_CO2set.Text));
                    // Rounds to the nearest integer and casts to UInt16 before the masked write.
                    this.SetMaskValue(0xFFFF, newvalue, 69);
                    this.lastvalue = Tb_CO2_CO2set.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String message = "Only number (0 -> 65535)";
                    string caption = ("Only number (0 -> 65535)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_CO2_CO2set.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 65535)";
                string caption = ("Only number (0 -> 65535)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_CO2_CO2set.Text = lastvalue;
            }
        }

        /// <summary>
        /// Selecting "%" clears bit 0x20 of target 22, and any other text sets it. Nothing is
        /// written while allowwrite is false, so setting the selection from code with that flag off
        /// changes only the control.
        /// </summary>
        private void Cb_CO2_OperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // The comparison is an exact, case-sensitive match on the displayed text.
                if (Cb_CO2_OperationMode.Text == "%")
                {
                    // Mask 32 limits the write to bit 5, leaving the TPG bits 0x04 and 0x08 in the
                    // same target unchanged.
                    SetMaskValue(32, 0, 22);
                }
                else
                {
                    SetMaskValue(32, 32, 22);
                }
            }
        }

        /// <summary>
        /// Saves the hysteresis text on focus.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_CO2_CO2Hysteresis.Text;
        }

        /// <summary>
        /// Return writes the hysteresis to the low byte of target 5. Mask 0xFF keeps the write
        /// clear of bits 8 and 9, which the DO1 combo box sets in the same target.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 through 255, with the same XOR pattern as the unsigned fields.
                    if ((Convert.ToDouble(this.Tb_CO2_CO2Hysteresis.Text) <= 255 ^ Convert.ToDouble(this.Tb_CO2_CO2Hysteresis.Text) < 0))
                    {
                        Monitor.Enter(this);
                        // The range check runs before rounding, so 255.4 passes and rounds to 255,
                        // while -0.4 is rejected even though it would round to 0.
                        Int64 newvalue = Convert.ToInt64(Convert.ToDouble(this.Tb_CO2_CO2Hysteresis.Text));
                        this.SetMaskValue(0xFF, newvalue, 5);
                        this.lastvalue = Tb_CO2_CO2Hysteresis.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (0 -> 255)";
                        string caption = ("Only number (0 -> 255)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // A rejected value such as 256 leaves target 5 untouched and restores the
                        // saved text.
                        this.Tb_CO2_CO2Hysteresis.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 255)";
                string caption = ("Only number (0 -> 255)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_CO2_CO2Hysteresis.Text = lastvalue;
            }
        }

        /// <summary>
        /// The loss-of-focus copy of the hysteresis handler writes the same low byte of target 5.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_CO2_CO2Hysteresis.Text) <= 255 ^ Convert.ToDouble(this.Tb_CO2_CO2Hysteresis.Text) < 0))
                {
                    Monitor.Enter(this);
                    Int64 newvalue = Convert.ToInt64(Convert.ToDouble(this.Tb_CO2_CO2Hysteresis.Text));
                    // Again masked to 0xFF so that the DO1 bits of target 5 are preserved.
                    this.SetMaskValue(0xFF, newvalue, 5);
                    this.lastvalue = Tb_CO2_CO2Hysteresis.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String message = "Only number (0 -> 255)";
                    string caption = ("Only number (0 -> 255)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_CO2_CO2Hysteresis.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 255)";
                string caption = ("Only number (0 -> 255)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_CO2_CO2Hysteresis.Text = lastvalue;
            }
        }

        /// <summary>
        /// Selects a two-bit field at bits 8 and 9 of target 5 through mask 0x300: Remote gives 0,
        /// CO2stat 0x100, Thermostat 0x200 and Hygrostat 0x300. Text that matches none of the four
        /// writes nothing.
        /// </summary>
        private void Cb_CO2_DO1settings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_CO2_DO1settings.Text == "Remote")
                {
                    // Clears both bits of the field, leaving the hysteresis byte in the same
                    // target as it was.
                    SetMaskValue(0x300, 0, 5);
                }
                else if (Cb_CO2_DO1settings.Text == "CO2stat")
                {
                    SetMaskValue(0x300, 0x100, 5);
                }
                else if (Cb_CO2_DO1settings.Text == "Thermostat")
                {
                    SetMaskValue(0x300, 0x200, 5);
                }
                else if (Cb_CO2_DO1settings.Text == "Hygrostat")
                {
                    SetMaskValue(0x300, 0x300, 5);
                }
            }
        }

        /// <summary>
        /// The TPG radio group encodes its mode in bits 0x04 and 0x08 of target 22: Off sets
        /// neither, Presence 0x04, DayNight 0x08 and Analog both. CheckedChanged also fires on the
        /// button being unchecked, and the Checked test limits the write to the newly selected
        /// button.
        /// </summary>
        private void Rb_TPG_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Rb_TPG_Off.Checked)
                {
                    // Clears each of the two bits with its own single-bit masked call.
                    SetMaskValue(0x04, 0x00, 22);
                    SetMaskValue(0x08, 0x00, 22);
                }
            }
        }

        private void Rb_TPG_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Rb_TPG_Presence.Checked)
                {
                    // Sets 0x04 and clears 0x08, giving Presence.
                    SetMaskValue(0x04, 0x04, 22);
                    SetMaskValue(0x08, 0x00, 22);
                }
            }
        }

        private void Rb_TPG_DayNight_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Rb_TPG_DayNight.Checked)
                {
                    // Clears 0x04 and sets 0x08, giving DayNight.
                    SetMaskValue(0x04, 0x00, 22);
                    SetMaskValue(0x08, 0x08, 22);
                }
            }
        }

        private void Rb_TPG_Analog_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Rb_TPG_Analog.Checked)
                {
                    // One call with mask 0x0C sets both bits at once, giving Analog.
                    SetMaskValue(0x0C, 0x0C, 22);
                }
            }
        }

        /// <summary>
        /// Return accepts a time above 0 up to 655, scales it by 100 and writes it to target 46.
        /// </summary>
        private void TbTPGMinTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The right-hand comparison is <= 0, so 0 itself makes both sides true and is
                    // rejected. 0.5 passes as true ^ false, and 700 fails as false ^ false.
                    if ((Convert.ToDouble(this.Tb_TPG_MinTime.Text) <= 655 ^ Convert.ToDouble(this.Tb_TPG_MinTime.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // Multiplies by 100 before rounding: 1.25 becomes 125 and 655 becomes
                        // 65500, while 0.004 passes the check but becomes 0.4 and rounds to 0.
                        this.SetValue((Convert.ToInt64(Convert.ToDouble(this.Tb_TPG_MinTime.Text) * 100)), 46);
                        this.lastvalue = Tb_TPG_MinTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (0 -> 655)";
                        string caption = ("Only number (0 -> 655)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // The revert uses the shared lastvalue, which the Enter handler further
                        // down sets for this box.
                        this.Tb_TPG_MinTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 655)";
                string caption = ("Only number (0 -> 655)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_TPG_MinTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// The loss-of-focus copy of the minimum-time handler writes the same scaled value to
        /// target 46.
        /// </summary>
        private void TbTPGMinTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_TPG_MinTime.Text) <= 655 ^ Convert.ToDouble(this.Tb_TPG_MinTime.Text) <= 0))
                {
                    Monitor.Enter(this);
                    // The same scaling as the Return path: the text times 100, rounded, to target
                    // 46.
                    this.SetValue((Convert.ToInt64(Convert.ToDouble(this.Tb_TPG_MinTime.Text) * 100)), 46);
                    this.lastvalue = Tb_TPG_MinTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String message = "Only number (0 -> 655)";
                    string caption = ("Only number (0 -> 655)");
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_TPG_MinTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 655)";
                string caption = ("Only number (0 -> 655)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_TPG_MinTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum-time text on focus as the value to restore on rejection.
        /// </summary>
        private void TbTPGMinTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_TPG_MinTime.Text;
        }

        /// <summary>
        /// Return writes the maximum time to target 47 with the same range test and scaling as the
        /// minimum time.
        /// </summary>
        private void TbTPGMaxTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above 0 up to 655; 0 and anything above 655 are rejected.
                    if ((Convert.ToDouble(this.Tb_TPG_MaxTime.Text) <= 655 ^ Convert.ToDouble(this.Tb_TPG_MaxTime.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // The text times 100, rounded, so 2.5 becomes 250 at target 47.
                        this.SetValue((Convert.ToInt64(Convert.ToDouble(this.Tb_TPG_MaxTime.Text) * 100)), 47);
                        this.lastvalue = Tb_TPG_MaxTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (0 -> 655)";
                        string caption = ("Only number (0 -> 655)");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        this.Tb_TPG_MaxTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String message = "Only number (0 -> 655)";
                string caption = ("Only number (0 -> 655)");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Restores the last accepted or on-focus text after any parse or write failure.
                this.Tb_TPG_MaxTime.Text = lastvalue;
            }
        }
    }
}
