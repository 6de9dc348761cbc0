/*
 * Event handlers on this part of the form turn operator edits into device writes. Numeric text
 * boxes check their text against a range and send it through SetValue or SetMaskValue. Combo boxes
 * and radio buttons map a choice onto mask bits. The five user-pattern display controls forward
 * their three symbol registers. Every text box shares the single lastvalue field: its Enter
 * handler (where shown) records the text on focus, a successful write records the accepted text,
 * and a rejected or unparsable entry shows a message box and restores lastvalue. Choice controls
 * write only while allowwrite is true, and targets 5 and 22 each hold several fields packed by
 * mask.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Display_V2;


namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0212 : Form
    {

        /// <summary>
        /// Return commits the set-place value. It is packed with the current show-place value into
        /// one word, and the word goes to SetValue with target decplaces7. Other keys fall through
        /// and do nothing.
        /// </summary>
        private void Tb_Rem4_SetPlace_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only Return commits. Typing other keys never validates or writes, so half-typed
                // text is left alone until Return or Leave.
                if ((e.KeyCode == System.Windows.Forms.Keys.Return))
                {
                    if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0)
                    {
                        // The lock on the form instance serializes this write with any other code
                        // that locks the same form object.
                        System.Threading.Monitor.Enter(this);
                        // The try/finally releases the monitor even when parsing the show-place
                        // text throws. The exception then still reaches the outer catch.
                        try
                        {
                        // Convert.ToInt64 rounds to the nearest integer with ties to even, so 1.5
                        // becomes 2 and 0.5 becomes 0. The Int16 cast then keeps the low 16 bits.
                        Int16 valshowplace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                        Int16 valsetplace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                        // The set place goes into the high byte and the show place into the low
                        // byte. For example, set place 1 and show place 3 give 1 << 8 = 256, plus
                        // 3, for 259. Set place 2 and show place 0 give 512.
                        Int64 value = Convert.ToInt16(valsetplace << 8) + Convert.ToInt16(valshowplace);
                        // The target is taken from the field decplaces7 rather than a literal
                        // number.
                        SetValue(value, decplaces7);
                        // The accepted text becomes the restore point for later bad entries in
                        // this box.
                        lastvalue = Tb_Rem4_SetPlace.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The set-place number parsed but is outside 0 to 2, for example 2.5 or
                        // -1. The message is shown and the box reverts without any write.
                        string message = "Only number (0 -> 2)";
                        string title = "Only number (0 -> 2)";
                        System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                        Tb_Rem4_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception lands here, whether from parsing either text box or from SetValue.
                // The message and revert are the same as for an out-of-range value.
                string message = "Only number (0 -> 2)";
                string title = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box performs the same validation and write as pressing Return, so a value is
        /// committed even when the operator tabs or clicks away. A Return followed by leaving sends
        /// the same value twice.
        /// </summary>
        private void Tb_Rem4_SetPlace_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem4_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem4_SetPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    Int16 valshowplace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_ShowPlace.Text));
                    Int16 valsetplace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem4_SetPlace.Text));
                    Int64 value = Convert.ToInt16(valsetplace << 8) + Convert.ToInt16(valshowplace);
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
                    string message = "Only number (0 -> 2)";
                    string title = "Only number (0 -> 2)";
                    System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                    Tb_Rem4_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string title = "Only number (0 -> 2)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                Tb_Rem4_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs when user pattern 1 reports a symbol register change. It sends all three registers,
        /// not only the changed one, to consecutive targets 184, 185 and 186.
        /// </summary>
        private void display_V2_UserPattern1_SymbolRegisterChange(object sender, EventArgs e)
        {            
            
            // SymbolRegister0 to SymbolRegister2 map to three consecutive targets in order.
            // Pattern n starts at 184 + 3 × (n − 1), so pattern 5 starts at 196.
            SetValue(display_V2_UserPattern1.SymbolRegister0, 184);
            SetValue(display_V2_UserPattern1.SymbolRegister1, 185);
            SetValue(display_V2_UserPattern1.SymbolRegister2, 186);                                   
        }

        /// <summary>
        /// Pattern 2 uses the next block of three targets, 187 to 189, directly after pattern 1.
        /// </summary>
        private void display_V2_UserPattern2_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern2.SymbolRegister0, 187);
            SetValue(display_V2_UserPattern2.SymbolRegister1, 188);
            SetValue(display_V2_UserPattern2.SymbolRegister2, 189);
        }

        /// <summary>
        /// Pattern 3 writes targets 190 to 192.
        /// </summary>
        private void display_V2_UserPattern3_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern3.SymbolRegister0, 190);
            SetValue(display_V2_UserPattern3.SymbolRegister1, 191);
            SetValue(display_V2_UserPattern3.SymbolRegister2, 192);
        }

        /// <summary>
        /// Pattern 4 writes targets 193 to 195.
        /// </summary>
        private void display_V2_UserPattern4_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern4.SymbolRegister0, 193);
            SetValue(display_V2_UserPattern4.SymbolRegister1, 194);
            SetValue(display_V2_UserPattern4.SymbolRegister2, 195);
        }

        /// <summary>
        /// Pattern 5 writes targets 196 to 198, the last block of the five consecutive triples.
        /// </summary>
        private void display_V2_UserPattern5_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_V2_UserPattern5.SymbolRegister0, 196);
            SetValue(display_V2_UserPattern5.SymbolRegister1, 197);
            SetValue(display_V2_UserPattern5.SymbolRegister2, 198);
        }

        /// <summary>
        /// Records the text on entry so that a rejected edit can restore it. The field is shared by
        /// every box in this file, so it always refers to the box that most recently gained focus
        /// or accepted a value.
        /// </summary>
        private void Tb_CO2_100percentCO2_Enter(object sender, System.EventArgs e)
        {

            lastvalue = Tb_CO2_100percentCO2.Text;
        }

        /// <summary>
        /// Return commits the 100 % CO2 value, a whole 16-bit quantity, to target 201 through a
        /// full mask.
        /// </summary>
        private void Tb_CO2_100percentCO2_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == System.Windows.Forms.Keys.Return))
                {
                    // The XOR is true only when exactly one comparison holds. For -1, both hold,
                    // so it rejects. For 100, only the first holds, so it accepts. For 70000,
                    // neither holds, so it rejects. The accepted range is therefore 0 to 65535
                    // inclusive.
                    if ((Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535 ^ (Convert.ToDouble(Tb_CO2_100percentCO2.Text) < 0)))
                    {
                        // This lock has no try/finally. Enter and Exit are paired only along the
                        // straight-line path below.
                        System.Threading.Monitor.Enter(this);

                        // After the range check, the rounded value fits in UInt16, so the cast
                        // does not wrap. For example, 65535.4 rounds to 65535, while 65535.6 is
                        // already rejected by the range test.
                        UInt16 file31lowbyte = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text));
                        // Mask 65535 covers all 16 bits, so the whole field at target 201 is
                        // replaced by the new value.
                        SetMaskValue(65535, file31lowbyte, 201);
                        lastvalue = Tb_CO2_100percentCO2.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string title = "Only number (0 -> 65535)";
                        System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                        Tb_CO2_100percentCO2.Text = lastvalue;
                    }
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string title = "Only number (0 -> 65535)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box repeats the Return path for target 201, so the value is committed on
        /// focus loss as well.
        /// </summary>
        private void Tb_CO2_100percentCO2_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_CO2_100percentCO2.Text) <= 65535 ^ (Convert.ToDouble(Tb_CO2_100percentCO2.Text) < 0)))
                {
                    System.Threading.Monitor.Enter(this);

                    UInt16 file31lowbyte = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_100percentCO2.Text));
                    SetMaskValue(65535, file31lowbyte, 201);
                    lastvalue = Tb_CO2_100percentCO2.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 65535)";
                    string title = "Only number (0 -> 65535)";
                    System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                    Tb_CO2_100percentCO2.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string title = "Only number (0 -> 65535)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                Tb_CO2_100percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same restore-point capture as the other Enter handlers, here for the 0 % CO2 box.
        /// </summary>
        private void Tb_CO2_0percentCO2_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_CO2_0percentCO2.Text;
        }

        /// <summary>
        /// Handles Return for the 0 % CO2 value. It uses the same 0 to 65535 check and full mask as
        /// the 100 % box, but writes to target 202.
        /// </summary>
        private void Tb_CO2_0percentCO2_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == System.Windows.Forms.Keys.Return))
                {
                    if ((Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535 ^ (Convert.ToDouble(Tb_CO2_0percentCO2.Text) < 0)))
                    {
                        System.Threading.Monitor.Enter(this);

                        UInt16 file31lowbyte = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text));
                        // Target 202 sits directly after the 100 % CO2 target 201.
                        SetMaskValue(65535, file31lowbyte, 202);
                        lastvalue = Tb_CO2_0percentCO2.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string title = "Only number (0 -> 65535)";
                        System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                        Tb_CO2_0percentCO2.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string title = "Only number (0 -> 65535)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                Tb_CO2_0percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss twin of the 0 % CO2 Return handler, writing target 202.
        /// </summary>
        private void Tb_CO2_0percentCO2_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_CO2_0percentCO2.Text) <= 65535 ^ (Convert.ToDouble(Tb_CO2_0percentCO2.Text) < 0)))
                {
                    System.Threading.Monitor.Enter(this);

                    UInt16 file31lowbyte = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_0percentCO2.Text));
                    SetMaskValue(65535, file31lowbyte, 202);
                    lastvalue = Tb_CO2_0percentCO2.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 65535)";
                    string title = "Only number (0 -> 65535)";
                    System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                    Tb_CO2_0percentCO2.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {

                string message = "Only number (0 -> 65535)";
                string title = "Only number (0 -> 65535)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                Tb_CO2_0percentCO2.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the CO2 correction text on entry for later restore.
        /// </summary>
        private void Tb_CO2_CO2corr_Enter(object sender, System.EventArgs e)
        {

            lastvalue = Tb_CO2_CO2corr.Text;
        }

        /// <summary>
        /// Return commits a signed CO2 correction to target 203.
        /// </summary>
        private void Tb_CO2_CO2corr_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == System.Windows.Forms.Keys.Return))
                {
                    // The XOR accepts values above -32766 up to 32767. For 0, only the first test
                    // holds, so it accepts. For -32766, both hold, so it rejects. For -32765, only
                    // the first holds, so it accepts. For 40000, neither holds, so it rejects.
                    if ((Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767 ^ (Convert.ToDouble(Tb_CO2_CO2corr.Text) <= -32766)))
                    {
                        System.Threading.Monitor.Enter(this);

                        // The value stays a signed long, unlike the UInt16 casts in the
                        // neighboring handlers, so a negative correction reaches SetMaskValue as a
                        // negative number.
                        long file31 = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));
                        // A full 16-bit mask is used for target 203, like the CO2 calibration
                        // targets 201 and 202.
                        SetMaskValue(65535, file31, 203);
                        lastvalue = Tb_CO2_CO2corr.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-32766 -> +32767)";
                        string title = "Only number (-32766 -> +32767)";
                        System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                        Tb_CO2_CO2corr.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-32766 -> +32767)";
                string title = "Only number (-32766 -> +32767)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                Tb_CO2_CO2corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the CO2 correction commit, using the same range test and target
        /// 203.
        /// </summary>
        private void Tb_CO2_CO2corr_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_CO2_CO2corr.Text) <= 32767 ^ (Convert.ToDouble(Tb_CO2_CO2corr.Text) <= -32766)))
                {
                    System.Threading.Monitor.Enter(this);

                    long file31 = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2corr.Text));
                    SetMaskValue(65535, file31, 203);
                    lastvalue = Tb_CO2_CO2corr.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-32766 -> +32767)";
                    string title = "Only number (-32766 -> +32767)";
                    System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                    Tb_CO2_CO2corr.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-32766 -> +32767)";
                string title = "Only number (-32766 -> +32767)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                Tb_CO2_CO2corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the CO2 setpoint text on entry for later restore.
        /// </summary>
        private void Tb_CO2_CO2set_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_CO2_CO2set.Text;
        }

        /// <summary>
        /// Return commits the CO2 setpoint, 0 to 65535, to target 69 with a full mask.
        /// </summary>
        private void Tb_CO2_CO2set_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == System.Windows.Forms.Keys.Return))
                {
                    if ((Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535 ^ (Convert.ToDouble(Tb_CO2_CO2set.Text) < 0)))
                    {
                        System.Threading.Monitor.Enter(this);

                        // The value is rounded and cast to UInt16. Values within the checked range
                        // fit without wrapping.
                        UInt16 file2high = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text));
                        SetMaskValue(65535, file2high, 69);
                        lastvalue = Tb_CO2_CO2set.Text;                        
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string title = "Only number (0 -> 65535)";
                        System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                        Tb_CO2_CO2set.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string title = "Only number (0 -> 65535)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                Tb_CO2_CO2set.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the setpoint commit to target 69.
        /// </summary>
        private void Tb_CO2_CO2set_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_CO2_CO2set.Text) <= 65535 ^ (Convert.ToDouble(Tb_CO2_CO2set.Text) < 0)))
                {
                    System.Threading.Monitor.Enter(this);

                    UInt16 file2high = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2set.Text));
                    SetMaskValue(65535, file2high, 69);
                    lastvalue = Tb_CO2_CO2set.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 65535)";
                    string title = "Only number (0 -> 65535)";
                    System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                    Tb_CO2_CO2set.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 65535)";
                string title = "Only number (0 -> 65535)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                Tb_CO2_CO2set.Text = lastvalue;
            }
        }

        /// <summary>
        /// Maps the operation-mode combo box onto bit 5 (mask 32) of target 22. Target 22 also
        /// carries the time-program bits 2 and 3 written by the radio buttons below.
        /// </summary>
        private void Cb_CO2_OperationMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            
            // While allowwrite is false, changing the selection only updates the control and
            // nothing is sent.
            if (allowwrite == true)
            {                               
            
                // Only the exact text "%" clears the bit. Any other text, including an empty
                // selection, sets it.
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

        //2017/05/30 CO2 Hyster.
        private void Tb_CO2_CO2Hysteresis_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_CO2_CO2Hysteresis.Text;
        }

        /// <summary>
        /// Return commits the CO2 hysteresis to the low byte of target 5.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == System.Windows.Forms.Keys.Return))
                {
                    // The XOR accepts 0 to 255 inclusive.
                    if ((Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255 ^ (Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) < 0)))
                    {
                        // This lock has no try/finally around it, matching the other CO2 handlers.
                        System.Threading.Monitor.Enter(this);
                        long file3low = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));
                        // Mask 255 limits the write to bits 0 to 7 of target 5. Bits 8 and 9 of
                        // the same target belong to the DO1 setting and are written separately by
                        // the combo box handler.
                        SetMaskValue(255, file3low, 5);
                        lastvalue = Tb_CO2_CO2Hysteresis.Text; 
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string title = "Only number (0 -> 255)";
                        System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                        Tb_CO2_CO2Hysteresis.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string title = "Only number (0 -> 255)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                Tb_CO2_CO2Hysteresis.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the hysteresis commit to the low byte of target 5.
        /// </summary>
        private void Tb_CO2_CO2Hysteresis_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) <= 255 ^ (Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text) < 0)))
                {
                    System.Threading.Monitor.Enter(this);
                    
                    long file3low = Convert.ToInt64(Convert.ToDouble(Tb_CO2_CO2Hysteresis.Text));
                    SetMaskValue(255, file3low, 5);
                    lastvalue = Tb_CO2_CO2Hysteresis.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {                    
                    string message = "Only number (0 -> 255)";
                    string title = "Only number (0 -> 255)";
                    System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                    Tb_CO2_CO2Hysteresis.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 255)";
                string title = "Only number (0 -> 255)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                Tb_CO2_CO2Hysteresis.Text = lastvalue;
            }
        }        

        /// <summary>
        /// Maps the DO1 combo box text onto a two-bit field in bits 8 and 9 (mask 768) of target 5.
        /// The hysteresis byte in bits 0 to 7 of the same target is left in place.
        /// </summary>
        private void Cb_CO2_DO1settings_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {

                // The four texts give field values 0 to 3: Remote is 0, CO2stat is 256 (1 << 8),
                // Thermostat is 512 (2 << 8) and Hygrostat is 768 (3 << 8). Text matching none of
                // them writes nothing.
                if (Cb_CO2_DO1settings.Text == "Remote")
                {
                    SetMaskValue(768, 0, 5);
                }
                else if (Cb_CO2_DO1settings.Text == "CO2stat")
                {
                    SetMaskValue(768, 256, 5);
                }
                else if (Cb_CO2_DO1settings.Text == "Thermostat")
                {
                    SetMaskValue(768, 512, 5);
                }
                else if (Cb_CO2_DO1settings.Text == "Hygrostat")
                {
                    SetMaskValue(768, 768, 5);
                }
            }
        }

        //2017/05/30 Time program
        private void Rb_TPG_Off_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            
            // CheckedChanged fires both for the button being cleared and for the one being set.
            // The Checked test lets only the newly selected button write, so the field is written
            // once per selection.
            if (allowwrite == true)
            {
                if (Rb_TPG_Off.Checked)
                {
                    // The time-program mode is a two-bit field in bits 2 and 3 of target 22. Off
                    // writes 00. Two single-bit writes are used, so in between the field briefly
                    // holds a mixed value.
                    SetMaskValue(4, 0, 22);
                    SetMaskValue(8, 0, 22);
                }
            }
        }

        private void Rb_TPG_Presence_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_TPG_Presence.Checked)
                {
                    // Presence sets bit 2 (value 4) and clears bit 3, which is field value 1.
                    SetMaskValue(4, 4, 22);
                    SetMaskValue(8, 0, 22);
                }
            }           
        }

        private void Rb_TPG_DayNight_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_TPG_DayNight.Checked)
                {
                    // Day/night clears bit 2 and sets bit 3 (value 8), which is field value 2.
                    SetMaskValue(4, 0, 22);
                    SetMaskValue(8, 8, 22);
                }
            }
        }

        private void Rb_TPG_Analog_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_TPG_Analog.Checked)
                {
                    // Analog sets both bits with one combined mask of 12, which is field value 3.
                    SetMaskValue(12, 12, 22);
                }
            }
        }

        /// <summary>
        /// Return commits the minimum time. The entered number is scaled by 100 and written with
        /// SetValue to target 46.
        /// </summary>
        private void TbTPGMinTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {

            try
            {
                if ((e.KeyCode == System.Windows.Forms.Keys.Return))
                {
                    // The XOR accepts values above 0 up to 655. For 0, both tests hold, so it
                    // rejects. For 0.01, only the first holds, so it accepts. For 700, neither
                    // holds, so it rejects. Zero is therefore not accepted, although the message
                    // names it.
                    if (Convert.ToDouble(Tb_TPG_MinTime.Text) <= 655 ^ Convert.ToDouble(Tb_TPG_MinTime.Text) <= 0)
                    {
                        // The lock is held only around the write and the restore-point update.
                        // Parsing failures above never reach it.
                        System.Threading.Monitor.Enter(this);
                        // Scaling by 100 keeps two decimals as an integer, so 12.34 becomes 1234.
                        // The largest accepted value, 655, becomes 65500. Rounding to even applies
                        // to the scaled value, so 0.005 becomes 0.
                        SetValue((Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text) * 100)), 46);
                        lastvalue = Tb_TPG_MinTime.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (0 -> 655)";
                        string title = "Only number (0 -> 655)";
                        System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                        Tb_TPG_MinTime.Text = lastvalue;
                    }



                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 655)";
                string title = "Only number (0 -> 655)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                Tb_TPG_MinTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the minimum-time commit to target 46.
        /// </summary>
        private void TbTPGMinTime_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_TPG_MinTime.Text) <= 655 ^ Convert.ToDouble(Tb_TPG_MinTime.Text) <= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    SetValue((Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text) * 100)), 46);
                    lastvalue = Tb_TPG_MinTime.Text;
                    System.Threading.Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (0 -> 655)";
                    string title = "Only number (0 -> 655)";
                    System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                    Tb_TPG_MinTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 655)";
                string title = "Only number (0 -> 655)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                Tb_TPG_MinTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the minimum-time text on entry for later restore.
        /// </summary>
        private void TbTPGMinTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_MinTime.Text;
        }

        /// <summary>
        /// Return commits the maximum time. It uses the same range and ×100 scaling as the minimum
        /// time, but writes to target 47.
        /// </summary>
        private void TbTPGMaxTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {

            try
            {
                if ((e.KeyCode == System.Windows.Forms.Keys.Return))
                {
                    if (Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655 ^ Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // For example, 1.5 becomes 150 at target 47. Nothing here compares the
                        // maximum against the minimum time.
                        SetValue((Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text) * 100)), 47);
                        lastvalue = Tb_TPG_MaxTime.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        string message = "Only number (0 -> 655)";
                        string title = "Only number (0 -> 655)";
                        System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                        Tb_TPG_MaxTime.Text = lastvalue;
                    }



                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 655)";
                string title = "Only number (0 -> 655)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                Tb_TPG_MaxTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the maximum-time commit to target 47.
        /// </summary>
        private void TbTPGMaxTime_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655 ^ Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    SetValue((Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text) * 100)), 47);
                    lastvalue = Tb_TPG_MaxTime.Text;
                    System.Threading.Monitor.Exit(this);

                }
                else
                {
                    string message = "Only number (0 -> 655)";
                    string title = "Only number (0 -> 655)";
                    System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                    Tb_TPG_MaxTime.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 655)";
                string title = "Only number (0 -> 655)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                Tb_TPG_MaxTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the maximum-time text on entry for later restore.
        /// </summary>
        private void TbTPGMaxTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_MaxTime.Text;
        }

        /// <summary>
        /// Return commits the time step as a hundredths count into the high byte of target 59.
        /// </summary>
        private void TbTPGTimeStep_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {

            try
            {
                if ((e.KeyCode == System.Windows.Forms.Keys.Return))
                {
                    // The XOR accepts values above 0 up to 2.55, because 2.55 × 100 is the largest
                    // count that fits in one byte. Zero and negative values are rejected, as are
                    // values over 2.55.
                    if (Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55 ^ Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 0)
                    {
                        // The lock is held across the shift, the masked write and the
                        // restore-point update.
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToInt64 rounds rather than truncates, which matters because a
                        // product such as 2.55 × 100 can come out just under 255. The count is
                        // then shifted into the high byte. For example, 1.25 gives 125, and 125 <<
                        // 8 gives 32000. The largest value, 2.55, gives 255 << 8 = 65280.
                        UInt16 file59high = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text) * 100) << 8);
                        // Mask 65280 covers bits 8 to 15, so the low byte of target 59 is left in
                        // place.
                        SetMaskValue(65280, file59high, 59);
                        lastvalue = Tb_TPG_TimeStep.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string title = "Only number (0 -> 2,55)";
                        System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                        Tb_TPG_TimeStep.Text = lastvalue;
                    }



                }
            }
            catch (Exception ex)
            {
                // Any exception lands here, including empty or non-numeric text. The text reverts
                // to the last recorded value without a write.
                string message = "Only number (0 -> 2,55)";
                string title = "Only number (0 -> 2,55)";
                System.Windows.Forms.MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                Tb_TPG_TimeStep.Text = lastvalue;
            }
        }
    }
}
