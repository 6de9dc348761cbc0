/*
 * Turns edits on the settings controls into masked writes: each handler builds a value already
 * shifted into place inside a mask, then passes the mask, the value and a target to SetMaskValue.
 * The target is a field such as showmode or mbtimeout, or a literal such as 4, 21 or 22. Every
 * CheckedChanged and SelectedIndexChanged handler acts only while allowwrite is true. The numeric
 * boxes follow an Enter, then Return or Leave, cycle: Enter saves the text in the shared
 * lastvalue, Return or losing focus validates and writes, and a rejected entry shows a message and
 * restores lastvalue. Some controls share one target through disjoint masks, such as parity and
 * stop bits in 4, or timeout and answer delay in the low and high bytes of mbtimeout.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Caldelio;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0205 : System.Windows.Forms.Form
    {

        #region " Events "

        /// <summary>
        /// Mirrors the checkbox in the single bit 0x1000 of showmode. Checked passes 0x1000 as the
        /// value and unchecked passes 0 under the same mask. The four ShowMode checkboxes use the
        /// one-bit masks 0x1000, 0x2000, 0x4000 and 0x8000, so no two of them pass overlapping
        /// masks.
        /// </summary>
        private void Chb_Settings_ShowMode_Remote4_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false the checkbox can change on screen and nothing is passed to
            // SetMaskValue.
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote4.Checked)
                {
                    SetMaskValue(0x1000, 0x1000, showmode);
                }
                else
                {
                    SetMaskValue(0x1000, 0, showmode);
                }

            }
        }

        /// <summary>
        /// Same pattern as Remote4, using bit 0x2000 of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_TPO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_TPO.Checked)
                {
                    SetMaskValue(0x2000, 0x2000, showmode);
                }
                else
                {
                    SetMaskValue(0x2000, 0, showmode);
                }
            }
        }

        /// <summary>
        /// Same pattern, using bit 0x4000 of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_CO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_CO2.Checked)
                {
                    SetMaskValue(0x4000, 0x4000, showmode);
                }
                else
                {
                    SetMaskValue(0x4000, 0, showmode);
                }
            }
        }

        /// <summary>
        /// Same pattern, using bit 0x8000, the top bit of the 16-bit value.
        /// </summary>
        private void Chb_Settings_ShowMode_SetTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_SetTemp.Checked)
                {
                    SetMaskValue(0x8000, 0x8000, showmode);
                }
                else
                {
                    SetMaskValue(0x8000, 0, showmode);
                }
            }
        }

        /// <summary>
        /// Places the selected number as a 4-bit field in bits 8 to 11 of target 22. For example,
        /// text "3" becomes 3 &lt;&lt; 8 = 0x0300 under mask 0x0F00. Numbers 0 to 15 fit inside the
        /// mask.
        /// </summary>
        private void Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Convert.ToInt64 parses the text as an integer. The shift is done in 64 bits, and
                // Convert.ToUInt16 then narrows the result, throwing OverflowException above
                // 65535.
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_InstantEdit.Text) << 8);
                SetMaskValue(0x0F00, shortvalue, 22);
            }
        }

        /// <summary>
        /// Fills bits 12 to 15 of the same target 22 that InstantEdit uses, so the two combos
        /// together make up its upper byte. For example, "5" becomes 5 &lt;&lt; 12 = 0x5000 under
        /// mask 0xF000.
        /// </summary>
        private void Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_LongEdit.Text) << 12);
                SetMaskValue(0xF000, shortvalue, 22);
            }
        }

        /// <summary>
        /// Quick-edit mode is a code in the high byte of quckeditmodenumber. This button writes
        /// code 0, and its siblings write codes 1 to 6 as 0x100 to 0x600. The handler does not read
        /// Checked, and CheckedChanged also fires when a radio button is unchecked, so it writes 0
        /// on either change.
        /// </summary>
        private void Rb_Settings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff00, 0, quckeditmodenumber);
            }
        }
        /// <summary>
        /// Code 1, written as 1 &lt;&lt; 8 = 0x100 under mask 0xff00.
        /// </summary>
        private void Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff00, 0x100, quckeditmodenumber);
            }
        }
        /// <summary>
        /// Code 2, written as 0x200.
        /// </summary>
        private void Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff00, 0x200, quckeditmodenumber);
            }
        }
        /// <summary>
        /// Code 3, written as 0x300.
        /// </summary>
        private void Rb_Settings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff00, 0x300, quckeditmodenumber);
            }
        }
        /// <summary>
        /// Code 4, written as 0x400.
        /// </summary>
        private void Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff00, 0x400, quckeditmodenumber);
            }
        }
        /// <summary>
        /// Code 5, written as 0x500.
        /// </summary>
        private void Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff00, 0x500, quckeditmodenumber);
            }
        }
        /// <summary>
        /// Code 6, written as 0x600.
        /// </summary>
        private void Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Goes through the shared scratch field shortvalue, where the sibling handlers
                // pass a constant. The value written is the same kind of shifted code.
                shortvalue = 0x600;
                SetMaskValue(0xff00, shortvalue, quckeditmodenumber);
            }
        }

        /// <summary>
        /// Parity takes two bits of target 4 under mask 0x11: None clears both, Even sets 0x01 and
        /// Odd sets 0x10. The text is compared exactly, so any other text, including a different
        /// letter case, writes nothing.
        /// </summary>
        private void Cb_Settings_SerialPort_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Settings_SerialPort_Parity.Text == "None")
                {
                    SetMaskValue(0x11, 0x00, 4);
                }
                if (Cb_Settings_SerialPort_Parity.Text == "Even")
                {
                    SetMaskValue(0x11, 0x01, 4);
                }
                if (Cb_Settings_SerialPort_Parity.Text == "Odd")
                {
                    SetMaskValue(0x11, 0x10, 4);
                }
            }
        }

        /// <summary>
        /// Stop bits use bit 0x02 of target 4, which is disjoint from the parity mask 0x11, so the
        /// two combos can be set independently. One clears the bit and Two sets it.
        /// </summary>
        private void Cb_Settings_SerialPort__StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Settings_SerialPort__StopBits.Text == "One")
                {
                    SetMaskValue(0x02, 0x00, 4);
                }
                if (Cb_Settings_SerialPort__StopBits.Text == "Two")
                {
                    SetMaskValue(0x02, 0x02, 4);
                }
            }
        }

        /// <summary>
        /// Saves the text on focus so that KeyDown and Leave can restore it after a rejected entry.
        /// lastvalue is a single field shared by every box here, so it holds the text of whichever
        /// box was most recently entered or accepted.
        /// </summary>
        private void Tb_Settings_ShowTime_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Settings_ShowTime.Text;
        }

        /// <summary>
        /// Commits the show time when Return is pressed. Leave repeats the same validation and
        /// write when focus moves away.
        /// </summary>
        private void Tb_Settings_ShowTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Keys other than Return do nothing, and the text is not parsed.
                if (e.KeyCode == Keys.Return)
                {
                    if (((Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25) ^ ((Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0))))
                    {
                        // Holds the form's monitor across the write and the lastvalue update, so
                        // other code that locks on this form object cannot run between them.
                        Monitor.Enter(this);
                        // Stores the time in tenths. 2.5 becomes 25 (0x19), and the maximum 25
                        // becomes 250, which still fits the 0xFF mask. Convert.ToInt64 rounds to
                        // the nearest integer, so 2.46 gives 24.6 and then 25.
                        shortvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10));
                        SetMaskValue(0xFF, shortvalue, showtime);
                        // The accepted text becomes the new restore point for the next rejection.
                        lastvalue = Tb_Settings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Rejected range: shows a message whose text and title are the same
                        // string, then puts the saved text back without writing anything.
                        string tlacitko_text;
                        string tlacitko_titulek;
                        MessageBoxButtons tlacitko;

                        tlacitko_text = "Only number (0 -> 25)";
                        tlacitko_titulek = "Only number (0 -> 25)";
                        tlacitko = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                        Tb_Settings_ShowTime.Text = lastvalue;
                    }
                }

            }
            catch (Exception inGuest)
            {
                // Reached on unparseable text or a conversion overflow, and handled the same way
                // as an out-of-range number.
                string tlacitko_text;
                string tlacitko_titulek;
                MessageBoxButtons tlacitko;

                tlacitko_text = "Only number (0 -> 25)";
                tlacitko_titulek = "Only number (0 -> 25)";
                tlacitko = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Applies the same check and tenths encoding when focus leaves the box. Confirming with
        /// Return and then leaving therefore writes the same value twice.
        /// </summary>
        private void Tb_Settings_ShowTime_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Same 0 to 25 inclusive XOR test as the Return path.
                if (((Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25) ^ ((Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0))))
                {
                    Monitor.Enter(this);
                    // Same encoding as on Return: 1.2 becomes 12 in the low byte.
                    shortvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10));
                    SetMaskValue(0xFF, shortvalue, showtime);
                    lastvalue = Tb_Settings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Out of range: reports the error and restores the text saved on Enter.
                    string tlacitko_text;
                    string tlacitko_titulek;
                    MessageBoxButtons tlacitko;

                    tlacitko_text = "Only number (0 -> 25)";
                    tlacitko_titulek = "Only number (0 -> 25)";
                    tlacitko = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                    Tb_Settings_ShowTime.Text = lastvalue;
                }

            }
            catch (Exception em)
            {
                // Parse or overflow failures are reported the same way as an out-of-range value.
                string tlacitko_text;
                string tlacitko_titulek;
                MessageBoxButtons tlacitko;

                tlacitko_text = "Only number (0 -> 25)";
                tlacitko_titulek = "Only number (0 -> 25)";
                tlacitko = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the restore text for the edit-return-time box in the shared lastvalue.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Settings_EditReturnTime.Text;
        }

        /// <summary>
        /// Same Return-to-commit pattern as ShowTime, but the tenths go to the high byte of
        /// editreturntime and zero is refused.
        /// </summary>
        private void Tb_Settings_EditReturnTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // With <= 0 on the right, zero is excluded: 0 gives true ^ true = false, while
                    // 0.5 gives true ^ false = true. Accepted values are above 0 up to 25.
                    if (((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25) ^ ((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0))))
                    {
                        Monitor.Enter(this);
                        // The tenths are shifted into bits 8 to 15. 1.5 becomes 15, then 15 << 8 =
                        // 0x0F00. The maximum, 25, gives 250 << 8 = 0xFA00, which is inside UInt16
                        // range.
                        shortvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10) << 8);
                        SetMaskValue(0xFF00, shortvalue, editreturntime);
                        lastvalue = Tb_Settings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string tlacitko_text;
                        string tlacitko_titulek;
                        MessageBoxButtons tlacitko;

                        tlacitko_text = "Only number (0,01 -> 25)";
                        tlacitko_titulek = "Only number (0,01 -> 25)";
                        tlacitko = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                        // Restores the text saved on Enter, so nothing from the rejected entry
                        // remains in the box.
                        Tb_Settings_EditReturnTime.Text = lastvalue;
                    }
                }

            }
            catch (Exception inGuest)
            {
                string tlacitko_text;
                string tlacitko_titulek;
                MessageBoxButtons tlacitko;

                tlacitko_text = "Only number (0,01 -> 25)";
                tlacitko_titulek = "Only number (0,01 -> 25)";
                tlacitko = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Validates and writes on focus loss with the same rule and encoding as the Return path.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Zero is refused here as well, because 0 makes both sides of the XOR true.
                if (((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25) ^ ((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0))))
                {
                    Monitor.Enter(this);
                    // For example, 2 becomes 20 tenths, then 20 << 8 = 0x1400 under mask 0xFF00.
                    shortvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10) << 8);
                    SetMaskValue(0xFF00, shortvalue, editreturntime);
                    lastvalue = Tb_Settings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string tlacitko_text;
                    string tlacitko_titulek;
                    MessageBoxButtons tlacitko;

                    tlacitko_text = "Only number (0,01 -> 25)";
                    tlacitko_titulek = "Only number (0,01 -> 25)";
                    tlacitko = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                    Tb_Settings_EditReturnTime.Text = lastvalue;
                }

            }
            catch (Exception em)
            {
                string tlacitko_text;
                string tlacitko_titulek;
                MessageBoxButtons tlacitko;

                tlacitko_text = "Only number (0,01 -> 25)";
                tlacitko_titulek = "Only number (0,01 -> 25)";
                tlacitko = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the restore text for the long-push-time box.
        /// </summary>
        private void Tb_Settings_LongPushTime_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Settings_LongPushTime.Text;
        }

        /// <summary>
        /// Uses the low-byte tenths encoding of ShowTime with the zero-excluding range of
        /// EditReturnTime, targeting longpushtime.
        /// </summary>
        private void Tb_Settings_LongPushTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above 0 up to 25. For example, 0 and 26 both evaluate to
                    // false.
                    if (((Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25) ^ ((Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0))))
                    {
                        Monitor.Enter(this);
                        // For example, 3.2 becomes 32 (0x20) under mask 0xFF.
                        shortvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text) * 10));
                        SetMaskValue(0xFF, shortvalue, longpushtime);
                        lastvalue = Tb_Settings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string tlacitko_text;
                        string tlacitko_titulek;
                        MessageBoxButtons tlacitko;

                        tlacitko_text = "Only number (0,01 -> 25)";
                        tlacitko_titulek = "Only number (0,01 -> 25)";
                        tlacitko = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                        Tb_Settings_LongPushTime.Text = lastvalue;
                    }
                }

            }
            catch (Exception inGuest)
            {
                string tlacitko_text;
                string tlacitko_titulek;
                MessageBoxButtons tlacitko;

                tlacitko_text = "Only number (0,01 -> 25)";
                tlacitko_titulek = "Only number (0,01 -> 25)";
                tlacitko = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits on focus loss with the same range and encoding as on Return.
        /// </summary>
        private void Tb_Settings_LongPushTime_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25) ^ ((Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0))))
                {
                    Monitor.Enter(this);
                    // Same tenths value as the Return path, kept in the low byte.
                    shortvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text) * 10));
                    SetMaskValue(0xFF, shortvalue, longpushtime);
                    lastvalue = Tb_Settings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string tlacitko_text;
                    string tlacitko_titulek;
                    MessageBoxButtons tlacitko;

                    tlacitko_text = "Only number (0,01 -> 25)";
                    tlacitko_titulek = "Only number (0,01 -> 25)";
                    tlacitko = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                    Tb_Settings_LongPushTime.Text = lastvalue;
                }

            }
            catch (Exception em)
            {
                string tlacitko_text;
                string tlacitko_titulek;
                MessageBoxButtons tlacitko;

                tlacitko_text = "Only number (0,01 -> 25)";
                tlacitko_titulek = "Only number (0,01 -> 25)";
                tlacitko = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the restore text for the delay box.
        /// </summary>
        private void Tb_Settings_DelayTime_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Tb_Settings_DelayTime.Text;
        }

        /// <summary>
        /// Delay is stored in whole units, not tenths, in the high byte of target 21.
        /// </summary>
        private void Tb_Settings_DelayTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The plain & evaluates both comparisons, and the test accepts 0 to 255
                    // inclusive, zero included.
                    if (((Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255) & ((Convert.ToDouble(Tb_Settings_DelayTime.Text) >= 0))))
                    {
                        Monitor.Enter(this);
                        // The number is rounded to an integer before the shift. For example, 100
                        // becomes 0x6400, 255 becomes 0xFF00 (the top of the mask), and 12.6
                        // rounds to 13 and becomes 0x0D00.
                        shortvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Settings_DelayTime.Text)) << 8);
                        SetMaskValue(0xFF00, shortvalue, 21);
                        lastvalue = Tb_Settings_DelayTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string tlacitko_text;
                        string tlacitko_titulek;
                        MessageBoxButtons tlacitko;

                        tlacitko_text = "Only number (0 -> 255)";
                        tlacitko_titulek = "Only number (0 -> 255)";
                        tlacitko = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                        Tb_Settings_DelayTime.Text = lastvalue;
                    }
                }

            }
            catch (Exception inGuest)
            {
                string tlacitko_text;
                string tlacitko_titulek;
                MessageBoxButtons tlacitko;

                tlacitko_text = "Only number (0 -> 255)";
                tlacitko_titulek = "Only number (0 -> 255)";
                tlacitko = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same range test and whole-unit encoding, applied when focus leaves the box.
        /// </summary>
        private void Tb_Settings_DelayTime_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255) & ((Convert.ToDouble(Tb_Settings_DelayTime.Text) >= 0))))
                {
                    Monitor.Enter(this);
                    // Rounding happens inside the inner Convert.ToInt64, so only whole numbers
                    // reach the shift.
                    shortvalue = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Settings_DelayTime.Text)) << 8);
                    SetMaskValue(0xFF00, shortvalue, 21);
                    lastvalue = Tb_Settings_DelayTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string tlacitko_text;
                    string tlacitko_titulek;
                    MessageBoxButtons tlacitko;

                    tlacitko_text = "Only number (0 -> 255)";
                    tlacitko_titulek = "Only number (0 -> 255)";
                    tlacitko = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                    Tb_Settings_DelayTime.Text = lastvalue;
                }

            }
            catch (Exception em)
            {
                string tlacitko_text;
                string tlacitko_titulek;
                MessageBoxButtons tlacitko;

                tlacitko_text = "Only number (0 -> 255)";
                tlacitko_titulek = "Only number (0 -> 255)";
                tlacitko = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Instant edit is a whole-byte code in instantedit under mask 0xff. This button writes
        /// code 0, and its siblings write 1 to 11 (0x0b). The handler ignores Checked, so it also
        /// writes when the button is unchecked.
        /// </summary>
        private void Rb_Settings_InstantEdit_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x00, instantedit);
            }
        }

        /// <summary>
        /// Code 1.
        /// </summary>
        private void Rb_Settings_InstantEdit_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x01, instantedit);
            }
        }

        /// <summary>
        /// Code 2.
        /// </summary>
        private void Rb_Settings_InstantEdit_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x02, instantedit);
            }
        }

        /// <summary>
        /// Code 3.
        /// </summary>
        private void Rb_Settings_InstantEdit_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x03, instantedit);
            }
        }

        /// <summary>
        /// Code 4.
        /// </summary>
        private void Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x04, instantedit);
            }
        }

        /// <summary>
        /// Code 5.
        /// </summary>
        private void Rb_Settings_InstantEdit_DHWTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x05, instantedit);
            }
        }

        /// <summary>
        /// Code 6.
        /// </summary>
        private void Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x06, instantedit);
            }
        }

        /// <summary>
        /// Code 7, the first of five Remote codes that run from 7 to 11.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote0_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x07, instantedit);
            }
        }

        /// <summary>
        /// Code 8.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x08, instantedit);
            }
        }

        /// <summary>
        /// Code 9.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x09, instantedit);
            }
        }

        /// <summary>
        /// Code 10 (0x0a).
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x0a, instantedit);
            }
        }

        /// <summary>
        /// Code 11 (0x0b), the highest instant-edit code.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xff, 0x0b, instantedit);
            }
        }

        /// <summary>
        /// Mirrors the checkbox in bit 0x02 of settings: checked sets it and unchecked clears it.
        /// </summary>
        private void Chb_Settings_MBReceive_PerPartes_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_MBReceive_PerPartes.Checked)
                {
                    SetMaskValue(0x02, 0x02, settings);
                }
                else
                {
                    SetMaskValue(0x02, 0x00, settings);
                }
            }
        }

        /// <summary>
        /// Saves the restore text for the timeout combo.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Cb_Settings_MBReceive_Timeout.Text;
        }

        /// <summary>
        /// Commits a typed timeout on Return. Unlike the time boxes, this path takes no monitor and
        /// leaves lastvalue unchanged after a successful write.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 to 180 inclusive, using the same XOR form as the ShowTime test.
                    if (((Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180) ^ ((Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0))))
                    {
                        long valuehex;
                        valuehex = Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5;
                        shortvalue = Convert.ToUInt16(valuehex);
                        SetMaskValue(0xFF, shortvalue, mbtimeout);
                        // Writes the stored value back in the original units. The box then shows
                        // the multiple of 5 at or below the entry, for example 45 for 47.
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(valuehex * 5);
                    }
                    else
                    {
                        string tlacitko_text;
                        string tlacitko_titulek;
                        MessageBoxButtons tlacitko;

                        tlacitko_text = "Only number (0 -> 180)";
                        tlacitko_titulek = "Only number (0 -> 180)";
                        tlacitko = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                        // Restores the text saved on Enter.
                        Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }

            }
            catch (Exception inGuest)
            {
                string tlacitko_text;
                string tlacitko_titulek;
                MessageBoxButtons tlacitko;

                tlacitko_text = "Only number (0 -> 180)";
                tlacitko_titulek = "Only number (0 -> 180)";
                tlacitko = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                Cb_Settings_MBReceive_Timeout.Text = lastvalue;
            }
        }

        private void Cb_Settings_MBReceive_Timeout_Leave(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Picking an item from the list runs the same conversion as Return, but only while
        /// allowwrite is true.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Same 0 to 180 inclusive test as on Return.
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180 ^ Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0))
                    {
                        long valuehex = Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5;
                        shortvalue = Convert.ToUInt16(valuehex);
                        SetMaskValue(0xFF, shortvalue, mbtimeout);
                        // Replaces the selected text with its rounded-down multiple of 5, which
                        // stays the same for list items that are already multiples of 5.
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(valuehex * 5);
                    }
                    else
                    {
                        string tlacitko_text;
                        string tlacitko_titulek;
                        MessageBoxButtons tlacitko;

                        tlacitko_text = "Only number (0 -> 180)";
                        tlacitko_titulek = "Only number (0 -> 180)";
                        tlacitko = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                        Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }

                }
                catch (Exception em)
                {
                    string tlacitko_text;
                    string tlacitko_titulek;
                    MessageBoxButtons tlacitko;

                    tlacitko_text = "Only number (0 -> 180)";
                    tlacitko_titulek = "Only number (0 -> 180)";
                    tlacitko = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                    Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Saves the restore text for the answer-delay combo.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = Cb_Settings_MBReceive_AnswerDelay.Text;
        }

        /// <summary>
        /// Answer delay shares mbtimeout with the timeout, with the timeout in the low byte (mask
        /// 0xFF) and this value in the high byte (mask 0xFF00).
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ ((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))))
                    {
                        long valuehex;
                        // Divides first and then shifts. For example, 47 gives 9, then 9 << 8 =
                        // 0x0900 (2304), and 180 gives 36 << 8 = 0x2400.
                        valuehex = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
                        shortvalue = Convert.ToUInt16(valuehex);
                        SetMaskValue(0xFF00, shortvalue, mbtimeout);
                        // Scales before undoing the shift to display the stored multiple: 2304 * 5
                        // = 11520, and 11520 >> 8 = 45.
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((valuehex * 5) >> 8);
                    }
                    else
                    {
                        string tlacitko_text;
                        string tlacitko_titulek;
                        MessageBoxButtons tlacitko;

                        tlacitko_text = "Only number (0 -> 180)";
                        tlacitko_titulek = "Only number (0 -> 180)";
                        tlacitko = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                        Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }

            }
            catch (Exception inGuest)
            {
                string tlacitko_text;
                string tlacitko_titulek;
                MessageBoxButtons tlacitko;

                tlacitko_text = "Only number (0 -> 180)";
                tlacitko_titulek = "Only number (0 -> 180)";
                tlacitko = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Validates and writes on focus loss as well as on Return. Like the other focus and key
        /// handlers here, it does not test allowwrite.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180 ^ Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                {
                    // Same step count and high-byte placement as the Return path.
                    long valuehex = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
                    shortvalue = Convert.ToUInt16(valuehex);
                    SetMaskValue(0xFF00, shortvalue, mbtimeout);
                    // Shows the rounded-down multiple of 5 that was stored.
                    Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((valuehex * 5) >> 8);
                }
                else
                {
                    string tlacitko_text;
                    string tlacitko_titulek;
                    MessageBoxButtons tlacitko;

                    tlacitko_text = "Only number (0 -> 180)";
                    tlacitko_titulek = "Only number (0 -> 180)";
                    tlacitko = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }

            }
            catch (Exception em)
            {
                string tlacitko_text;
                string tlacitko_titulek;
                MessageBoxButtons tlacitko;

                tlacitko_text = "Only number (0 -> 180)";
                tlacitko_titulek = "Only number (0 -> 180)";
                tlacitko = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same conversion when an item is picked, but only while allowwrite is true.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180 ^ Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                    {
                        // For example, choosing 100 gives 20 steps, and 20 << 8 = 0x1400 in the
                        // high byte of mbtimeout.
                        long valuehex = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
                        shortvalue = Convert.ToUInt16(valuehex);
                        SetMaskValue(0xFF00, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((valuehex * 5) >> 8);
                    }
                    else
                    {
                        string tlacitko_text;
                        string tlacitko_titulek;
                        MessageBoxButtons tlacitko;

                        tlacitko_text = "Only number (0 -> 180)";
                        tlacitko_titulek = "Only number (0 -> 180)";
                        tlacitko = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                        Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }

                }
                catch (Exception em)
                {
                    string tlacitko_text;
                    string tlacitko_titulek;
                    MessageBoxButtons tlacitko;

                    tlacitko_text = "Only number (0 -> 180)";
                    tlacitko_titulek = "Only number (0 -> 180)";
                    tlacitko = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(tlacitko_text, tlacitko_titulek, tlacitko);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Each operation-mode combo owns one bit of allowedoperationmodes. Enabled sets the bit,
        /// Disabled clears it, and any other text writes nothing. This combo uses bit 0x01.
        /// </summary>
        private void Cb_Modes_Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Temp.Text == "Disabled")
                {
                    SetMaskValue(0x01, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_Temp.Text == "Enabled")
                {
                    SetMaskValue(0x01, 0x01, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Bit 0x02.
        /// </summary>
        private void Cb_Modes_Humidity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Humidity.Text == "Disabled")
                {
                    SetMaskValue(0x02, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_Humidity.Text == "Enabled")
                {
                    SetMaskValue(0x02, 0x02, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Bit 0x04.
        /// </summary>
        private void Cb_Modes_DayTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_DayTemp.Text == "Disabled")
                {
                    SetMaskValue(0x04, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_DayTemp.Text == "Enabled")
                {
                    SetMaskValue(0x04, 0x04, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Bit 0x08.
        /// </summary>
        private void Cb_Modes_NightTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_NightTemp.Text == "Disabled")
                {
                    SetMaskValue(0x08, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_NightTemp.Text == "Enabled")
                {
                    SetMaskValue(0x08, 0x08, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Bit 0x10.
        /// </summary>
        private void Cb_Modes_OutsideTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_OutsideTemp.Text == "Disabled")
                {
                    SetMaskValue(0x10, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_OutsideTemp.Text == "Enabled")
                {
                    SetMaskValue(0x10, 0x10, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Bit 0x20.
        /// </summary>
        private void Cb_Modes_DHWTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_DHWTemp.Text == "Disabled")
                {
                    SetMaskValue(0x20, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_DHWTemp.Text == "Enabled")
                {
                    SetMaskValue(0x20, 0x20, allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Bit 0x80. No handler here passes the mask 0x40.
        /// </summary>
        private void Cb_Modes_HeatingCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_HeatingCurve.Text == "Disabled")
                {
                    SetMaskValue(0x80, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_HeatingCurve.Text == "Enabled")
                {
                    SetMaskValue(0x80, 0x80, allowedoperationmodes);
                }
            }
        }
    #endregion

}
}
