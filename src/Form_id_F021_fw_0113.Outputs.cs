/*
 * Checks numbers typed into the form's output fields and writes each accepted value as one byte of
 * a 16-bit word through SetMaskValue. Each handler runs when Return is pressed or when focus
 * leaves its field. It parses the text as a double, accepts values above -0.1 and up to 100, and
 * rounds the value to a whole number. It then shifts that number into the low byte (mask 0x00FF,
 * shift 0) or the high byte (mask 0xFF00, shift 8) of its address, so two fields share each
 * address: 0x0094 to 0x0097 for the SplitAO fields and 0x009A to 0x009C for the AO Min/Max fields.
 * The shared lastvalue field holds the text to restore after a rejected entry; the Enter handlers
 * fill it for the AO fields, and every accepted write updates it.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    /// <summary>
    /// Summary description for Form_id_F021_fw_0113.
    /// </summary>
    public partial class Form_id_F021_fw_0113 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Commits the SplitAO2 Heat 100 field into the low byte of word 0x0096 when Return is
        /// pressed. Other keys pass through untouched, so ordinary typing is never validated
        /// mid-entry; the Leave handler for the same field commits it again when focus moves away.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Heat_100_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyCode carries the key without modifier flags, so Shift+Return or Ctrl+Return also
            // commit here.
            if (e.KeyCode == Keys.Return)
            {
                // The field is held as a plain Control so that the body below can stay identical
                // across handlers; only these four locals change from one field to the next.
                Control value = Cb_Outputs_SplitAO2_Heat_100_Value;
                // 0x00FF marks bits 0-7 as this field's part of the word; the high byte of the
                // same address belongs to the SplitAO2 Heat 0 field.
                long mask = 0x00FF;
                // Shared with Cb_Outputs_SplitAO2_Heat_0_Value, which writes the other byte of
                // this word.
                int address = 0x0096;
                // A shift of 0 leaves the number in bits 0-7, in line with the low-byte mask.
                int shift = 0;

                try
                {
                    // The accepted range is -0.1 < x <= 100: 100 passes, 100.01 fails, -0.05
                    // passes and -0.1 fails. NaN fails both comparisons and reaches the else
                    // branch. Parsing uses the current culture, so the decimal separator follows
                    // the user's regional settings.
                    if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                    {
                        // Convert.ToInt64 rounds to the nearest whole number, and exact halves go
                        // to the even neighbour: 42.7 gives 43, 0.5 gives 0, 1.5 gives 2 and -0.05
                        // gives 0, so the result is always 0..100. With shift 0, the value 43
                        // becomes 0x002B.
                        ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                        // Hands the mask, the positioned byte and the word address to
                        // SetMaskValue; that method decides how the word is updated.
                        SetMaskValue(mask, new_value, address);
                        // Saves the accepted text so that a later rejected entry can be put back
                        // to this value.
                        lastvalue = value.Text;
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        // MessageBox.Show is modal, so the field is reset only after the user
                        // clicks OK.
                        result = MessageBox.Show(text, caption, buttons);
                        // Puts back the earlier text; on this path nothing reaches SetMaskValue.
                        value.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    // Reached when parsing fails, for example on "abc" or an empty field, and also
                    // if SetMaskValue itself throws. Either way the user sees the same range
                    // message and the text is reverted.
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    // lastvalue is left unchanged here, so repeated bad entries keep restoring the
                    // same earlier text.
                    value.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Commits the SplitAO2 Heat 0 field into the high byte of word 0x0096 on Return; the low
        /// byte of that word is taken by the Heat 100 field.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Heat_0_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Control value = Cb_Outputs_SplitAO2_Heat_0_Value;
                // 0xFF00 marks bits 8-15 as this field's byte.
                long mask = 0xFF00;
                int address = 0x0096;
                // Shift 8 moves the rounded number into the high byte. For example, 30 becomes 30
                // << 8 = 7680 (0x1E00), and the maximum 100 becomes 25600 (0x6400), which fits in
                // a ushort.
                int shift = 8;

                try
                {
                    // The range check works on the unshifted number, so the high-byte fields keep
                    // the same 0..100 rule as the low-byte ones.
                    if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                    {
                        // The shift is applied to the long before the cast. The check above caps
                        // the input at 100, so the cast never drops bits; any value of 256 or more
                        // would shift out of 16 bits.
                        ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                        SetMaskValue(mask, new_value, address);
                        // lastvalue is one field for the whole form, so from here on it holds this
                        // field's text and no longer any other field's.
                        lastvalue = value.Text;
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        // Restores the text saved in lastvalue once the message is closed.
                        value.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    // Covers text that cannot be parsed; the displayed value goes back to
                    // lastvalue.
                    value.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Commits the SplitAO2 Cool 100 field into the low byte of word 0x0097 on Return, using
        /// the same validation as the heat fields.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Cool_100_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Control value = Cb_Outputs_SplitAO2_Cool_100_Value;
                long mask = 0x00FF;
                // The SplitAO2 cool word sits one above the SplitAO2 heat word at 0x0096.
                int address = 0x0097;
                int shift = 0;

                try
                {
                    // For example, "75.5" parses, passes the range check and rounds to 76, because
                    // the tie goes to the even neighbour.
                    if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                    {
                        ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                        // The write goes to 0x0097 with mask 0x00FF, so the Cool 0 byte in the
                        // same word is outside the mask.
                        SetMaskValue(mask, new_value, address);
                        lastvalue = value.Text;
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        // The rejected text is replaced by whatever lastvalue last held.
                        value.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    // Same recovery as in the else branch, reached through the exception path.
                    value.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Commits the SplitAO2 Cool 0 field into the high byte of word 0x0097 on Return.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Cool_0_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Control value = Cb_Outputs_SplitAO2_Cool_0_Value;
                long mask = 0xFF00;
                int address = 0x0097;
                // Places the value in bits 8-15 to match the 0xFF00 mask.
                int shift = 8;

                try
                {
                    if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                    {
                        // For example, "12.5" rounds to 12 (the even neighbour), and 12 << 8 =
                        // 3072, which is 0x0C00.
                        ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                        SetMaskValue(mask, new_value, address);
                        lastvalue = value.Text;
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        // Resets the field so the display does not show a value that was never
                        // sent.
                        value.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    value.Text = lastvalue;
                }
            }

        }


        /// <summary>
        /// Runs whenever focus leaves the SplitAO1 Heat 100 field. It has no key check, so tabbing
        /// or clicking away commits the text, even unchanged text, into the low byte of word
        /// 0x0094.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Heat_100_Value_Leave(object sender, System.EventArgs e)
        {
            Control value = Cb_Outputs_SplitAO1_Heat_100_Value;
            long mask = 0x00FF;
            // 0x0094 is the SplitAO1 heat word; the SplitAO1 cool word follows at 0x0095.
            int address = 0x0094;
            int shift = 0;

            try
            {
                // On this path a rejected value raises the message box while focus is already
                // moving away, and the field is reset afterwards.
                if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                {
                    // For example, "20" gives 20 << 0 = 0x0014 in the low byte.
                    ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                    SetMaskValue(mask, new_value, address);
                    lastvalue = value.Text;
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    // Restores the text kept in lastvalue.
                    value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                // Parse failure on leaving the field also reverts the text instead of keeping
                // invalid input.
                value.Text = lastvalue;
            }
        }
        /// <summary>
        /// Commits the SplitAO1 Heat 0 field into the high byte of word 0x0094 when focus leaves
        /// it.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Heat_0_Value_Leave(object sender, System.EventArgs e)
        {
            Control value = Cb_Outputs_SplitAO1_Heat_0_Value;
            long mask = 0xFF00;
            int address = 0x0094;
            // Shift 8 pairs with the 0xFF00 mask.
            int shift = 8;

            try
            {
                if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                {
                    // For example, "99.5" rounds to 100 (the even neighbour), and 100 << 8 =
                    // 25600, which is 0x6400.
                    ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                    SetMaskValue(mask, new_value, address);
                    lastvalue = value.Text;
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    // Resets the field to the saved text.
                    value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the SplitAO1 Cool 100 field into the low byte of word 0x0095 when focus leaves
        /// it.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Cool_100_Value_Leave(object sender, System.EventArgs e)
        {
            Control value = Cb_Outputs_SplitAO1_Cool_100_Value;
            long mask = 0x00FF;
            // The cool word for SplitAO1; its high byte belongs to the Cool 0 field.
            int address = 0x0095;
            int shift = 0;

            try
            {
                if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                {
                    // For example, "7.49" rounds to 7, giving 0x0007.
                    ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                    SetMaskValue(mask, new_value, address);
                    lastvalue = value.Text;
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    // The earlier text returns to the field.
                    value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the SplitAO1 Cool 0 field into the high byte of word 0x0095 when focus leaves
        /// it.
        /// </summary>
        private void Cb_Outputs_SplitAO1_Cool_0_Value_Leave(object sender, System.EventArgs e)
        {
            Control value = Cb_Outputs_SplitAO1_Cool_0_Value;
            long mask = 0xFF00;
            int address = 0x0095;
            // Moves the byte into bits 8-15 for the 0xFF00 mask.
            int shift = 8;

            try
            {
                if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                {
                    // For example, "64" gives 64 << 8 = 16384, which is 0x4000.
                    ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                    SetMaskValue(mask, new_value, address);
                    lastvalue = value.Text;
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    // The field goes back to lastvalue's text.
                    value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the Return handler for the same field. After Return has committed a
        /// value, leaving the field sends the same low byte of 0x0096 to SetMaskValue a second
        /// time.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Heat_100_Value_Leave(object sender, System.EventArgs e)
        {
            Control value = Cb_Outputs_SplitAO2_Heat_100_Value;
            long mask = 0x00FF;
            int address = 0x0096;
            // Must match shift 0 in the KeyDown handler for this field so that both paths write
            // the same bits.
            int shift = 0;

            try
            {
                if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                {
                    // The same text always produces the same rounded byte here as on the Return
                    // path.
                    ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                    SetMaskValue(mask, new_value, address);
                    lastvalue = value.Text;
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for SplitAO2 Heat 0, writing the high byte of 0x0096 just as its
        /// Return handler does.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Heat_0_Value_Leave(object sender, System.EventArgs e)
        {
            Control value = Cb_Outputs_SplitAO2_Heat_0_Value;
            long mask = 0xFF00;
            int address = 0x0096;
            // Must match the KeyDown handler's shift 8 for this field.
            int shift = 8;

            try
            {
                if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                {
                    // For example, "1" gives 1 << 8 = 256, which is 0x0100.
                    ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                    SetMaskValue(mask, new_value, address);
                    lastvalue = value.Text;
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for SplitAO2 Cool 100, writing the low byte of 0x0097.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Cool_100_Value_Leave(object sender, System.EventArgs e)
        {
            Control value = Cb_Outputs_SplitAO2_Cool_100_Value;
            long mask = 0x00FF;
            int address = 0x0097;
            int shift = 0;

            try
            {
                if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                {
                    // For example, "0" passes and gives 0x0000, clearing only the masked low byte.
                    ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                    SetMaskValue(mask, new_value, address);
                    lastvalue = value.Text;
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for SplitAO2 Cool 0, writing the high byte of 0x0097.
        /// </summary>
        private void Cb_Outputs_SplitAO2_Cool_0_Value_Leave(object sender, System.EventArgs e)
        {
            Control value = Cb_Outputs_SplitAO2_Cool_0_Value;
            long mask = 0xFF00;
            int address = 0x0097;
            int shift = 8;

            try
            {
                if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                {
                    // For example, "100" gives 100 << 8 = 25600, which is 0x6400.
                    ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                    SetMaskValue(mask, new_value, address);
                    lastvalue = value.Text;
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                value.Text = lastvalue;
            }
        }

        private void toolStripStatusSTATUS_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the field's text at the moment it gains focus, before any editing, so that a
        /// rejected entry can return to it.
        /// </summary>
        private void Cb_Outputs_AO1_Min_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_AO1_Min_Value.Text;
        }

        /// <summary>
        /// Saves the AO1 Max text on focus; edits to this field go to the high byte of 0x009A.
        /// </summary>
        private void Cb_Outputs_AO1_Max_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_AO1_Max_Value.Text;
        }

        /// <summary>
        /// Saves the AO2 Min text on focus; its byte is the low byte of 0x009B.
        /// </summary>
        private void Cb_Outputs_AO2_Min_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_AO2_Min_Value.Text;
        }

        /// <summary>
        /// Saves the AO2 Max text on focus; its byte is the high byte of 0x009B.
        /// </summary>
        private void Cb_Outputs_AO2_Max_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_AO2_Max_Value.Text;
        }

        /// <summary>
        /// Saves the AO3 Min text on focus; its byte is the low byte of 0x009C.
        /// </summary>
        private void Cb_Outputs_AO3_Min_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_AO3_Min_Value.Text;
        }

        /// <summary>
        /// Saves the AO3 Max text on focus; its byte is the high byte of 0x009C.
        /// </summary>
        private void Cb_Outputs_AO3_Max_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_AO3_Max_Value.Text;
        }

        /// <summary>
        /// Commits AO1 Min into the low byte of word 0x009A on Return. Because Enter stored the
        /// text on focus, a rejected entry reverts to the value the field showed before editing.
        /// </summary>
        private void Cb_Outputs_AO1_Min_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Control value = Cb_Outputs_AO1_Min_Value;
                long mask = 0x00FF;
                // AO1 keeps its Min in the low byte and its Max in the high byte of 0x009A; AO2
                // uses 0x009B and AO3 uses 0x009C.
                int address = 0x009A;
                int shift = 0;

                try
                {
                    if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                    {
                        // For example, "10" gives 0x000A.
                        ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                        SetMaskValue(mask, new_value, address);
                        lastvalue = value.Text;
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        // Goes back to the text saved on Enter, or to the last accepted value if
                        // one was written since.
                        value.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    value.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Commits AO1 Max into the high byte of word 0x009A on Return.
        /// </summary>
        private void Cb_Outputs_AO1_Max_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Control value = Cb_Outputs_AO1_Max_Value;
                long mask = 0xFF00;
                int address = 0x009A;
                // Pairs with the 0xFF00 mask for the high byte.
                int shift = 8;

                try
                {
                    if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                    {
                        // For example, "90" gives 90 << 8 = 23040, which is 0x5A00.
                        ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                        SetMaskValue(mask, new_value, address);
                        lastvalue = value.Text;
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        value.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    value.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Commits AO2 Min into the low byte of word 0x009B on Return.
        /// </summary>
        private void Cb_Outputs_AO2_Min_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Control value = Cb_Outputs_AO2_Min_Value;
                long mask = 0x00FF;
                int address = 0x009B;
                int shift = 0;

                try
                {
                    if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                    {
                        // For example, "2.5" rounds to 2 (the even neighbour), giving 0x0002.
                        ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                        SetMaskValue(mask, new_value, address);
                        lastvalue = value.Text;
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        value.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    value.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Handles the Return key in the same way as the KeyDown handlers and writes AO2 Max into
        /// the high byte of 0x009B.
        /// </summary>
        private void Cb_Outputs_AO2_Max_Value_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Control value = Cb_Outputs_AO2_Max_Value;
                long mask = 0xFF00;
                int address = 0x009B;
                int shift = 8;

                try
                {
                    if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                    {
                        // For example, "50" gives 50 << 8 = 12800, which is 0x3200.
                        ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                        SetMaskValue(mask, new_value, address);
                        lastvalue = value.Text;
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        value.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    value.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Commits AO3 Min into the low byte of word 0x009C on Return.
        /// </summary>
        private void Cb_Outputs_AO3_Min_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Control value = Cb_Outputs_AO3_Min_Value;
                long mask = 0x00FF;
                int address = 0x009C;
                int shift = 0;

                try
                {
                    if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                    {
                        // For example, "33.3" rounds to 33, giving 0x0021.
                        ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                        SetMaskValue(mask, new_value, address);
                        lastvalue = value.Text;
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        value.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    value.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Commits AO3 Max into the high byte of word 0x009C on Return.
        /// </summary>
        private void Cb_Outputs_AO3_Max_Value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Control value = Cb_Outputs_AO3_Max_Value;
                long mask = 0xFF00;
                int address = 0x009C;
                int shift = 8;

                try
                {
                    if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                    {
                        // For example, "80" gives 80 << 8 = 20480, which is 0x5000.
                        ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                        SetMaskValue(mask, new_value, address);
                        lastvalue = value.Text;
                    }
                    else
                    {
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        value.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    value.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Commits AO1 Min into the low byte of 0x009A when focus leaves the field, even when
        /// Return has already committed the same text.
        /// </summary>
        private void Cb_Outputs_AO1_Min_Value_Leave(object sender, EventArgs e)
        {
            Control value = Cb_Outputs_AO1_Min_Value;
            long mask = 0x00FF;
            int address = 0x009A;
            int shift = 0;

            try
            {
                if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                {
                    ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                    // Uses the same mask and address as the AO1 Min Return handler, so both paths
                    // update the same byte.
                    SetMaskValue(mask, new_value, address);
                    lastvalue = value.Text;
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits AO1 Max into the high byte of 0x009A when focus leaves the field.
        /// </summary>
        private void Cb_Outputs_AO1_Max_Value_Leave(object sender, EventArgs e)
        {
            Control value = Cb_Outputs_AO1_Max_Value;
            long mask = 0xFF00;
            int address = 0x009A;
            int shift = 8;

            try
            {
                if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                {
                    // For example, "100.0" passes the range check (<= 100) and gives 0x6400.
                    ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                    SetMaskValue(mask, new_value, address);
                    lastvalue = value.Text;
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits AO2 Min into the low byte of 0x009B when focus leaves the field.
        /// </summary>
        private void Cb_Outputs_AO2_Min_Value_Leave(object sender, EventArgs e)
        {
            Control value = Cb_Outputs_AO2_Min_Value;
            long mask = 0x00FF;
            int address = 0x009B;
            int shift = 0;

            try
            {
                if ((Convert.ToDouble(value.Text) <= 100) && (Convert.ToDouble(value.Text) > (-0.1)))
                {
                    // For example, "-0.05" is inside the range and rounds to 0, giving 0x0000.
                    ushort new_value = (ushort)(Convert.ToInt64(Convert.ToDouble(value.Text)) << shift);
                    SetMaskValue(mask, new_value, address);
                    lastvalue = value.Text;
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    // The text saved by the Enter handler is shown again.
                    value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                value.Text = lastvalue;
            }
        }
    }
}
