/*
 * Event handlers that turn edits on the settings and modes tabs into register writes through
 * SetMaskValue. Each call passes a bit mask, the bits to place under it, and a target, which is
 * either a named field or a literal number. Numeric boxes parse their text, check a range, scale
 * the number and shift it into the low or high byte. On bad input they show a message and restore
 * the text kept in the shared lastvalue field. Many combo and radio handlers write only while
 * allowwrite is true, while the presence and day/night handlers write on every change. Checkboxes
 * build availability bits in presencemodeeditmask, which the two write-to-EEPROM buttons hand to
 * SetValuetoeeprom.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0205 : System.Windows.Forms.Form
    {
        /// <summary>
        /// On leaving the return-time box, a value in (0, 25] is multiplied by 10, rounded and
        /// moved into the high byte of editreturntime under mask 0xFF00. For example, 2.5 becomes
        /// 25, and shifted left 8 it gives 0x1900. The largest accepted value, 25, gives 250
        /// (0xFA00), so the scaled number fits the byte.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25) & (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) > 0))
                {
                    // The form object is the lock around the shared shortvalue and lastvalue
                    // fields and the write. The finally block releases it even when the write
                    // throws.
                    Monitor.Enter(this);
                    try
                    {
                    // Convert.ToInt64 rounds the scaled double half to even, so small entries can
                    // reach 0. For example, 0.04 gives 0.4, which rounds to 0 and is written as
                    // 0x0000.
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10) << 8);
                    SetMaskValue(0xFF00, shortvalue, editreturntime);
                    // The accepted text becomes the value that the next rejected entry is reset
                    // to.
                    lastvalue = Tb_Settings_EditReturnTime.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    // An out-of-range number is not written. The box gets back whatever text
                    // lastvalue holds at this moment.
                    DialogResult res = MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                    Tb_Settings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // A parse failure such as empty text or letters takes this path and restores
                // lastvalue in the same way as an out-of-range number.
                DialogResult res = MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Keeps the text present when focus arrives, so a rejected edit can be undone. lastvalue
        /// is one field used by every editor in this file, so it only reflects the box that last
        /// received focus or last accepted a value.
        /// </summary>
        private void Tb_Settings_LongPushTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Settings_LongPushTime.Text;
        }

        /// <summary>
        /// Return commits the long-push time, and every other key passes through unchanged. The
        /// value in (0, 25] is scaled by 10 and written into the low byte of longpushtime without a
        /// shift. For example, 1.5 becomes 15 (0x000F), and the maximum 25 becomes 250 (0x00FA).
        /// </summary>
        private void Tb_Settings_LongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25) & (Convert.ToDouble(Tb_Settings_LongPushTime.Text) > 0))
                    {
                        // Holds the form lock while the shared shortvalue and lastvalue fields are
                        // updated and the register is written.
                        Monitor.Enter(this);
                        // As in the return-time box, the scaled value is rounded half to even, so
                        // 0.04 gives 0.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text) * 10));
                        SetMaskValue(0x00FF, shortvalue, longpushtime);
                        lastvalue = Tb_Settings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range text is replaced by lastvalue, which here is normally the
                        // text saved when the box gained focus.
                        DialogResult res = MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                        Tb_Settings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Non-numeric text lands here and is reset to lastvalue as well.
                DialogResult res = MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leaving the box runs the same check and write as Return, so the value is committed
        /// however the user finishes the edit. A value already committed with Return is written a
        /// second time.
        /// </summary>
        private void Tb_Settings_LongPushTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25) & (Convert.ToDouble(Tb_Settings_LongPushTime.Text) > 0))
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text) * 10));
                    SetMaskValue(0x00FF, shortvalue, longpushtime);
                    lastvalue = Tb_Settings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult res = MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                    Tb_Settings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult res = MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the delay text on focus so a rejected entry can be put back.
        /// </summary>
        private void Tb_Settings_DelayTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Settings_DelayTime.Text;
        }
        /// <summary>
        /// Delay time accepts (0, 255] and is written as a whole number into the high byte of
        /// register 21 under mask 0xFF00. For example, 12 becomes 0x0C00 and 255 becomes 0xFF00.
        /// Only the Return key triggers the write.
        /// </summary>
        private void Tb_Settings_DelayTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255) & (Convert.ToDouble(Tb_Settings_DelayTime.Text) > 0))
                    {
                        Monitor.Enter(this);
                        // The text is parsed as a double and then rounded half to even by
                        // Convert.ToInt64. So 12.5 is stored as 12 and 0.4 as 0, although both
                        // pass the range check.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_DelayTime.Text)) << 8);
                        SetMaskValue(0xFF00, shortvalue, 21);
                        lastvalue = Tb_Settings_DelayTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult res = MessageBox.Show("Only number (1 -> 255)", "Only number (1 -> 255)", MessageBoxButtons.OK);
                        Tb_Settings_DelayTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult res = MessageBox.Show("Only number (1 -> 255)", "Only number (1 -> 255)", MessageBoxButtons.OK);
                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leaving the box repeats the Return path, so the delay is committed on focus loss too.
        /// </summary>
        private void Tb_Settings_DelayTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255) & (Convert.ToDouble(Tb_Settings_DelayTime.Text) > 0))
                {
                    Monitor.Enter(this);
                    // The upper bound of 255 keeps the value inside one byte after the shift: 255
                    // << 8 = 0xFF00 is still a valid ushort.
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_DelayTime.Text)) << 8);
                    SetMaskValue(0xFF00, shortvalue, 21);
                    lastvalue = Tb_Settings_DelayTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult res = MessageBox.Show("Only number (1 -> 255)", "Only number (1 -> 255)", MessageBoxButtons.OK);
                    Tb_Settings_DelayTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult res = MessageBox.Show("Only number (1 -> 255)", "Only number (1 -> 255)", MessageBoxButtons.OK);
                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }

        #region Radio buttons

        /// <summary>
        /// Each instant-edit radio writes its own code into the low byte of instantedit, replacing
        /// the code written before. Humidity writes 0x01, and Remote4 writes 0x0B. CheckedChanged
        /// fires on uncheck as well as on check, so the radio being cleared also writes its code.
        /// Nothing is written while allowwrite is false.
        /// </summary>
        private void Rb_Settings_InstantEdit_Temp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x0000, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Humidity_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x0001, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_DayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x0002, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_NightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x0003, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x0004, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_DHWTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x0005, instantedit);
            }
        }
        /// <summary>
        /// HeatingCurve takes code 6, directly after DHWTemp's 5.
        /// </summary>
        private void Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x0006, instantedit);
            }
        }
        /// <summary>
        /// Remote0 to Remote4 take the consecutive codes 7 to 11 (0x07 to 0x0B).
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote0_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x0007, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x0008, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x0009, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x000A, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0x00FF, 0x000B, instantedit);
            }
        }
        //MODBUS
        private void Chb_Settings_MBReceive_PerPartes_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only bit 0x0002 of settings is in the mask: it is set when the per-parts box is
            // checked and cleared when it is not. Nothing is written while allowwrite is false.
            if (allowwrite)
            {
                if (Chb_Settings_MBReceive_PerPartes.Checked == true)
                {
                    SetMaskValue(0x0002, 0x0002, settings);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, settings);
                }
            }
        }

        /// <summary>
        /// Saves the combo text on focus so an invalid timeout can be reverted.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Cb_Settings_MBReceive_Timeout.Text;
        }
        /// <summary>
        /// The timeout accepts 0 to 180 and is stored in steps of 5 in the low byte of mbtimeout.
        /// For example, 37 / 5 = 7 by integer division, 0x0007 is written, and the box then shows
        /// 35. The maximum, 180, stores 36.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range test parses as a double, but the conversion below calls
                    // Convert.ToInt64 on the text. A fractional entry such as 12.5 therefore
                    // passes here, throws a FormatException there, and is answered by the catch.
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180) & (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) >= 0))
                    {
                        shortvalue = (ushort)(Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5);
                        SetMaskValue(0x00FF, shortvalue, mbtimeout);
                        // Rewriting the text shows the value actually stored, rounded down to a
                        // multiple of 5. lastvalue is not updated on success, so a later rejected
                        // entry restores the text saved on focus.
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(shortvalue * 5);
                    }
                    else
                    {
                        DialogResult res = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                        Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult res = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                Cb_Settings_MBReceive_Timeout.Text = lastvalue;
            }
        }
        private void Cb_Settings_MBReceive_Timeout_Leave(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Picking an item from the drop-down list goes through the same parse, divide-by-5 and
        /// redisplay as the Return path, but only while allowwrite is true.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Values from the list and typed text are checked alike, so a list entry
                    // outside 0 to 180 is rejected with the same message.
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180) & (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) >= 0))
                    {
                        shortvalue = (ushort)(Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5);
                        SetMaskValue(0x00FF, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(shortvalue * 5);
                    }
                    else
                    {
                        DialogResult res = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                        Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    DialogResult res = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                    Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                }
            }
        }

        private void Cb_Settings_MBReceive_AnswerDelay_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Cb_Settings_MBReceive_AnswerDelay.Text;
        }
        /// <summary>
        /// The answer delay shares mbtimeout with the timeout but uses the high byte under mask
        /// 0xFF00. For example, 37 / 5 = 7, which shifted gives 0x0700.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) & (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) >= 0))
                    {
                        // Integer division happens before the shift, so the stored step count is
                        // at most 180 / 5 = 36, or 0x2400.
                        shortvalue = (ushort)((Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8);
                        SetMaskValue(0xFF00, shortvalue, mbtimeout);
                        // The displayed value reverses the packing: 0x0700 is 1792, times 5 is
                        // 8960, and shifted right 8 gives 35. The product is computed in int, so
                        // multiplying the ushort does not wrap.
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((shortvalue * 5) >> 8);
                    }
                    else
                    {
                        DialogResult res = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                        Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult res = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leaving the box commits the answer delay like Return does, with no allowwrite check.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) & (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) >= 0))
                {
                    shortvalue = (ushort)((Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8);
                    SetMaskValue(0xFF00, shortvalue, mbtimeout);
                    Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((shortvalue * 5) >> 8);
                }
                else
                {
                    DialogResult res = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult res = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }
        /// <summary>
        /// A drop-down pick is packed the same way, into the high byte, and written only while
        /// allowwrite is true.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) & (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) >= 0))
                    {
                        shortvalue = (ushort)((Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8);
                        SetMaskValue(0xFF00, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((shortvalue * 5) >> 8);
                    }
                    else
                    {
                        DialogResult res = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                        Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    DialogResult res = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
        }

        //ОПЕРАЦИОННЫЕ РЕЖИМЫ
        private void Cb_Modes_Temp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Each mode combo box sets or clears one bit of allowedoperationmodes. The bits are
            // Temp 0x0001, Humidity 0x0002, DayTemp 0x0004, NightTemp 0x0008, OutsideTemp 0x0010,
            // DHWTemp 0x0020 and HeatingCurve 0x0080. Text that is not exactly "Disabled" or
            // "Enabled" writes nothing.
            if (allowwrite)
            {
                if (Cb_Modes_Temp.Text == "Disabled")
                {
                    SetMaskValue(0x0001, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Temp.Text == "Enabled")
                {
                    SetMaskValue(0x0001, 0x0001, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_Humidity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Humidity.Text == "Disabled")
                {
                    SetMaskValue(0x0002, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Humidity.Text == "Enabled")
                {
                    SetMaskValue(0x0002, 0x0002, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_DayTemp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_DayTemp.Text == "Disabled")
                {
                    SetMaskValue(0x0004, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_DayTemp.Text == "Enabled")
                {
                    SetMaskValue(0x0004, 0x0004, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_NightTemp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_NightTemp.Text == "Disabled")
                {
                    SetMaskValue(0x0008, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_NightTemp.Text == "Enabled")
                {
                    SetMaskValue(0x0008, 0x0008, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_OutsideTemp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_OutsideTemp.Text == "Disabled")
                {
                    SetMaskValue(0x0010, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_OutsideTemp.Text == "Enabled")
                {
                    SetMaskValue(0x0010, 0x0010, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_DHWTemp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_DHWTemp.Text == "Disabled")
                {
                    SetMaskValue(0x0020, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_DHWTemp.Text == "Enabled")
                {
                    SetMaskValue(0x0020, 0x0020, allowedoperationmodes);
                }
            }
        }
        /// <summary>
        /// HeatingCurve uses bit 0x0080, the next bit above DHWTemp's 0x0020 that these handlers
        /// touch.
        /// </summary>
        private void Cb_Modes_HeatingCurve_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_HeatingCurve.Text == "Disabled")
                {
                    SetMaskValue(0x0080, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_HeatingCurve.Text == "Enabled")
                {
                    SetMaskValue(0x0080, 0x0080, allowedoperationmodes);
                }
            }
        }
        /// <summary>
        /// Remote0 to Remote4 each own one of the top five bits, from 0x0800 for Remote0 up to
        /// 0x8000 for Remote4.
        /// </summary>
        private void Cb_Modes_Remote0_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote0.Text == "Disabled")
                {
                    SetMaskValue(0x0800, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Remote0.Text == "Enabled")
                {
                    SetMaskValue(0x0800, 0x0800, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_Remote1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote1.Text == "Disabled")
                {
                    SetMaskValue(0x1000, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Remote1.Text == "Enabled")
                {
                    SetMaskValue(0x1000, 0x1000, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_Remote2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote2.Text == "Disabled")
                {
                    SetMaskValue(0x2000, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Remote2.Text == "Enabled")
                {
                    SetMaskValue(0x2000, 0x2000, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_Remote3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote3.Text == "Disabled")
                {
                    SetMaskValue(0x4000, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Remote3.Text == "Enabled")
                {
                    SetMaskValue(0x4000, 0x4000, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_Remote4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Remote4.Text == "Disabled")
                {
                    SetMaskValue(0x8000, 0x0000, allowedoperationmodes);
                }
                if (Cb_Modes_Remote4.Text == "Enabled")
                {
                    SetMaskValue(0x8000, 0x8000, allowedoperationmodes);
                }
            }
        }
        /// <summary>
        /// TPG and Time write bits 0x0100 and 0x0200 of the register numbered 64, not of
        /// allowedoperationmodes. In allowedoperationmodes, the same two bit values are driven by
        /// the presence and day/night combo boxes.
        /// </summary>
        private void Cb_Modes_TPG_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_TPG.Text == "Disabled")
                {
                    SetMaskValue(0x0100, 0x0000, 64);
                }
                if (Cb_Modes_TPG.Text == "Enabled")
                {
                    SetMaskValue(0x0100, 0x0100, 64);
                }
            }
        }
        /// <summary>
        /// Bit 0x0200 of register 64 follows this box, set for "Enabled" and cleared for
        /// "Disabled".
        /// </summary>
        private void Cb_Modes_Time_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Modes_Time.Text == "Disabled")
                {
                    SetMaskValue(0x0200, 0x0000, 64);
                }
                if (Cb_Modes_Time.Text == "Enabled")
                {
                    SetMaskValue(0x0200, 0x0200, 64);
                }
            }
        }

        /// <summary>
        /// The presence combo box controls bit 0x0100 of allowedoperationmodes. It has no
        /// allowwrite check, so any selection change writes, including one made from code.
        /// </summary>
        private void CbModesPresencemode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CbModesPresencemode.Text == "Disabled")
            {
                SetMaskValue(0x0100, 0x0000, allowedoperationmodes);
            }
            if (CbModesPresencemode.Text == "Enabled")
            {
                SetMaskValue(0x0100, 0x0100, allowedoperationmodes);
            }
        }
        /// <summary>
        /// Unchecking a checked radio raises its CheckedChanged handler, which writes that radio's
        /// code to setpresencemode. The final SetMaskValue comes last so the low byte ends at 0
        /// rather than at the code of the radio just cleared.
        /// </summary>
        private void BtModesPresenceReset_Click(object sender, System.EventArgs e)
        {
            RbModesPresenceSetComfort.Checked = false;
            RbModesPresenceSetStandby.Checked = false;
            RbModesPresenceSetOff.Checked = false;
            RbModesPresenceSetParty.Checked = false;
            RbModesPresenceSetAuto.Checked = false;
            RbModesPresenceSetVacation.Checked = false;
            SetMaskValue(0x00FF, 0x0000, setpresencemode);
        }
        /// <summary>
        /// Passes presencemodeeditmask, the register assembled by the availability checkboxes, to
        /// SetValuetoeeprom.
        /// </summary>
        private void BtModesPresenceWriteToEeprom_Click(object sender, System.EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }
        /// <summary>
        /// Each presence availability checkbox owns one bit in the low byte of
        /// presencemodeeditmask: Comfort 0x01, Standby 0x02, Off 0x04, Party 0x08, Auto 0x10,
        /// Vacation 0x20. It also enables or disables the matching set-mode radio, so only
        /// available modes can be picked.
        /// </summary>
        private void ChbModesPresenceComfort_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChbModesPresenceComfort.Checked)
            {
                SetMaskValue(0x0001, 0x0001, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0001, 0x0000, presencemodeeditmask);
                // Disabling the radio does not uncheck it, so a mode chosen earlier stays in
                // setpresencemode.
                RbModesPresenceSetComfort.Enabled = false;
            }
        }
        private void ChbModesPresenceStandby_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChbModesPresenceStandby.Checked)
            {
                SetMaskValue(0x0002, 0x0002, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0002, 0x0000, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = false;
            }
        }
        private void ChbModesPresenceOff_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChbModesPresenceOff.Checked)
            {
                SetMaskValue(0x0004, 0x0004, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0004, 0x0000, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = false;
            }
        }
        private void ChbModesPresenceParty_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChbModesPresenceParty.Checked)
            {
                SetMaskValue(0x0008, 0x0008, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0008, 0x0000, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = false;
            }
        }
        private void ChbModesPresenceAuto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChbModesPresenceAuto.Checked)
            {
                SetMaskValue(0x0010, 0x0010, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0010, 0x0000, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = false;
            }
        }
        private void ChbModesPresenceVacation_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChbModesPresenceVacation.Checked)
            {
                SetMaskValue(0x0020, 0x0020, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0020, 0x0000, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = false;
            }
        }

        /// <summary>
        /// The set-mode radios write a one-hot code into the low byte of setpresencemode, using the
        /// same bit as the radio's availability checkbox. For example, Party writes 0x08. The
        /// handler runs on uncheck as well as check and writes the same code either way.
        /// </summary>
        private void RbModesPresenceSetComfort_CheckedChanged(object sender, System.EventArgs e)
        {
            SetMaskValue(0x00FF, 0x0001, setpresencemode);
        }
        private void RbModesPresenceSetStandby_CheckedChanged(object sender, System.EventArgs e)
        {
            SetMaskValue(0x00FF, 0x0002, setpresencemode);
        }
        private void RbModesPresenceSetOff_CheckedChanged(object sender, System.EventArgs e)
        {
            SetMaskValue(0x00FF, 0x0004, setpresencemode);
        }
        private void RbModesPresenceSetParty_CheckedChanged(object sender, System.EventArgs e)
        {
            SetMaskValue(0x00FF, 0x0008, setpresencemode);
        }
        private void RbModesPresenceSetAuto_CheckedChanged(object sender, System.EventArgs e)
        {
            SetMaskValue(0x00FF, 0x0010, setpresencemode);
        }
        private void RbModesPresenceSetVacation_CheckedChanged(object sender, System.EventArgs e)
        {
            SetMaskValue(0x00FF, 0x0020, setpresencemode);
        }
        /// <summary>
        /// The day/night combo box controls bit 0x0200 of allowedoperationmodes and, like the
        /// presence box, writes without checking allowwrite.
        /// </summary>
        private void CbModesDaynightmode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CbModesDaynightmode.Text == "Disabled")
            {
                SetMaskValue(0x0200, 0x0000, allowedoperationmodes);
            }
            if (CbModesDaynightmode.Text == "Enabled")
            {
                SetMaskValue(0x0200, 0x0200, allowedoperationmodes);
            }
        }
        /// <summary>
        /// The radios are unchecked first, then the register is cleared. The day/night state lives
        /// in the high byte (mask 0xFF00) of setdaynightmode.
        /// </summary>
        private void BtModesDayNightReset_Click(object sender, System.EventArgs e)
        {
            Rb_Modes_DayNight_DayAuto.Checked = false;
            Rb_Modes_DayNight_Nightauto.Checked = false;
            Rb_Modes_DayNight_DayManual.Checked = false;
            Rb_Modes_DayNight_NightManual.Checked = false;
            Rb_Modes_DayNight_Off.Checked = false;
            Rb_Modes_DayNight_Automode.Checked = false;        
            Rb_Modes_DayNight_Holiday.Checked = false;
            SetMaskValue(0xFF00, 0x0000, setdaynightmode);
        }
        /// <summary>
        /// The day/night availability bits live in the high byte of presencemodeeditmask. This
        /// button therefore stores the same register as the presence button, saving both groups
        /// together.
        /// </summary>
        private void BtModesDayNightWriteToEeprom_Click(object sender, System.EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }
 

        /// <summary>
        /// The day/night availability bits are DayAuto 0x0100, Nightauto 0x0200 and DayManual
        /// 0x0400, all in the high byte of presencemodeeditmask. Each mask touches a single bit, so
        /// the presence bits 0x01 to 0x20 in the low byte are outside it. Each checkbox also
        /// enables or disables its own radio.
        /// </summary>
        private void ChB_Modes_DayNight_DayAuto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChB_Modes_DayNight_DayAuto.Checked)
            {
                SetMaskValue(0x0100, 0x0100, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0100, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = false;
            }
        }
        /// <summary>
        /// This handler enables the radio before writing, while the others write first. The
        /// resulting register value and radio state are the same in both orders.
        /// </summary>
        private void ChB_Modes_DayNight_Nightauto_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChB_Modes_DayNight_Nightauto.Checked)
            {
                Rb_Modes_DayNight_Nightauto.Enabled = true;
                SetMaskValue(0x0200, 0x0200, presencemodeeditmask);
            }
            else
            {
                SetMaskValue(0x0200, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_Nightauto.Enabled = false;
            }

        }
        /// <summary>
        /// DayManual takes bit 0x0400 of presencemodeeditmask and enables its radio only while
        /// checked.
        /// </summary>
        private void ChB_Modes_DayNight_DayManual_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ChB_Modes_DayNight_DayManual.Checked)
            {
                SetMaskValue(0x0400, 0x0400, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0400, 0x0000, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = false;
            }
        }
        #endregion
    }
}
