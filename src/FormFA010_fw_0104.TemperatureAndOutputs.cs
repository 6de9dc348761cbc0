using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormFA010_fw_0104 : Form
    {
        /// <summary>
        /// Acts only when the key is Return, so other keystrokes leave partly typed text alone and
        /// never show the message box.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.00))
                    {
                        // Locks on the form instance so that the write and the lastvalue update
                        // run as one step against other code locking on this form; the finally
                        // releases the lock even if SetMaskValue throws.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Scales to hundredths: 21.57 becomes 2157 and -5.5 becomes -550.
                        // Convert.ToInt64 rounds to the nearest integer, so a third decimal is
                        // rounded away, e.g. 12.346 becomes 1235.
                        Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.00);
                        // Mask 0xFFFF selects the whole 16-bit word at index 19; negative entries
                        // reach SetMaskValue as negative Int64 values.
                        SetMaskValue(0xFFFF, val, 19 + FA_MB_OFFSET);
                        // The entered text becomes the new revert target only after SetMaskValue
                        // returns, so a throwing write leaves the old saved text in place for the
                        // catch to restore.
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // A value outside the range is not written; the box goes back to lastvalue
                        // after the user closes the message.
                        String text = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception exc1)
            {
                // Any exception in the try, such as a FormatException for text that is not a
                // number or an OverflowException, gets the same message and revert. After Return
                // the box therefore shows either the value just passed on or the saved text.
                String text = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check, scaling and index 19 as the KeyDown handler, run on every focus loss. A
        /// value already sent with Return is sent again when the box is left, even if the text has
        /// not changed.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR as in the KeyDown handler: -200 < x <= 199.99 passes, and -200 or
                // anything above 199.99 fails.
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.00);
                    SetMaskValue(0xFFFF, val, 19 + FA_MB_OFFSET);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    String text = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception exc1)
            {
                String text = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text into its own field instead of lastvalue, so reverting this box does not
        /// depend on which other box last touched the shared field.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Handles Return for the minimum relative correction, whose range and sign differ from the
        /// other temperature boxes.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < x <= 0. For x = -3 only the first test holds. For x = 1
                    // neither holds. For x = -200 both hold and the XOR is false.
                    if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^
                        (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.00))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Multiplying by -100 turns the accepted zero-or-negative entry into a
                        // zero-or-positive count of hundredths: -3.25 becomes 325, 0 stays 0, and
                        // -199.99 becomes 19999. The result goes to index 32.
                        Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100.00);
                        SetMaskValue(0xFFFF, val, 32 + FA_MB_OFFSET);
                        // Updates this box's own saved text only after the write returns.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // A failed range check restores valueminreltempcorr, not the shared
                        // lastvalue.
                        String text = "Only number (-199,99 -> 0)";
                        String caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception exc1)
            {
                // Parse or write failures revert the box to its own saved text with the same
                // message.
                String text = "Only number (-199,99 -> 0)";
                String caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Focus-loss version of the minimum correction handler, with the same -200 &lt; x &lt;= 0
        /// check, the sign flip and index 32. It runs even if Return already sent the value.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^
                    (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    // Example: -150.004 times -100 is about 15000.4, which rounds to 15000.
                    Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100.00);
                    SetMaskValue(0xFFFF, val, 32 + FA_MB_OFFSET);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String text = "Only number (-199,99 -> 0)";
                    String caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception exc1)
            {
                String text = "Only number (-199,99 -> 0)";
                String caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Saves the maximum correction text into its own field for reverts.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Handles Return for the maximum relative correction. It is written to index 33 as
        /// hundredths with no sign flip, so 12.5 becomes 1250.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The lower test is below 0.0 here, so 0 <= x <= 199.99 passes.
                    if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // 0.004 rounds to 0 and 199.99 rounds to 19999, the largest value this
                        // check lets through.
                        Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.00);
                        SetMaskValue(0xFFFF, val, 33 + FA_MB_OFFSET);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The message states the accepted range of 0 to 199.99 and restores
                        // valuemaxreltempcorr.
                        String text = "Only number (0 -> 199,99)";
                        String caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception exc1)
            {
                // Any exception, including from the conversion, reverts the box to its own saved
                // text.
                String text = "Only number (0 -> 199,99)";
                String caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Focus-loss version of the maximum correction handler, with the same 0 &lt;= x &lt;=
        /// 199.99 check and index 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.00);
                    SetMaskValue(0xFFFF, val, 33 + FA_MB_OFFSET);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String text = "Only number (0 -> 199,99)";
                    String caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception exc1)
            {
                String text = "Only number (0 -> 199,99)";
                String caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Stores into the shared lastvalue, replacing whatever text another box saved there.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Same range as the depression cooling box (-200 &lt; x &lt;= 199.99), written as
        /// hundredths to index 34.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.00))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // -10.5 becomes -1050 and 25 becomes 2500.
                        Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100.00);
                        SetMaskValue(0xFFFF, val, 34 + FA_MB_OFFSET);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        String text = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception exc1)
            {
                String text = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version, with the same check and index 34 as the KeyDown handler.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100.00);
                    SetMaskValue(0xFFFF, val, 34 + FA_MB_OFFSET);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String text = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception exc1)
            {
                String text = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text into the shared lastvalue on entry so a rejected edit can revert.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Same range and scaling as the minimum user temperature, written to index 35. No
        /// comparison with the minimum box is made here.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.00))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Example: 30.255 times 100 is about 3025.5, which rounds to an integer
                        // near that before the write to index 35.
                        Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100.00);
                        SetMaskValue(0xFFFF, val, 35 + FA_MB_OFFSET);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        String text = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception exc1)
            {
                String text = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version, with the same check and index 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.00))
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100.00);
                    SetMaskValue(0xFFFF, val, 35 + FA_MB_OFFSET);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String text = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception exc1)
            {
                String text = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Bit 0x0100 of the word at index 25: "Regulation enable" sets it and "Regulation disable"
        /// clears it. Any other text writes nothing, and nothing is written while allowwrite is
        /// false.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable") { SetMaskValue(0x0100, 0x0100, 25 + FA_MB_OFFSET); }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable") { SetMaskValue(0x0100, 0x0000, 25 + FA_MB_OFFSET); }
            }
        }

        /// <summary>
        /// Same as DI1 but with bit 0x0200 of index 25.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable") { SetMaskValue(0x0200, 0x0200, 25 + FA_MB_OFFSET); }
                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable") { SetMaskValue(0x0200, 0x0000, 25 + FA_MB_OFFSET); }
            }
        }

        /// <summary>
        /// Bit 0x0400 of index 25. "Normally open" sets it and "Normally close" clears it, the
        /// opposite sense from the regulation bits.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close") { SetMaskValue(0x0400, 0x0000, 25 + FA_MB_OFFSET); }
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open") { SetMaskValue(0x0400, 0x0400, 25 + FA_MB_OFFSET); }
            }
        }

        /// <summary>
        /// Bit 0x0800 of index 25, with the same sense as DI1: open sets it and close clears it.
        /// </summary>
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close") { SetMaskValue(0x0800, 0x0000, 25 + FA_MB_OFFSET); }
                if (Cb_Inputs_DI2_NormalState.Text == "Normally open") { SetMaskValue(0x0800, 0x0800, 25 + FA_MB_OFFSET); }
            }
        }

        /// <summary>
        /// Bit 0x0001 of index 9 controls the fan override. Checking the box also sets the stage
        /// combo to "Stage 1"; if that changes the selected item, the stage handler writes 0x0100
        /// with mask 0xFF00 to the same index. Unchecking writes only the override bit.
        /// </summary>
        private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverFan.Checked) 
                { 
                    SetMaskValue(0x0001, 0x0001, 9 + FA_MB_OFFSET);
                    Cb_Outputs_ManualOverFan_Stage.Text = "Stage 1";
                }
                else { SetMaskValue(0x0001, 0x0000, 9 + FA_MB_OFFSET); }
            }
        }

        /// <summary>
        /// Bit 0x0002 of index 9 controls the heat override. Checking the box also forces the value
        /// box to "100" and writes it with mask 0xFF at index 10. Unchecking writes only the
        /// override bit, not index 10.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverHeat.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 9 + FA_MB_OFFSET);
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // Parses the text just assigned; with "100" the value passed is 0x64.
                    UInt16 val = (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                    SetMaskValue(0xFF, val, 10 + FA_MB_OFFSET);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else 
                { 
                    SetMaskValue(0x0002, 0x0000, 9 + FA_MB_OFFSET); 
                }
            }
        }

        /// <summary>
        /// Bit 0x0004 of index 9 controls the cool override. Checking the box forces the value to
        /// "100" and writes it to the high byte of index 10 with mask 0xFF00. Unchecking writes
        /// only the override bit.
        /// </summary>
        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverCool.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 9 + FA_MB_OFFSET);
                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    try
                    {
                    // Shifts left by 8 to reach the high byte: 100 becomes 0x6400. The heat value
                    // uses mask 0xFF for the low byte of the same index.
                    UInt16 val = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text))<<8);
                    SetMaskValue(0xFF00, val, 10 + FA_MB_OFFSET);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else 
                { 
                    SetMaskValue(0x0004, 0x0000, 9 + FA_MB_OFFSET); 
                }
            }
        }

        /// <summary>
        /// The stage number 0 to 3 goes into the high byte of index 9 with mask 0xFF00; the
        /// override bits use low-byte masks 0x0001, 0x0002, 0x0004 and 0x0020. Text matching none
        /// of the four strings writes nothing.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Stage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Off") { SetMaskValue(0xFF00, 0x0000, 9 + FA_MB_OFFSET); }
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 1") { SetMaskValue(0xFF00, 0x0100, 9 + FA_MB_OFFSET); }
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 2") { SetMaskValue(0xFF00, 0x0200, 9 + FA_MB_OFFSET); }
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 3") { SetMaskValue(0xFF00, 0x0300, 9 + FA_MB_OFFSET); }
            }
        }
        
        /// <summary>
        /// Saves the heat value text into the shared lastvalue so a rejected edit can revert.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Handles Return for the heat value, which is written as a whole number to the low byte of
        /// index 10.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -0.10 < x <= 100. -0.05 passes and rounds to 0. -0.10 fails because
                    // both tests hold. 100.5 fails because neither holds.
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100.00) ^
                        (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.10))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64 rounds ties to even, so 42.5 becomes 42 and 43.5 becomes
                        // 44. The result, 0 to 100, fits the byte chosen by mask 0xFF.
                        UInt16 val = (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                        SetMaskValue(0xFF, val, 10 + FA_MB_OFFSET);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        String text = "Only number (0 -> 100)";
                        String caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception exc1)
            {
                String text = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version, with the same -0.10 &lt; x &lt;= 100 check and low-byte write to
        /// index 10.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100.00) ^
                    (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.10))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 val = (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                    SetMaskValue(0xFF, val, 10 + FA_MB_OFFSET);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String text = "Only number (0 -> 100)";
                    String caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception exc1)
            {
                String text = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the cool value text into the shared lastvalue so a rejected edit can revert.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Handles Return for the cool value, which is written to the high byte of index 10.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same range as the heat value: values above -0.10 up to 100 pass.
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100.00) ^
                        (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.10))
                    {
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Same rounding as the heat value, then shifted into the high byte: 37
                        // becomes 0x2500 and 100 becomes 0x6400, which still fits UInt16.
                        UInt16 val = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text))<<8);
                        SetMaskValue(0xFF00, val, 10 + FA_MB_OFFSET);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        String text = "Only number (0 -> 100)";
                        String caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception exc1)
            {
                String text = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version, with the same check and high-byte write to index 10.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100.00) ^
                    (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.10))
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 val = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text))<<8);
                    SetMaskValue(0xFF00, val, 10 + FA_MB_OFFSET);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    String text = "Only number (0 -> 100)";
                    String caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception exc1)
            {
                String text = "Only number (0 -> 100)";
                String caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Bit 0x0080 of index 28 is cleared when the 2-pipe button is checked and set when it is
        /// not. CheckedChanged fires both when this button becomes checked and when it becomes
        /// unchecked, so this one handler writes both states.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerType_FancoilType_2pipe.Checked)
                {
                    SetMaskValue(0x0080, 0x0000, 28 + FA_MB_OFFSET);
                }
                else
                {
                    SetMaskValue(0x0080, 0x0080, 28 + FA_MB_OFFSET);
                }
            }
        }

        /// <summary>
        /// Bit 0x0020 of index 9 is set when the box is checked and cleared when it is unchecked.
        /// It shares that index with the fan, heat and cool override bits and the fan stage byte.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsManualSWCO.Checked)
                {
                    SetMaskValue(0x0020, 0x0020, 9 + FA_MB_OFFSET);
                }
                else
                {
                    SetMaskValue(0x0020, 0x0000, 9 + FA_MB_OFFSET);
                }
            }
        }

        /// <summary>
        /// Writes bit 0x0001 of index 31 as 0 and then as 1, in that order, so the bit ends set
        /// after passing through 0. This runs without checking allowwrite.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0001, 0x0000, 31 + FA_MB_OFFSET);
            SetMaskValue(0x0001, 0x0001, 31 + FA_MB_OFFSET);
        }

        /// <summary>
        /// "Disabled" clears bit 0x0001 at index 31 and leaves index 30 alone. "Log(1)" and
        /// "Log(0)" both set that bit first, then set or clear bit 0x0001 at index 30. Any other
        /// text writes nothing.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled") { SetMaskValue(0x0001, 0x0000, 31 + FA_MB_OFFSET); }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)") { SetMaskValue(0x0001, 0x0001, 31 + FA_MB_OFFSET); SetMaskValue(0x0001, 0x0001, 30 + FA_MB_OFFSET); }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)") { SetMaskValue(0x0001, 0x0001, 31 + FA_MB_OFFSET); SetMaskValue(0x0001, 0x0000, 30 + FA_MB_OFFSET); }
            }
        }
    }
}
