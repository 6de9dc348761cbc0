/*
 * Event handlers on the settings and modes pages turn each control change into a masked write
 * through SetMaskValue. Each write passes a bit mask, a value that lies inside that mask, and a
 * target that is either a form field or a literal address. Radio buttons and combo boxes map fixed
 * choices to constants. The typed fields parse a number, check its range, scale it to fit one byte
 * and, for some targets, shift it into the high byte. All typed fields share lastvalue, which
 * their Enter handler fills and which is put back when an entry is rejected; most writing handlers
 * act only while allowwrite is true.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Shared;
    using System;
    using System.IO.Ports;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUI09x : Form
    {
        /// <summary>
        /// Writes 0x600 under mask 0xff00, so the high byte of the quckeditmodenumber target
        /// becomes 0x06 and the low byte lies outside the mask. Checked is not tested, so the same
        /// write runs when this button becomes unchecked as when it becomes checked.
        /// </summary>
        private void Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                this.shortvalue = 0x600;
                // shortvalue is a shared scratch field, set just before the call and widened to
                // ulong for it.
                this.SetMaskValue(0xff00, (ulong) this.shortvalue, this.quckeditmodenumber);
            }
        }

        /// <summary>
        /// Each parity choice writes bits in register 4. Even and Odd pass 0x11 together with 1 or
        /// 0x10, so both of those bits are touched on every change. "None" clears both of them.
        /// </summary>
        private void Cb_Settings_SerialPort_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // Text is compared exactly, case included, and any text other than the three
                // handled here matches no branch, so nothing is written. Only one branch can
                // match, so using separate ifs instead of else-if has no effect.
                if (Cb_Settings_SerialPort_Parity.Text == "None")
                {
                    this.SetMaskValue(0x11L, 0L, serialportsettings);
                }
                if (Cb_Settings_SerialPort_Parity.Text == "Even")
                {
                    // Even sets bit 0x01 and clears bit 0x10; the Odd branch below does the
                    // opposite. Neither choice leaves the other choice's bit set.
                    this.SetMaskValue(0x11L, 1L, serialportsettings);
                }
                if (Cb_Settings_SerialPort_Parity.Text == "Odd")
                {
                    this.SetMaskValue(0x11L, 0x10L, serialportsettings);
                }
            }
        }

        /// <summary>
        /// Stop bits use bit 0x02 of the same serialportsettings target where parity uses bits 0x01
        /// and 0x10, so the two handlers change separate bits of one value. Only "One" and "Two"
        /// are handled; any other text writes nothing.
        /// </summary>
        private void Cb_Settings_SerialPort__StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Settings_SerialPort__StopBits.Text == "One")
                {
                    this.SetMaskValue(2L, 0L, serialportsettings);
                }
                if (Cb_Settings_SerialPort__StopBits.Text == "Two")
                {
                    this.SetMaskValue(2L, 2L, serialportsettings);
                }
            }
        }

        /// <summary>
        /// Records the text when focus arrives, so KeyDown and Leave can restore it after a
        /// rejected entry. lastvalue is a single field shared by every typed setting, so it holds
        /// the text of whichever box was entered last.
        /// </summary>
        private void Tb_Settings_ShowTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Settings_ShowTime.Text;
        }

        /// <summary>
        /// Commits only on Return; other keys pass through with no effect. Unlike most handlers,
        /// this one does not check allowwrite before writing.
        /// </summary>
        private void Tb_Settings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_Settings_ShowTime.Text) <= 25.0) ^ (Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0.0))
                    {
                        // Holds the lock on the form instance across the write and the lastvalue
                        // update, so other code that also locks on the form instance is serialised
                        // with it.
                        Monitor.Enter(this);
                        // Stores tenths of the typed value: 12.3 becomes 123. Convert.ToInt64
                        // rounds to the nearest integer rather than truncating, and the 0 to 25
                        // range keeps the result at most 250, inside one byte.
                        this.shortvalue = (ushort)(Convert.ToInt64((double)(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10.0)));
                        // Mask 0xff confines the write to the low byte of the showtime target.
                        this.SetMaskValue(0xffL, (ulong)shortvalue, this.showtime);
                        // The accepted text becomes the new restore point, so a later bad entry
                        // reverts to it rather than to the text held when focus arrived.
                        this.lastvalue = Tb_Settings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                        // Puts back the text recorded on Enter, or the text of the last accepted
                        // entry.
                        this.Tb_Settings_ShowTime.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                this.Tb_Settings_ShowTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write as the Return path above when focus leaves the box, so
        /// leaving also commits. After a Return, the same value is written a second time on leave.
        /// </summary>
        private void Tb_Settings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Uses the same XOR range test as the KeyDown handler: 0 to 25 inclusive.
                if ((Convert.ToDouble(this.Tb_Settings_ShowTime.Text) <= 25.0) ^ (Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0.0))
                {
                    Monitor.Enter(this);
                    this.shortvalue = (ushort)(Convert.ToInt64((double)(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10.0)));
                    this.SetMaskValue(0xffL, (ulong)shortvalue, this.showtime);
                    this.lastvalue = Tb_Settings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                    this.Tb_Settings_ShowTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                this.Tb_Settings_ShowTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the restore point for the edit return time box in the shared lastvalue.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Settings_EditReturnTime.Text;
        }

        /// <summary>
        /// Commits on Return with no allowwrite check, storing the value in tenths in the high byte
        /// of editreturntime.
        /// </summary>
        private void Tb_Settings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The right side uses <= 0, so the accepted range is (0, 25]: zero is rejected
                    // here, unlike the show time box.
                    if ((Convert.ToDouble(this.Tb_Settings_EditReturnTime.Text) <= 25.0) ^ (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0.0))
                    {
                        Monitor.Enter(this);
                        // Example: 1.5 gives 15, shifted left by 8 to 0x0F00; 25 gives 250, or
                        // 0xFA00, which still fits in 16 bits. Values below 0.05 pass the range
                        // test but round to 0 tenths.
                        this.shortvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10.0) << 8);
                        // Mask 0xff00 limits the write to the high byte, where the shifted value
                        // sits.
                        this.SetMaskValue(0xff00L, (ulong) shortvalue, this.editreturntime);
                        this.lastvalue = Tb_Settings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                        // Restores the last good text.
                        this.Tb_Settings_EditReturnTime.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                this.Tb_Settings_EditReturnTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits on leaving focus, repeating the Return path: range (0, 25], tenths shifted into
        /// the high byte.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Settings_EditReturnTime.Text) <= 25.0) ^ (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0.0))
                {
                    Monitor.Enter(this);
                    // 2.5 gives 25, or 0x1900, under the high-byte mask.
                    this.shortvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10.0) << 8);
                    this.SetMaskValue(0xff00L, (ulong) shortvalue, this.editreturntime);
                    this.lastvalue = Tb_Settings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                    this.Tb_Settings_EditReturnTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                this.Tb_Settings_EditReturnTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the restore point for the long push time box.
        /// </summary>
        private void Tb_Settings_LongPushTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Settings_LongPushTime.Text;
        }

        /// <summary>
        /// Commits on Return with the same (0, 25] range and tenths scaling as edit return time,
        /// but the value is not shifted and goes to the low byte of longpushtime.
        /// </summary>
        private void Tb_Settings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) <= 25.0) ^ (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0.0))
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds half to even: 0.25 gives 2.5, which becomes 2,
                        // while 0.75 gives 7.5, which becomes 8.
                        this.shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text) * 10.0));
                        // Mask 0xff confines the write to the low byte; the maximum 250 fits.
                        this.SetMaskValue(0xffL, (ulong)shortvalue, this.longpushtime);
                        this.lastvalue = Tb_Settings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                        this.Tb_Settings_LongPushTime.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                this.Tb_Settings_LongPushTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leaving focus commits the same way as Return.
        /// </summary>
        private void Tb_Settings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) <= 25.0) ^ (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0.0))
                {
                    Monitor.Enter(this);
                    // Same tenths scaling as on Return, so 25 is stored as 250.
                    this.shortvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text) * 10.0));
                    this.SetMaskValue(0xffL, (ulong) shortvalue, this.longpushtime);
                    this.lastvalue = Tb_Settings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                    this.Tb_Settings_LongPushTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                this.Tb_Settings_LongPushTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the restore point for the delay time box.
        /// </summary>
        private void Tb_Settings_DelayTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Settings_DelayTime.Text;
        }

        /// <summary>
        /// Commits on Return. The delay is stored in whole units rather than tenths, in the high
        /// byte of a target given as the literal address 0x15 rather than a field.
        /// </summary>
        private void Tb_Settings_DelayTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts (0, 255]. For example, 255.4 fails the first comparison and is
                    // rejected.
                    if ((Convert.ToDouble(this.Tb_Settings_DelayTime.Text) <= 255.0) ^ (Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 0.0))
                    {
                        Monitor.Enter(this);
                        // Rounds first and then shifts: 200 becomes 0xC800 and 255 becomes 0xFF00,
                        // the largest value. 0.4 passes the range test but rounds to 0.
                        this.shortvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_Settings_DelayTime.Text)) << 8);
                        // Mask 0xff00 matches the shifted value, so the low byte at 0x15 lies
                        // outside the mask.
                        this.SetMaskValue(0xff00L, (ulong) this.shortvalue, 0x15);
                        this.lastvalue = Tb_Settings_DelayTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (1 -> 255)", "Only number (1 -> 255)", MessageBoxButtons.OK);
                        this.Tb_Settings_DelayTime.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (1 -> 255)", "Only number (1 -> 255)", MessageBoxButtons.OK);
                this.Tb_Settings_DelayTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leaving focus commits with the same range, rounding and high-byte write as the Return
        /// path.
        /// </summary>
        private void Tb_Settings_DelayTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Settings_DelayTime.Text) <= 255.0) ^ (Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 0.0))
                {
                    Monitor.Enter(this);
                    this.shortvalue = (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_Settings_DelayTime.Text)) << 8);
                    this.SetMaskValue(0xff00L, (ulong) this.shortvalue, 0x15);
                    this.lastvalue = Tb_Settings_DelayTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (1 -> 255)", "Only number (1 -> 255)", MessageBoxButtons.OK);
                    this.Tb_Settings_DelayTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (1 -> 255)", "Only number (1 -> 255)", MessageBoxButtons.OK);
                this.Tb_Settings_DelayTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Each instant-edit radio button writes its own index into the low byte of instantedit:
        /// Temp 0, Humidity 1, DayTemp 2, NightTemp 3, OutsideTemp 4, DHWTemp 5, HeatingCurve 6,
        /// Remote0 to Remote4 7 to 11. Checked is not tested, so a button that becomes unchecked
        /// also writes its index.
        /// </summary>
        private void Rb_Settings_InstantEdit_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(0xffL, 0L, this.instantedit);
            }
        }

        /// <summary>
        /// Index 1 under mask 0xff.
        /// </summary>
        private void Rb_Settings_InstantEdit_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(0xffL, 1L, this.instantedit);
            }
        }

        /// <summary>
        /// Index 2.
        /// </summary>
        private void Rb_Settings_InstantEdit_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(0xffL, 2L, this.instantedit);
            }
        }

        /// <summary>
        /// Index 3.
        /// </summary>
        private void Rb_Settings_InstantEdit_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(0xffL, 3L, this.instantedit);
            }
        }

        /// <summary>
        /// Index 4.
        /// </summary>
        private void Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(0xffL, 4L, this.instantedit);
            }
        }

        /// <summary>
        /// Index 5.
        /// </summary>
        private void Rb_Settings_InstantEdit_DHWTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(0xffL, 5L, this.instantedit);
            }
        }

        /// <summary>
        /// Index 6, the last of the non-remote entries.
        /// </summary>
        private void Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(0xffL, 6L, this.instantedit);
            }
        }

        /// <summary>
        /// Remote entries continue the sequence: Remote0 is index 7.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote0_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(0xffL, 7L, this.instantedit);
            }
        }

        /// <summary>
        /// Remote1 is index 8.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(0xffL, 8L, this.instantedit);
            }
        }

        /// <summary>
        /// Remote2 is index 9.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(0xffL, 9L, this.instantedit);
            }
        }

        /// <summary>
        /// Remote3 is index 10.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(0xffL, 10L, this.instantedit);
            }
        }

        /// <summary>
        /// Remote4 is index 11, the highest index written here.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(0xffL, 11L, this.instantedit);
            }
        }

        /// <summary>
        /// The checkbox maps directly to bit 0x02 of settings: checking it sets the bit, and
        /// unchecking it clears the bit.
        /// </summary>
        private void Chb_Settings_MBReceive_PerPartes_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Settings_MBReceive_PerPartes.Checked)
                {
                    this.SetMaskValue(2L, 2L, this.settings);
                }
                else
                {
                    this.SetMaskValue(2L, 0L, this.settings);
                }
            }
        }

        /// <summary>
        /// Saves the restore point for the timeout combo box.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Cb_Settings_MBReceive_Timeout.Text;
        }

        /// <summary>
        /// Commits on Return. The timeout is stored in steps of 5 in the low byte of mbtimeout, and
        /// the box is rewritten to the stored value. This path neither checks allowwrite nor takes
        /// the form lock.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts [0, 180]. Convert.ToInt64 on the text below needs an integer string,
                    // so "12.5" passes this test but then throws and ends in the catch block.
                    if ((Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) <= 180.0) ^ (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0.0))
                    {
                        // Integer division by 5 truncates: 47 gives 9, and 180 gives 36, which
                        // fits the low byte.
                        long num = Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5L;
                        this.shortvalue = (ushort) num;
                        this.SetMaskValue(0xffL, (ulong) shortvalue, this.mbtimeout);
                        // Shows the value actually stored: 47 is replaced by 45.
                        this.Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(Convert.ToInt64(num * 5L));
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                        this.Cb_Settings_MBReceive_Timeout.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                this.Cb_Settings_MBReceive_Timeout.Text = this.lastvalue;
            }
        }

        private void Cb_Settings_MBReceive_Timeout_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does the same as the Return path when a list item is chosen, but only while allowwrite
        /// is true. Setting Text here shows the box as a multiple of 5.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                try
                {
                    if ((Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) <= 180.0) ^ (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0.0))
                    {
                        // 180 gives 36, written under mask 0xff.
                        long num = Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5L;
                        this.shortvalue = (ushort) num;
                        this.SetMaskValue(0xffL, (ulong) shortvalue, this.mbtimeout);
                        this.Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(Convert.ToInt64(num * 5L));
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                        this.Cb_Settings_MBReceive_Timeout.Text = this.lastvalue;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                    this.Cb_Settings_MBReceive_Timeout.Text = this.lastvalue;
                }
            }
        }

        /// <summary>
        /// Saves the restore point for the answer delay combo box.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Cb_Settings_MBReceive_AnswerDelay.Text;
        }

        /// <summary>
        /// The answer delay uses the same [0, 180] range and step of 5 as the timeout, but goes to
        /// the high byte of the same mbtimeout target. The two settings therefore share one 16-bit
        /// value in separate bytes.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) <= 180.0) ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0.0))
                    {
                        // 47 gives 9, shifted to 0x0900.
                        long num = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5L) << 8;
                        this.shortvalue = (ushort) num;
                        this.SetMaskValue(0xff00L, (ulong) shortvalue, this.mbtimeout);
                        // Undoes the scaling for display: 0x0900 times 5 is 0x2D00, and shifting
                        // right by 8 gives 45.
                        this.Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((num * 5L) >> 8);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                        this.Cb_Settings_MBReceive_AnswerDelay.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                this.Cb_Settings_MBReceive_AnswerDelay.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leaving focus commits with the same steps as the Return path, without an allowwrite
        /// check.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) <= 180.0) ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0.0))
                {
                    // Integer text is required here as well; a decimal string throws and is
                    // restored from lastvalue.
                    long num = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5L) << 8;
                    this.shortvalue = (ushort) num;
                    this.SetMaskValue(0xff00L, (ulong) shortvalue, this.mbtimeout);
                    this.Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((num * 5L) >> 8);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                    this.Cb_Settings_MBReceive_AnswerDelay.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                this.Cb_Settings_MBReceive_AnswerDelay.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits on list selection, and only while allowwrite is true.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                try
                {
                    if ((Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) <= 180.0) ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0.0))
                    {
                        // 180 gives 36, shifted to 0x2400 under mask 0xff00.
                        long num = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5L) << 8;
                        this.shortvalue = (ushort) num;
                        this.SetMaskValue(0xff00L, (ulong) shortvalue, this.mbtimeout);
                        this.Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((num * 5L) >> 8);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                        this.Cb_Settings_MBReceive_AnswerDelay.Text = this.lastvalue;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                    this.Cb_Settings_MBReceive_AnswerDelay.Text = this.lastvalue;
                }
            }
        }

        /// <summary>
        /// Each modes combo box toggles one bit of allowedoperationmodes: "Enabled" sets the bit,
        /// "Disabled" clears it, and any other text writes nothing. Temp uses bit 0x01.
        /// </summary>
        private void Cb_Modes_Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Modes_Temp.Text == "Disabled")
                {
                    this.SetMaskValue(1L, 0L, this.allowedoperationmodes);
                }
                if (Cb_Modes_Temp.Text == "Enabled")
                {
                    this.SetMaskValue(1L, 1L, this.allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Humidity uses bit 0x02.
        /// </summary>
        private void Cb_Modes_Humidity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Modes_Humidity.Text == "Disabled")
                {
                    this.SetMaskValue(2L, 0L, this.allowedoperationmodes);
                }
                if (Cb_Modes_Humidity.Text == "Enabled")
                {
                    this.SetMaskValue(2L, 2L, this.allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// DayTemp uses bit 0x04.
        /// </summary>
        private void Cb_Modes_DayTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Modes_DayTemp.Text == "Disabled")
                {
                    this.SetMaskValue(4L, 0L, this.allowedoperationmodes);
                }
                if (Cb_Modes_DayTemp.Text == "Enabled")
                {
                    this.SetMaskValue(4L, 4L, this.allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// NightTemp uses bit 0x08.
        /// </summary>
        private void Cb_Modes_NightTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Modes_NightTemp.Text == "Disabled")
                {
                    this.SetMaskValue(8L, 0L, this.allowedoperationmodes);
                }
                if (Cb_Modes_NightTemp.Text == "Enabled")
                {
                    this.SetMaskValue(8L, 8L, this.allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// OutsideTemp uses bit 0x10.
        /// </summary>
        private void Cb_Modes_OutsideTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Modes_OutsideTemp.Text == "Disabled")
                {
                    this.SetMaskValue(0x10L, 0L, this.allowedoperationmodes);
                }
                if (Cb_Modes_OutsideTemp.Text == "Enabled")
                {
                    this.SetMaskValue(0x10L, 0x10L, this.allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// DHWTemp uses bit 0x20.
        /// </summary>
        private void Cb_Modes_DHWTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Modes_DHWTemp.Text == "Disabled")
                {
                    this.SetMaskValue(0x20L, 0L, this.allowedoperationmodes);
                }
                if (Cb_Modes_DHWTemp.Text == "Enabled")
                {
                    this.SetMaskValue(0x20L, 0x20L, this.allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// HeatingCurve uses bit 0x80. None of the handlers here writes bit 0x40, 0x200 or 0x400 of
        /// allowedoperationmodes.
        /// </summary>
        private void Cb_Modes_HeatingCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Modes_HeatingCurve.Text == "Disabled")
                {
                    this.SetMaskValue(0x80L, 0L, this.allowedoperationmodes);
                }
                if (Cb_Modes_HeatingCurve.Text == "Enabled")
                {
                    this.SetMaskValue(0x80L, 0x80L, this.allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Remote0 to Remote4 use consecutive bits from 0x800 to 0x8000, the top five bits of the
        /// 16-bit range. Remote0 uses 0x800.
        /// </summary>
        private void Cb_Modes_Remote0_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Modes_Remote0.Text == "Disabled")
                {
                    this.SetMaskValue(0x800L, 0L, this.allowedoperationmodes);
                }
                if (Cb_Modes_Remote0.Text == "Enabled")
                {
                    this.SetMaskValue(0x800L, 0x800L, this.allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Remote1 uses bit 0x1000.
        /// </summary>
        private void Cb_Modes_Remote1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Modes_Remote1.Text == "Disabled")
                {
                    this.SetMaskValue(0x1000L, 0L, this.allowedoperationmodes);
                }
                if (Cb_Modes_Remote1.Text == "Enabled")
                {
                    this.SetMaskValue(0x1000L, 0x1000L, this.allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Remote2 uses bit 0x2000.
        /// </summary>
        private void Cb_Modes_Remote2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Modes_Remote2.Text == "Disabled")
                {
                    this.SetMaskValue(0x2000L, 0L, this.allowedoperationmodes);
                }
                if (Cb_Modes_Remote2.Text == "Enabled")
                {
                    this.SetMaskValue(0x2000L, 0x2000L, this.allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Remote3 uses bit 0x4000.
        /// </summary>
        private void Cb_Modes_Remote3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Modes_Remote3.Text == "Disabled")
                {
                    this.SetMaskValue(0x4000L, 0L, this.allowedoperationmodes);
                }
                if (Cb_Modes_Remote3.Text == "Enabled")
                {
                    this.SetMaskValue(0x4000L, 0x4000L, this.allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// Remote4 uses bit 0x8000, the highest bit written here.
        /// </summary>
        private void Cb_Modes_Remote4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Modes_Remote4.Text == "Disabled")
                {
                    this.SetMaskValue(0x8000L, 0L, this.allowedoperationmodes);
                }
                if (Cb_Modes_Remote4.Text == "Enabled")
                {
                    this.SetMaskValue(0x8000L, 0x8000L, this.allowedoperationmodes);
                }
            }
        }

        /// <summary>
        /// TPG writes bit 0x100 at the literal address 0x40 rather than to allowedoperationmodes.
        /// </summary>
        private void Cb_Modes_TPG_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Modes_TPG.Text == "Disabled")
                {
                    this.SetMaskValue(0x100L, 0L, 0x40);
                }
                if (Cb_Modes_TPG.Text == "Enabled")
                {
                    this.SetMaskValue(0x100L, 0x100L, 0x40);
                }
            }
        }

        /// <summary>
        /// Time writes bit 0x200 at the same address 0x40 as TPG, so the two handlers change
        /// separate bits of one value.
        /// </summary>
        private void Cb_Modes_Time_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Cb_Modes_Time.Text == "Disabled")
                {
                    this.SetMaskValue(0x200L, 0L, 0x40);
                }
                if (Cb_Modes_Time.Text == "Enabled")
                {
                    this.SetMaskValue(0x200L, 0x200L, 0x40);
                }
            }
        }

        /// <summary>
        /// Presence mode uses bit 0x100 of allowedoperationmodes, between HeatingCurve at 0x80 and
        /// Remote0 at 0x800. Unlike the other mode boxes, it writes on every selection change
        /// without checking allowwrite.
        /// </summary>
        private void CbModesPresencemode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CbModesPresencemode.Text == "Disabled")
            {
                this.SetMaskValue(0x100L, 0L, this.allowedoperationmodes);
            }
            if (this.CbModesPresencemode.Text == "Enabled")
            {
                this.SetMaskValue(0x100L, 0x100L, this.allowedoperationmodes);
            }
        }
    }
}
