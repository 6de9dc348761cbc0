/*
 * Turns edits in the controller-settings controls into calls to SetMaskValue, each passing a bit
 * mask, a value and a section number. Check boxes, radio buttons and the quick-edit combo box
 * write single bits or a small code, and they write only while the shared allowwrite flag is true.
 * Each numeric text box works in three steps. Its Enter handler saves the current text in the
 * shared lastvalue field. Pressing Enter in the box, or leaving it, then parses, range-checks and
 * scales the text; valid values are written while the form's monitor is held, and invalid ones
 * bring up a message box and put back the saved text.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUC211 : Form
    {
        /// <summary>
        /// Bit 9 of section 44 has the weight 512 (2 to the power 9), so 512 is passed as the mask.
        /// The value is the mask itself when the box is checked and 0 when it is not, which writes
        /// that bit as 1 or 0.
        /// </summary>
        private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false nothing is written, so changes to the check state made
            // with the flag cleared only update the screen.
            if (allowwrite == true)
            {
                if (Chb_EditModes_FanMode.Checked == true)
                {
                    SetMaskValue(512, 512, 44); // Edit mode config (section 44, bit 9)
                }
                else
                {
                    SetMaskValue(512, 0, 44); // Edit mode config (section 44, bit 9)
                }
            }
        }





        /// <summary>
        /// The sense is inverted here: the hotel choice writes 0 into bit 0 of section 25, and the
        /// other choice writes 1. CheckedChanged is raised both when a radio button gains its check
        /// and when it loses it, so this single handler covers both states.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked == true)
                {
                    SetMaskValue(1, 0, 25); // Parameter registry 2 (section 25, bit 0)
                    // The two group boxes are switched together: the hotel choice enables
                    // groupBox9 and disables groupBox10, and the other choice does the reverse.
                    // This happens only inside the allowwrite guard, so with the flag false the
                    // boxes keep their earlier state.
                    groupBox9.Enabled = true;
                    groupBox10.Enabled = false;
                }
                else
                {
                    SetMaskValue(1, 1, 25); // Parameter registry 2 (section 25, bit 0)
                    groupBox10.Enabled = true;
                    groupBox9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Bit 1 of section 25 has the weight 2. The Absolute choice writes it as 1, and losing the
        /// check writes it as 0.
        /// </summary>
        private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_TempCorr_Absolute.Checked == true)
                {
                    SetMaskValue(2, 2, 25); // Parameter registry 2 (section 25, bit 1)
                }
                else
                {
                    SetMaskValue(2, 0, 25); // Parameter registry 2 (section 25, bit 1)
                }
            }
        }

        /// <summary>
        /// Writes bit 3 (weight 8) of section 28 from the check state of
        /// Rb_ControllerSettings_DI1Function_Presence, whichever button raised the event.
        /// </summary>
        private void Rb_ControllerSettings_DI1Function_Window_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_DI1Function_Presence.Checked == true)
                {
                    SetMaskValue(8, 8, 28); // Edit settings (section 28, bit 3)
                }
                else
                {
                    SetMaskValue(8, 0, 28); // Edit settings (section 28, bit 3)
                }
            }
        }

        /// <summary>
        /// The three ShowMode check boxes share section 40, and each owns one bit: Temp has weight
        /// 1 (bit 0), OutTemp 2 (bit 1) and Time 4 (bit 2). Each handler passes only its own bit as
        /// the mask.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_Temp.Checked == true)
                {
                    SetMaskValue(1, 1, 40); // Show configuration (section 40, bit 0 - 2)
                }
                else
                {
                    SetMaskValue(1, 0, 40); // Show configuration (section 40, bit 0 - 2)
                }
            }
        }

        /// <summary>
        /// Writes bit 1 (weight 2) of section 40, the OutTemp bit among the three show bits.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_OutTemp.Checked == true)
                {
                    SetMaskValue(2, 2, 40); // Show configuration (section 40, bit 0 - 2)
                }
                else
                {
                    SetMaskValue(2, 0, 40); // Show configuration (section 40, bit 0 - 2)
                }
            }
        }

        /// <summary>
        /// Writes bit 2 (weight 4) of section 40, the Time bit among the three show bits.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_ControllerSettings_ShowMode_Time.Checked == true)
                {
                    SetMaskValue(4, 4, 40); // Show configuration (section 40, bit 0 - 2)
                }
                else
                {
                    SetMaskValue(4, 0, 40); // Show configuration (section 40, bit 0 - 2)
                }
            }
        }

        /// <summary>
        /// Bit 4 of section 25 has the weight 16, so 16 is both the mask and the value that is
        /// written when the button is checked.
        /// </summary>
        private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ValveExercise_On.Checked == true)
                {
                    SetMaskValue(16, 16, 25); // Parameter registry 2 (section 25, bit 4)
                }
                else
                {
                    SetMaskValue(16, 0, 25); // Parameter registry 2 (section 25, bit 4)
                }
            }
        }



        /// <summary>
        /// Bit 2 of section 25 has the weight 4. Among the low byte of section 25, the handlers in
        /// this file write bits 0, 1, 2, 4, 5, 6 and 7.
        /// </summary>
        private void Rb_ControllerSettings_Symbolstate_Media_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_Symbolstate_Media.Checked == true)
                {
                    SetMaskValue(4, 4, 25); // Parameter registry 2 (section 25, bit 2)
                }
                else
                {
                    SetMaskValue(4, 0, 25); // Parameter registry 2 (section 25, bit 2)
                }
            }
        }

        /// <summary>
        /// Bit 5 of section 25 has the weight 32. Checking NO writes the bit as 1, and the other
        /// choice writes it as 0.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked == true)
                {
                    SetMaskValue(32, 32, 25); // Parameter registry 2 (section 25, bit 5)
                }
                else
                {
                    SetMaskValue(32, 0, 25); // Parameter registry 2 (section 25, bit 5)
                }
            }
        }



        /// <summary>
        /// Bit 6 of section 25 has the weight 64. Checking Enable writes the bit as 1, and losing
        /// the check writes it as 0.
        /// </summary>
        private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_ResetTempCorrection_Enable.Checked == true)
                {
                    SetMaskValue(64, 64, 25); // Parameter registry 2 (section 25, bit 6)
                }
                else
                {
                    SetMaskValue(64, 0, 25); // Parameter registry 2 (section 25, bit 6)
                }
            }
        }

        /// <summary>
        /// Bit 7 of section 25 has the weight 128, the top bit of its low byte. Checking OnOff
        /// writes the bit as 1.
        /// </summary>
        private void Rb_ControllerSettings_RegType_OnOff_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_RegType_OnOff.Checked == true)
                {
                    SetMaskValue(128, 128, 25); // Parameter registry 2 (section 25, bit 7)
                }
                else
                {
                    SetMaskValue(128, 0, 25); // Parameter registry 2 (section 25, bit 7)
                }
            }
        }

        /// <summary>
        /// Writes bit 0 (weight 1) of section 28. The same section also holds bit 3, which the DI1
        /// handler writes.
        /// </summary>
        private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_AutoResetFan_Enable.Checked == true)
                {
                    SetMaskValue(1, 1, 28); // Edit settings (section 28, bit 0)
                }
                else
                {
                    SetMaskValue(1, 0, 28); // Edit settings (section 28, bit 0)
                }
            }
        }



        /// <summary>
        /// Maps the combo box text to a code in section 42: None is 0, Presence is 1 and Fan mode
        /// is 2.
        /// </summary>
        private void Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // The text is compared exactly, so any other text, including an empty string,
                // matches none of the three tests and nothing is written. The three tests are
                // separate ifs, but at most one of them can match.
                if (Cb_ControllerSettings_QuickEditMode.Text == "None")
                {
                    // The mask 255 covers all eight low bits, so the code replaces the whole byte
                    // and not a single bit.
                    SetMaskValue(255, 0, 42); // Quick edit mode (section 42, bit 0 - 7)
                }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Presence")
                {
                    SetMaskValue(255, 1, 42); // Quick edit mode (section 42, bit 0 - 7)
                }
                if (Cb_ControllerSettings_QuickEditMode.Text == "Fan mode")
                {
                    SetMaskValue(255, 2, 42); // Quick edit mode (section 42, bit 0 - 7)
                }
            }
        }




        /// <summary>
        /// Saves the text as focus enters the box, so that a rejected entry can be put back. Every
        /// text box in this file uses this one lastvalue field, so it holds the text of whichever
        /// box was entered last.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_ShowTime.Text;
        }

        /// <summary>
        /// Does nothing unless the key is Enter, so typing in the box writes nothing until Enter is
        /// pressed or the box loses focus.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                    {
                        // Locks on the form instance for the write and the lastvalue update, so
                        // other code that locks on the form waits until Monitor.Exit.
                        Monitor.Enter(this);
                        // The time is stored in tenths: 2.5 becomes 25, and the upper limit 25.5
                        // becomes 255, the largest value that fits the 8-bit mask. Convert.ToInt64
                        // rounds to the nearest whole number, with midpoints going to the even
                        // number, so 1.25 gives 12.5, which rounds to 12.
                        UInt16 bytevalue = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);

                        SetMaskValue(255, bytevalue, 41); // Show time (section 41, bit 0 - 7)

                        // Recording the accepted text means that a later invalid entry restores
                        // this value and not an older one.
                        lastvalue = Tb_ControllerSettings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range number, such as a negative value or 30, gets a message
                        // box and the box is reset to the saved text, so nothing is written.
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Show time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when the parse throws. The user sees the same message as for an
                // out-of-range number, and the saved text is put back.
                string message = "Only number (0 -> 25,5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same validation and write when focus moves away, without checking for a key. If
        /// Enter was pressed first, leaving the box writes the same value a second time.
        /// </summary>
        private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same range of 0 to 25.5 as the KeyDown path. Both paths must agree, or a
                // value could be refused on one path and accepted on the other.
                if (Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    UInt16 bytevalue = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_ShowTime.Text) * 10);

                    SetMaskValue(255, bytevalue, 41); // Show time (section 41, bit 0 - 7)

                    lastvalue = Tb_ControllerSettings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Show time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Show time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the long-push text in the shared lastvalue field before any edit.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_LongPushTime.Text;
        }

        /// <summary>
        /// The long push time is also kept in tenths, in the low byte of section 43.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // For example, 1.2 becomes 12 and 25.5 becomes 255, which fills the byte.
                        UInt16 bytevalue = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);

                        // The long push time uses bits 0 to 7 of section 43, and the super long
                        // push time uses bits 8 to 15. The masks 255 and 65280 keep the two fields
                        // apart.
                        SetMaskValue(255, bytevalue, 43); // Long push time (section 43, bit 0 - 7)
                        lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }


        }

        /// <summary>
        /// The Leave version of the long-push write, with the same range, scaling and restore rules
        /// as the KeyDown version.
        /// </summary>
        private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    UInt16 bytevalue = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_LongPushTime.Text) * 10);

                    SetMaskValue(255, bytevalue, 43); // Long push time (section 43, bit 0 - 7)
                    lastvalue = Tb_ControllerSettings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the super-long-push text in the shared lastvalue field before any edit.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
        }

        /// <summary>
        /// The super long push time uses the same tenths scaling as the long push time, but it is
        /// placed in the high byte of section 43.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The tenths value is shifted left 8 bits into the high byte. For example,
                        // 1.2 becomes 12, then 12 × 256 = 3072. The largest value, 255 shifted
                        // left 8 bits, is 65280, which still fits in a UInt16.
                        UInt16 bytevalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                        // 65280 is 0xFF00, the mask for bits 8 to 15, which matches the shifted
                        // value.
                        SetMaskValue(65280, bytevalue, 43); // Super Long push time (section 43, bit 8 - 15)
                        lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 25,5)";
                        string caption = "Super long push time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// The Leave version of the super-long-push write: it uses the same shift into the high
        /// byte and the same 0 to 25.5 range.
        /// </summary>
        private void Tb_ControllerSettings_SuperLongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    UInt16 bytevalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_SuperLongPushTime.Text) * 10) << 8);
                    SetMaskValue(65280, bytevalue, 43); // Super Long push time (section 43, bit 8 - 15)
                    lastvalue = Tb_ControllerSettings_SuperLongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 25,5)";
                    string caption = "Super long push time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 25,5)";
                string caption = "Super long push time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_SuperLongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the P band text in the shared lastvalue field before any edit.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PBand.Text;
        }

        /// <summary>
        /// The P band fills all 16 bits of section 26 and is stored in tenths.
        /// </summary>
        private void Tb_ControllerSettings_PBand_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The upper limit 6553.5 times 10 is 65535, the largest UInt16, so any value
                    // that passes the check fits.
                    if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // Convert.ToUInt16 rounds to the nearest whole number, with midpoints
                        // going to the even number; for example, 12.34 becomes 123.4, which rounds
                        // to 123. The result goes into the shared field ushortvalue, which is
                        // written while the lock is held.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);

                        // The mask 65535 covers the whole 16-bit section, so the new value
                        // replaces all of it.
                        SetMaskValue(65535, ushortvalue, 26); // PBand (section 26, bit 0 - 15)
                        lastvalue = Tb_ControllerSettings_PBand.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 6553,5)";
                        string caption = "P band";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_PBand.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        /// <summary>
        /// The Leave version of the P band write, with the same tenths scaling and full 16-bit
        /// mask.
        /// </summary>
        private void Tb_ControllerSettings_PBand_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_PBand.Text) <= 6553.5 & Convert.ToDouble(Tb_ControllerSettings_PBand.Text) >= 0)
                {
                    Monitor.Enter(this);
                    // The same conversion as the KeyDown path, so the value written does not
                    // depend on how the edit was committed.
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_PBand.Text) * 10);

                    SetMaskValue(65535, ushortvalue, 26); // PBand (section 26, bit 0 - 15)

                    lastvalue = Tb_ControllerSettings_PBand.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 6553,5)";
                    string caption = "P band";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_PBand.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_PBand.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The upper limit of 65535 equals the largest UInt16, so Convert.ToUInt16
                    // cannot overflow once the check passes.
                    if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // There is no scaling here. Fractional input is rounded, with midpoints
                        // going to the even number, so 12.5 is stored as 12 and 13.5 as 14.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));

                        SetMaskValue(65535, ushortvalue, 27); // Iconst (section 27, bit 0 - 15)
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 65535)";
                        string caption = "I const";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535 & Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text));

                    SetMaskValue(65535, ushortvalue, 27); // Iconst (section 27, bit 0 - 15)
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 65535)";
                    string caption = "I const";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the time-schedule-step text in the shared lastvalue field before any edit.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
        }

        /// <summary>
        /// The time schedule step is a whole number from 0 to 255 in the high byte of section 38.
        /// The low byte of the same section holds the temperature step.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Fractional text passes the range check and is rounded by Convert.ToInt64, so
                    // 3.6 is stored as 4.
                    if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The value is shifted into bits 8 to 15. For example, 10 becomes 10 × 256
                        // = 2560, and the mask 65280 selects that byte.
                        UInt16 bytevalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        SetMaskValue(65280, bytevalue, 38); // Time sched. step (section 38, bit 8 - 15)
                        lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Time sched. step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// The Leave version of the schedule-step write, with the same shift into the high byte of
        /// section 38.
        /// </summary>
        private void Tb_ControllerSettings_TimeSchedStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text) >= 0)
                {
                    Monitor.Enter(this);
                    UInt16 bytevalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    SetMaskValue(65280, bytevalue, 38); // Time sched. step (section 38, bit 8 - 15)
                    lastvalue = Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Time sched. step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TimeSchedStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the edit-return-time text in the shared lastvalue field before any edit.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
        }

        /// <summary>
        /// The edit return time is a whole number from 0 to 255 in the high byte of section 41. The
        /// show time uses the low byte of the same section.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The value is shifted left 8 bits. For example, 30 becomes 30 × 256 =
                        // 7680 and goes into bits 8 to 15 under the mask 65280.
                        UInt16 bytevalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        SetMaskValue(65280, bytevalue, 41); // Edit return time (section 41, bit 8 - 15)
                        lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// The Leave version of the edit-return-time write, with the same range and shift.
        /// </summary>
        private void Tb_ControllerSettings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    UInt16 bytevalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(65280, bytevalue, 41); // Edit return time (section 41, bit 8 - 15)
                    lastvalue = Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the temperature-step text in the shared lastvalue field before any edit.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
        }

        /// <summary>
        /// The temperature step is stored in hundredths in the low byte of section 38, so the range
        /// is 0 to 2.55.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // For example, 0.5 becomes 50. The product 2.55 × 100 comes out just under
                        // 255 as a double, and Convert.ToInt64 rounds it to 255 where a plain cast
                        // would truncate it to 254.
                        UInt16 bytevalue = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100);

                        // The mask 255 keeps this write to the low byte, clear of the time
                        // schedule step in the high byte of section 38.
                        SetMaskValue(255, bytevalue, 38); // Temperature step (section 38, bit 0 - 7)
                        lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Temperature step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Temperature step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }

        /// <summary>
        /// The Leave version of the temperature-step write, with the same hundredths scaling and
        /// the same 0 to 2.55 range.
        /// </summary>
        private void Tb_ControllerSettings_TemperatureStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) <= 2.55 & Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) >= 0)
                {
                    Monitor.Enter(this);
                    // This must match the ×100 scaling of the KeyDown path, or the same text would
                    // be stored as different values depending on how the edit was committed.
                    UInt16 bytevalue = (UInt16)Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TemperatureStep.Text) * 100);

                    SetMaskValue(255, bytevalue, 38); // Temperature step (section 38, bit 0 - 7)
                    lastvalue = Tb_ControllerSettings_TemperatureStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Temperature step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Temperature step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_TemperatureStep.Text = lastvalue;
            }
        }
    }
}
