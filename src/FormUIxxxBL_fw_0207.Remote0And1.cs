/*
 * Form event handlers that turn user input into register writes through SetMaskValue, SetValue and
 * SetValuetoeeprom. A combo box switches bit 0x400 of register 64, five check boxes each own one
 * bit of register 68 and enable the matching radio button, and each radio button writes that same
 * bit into the low byte of register 21. The remote 0 and remote 1 text boxes range-check a number,
 * scale it to an integer and write it to the register held in a field such as remote0 or step2.
 * Check box and radio writes need allowwrite to be true, and lastvalue keeps the text a box had on
 * Enter so that a rejected entry can be put back.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime;//
using ESG.RcWare.SCADA.Runtime.Channels;//
using System.Drawing;//MOJE
using System.Collections;//MOJE DODANO
using System.Collections.Generic;//MOJE
using System.Linq; //MOJE

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0207 : Form
    {
        /// <summary>
        /// Compares the combo text exactly, so only "Disabled" and "Enabled" cause a write; any
        /// other text, including an empty one, writes nothing. Unlike the check box handlers there
        /// is no allowwrite test, so setting the selection from code also writes.
        /// </summary>
        private void CbModesUserPaternEnable_SelectedIndexChanged(object sender, EventArgs e)
        {//nastaveni stridani Programu externim PokojovymTermostatem
            if (CbModesUserPaternEnable.Text == "Disabled")
            {
                // Both branches pass 1024 (0x400) as the first argument, so only that bit of
                // register 64 differs between them; here its value is 0.
                SetMaskValue(1024, 0x0, 64);//Krok druhy nastaveno default//KROK 2-USER_PROGRAM_EN (DC400.01.00)//64 = 40hex EEPROM//(Tady je Bit zastaven hodnotou, kterou doplnim za 0) Rodic7:64
            }
            if (CbModesUserPaternEnable.Text == "Enabled")
            {
                // Same 0x400 bit as the Disabled branch, now given the value 0x400.
                SetMaskValue(1024, 0x400, 64);//Krok druhy nastaveno default//KROK 2-USER_PROGRAM_EN (DC400.01.00)//64 = 40hex EEPROM//(Tady je Bit zastaven hodnotou, kterou doplnim za 0) Rodic7:64
            }
        }

        /// <summary>
        /// Clears the chosen pattern: all five radios are unchecked, then the low byte of register
        /// 21 is written as 0.
        /// </summary>
        private void BtModesUserPatternReset_Click(object sender, EventArgs e)
        {//nastaveni checkboxu pro cyklus Program stridani
            // Setvalue with loww adress with int64 bit "Value" -> 8 bit RegisterPosition with modbus adress 

            RbModesUserPaternSet1.Checked = false;
            RbModesUserPaternSet2.Checked = false;
            RbModesUserPaternSet3.Checked = false;
            RbModesUserPaternSet4.Checked = false;
            RbModesUserPaternSet5.Checked = false;
            // This zero write has to stay after the unchecking. Each radio's CheckedChanged also
            // fires when it turns off, and those handlers write their own bit whatever Checked is
            // (when allowwrite is true). Unchecking Set3, for example, first writes 4, and this
            // line then overwrites it with 0.
            SetMaskValue(255, 0x00, 21);
        }

        /// <summary>
        /// Saves register 68, the pattern flags of the check boxes, to the device memory. The
        /// pattern chosen with the radios (register 21) is only sent as a register write.
        /// </summary>
        private void BtModesUserpatternWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(68);//DC400.01.05
        }

        /// <summary>
        /// Check box 1 owns bit 0x01 of register 68 and also enables radio 1, so a radio can only
        /// be picked for a pattern whose box is ticked. With allowwrite false, neither the register
        /// nor the radio's Enabled state changes.
        /// </summary>
        private void CbModesUserPatern1_CheckedChanged(object sender, EventArgs e)
        {//nastaveni checkboxu pro cyklus Program stridani
            if (allowwrite == true)
            {
                if (CbModesUserPatern1.Checked == true)
                {
                    // The bit is both the first and the second argument, which sets it. With boxes
                    // 1 and 3 ticked, bits 0x01 and 0x04 are set, giving 0x05.
                    SetMaskValue(1, 1, 68);//CHECKBOX1  ->0mask/1xvalue//68 = 44hex EEPROM//(Tady je Bit zastaven hodnotou, kterou doplnim za 0) Rodic7:68
                    RbModesUserPaternSet1.Enabled = true;
                }
                else
                {
                    // The same bit with a value of 0 clears only this box's bit and leaves the
                    // other four as they are.
                    SetMaskValue(1, 0, 68);//CHECKBOX1  ->0mask/0xvalue//(Tady je Bit zastaven hodnotou, kterou doplnim za 0) Rodic7:68
                    RbModesUserPaternSet1.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Box 2 works like box 1 but uses bit 0x02 and radio 2.
        /// </summary>
        private void CbModesUserPatern2_CheckedChanged(object sender, EventArgs e)
        {//nastaveni checkboxu pro cyklus Program stridani
            if (allowwrite == true)
            {
                if (CbModesUserPatern2.Checked == true)
                { SetMaskValue(2, 2, 68);//CHECKBOX2  ->0mask/2xvalue//(Tady je Bit zastaven hodnotou, kterou doplnim za 0) Rodic7:68
                RbModesUserPaternSet2.Enabled = true;}
                else
                { SetMaskValue(2, 0, 68);//CHECKBOX2  ->0mask/0xvalue//(Tady je Bit zastaven hodnotou, kterou doplnim za 0) Rodic7:68
                RbModesUserPaternSet2.Enabled = false; }

            }
        }
        /// <summary>
        /// Box 3 uses bit 0x04 and radio 3.
        /// </summary>
        private void CbModesUserPatern3_CheckedChanged(object sender, EventArgs e)
        {//nastaveni checkboxu pro cyklus Program stridani
            if (allowwrite == true)
            {
                if (CbModesUserPatern3.Checked == true)
                { SetMaskValue(4, 4, 68);//CHECKBOX3  ->0mask/4xvalue//(Tady je Bit zastaven hodnotou, kterou doplnim za 0) Rodic7:68
                RbModesUserPaternSet3.Enabled = true;}
                else
                { SetMaskValue(4, 0, 68);//CHECKBOX3  ->0mask/0xvalue//(Tady je Bit zastaven hodnotou, kterou doplnim za 0) Rodic7:68
                RbModesUserPaternSet3.Enabled = false;}
            }
        }
        /// <summary>
        /// Box 4 uses bit 0x08 and radio 4.
        /// </summary>
        private void CbModesUserPatern4_CheckedChanged(object sender, EventArgs e)
        {//nastaveni checkboxu pro cyklus Program stridani
            if (allowwrite == true)
            {
                if (CbModesUserPatern4.Checked == true)
                {SetMaskValue(8, 8, 68);//CHECKBOX4  ->0mask/8xvalue//(Tady je Bit zastaven hodnotou, kterou doplnim za 0) Rodic7:68
                RbModesUserPaternSet4.Enabled = true;}
                else
                { SetMaskValue(8, 0, 68);//CHECKBOX4  ->0mask/0xvalue//(Tady je Bit zastaven hodnotou, kterou doplnim za 0) Rodic7:68
                RbModesUserPaternSet4.Enabled = false;}
            }
        }
        /// <summary>
        /// Box 5 uses bit 0x10 and radio 5. The five boxes cover bits 0x01 to 0x10, so with all of
        /// them ticked the low five bits of register 68 read 0x1F.
        /// </summary>
        private void CbModesUserPatern5_CheckedChanged(object sender, EventArgs e)
        {//nastaveni checkboxu pro cyklus Program stridani
            if (allowwrite == true)
            {
                if (CbModesUserPatern5.Checked == true)
                {SetMaskValue(0x10, 0x10, 68);//CHECKBOX5  ->0mask/0x10value//(Tady je Bit zastaven hodnotou, kterou doplnim za 0) Rodic7:68
                RbModesUserPaternSet5.Enabled = true;}
                else
                { SetMaskValue(0x10, 0x00, 68);//CHECKBOX5  ->0mask/0x00value//(Tady je Bit zastaven hodnotou, kterou doplnim za 0) Rodic7:68
                RbModesUserPaternSet5.Enabled = false;}
            }
        }
        /// <summary>
        /// Each radio writes, with 255 as the first argument, the same single bit its check box
        /// uses (1, 2, 4, 8 or 0x10) into register 21, so the low byte holds one of these bits. The
        /// handler does not look at Checked, so it writes on both check and uncheck.
        /// </summary>
        private void RbModesUserPaternSet1_CheckedChanged(object sender, EventArgs e)
        {//nastaveni radiobuttonu pro cyklus Program stridani
            if (allowwrite == true)
            {
                SetMaskValue(255, 1, 21);
            }
        }
        /// <summary>
        /// Radio 2 writes 2 to the low byte of register 21.
        /// </summary>
        private void RbModesUserPaternSet2_CheckedChanged(object sender, EventArgs e)
        {//nastaveni radiobuttonu pro cyklus Program stridani
            if (allowwrite == true)
            {
                SetMaskValue(255, 2, 21);
            }
        }
        /// <summary>
        /// Radio 3 writes 4.
        /// </summary>
        private void RbModesUserPaternSet3_CheckedChanged(object sender, EventArgs e)
        {//nastaveni radiobuttonu pro cyklus Program stridani
            if (allowwrite == true)
            {
                SetMaskValue(255, 4, 21);
            }
        }
        /// <summary>
        /// Radio 4 writes 8.
        /// </summary>
        private void RbModesUserPaternSet4_CheckedChanged(object sender, EventArgs e)
        {//nastaveni radiobuttonu pro cyklus Program stridani
            if (allowwrite == true)
            {
                SetMaskValue(255, 8, 21);
            }
        }
        /// <summary>
        /// Radio 5 writes 0x10.
        /// </summary>
        private void RbModesUserPaternSet5_CheckedChanged(object sender, EventArgs e)
        {//nastaveni radiobuttonu pro cyklus Program stridani
            if (allowwrite == true)
            {
                SetMaskValue(255, 0x10, 21);
            }
        }

        //Enter, Leave pro data
        private void Tb_Rem0_Value_Enter(object sender, EventArgs e)
        {
            // lastvalue is one field shared by every text box below. Each Enter overwrites it, so
            // it holds only the text of the box that most recently got focus.
            lastvalue = Tb_Rem0_Value.Text;
        }
        /// <summary>
        /// Only the Return key commits; any other key returns without a write. After a Return,
        /// leaving the box runs the Leave handler, which tests and writes the same text again.
        /// </summary>
        private void Tb_Rem0_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both tests are joined by XOR, so the entry passes only when exactly one of
                    // them is true. 50 gives true^false and passes. -200 gives true^true and is
                    // rejected, and 250 gives false^false and is rejected. The accepted range is
                    // therefore above -200 up to 199.99.
                    if (Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Value.Text) <= -200)
                    {
                        // Holds the form's monitor while the write and the lastvalue update
                        // happen.
                        Monitor.Enter(this);
                        // Scales to hundredths: 21.5 becomes 2150 and -12.34 becomes -1234.
                        // Convert.ToInt64 rounds rather than truncates, so a product that comes
                        // out a hair below a whole number in double arithmetic still lands on that
                        // number.
                        Int64 vysledek = (Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text) * 100));//value -200C ->200C)  
                        // The target register comes from the remote0 field; the value is a signed
                        // count of hundredths.
                        SetValue(vysledek, remote0);//value -200C ->200C)
                        //zaloha puvodniho textu
                        lastvalue = Tb_Rem0_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // On rejection the box goes back to the text saved on Enter or after the
                        // last accepted write.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Applies the same test and write when focus moves away, so tabbing out commits the entry
        /// even without Return, and an unchanged text is written again.
        /// </summary>
        private void Tb_Rem0_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR range as KeyDown: above -200 up to 199.99.
                if (Convert.ToDouble(Tb_Rem0_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Value.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 vysledek = (Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Value.Text) * 100));//value -200C ->200C)  
                    SetValue(vysledek, remote0);
                    lastvalue = Tb_Rem0_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Restores the text from lastvalue, so the box again shows what was last
                    // accepted or what it held on Enter.
                    Tb_Rem0_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Value.Text = lastvalue;
            }
        }
        private void Tb_Rem0_Step_Enter(object sender, EventArgs e)
        {
            // Saves the step text for a possible restore.
            lastvalue = Tb_Rem0_Step.Text;
        }
        /// <summary>
        /// Step values go into the low byte of the register in step2; remote 1's step uses the high
        /// byte of that same register.
        /// </summary>
        private void Tb_Rem0_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // XOR again. 0 makes both tests true and is rejected, 2.55 passes, and 2.56
                    // makes both false and is rejected. The accepted range is above 0 up to 2.55.
                    if (Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem0_Step.Text) <= (0))
                    {
                        Monitor.Enter(this);
                        UInt16 vysledek;//TO C# je unsigned integer 16bit (this is C#)
                        // 1.5 gives 150. 2.55 × 100 is just under 255 in double arithmetic, and
                        // Convert.ToInt64 rounds it to 255 where a plain cast would give 254. A
                        // tiny entry such as 0.004 passes the test but becomes 0.
                        vysledek = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text) * 100));// UInt16 je v csharp unsigned integer 16bit (this is C#)
                        // 255 as the first argument confines the write to the low byte of step2,
                        // leaving the high byte to the remote 1 step handlers.
                        SetMaskValue(255, vysledek, step2);
                        lastvalue = Tb_Rem0_Step.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The rejection message and the restore from lastvalue mirror the value
                        // box.
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse failures show the same message and restore lastvalue.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Step.Text = lastvalue;
            }
        }
        /// <summary>
        /// On focus loss, runs the same above-0-to-2.55 test and low-byte write as the Return path.
        /// </summary>
        private void Tb_Rem0_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // 0 is rejected here as well, because both comparisons are true.
                if (Convert.ToDouble(Tb_Rem0_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem0_Step.Text) <= (0))
                {
                    Monitor.Enter(this);
                    UInt16 vysledek;
                    vysledek = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Step.Text) * 100));// UInt16 je v csharp unsigned integer 16bit (this is C#)
                    // Same register and low-byte mask as the KeyDown path.
                    SetMaskValue(255, vysledek, step2);
                    lastvalue = Tb_Rem0_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_Step.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Step.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the minimum text before editing.
        /// </summary>
        private void Tb_Rem0_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_Min.Text;
        }
        /// <summary>
        /// Works like the value box but writes to the register in minremote0.
        /// </summary>
        private void Tb_Rem0_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts above -200 up to 199.99, as the value box does.
                    if (Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Min.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // -5.25 becomes -525, a signed count of hundredths.
                        Int64 vysledek = (Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100));
                        SetValue(vysledek, minremote0);
                        lastvalue = Tb_Rem0_Min.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // A non-numeric or empty entry is rejected and the previous text is put back.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Min.Text = lastvalue;
            }
        }
        /// <summary>
        /// Commits the minimum on focus loss with the same test and scaling.
        /// </summary>
        private void Tb_Rem0_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // -200 is rejected because both sides of the XOR are true.
                if (Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Min.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 vysledek = (Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100));
                    // Same minremote0 target as the KeyDown path.
                    SetValue(vysledek, minremote0);
                    lastvalue = Tb_Rem0_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_Min.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Min.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the maximum text before editing.
        /// </summary>
        private void Tb_Rem0_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_Max.Text;
        }
        /// <summary>
        /// Works like the value box but writes to the register in maxremote0.
        /// </summary>
        private void Tb_Rem0_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR range: above -200 up to 199.99.
                    if (Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Max.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // 100 becomes 10000 hundredths.
                        Int64 vysledek = (Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text) * 100));
                        SetValue(vysledek, maxremote0);
                        lastvalue = Tb_Rem0_Max.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_Max.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Max.Text = lastvalue;
            }
        }
        /// <summary>
        /// Commits the maximum on focus loss.
        /// </summary>
        private void Tb_Rem0_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // 199.99 passes; 200 is rejected because neither comparison holds.
                if (Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem0_Max.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 vysledek = (Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text) * 100));
                    // Same maxremote0 target as the KeyDown path.
                    SetValue(vysledek, maxremote0);
                    lastvalue = Tb_Rem0_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_Max.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the show-place text before editing.
        /// </summary>
        private void Tb_Rem0_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_ShowPlace.Text;
        }
        /// <summary>
        /// Show places and set places share one register, decplaces3, so each of the four handlers
        /// below reads both boxes and writes the pair together.
        /// </summary>
        private void Tb_Rem0_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both bounds, 0 and 2, are tested. Fractions such as 1.5 pass the test and
                    // are then rounded.
                    if (Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0)
                    {
                        // This monitor is released in the finally below, so a throw inside still
                        // frees it before the outer catch runs.
                        Monitor.Enter(this);
                        try
                        {
                        // Rounding is round-half-to-even, so 0.5 becomes 0 and 1.5 becomes 2.
                        short vysledek = ((Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text))));
                        // The other box's text is parsed without a range test here. If it is not a
                        // number, the throw goes through the finally to the outer catch, which
                        // shows the message and restores this box, not the other one.
                        short vysledek1 = ((Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text))));
                        // Set places go in the high byte and show places in the low byte. With set
                        // 2 and show 1, this gives 2 << 8 = 512 plus 1, which is 513 (0x0201).
                        Int64 vysledek3 = Convert.ToInt16(vysledek1 << 8) + Convert.ToInt16(vysledek);
                        // The packed pair is written in one call, so the two bytes always come
                        // from the current text of both boxes.
                        SetValue(vysledek3, decplaces3);
                        lastvalue = Tb_Rem0_ShowPlace.Text;
                        }
                        finally
                        {
                        // Runs on success and on any throw, keeping Enter and Exit paired.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // A number outside 0 to 2 is rejected and the box goes back to lastvalue.
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unparseable text in either box ends up here.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_ShowPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// On focus loss, repeats the KeyDown path: the 0-to-2 test, packing both boxes and writing
        /// decplaces3.
        /// </summary>
        private void Tb_Rem0_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same rule as KeyDown: the value must be from 0 to 2.
                if (Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_ShowPlace.Text) >= 0)
                {
                    // Released in the finally, as in KeyDown.
                    Monitor.Enter(this);
                    try
                    {
                    // Same rounding as KeyDown: 1.5 becomes 2.
                    short vysledek = ((Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text))));
                    short vysledek1 = ((Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text))));
                    Int64 vysledek3 = Convert.ToInt16(vysledek1 << 8) + Convert.ToInt16(vysledek);
                    // Same high-byte/low-byte layout: set places times 256 plus show places.
                    SetValue(vysledek3, decplaces3);
                    lastvalue = Tb_Rem0_ShowPlace.Text;
                    }
                    finally
                    {
                    // Keeps the lock paired even when parsing the other box throws.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_ShowPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the set-place text before editing.
        /// </summary>
        private void Tb_Rem0_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_SetPlace.Text;
        }
        /// <summary>
        /// Mirrors the show-place handler: only this box is range-tested, and both boxes are packed
        /// into decplaces3.
        /// </summary>
        private void Tb_Rem0_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // SetPlace is only checked against the range 0 to 2.
                    if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0)
                    {
                        // Released in the finally below, so a parse failure in the show-place box
                        // does not leave it held.
                        Monitor.Enter(this);
                        try
                        {
                        // The show-place box is read without a range test; text that is not a
                        // number throws and reaches the outer catch.
                        short vysledek = ((Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text))));
                        // This box's value becomes the high byte after the shift below.
                        short vysledek1 = ((Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text))));
                        // With set 1 and show 2, this gives 256 + 2 = 258 (0x0102).
                        Int64 vysledek3 = Convert.ToInt16(vysledek1 << 8) + Convert.ToInt16(vysledek);
                        // Writes the pair, replacing both bytes of decplaces3.
                        SetValue(vysledek3, decplaces3);
                        lastvalue = Tb_Rem0_SetPlace.Text;
                        }
                        finally
                        {
                        // Runs whether or not the packing threw.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem0_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_SetPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Commits set places on focus loss with the same test and packing.
        /// </summary>
        private void Tb_Rem0_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2 && Convert.ToDouble(Tb_Rem0_SetPlace.Text) >= 0)
                {
                    // The monitor is released in the finally.
                    Monitor.Enter(this);
                    try
                    {

                    // The show-place text is parsed here too; a bad value there sends this handler
                    // to its catch.
                    short vysledek = ((Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text))));
                    short vysledek1 = ((Int16)(Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text))));
                    // Set places × 256 + show places, as in the other three handlers.
                    Int64 vysledek3 = Convert.ToInt16(vysledek1 << 8) + Convert.ToInt16(vysledek);
                    // Same decplaces3 target.
                    SetValue(vysledek3, decplaces3);
                    lastvalue = Tb_Rem0_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem0_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the remote 1 value text before editing.
        /// </summary>
        private void Tb_Rem1_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Value.Text;
        }
        /// <summary>
        /// Same flow as the remote 0 value box, but the target register is in remote1.
        /// </summary>
        private void Tb_Rem1_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepted range: above -200 up to 199.99, through the same XOR of two
                    // comparisons.
                    if (Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Value.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // 18.75 becomes 1875 hundredths.
                        Int64 vysledek = (Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100));
                        // Writes to the register selected by remote1, as the Leave handler does.
                        SetValue(vysledek, remote1);
                        lastvalue = Tb_Rem1_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem1_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Commits the remote 1 value on focus loss.
        /// </summary>
        private void Tb_Rem1_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR range as KeyDown.
                if (Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Value.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // Scaled to hundredths, with rounding, before the write.
                    Int64 vysledek = (Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100));
                    SetValue(vysledek, remote1);
                    lastvalue = Tb_Rem1_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the remote 1 step text before editing.
        /// </summary>
        private void Tb_Rem1_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Step.Text;
        }
        /// <summary>
        /// Writes the high byte of the register in step2. This path neither updates lastvalue nor
        /// restores the text on rejection; the Leave handler that follows tests the text again and
        /// restores it if needed.
        /// </summary>
        private void Tb_Rem1_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts above 0 up to 2.55, as for remote 0.
                    if (Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem1_Step.Text) <= (0))
                    {
                        Monitor.Enter(this);
                        UInt16 vysledek;
                        // Scales to 0..255 and shifts into the high byte. 1.5 gives 150, then 150
                        // << 8 = 38400 (0x9600); 2.55 gives 255 << 8 = 65280 (0xFF00), which still
                        // fits in a UInt16.
                        vysledek = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100)) << 8);
                        // 65280 is 0xFF00, the high byte only, the complement of the 255 that the
                        // remote 0 step handlers pass for the low byte of the same register.
                        SetMaskValue(65280, vysledek, step2);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Shows the message but leaves the rejected text in the box.
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                    }
                }
            }
            catch (Exception ex)
            {
                // A parse failure also only shows the message here; the text is kept until Leave.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
        }
        /// <summary>
        /// Commits the remote 1 step on focus loss and, unlike KeyDown, saves or restores
        /// lastvalue.
        /// </summary>
        private void Tb_Rem1_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // 0 is rejected because both sides of the XOR are true.
                if (Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55 ^ Convert.ToDouble(Tb_Rem1_Step.Text) <= (0))
                {
                    Monitor.Enter(this);
                     UInt16 vysledek;
                    // Same scale and shift as KeyDown: 0.5 gives 50 << 8 = 12800 (0x3200).
                    vysledek = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100)) << 8);
                    // High byte of step2 only.
                    SetMaskValue(65280, vysledek, step2);
                    // The accepted text becomes the restore point for a later rejection.
                    lastvalue = Tb_Rem1_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // On rejection the box goes back to lastvalue.
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem1_Step.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Step.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the remote 1 minimum text before editing.
        /// </summary>
        private void Tb_Rem1_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Min.Text;
        }
        /// <summary>
        /// Writes to the register in minremote1. Like the remote 1 step KeyDown, it neither updates
        /// lastvalue nor restores the text when an entry is rejected.
        /// </summary>
        private void Tb_Rem1_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepted range: above -200 up to 199.99.
                    if (Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99 ^ Convert.ToDouble(Tb_Rem1_Min.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // -0.5 becomes -50 hundredths.
                        Int64 vysledek = (Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text) * 100));
                        // The target register comes from the minremote1 field.
                        SetValue(vysledek, minremote1);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Shows the range message but keeps the rejected text in the box.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                    }
                }
            }
            catch (Exception ex)
            {
                // Unparseable text only brings up the message; the box text is left unchanged.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
        }
    }
}
