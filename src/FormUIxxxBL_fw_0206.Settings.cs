/*
 * Turns edits in the form's settings controls into masked writes. Each handler works out a bit
 * mask and a value already shifted into that mask. It then calls SetMaskValue with a third
 * argument that names the target: a form field such as showmode, mbtimeout or
 * allowedoperationmodes, or a literal such as 4, 21 or 22. Check boxes set or clear one bit, radio
 * buttons and combo boxes put a code into a byte or nibble, and typed entries are range-checked,
 * scaled and shifted first. Text entries share the lastvalue field, filled on Enter and put back
 * on rejection, and every handler stages its value in the shared shortvalue field.
 */
using System;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0206 : Form
    {
        /// <summary>
        /// This box owns bit 0x1000 of the showmode target: checked writes 0x1000 and unchecked
        /// writes 0 under the same one-bit mask. The other show-mode bits are outside this call's
        /// mask. Nothing is written while allowwrite is false, as in every check and selection
        /// handler here.
        /// </summary>
        private void Chb_Settings_ShowMode_Remote4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote4.Checked)
                    SetMaskValue(0x1000, 0x1000, showmode);
                else
                    SetMaskValue(0x1000, 0x0000, showmode);
            }
        }

        /// <summary>
        /// TPO uses bit 0x2000 of the same showmode target. The four show-mode boxes take bits 12
        /// to 15, one each, in the order Remote4, TPO, CO2, SetTemp.
        /// </summary>
        private void Chb_Settings_ShowMode_TPO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_TPO.Checked)
                    SetMaskValue(0x2000, 0x2000, showmode);
                else
                    SetMaskValue(0x2000, 0x0000, showmode);
            }
        }

        /// <summary>
        /// CO2 owns bit 0x4000 of showmode, set when checked and cleared when unchecked.
        /// </summary>
        private void Chb_Settings_ShowMode_CO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_CO2.Checked)
                    SetMaskValue(0x4000, 0x4000, showmode);
                else
                    SetMaskValue(0x4000, 0x0000, showmode);
            }
        }

        /// <summary>
        /// SetTemp takes the top bit, 0x8000. With all four show-mode boxes checked, the upper
        /// nibble of showmode carries 0xF000.
        /// </summary>
        private void Chb_Settings_ShowMode_SetTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_SetTemp.Checked)
                    SetMaskValue(0x8000, 0x8000, showmode);
                else
                    SetMaskValue(0x8000, 0x0000, showmode);
            }
        }

        /// <summary>
        /// The knob InstantEdit and LongEdit combos share literal target 22. InstantEdit fills bits
        /// 8 to 11 (mask 0x0F00) and LongEdit fills bits 12 to 15 (mask 0xF000), so the two never
        /// write the same bits.
        /// </summary>
        private void Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Convert.ToInt64 on a string accepts only a whole number, which is then shifted
                // into the second nibble. For example, "3" becomes 3 << 8 = 0x0300 (768), and the
                // entries 0 to 15 fit exactly inside mask 0x0F00.
                shortvalue = Convert.ToUInt16((Convert.ToInt64(Chb_Settings_KnobSettings_InstantEdit.Text) << 8));
                SetMaskValue(0xf00, shortvalue, 22);
            }
        }

        private void Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // A shift of 12 moves the entry into the top nibble. For example, "5" becomes
                // 0x5000, and 15 gives 0xF000, which fills the mask.
                shortvalue = Convert.ToUInt16((Convert.ToInt64(Chb_Settings_KnobSettings_LongEdit.Text) << 12));
                SetMaskValue(0xf000, shortvalue, 22);
            }
        }

        /// <summary>
        /// Quick-edit mode is a single code in the high byte of the quckeditmodenumber target, with
        /// codes 0x00 to 0x06, one per radio button. Mask 0xff00 replaces the whole byte, so each
        /// button's write overrides the code from the previous one.
        /// </summary>
        private void Rb_Settings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff00, 0x0000, quckeditmodenumber);
        }

        /// <summary>
        /// Presence mode is code 1, written as 0x0100 in the high byte.
        /// </summary>
        private void Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff00, 0x0100, quckeditmodenumber);
        }

        private void Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff00, 0x0200, quckeditmodenumber);
        }

        private void Rb_Settings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff00, 0x0300, quckeditmodenumber);
        }

        /// <summary>
        /// Heat/cool mode is code 4, written as 0x0400.
        /// </summary>
        private void Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff00, 0x0400, quckeditmodenumber);
        }

        private void Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff00, 0x0500, quckeditmodenumber);
        }

        /// <summary>
        /// The same pattern, but the value is staged in shortvalue first: 0x600 is code 6 in the
        /// high byte.
        /// </summary>
        private void Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                shortvalue = 0x600;
                SetMaskValue(0xff00, shortvalue, quckeditmodenumber);
            }
        }

        /// <summary>
        /// Parity and stop bits share literal target 4. Parity uses mask 0x11, two separate bits:
        /// None clears both, Even sets 0x01 and Odd sets 0x10. The text must match exactly, so any
        /// other text writes nothing.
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
        /// Stop bits use bit 0x02 of target 4, set for "Two" and cleared for "One". That bit is
        /// outside the parity mask 0x11, so the two combos' writes do not overlap.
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
        /// Enter saves the text shown before editing into lastvalue, and KeyDown and Leave put it
        /// back when an entry is rejected. All the text entries and the timeout combos share this
        /// one lastvalue field, so it holds the snapshot of whichever control was entered last.
        /// </summary>
        private void Tb_Settings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = this.Tb_Settings_ShowTime.Text;
        }

        /// <summary>
        /// Only the Enter key commits; other keys leave the text untouched. Unlike the check and
        /// selection handlers, this one and the Leave handlers do not test allowwrite.
        /// </summary>
        private void Tb_Settings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            {
                try
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        if ((Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25) ^ Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0)
                        {
                            // The lock on the form instance is held across the write and the
                            // lastvalue update.
                            Monitor.Enter(this);
                            // The value is stored in tenths, so 12.5 becomes 125. Convert.ToInt64
                            // on a double rounds to the nearest whole number with ties to even, so
                            // 0.25 gives 2.5, which rounds to 2. The maximum, 25, gives 250, which
                            // fits the low-byte mask 0xff.
                            shortvalue = Convert.ToUInt16(Convert.ToInt64((Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10)));
                            SetMaskValue(0xff, shortvalue, showtime);
                            // lastvalue moves only after a successful write, so a later rejection
                            // reverts to the last accepted text rather than to the text shown on
                            // Enter.
                            lastvalue = Tb_Settings_ShowTime.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            DialogResult dr = MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                            Tb_Settings_ShowTime.Text = lastvalue;
                        }
                    }
                }
                catch (Exception)
                {
                    DialogResult dr = MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                    Tb_Settings_ShowTime.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Leave repeats the KeyDown check and write without needing a key. An entry committed with
        /// Enter is therefore written a second time when focus moves away, and leaving with
        /// unchanged text also writes it again.
        /// </summary>
        private void Tb_Settings_ShowTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25) ^ Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0)
                {
                    Monitor.Enter(this);
                    shortvalue = Convert.ToUInt16(Convert.ToInt64((Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10)));
                    SetMaskValue(0xff, shortvalue, showtime);
                    lastvalue = Tb_Settings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                    Tb_Settings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dr = MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }

        private void Tb_Settings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = this.Tb_Settings_EditReturnTime.Text;
        }

        private void Tb_Settings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // With <= 0 on the right, zero is rejected (0 gives true^true), so the
                    // accepted range is above 0 up to 25. Because of tenths rounding, an entry of
                    // 0.01 passes the test but 0.01 * 10 = 0.1 still rounds to 0.
                    if ((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25) ^ Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // The tenths go into the high byte. For example, 2.5 becomes 25, stored as
                        // 0x1900, and the maximum 25 becomes 250, stored as 0xFA00 within mask
                        // 0xff00.
                        shortvalue = Convert.ToUInt16((Convert.ToInt64((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10)) << 8));
                        SetMaskValue(0xff00, shortvalue, editreturntime);
                        lastvalue = Tb_Settings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                        Tb_Settings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult dr = MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// This is the same check and high-byte write as KeyDown, run when focus leaves the box.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25) ^ Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0)
                {
                    Monitor.Enter(this);
                    shortvalue = Convert.ToUInt16((Convert.ToInt64((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10)) << 8));
                    SetMaskValue(0xff00, shortvalue, editreturntime);
                    lastvalue = Tb_Settings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                    Tb_Settings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dr = MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }

        private void Tb_Settings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = this.Tb_Settings_LongPushTime.Text;
        }

        private void Tb_Settings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Zero is rejected here in the same way as for the edit return time, but the
                    // value goes into the low byte (mask 0xff) of longpushtime, in tenths. For
                    // example, 1.2 is stored as 12.
                    if ((Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25) ^ Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        shortvalue = Convert.ToUInt16(Convert.ToInt64((Convert.ToDouble(Tb_Settings_LongPushTime.Text) * 10)));
                        SetMaskValue(0xff, shortvalue, longpushtime);
                        lastvalue = Tb_Settings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                        Tb_Settings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult dr = MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// This is the same check and low-byte write as KeyDown, run when focus leaves the box.
        /// </summary>
        private void Tb_Settings_LongPushTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25) ^ Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0)
                {
                    Monitor.Enter(this);
                    shortvalue = Convert.ToUInt16(Convert.ToInt64((Convert.ToDouble(Tb_Settings_LongPushTime.Text) * 10)));
                    SetMaskValue(0xff, shortvalue, longpushtime);
                    lastvalue = Tb_Settings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                    Tb_Settings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dr = MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }

        private void Tb_Settings_DelayTime_Enter(object sender, EventArgs e)
        {
            lastvalue = this.Tb_Settings_DelayTime.Text;
        }

        private void Tb_Settings_DelayTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // This check uses & with both bounds inclusive, so the accepted range is 0 to
                    // 255 in whole units, with no tenths scaling.
                    if ((Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255) & Convert.ToDouble(Tb_Settings_DelayTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The value is rounded to a whole number and moved into the high byte of
                        // literal target 21. For example, 10.6 rounds to 11 and is stored as
                        // 0x0B00, while 255 gives 0xFF00. An entry of 255.4 passes the check and
                        // rounds to 255.
                        shortvalue = Convert.ToUInt16((Convert.ToInt64((Convert.ToDouble(Tb_Settings_DelayTime.Text))) << 8));
                        SetMaskValue(0xff00, shortvalue, 21);
                        lastvalue = Tb_Settings_DelayTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                        Tb_Settings_DelayTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult dr = MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// This is the same check and high-byte write as KeyDown, run when focus leaves the box.
        /// </summary>
        private void Tb_Settings_DelayTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255) & Convert.ToDouble(Tb_Settings_DelayTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    shortvalue = Convert.ToUInt16((Convert.ToInt64((Convert.ToDouble(Tb_Settings_DelayTime.Text))) << 8));
                    SetMaskValue(0xff00, shortvalue, 21);
                    lastvalue = Tb_Settings_DelayTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dr = MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                    Tb_Settings_DelayTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dr = MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Instant-edit codes 0x00 to 0x0B go into the low byte of the instantedit target under
        /// mask 0xff, one code per radio button. These radio handlers do not test Checked, so a
        /// button's handler also runs when that button is being unchecked.
        /// </summary>
        private void Rb_Settings_InstantEdit_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 0x00, instantedit);
        }

        private void Rb_Settings_InstantEdit_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 0x01, instantedit);
        }

        private void Rb_Settings_InstantEdit_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 0x02, instantedit);
        }

        private void Rb_Settings_InstantEdit_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 0x03, instantedit);
        }

        private void Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 0x04, instantedit);
        }

        private void Rb_Settings_InstantEdit_DHWTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 0x05, instantedit);
        }

        private void Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 0x06, instantedit);
        }

        /// <summary>
        /// The five remote buttons take consecutive codes: Remote0 is 0x07, and Remote4 is 0x0B.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote0_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 0x07, instantedit);
        }

        private void Rb_Settings_InstantEdit_Remote1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 0x08, instantedit);
        }

        private void Rb_Settings_InstantEdit_Remote2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 0x09, instantedit);
        }

        private void Rb_Settings_InstantEdit_Remote3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 0x0a, instantedit);
        }

        private void Rb_Settings_InstantEdit_Remote4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
                SetMaskValue(0xff, 0x0b, instantedit);
        }

        /// <summary>
        /// This box drives bit 1 (value 2) of the settings target, set when checked and cleared
        /// when unchecked.
        /// </summary>
        private void Chb_Settings_MBReceive_PerPartes_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_MBReceive_PerPartes.Checked)
                    SetMaskValue(2, 2, settings);
                else
                    SetMaskValue(2, 0, settings);
            }
        }

        /// <summary>
        /// Stores the timeout combo's text before editing, which its KeyDown and
        /// SelectedIndexChanged handlers restore on rejection.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Enter(object sender, EventArgs e)
        {
            lastvalue = this.Cb_Settings_MBReceive_Timeout.Text;
        }

        private void Cb_Settings_MBReceive_Timeout_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The same XOR pattern as the time entries accepts 0 to 180 inclusive.
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180) ^ Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0)
                    {
                        // The range is checked as a double, but the value is parsed with
                        // Convert.ToInt64, which takes only whole numbers. An entry of "12.5"
                        // therefore passes the check and then throws, landing in the catch below.
                        // Integer division gives steps of 5: for example, 47 / 5 = 9, and 180
                        // gives 36.
                        Int64 pom = Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5;
                        shortvalue = Convert.ToUInt16(pom);
                        // The count of 5-unit steps fills the low byte of mbtimeout, and the
                        // answer delay uses the high byte of the same target.
                        SetMaskValue(0xff, shortvalue, mbtimeout);
                        // The text is rewritten to the value actually stored, so 47 shows as 45.
                        // lastvalue is not updated on this path, unlike the time entries.
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(pom * 5);
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                        Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult dr = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                Cb_Settings_MBReceive_Timeout.Text = lastvalue;
            }
        }

        private void Cb_Settings_MBReceive_Timeout_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the same check, division and write for items picked from the list, but only while
        /// allowwrite is true.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180) ^ Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0)
                    {
                        Int64 pom = Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5;
                        shortvalue = Convert.ToUInt16(pom);
                        SetMaskValue(0xff, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(pom * 5);
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                        Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    DialogResult dr = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                    Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Stores the answer-delay combo's text before editing, which its KeyDown, Leave and
        /// SelectedIndexChanged handlers restore on rejection.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = this.Cb_Settings_MBReceive_AnswerDelay.Text;
        }

        private void Cb_Settings_MBReceive_AnswerDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0)
                    {
                        // Division binds tighter than the shift, so 47 becomes (47 / 5) << 8 = 9
                        // << 8 = 0x0900 (2304). The maximum, 180, gives 36 << 8 = 0x2400.
                        Int64 pom = Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5 << 8;
                        shortvalue = Convert.ToUInt16(pom);
                        // Mask 0xff00 targets the high byte of mbtimeout, so the answer delay and
                        // the timeout share one word without overlapping.
                        SetMaskValue(0xff00, shortvalue, mbtimeout);
                        // The multiplication runs before the shift back. Because the low 8 bits of
                        // pom are zero, (2304 * 5) >> 8 = 11520 >> 8 = 45, which is the
                        // rounded-down value shown.
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((pom * 5) >> 8);
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                        Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                DialogResult dr = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Unlike the timeout combo, the answer delay also writes on Leave, with no allowwrite
        /// test.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0)
                {
                    Int64 pom = Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5 << 8;
                    shortvalue = Convert.ToUInt16(pom);
                    SetMaskValue(0xff00, shortvalue, mbtimeout);
                    Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((pom * 5) >> 8);
                }
                else
                {
                    DialogResult dr = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                DialogResult dr = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and high-byte write for list picks, gated by allowwrite.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0)
                    {
                        Int64 pom = Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5 << 8;
                        shortvalue = Convert.ToUInt16(pom);
                        SetMaskValue(0xff00, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((pom * 5) >> 8);
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                        Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    DialogResult dr = MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Each operation-mode combo owns one bit of allowedoperationmodes: Temp 0x01, Humidity
        /// 0x02, DayTemp 0x04, NightTemp 0x08, OutsideTemp 0x10, DHWTemp 0x20 and HeatingCurve
        /// 0x80. "Enabled" sets the bit, "Disabled" clears it, and any other text writes nothing.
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
        /// DHWTemp owns bit 0x20, set for "Enabled" and cleared for "Disabled".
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
        /// HeatingCurve uses 0x80, skipping 0x40, which none of the handlers here write.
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
    }
}
