/*
 * Turns edits on the form's settings controls into masked bit writes through SetMaskValue. Each
 * handler picks a mask and a value already aligned to it, then passes a third argument that
 * selects the target, such as showmode, serialportsettings, mbtimeout or a literal index.
 * Checkboxes own single bits, radio groups and combo boxes put small codes in a low or high byte,
 * and numeric boxes store scaled times. The list, radio and checkbox handlers write nothing unless
 * allowwrite is set. Numeric boxes follow a fixed sequence: Enter saves the text in the shared
 * lastvalue field, then KeyDown on Return or Leave checks the value and writes it, or shows a
 * message box and puts the saved text back.
 */
using Caldelio;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0212 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Maps the DO1 start action onto two bits of relaystartenable: bit 0 (value 1) and bit 8
        /// (value 256). "None" clears both, "Relay On" sets both, and "Relay Off" sets bit 0 and
        /// clears bit 8. Any other text matches no branch, so nothing is written.
        /// </summary>
        private void Cb_Digital_DO1_StartAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                // The lock is on the form object itself, so the two writes below cannot interleave
                // with any other code that locks this same form.
                System.Threading.Monitor.Enter(this);
                try
                {
                    // These are three separate ifs on exact, case-sensitive text. Since the
                    // choices differ, at most one of them can match.
                    if (this.Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        // "None" clears bit 0 before bit 8, while the other two choices write bit
                        // 8 first.
                        this.SetMaskValue(1L, 0L, relaystartenable);
                        this.SetMaskValue(256L, 0L, relaystartenable);
                    }
                    if (this.Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        // For "Relay On" the two writes leave 256 | 1 = 257 under the combined
                        // mask 257.
                        this.SetMaskValue(256L, 256L, relaystartenable);
                        this.SetMaskValue(1L, 1L, relaystartenable);
                    }
                    if (this.Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        // For "Relay Off" the two writes leave 0 in bit 8 and 1 in bit 0, which
                        // reads as 1 under mask 257.
                        this.SetMaskValue(256L, 0L, relaystartenable);
                        this.SetMaskValue(1L, 1L, relaystartenable);
                    }
                }
                catch (System.Exception)
                {
                    // Any exception from the writes lands here. The user sees only a message box,
                    // and execution goes on to release the lock below.
                    string text = "Only numbers";
                    string caption = "Only numbers";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                }
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the wait time, a whole number typed or picked in the combo box, in the high byte
        /// of target 24. For example, "30" becomes 30 &lt;&lt; 8 = 7680 (0x1E00), which lies inside
        /// mask 65280 (0xFF00), so the low byte of that target is not part of the write.
        /// </summary>
        private void Cb_Digital_WaitTime_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Convert.ToInt16 throws FormatException for non-numeric text and
                    // OverflowException for values outside -32768..32767. Both exceptions go to
                    // the catch below.
                    int waitTime = System.Convert.ToInt16(this.Cb_Digital_WaitTime.Text) << 8;
                    this.SetMaskValue(65280L, (long)waitTime, 24);
                }
                catch (System.Exception)
                {
                    string text = "Only number 0 -> 255";
                    string caption = "Only number 0 -> 255";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    // Puts back the text held in lastvalue. That field is shared and is filled by
                    // the Enter handlers of this form.
                    this.Cb_Digital_WaitTime.Text = this.lastvalue;
                }
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Each ShowMode checkbox owns one bit of showmode, from value 1 (Temperature) up to 32768
        /// (SetTemp). Checking sets the bit, unchecking clears it, and the mask limits the write to
        /// that single bit. For example, with only Temperature and Time checked, the bits read 1 +
        /// 4 = 5.
        /// </summary>
        private void Chb_Settings_ShowMode_Temperature_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                bool @checked = this.Chb_Settings_ShowMode_Temperature.Checked;
                if (@checked)
                {
                    this.SetMaskValue(1L, 1L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(1L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Humidity is bit 1 (value 2) of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_Humidity_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                bool @checked = this.Chb_Settings_ShowMode_Humidity.Checked;
                if (@checked)
                {
                    this.SetMaskValue(2L, 2L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(2L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Time is bit 2 (value 4) of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_Time_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                bool @checked = this.Chb_Settings_ShowMode_Time.Checked;
                if (@checked)
                {
                    this.SetMaskValue(4L, 4L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(4L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// DayTemp is bit 3 (value 8) of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_DayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                bool @checked = this.Chb_Settings_ShowMode_DayTemp.Checked;
                if (@checked)
                {
                    this.SetMaskValue(8L, 8L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(8L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// NightTemp is bit 4 (value 16) of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_NightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                bool @checked = this.Chb_Settings_ShowMode_NightTemp.Checked;
                if (@checked)
                {
                    this.SetMaskValue(16L, 16L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(16L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// OutsideTemp is bit 5 (value 32) of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_OutsideTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                bool @checked = this.Chb_Settings_ShowMode_OutsideTemp.Checked;
                if (@checked)
                {
                    this.SetMaskValue(32L, 32L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(32L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// DHWTemp is bit 6 (value 64) of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_DHWTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                bool @checked = this.Chb_Settings_ShowMode_DHWTemp.Checked;
                if (@checked)
                {
                    this.SetMaskValue(64L, 64L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(64L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// HeatingCurve is bit 7 (value 128), the top bit of the low byte of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_HeatingCurve_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                bool @checked = this.Chb_Settings_ShowMode_HeatingCurve.Checked;
                if (@checked)
                {
                    this.SetMaskValue(128L, 128L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(128L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Remote0 through Remote4 take the consecutive bits 8 to 12 (256 to 4096), starting here
        /// with the lowest bit of the high byte.
        /// </summary>
        private void Chb_Settings_ShowMode_Remote0_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                bool @checked = this.Chb_Settings_ShowMode_Remote0.Checked;
                if (@checked)
                {
                    this.SetMaskValue(256L, 256L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(256L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Remote1 is bit 9 (value 512) of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_Remote1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                bool @checked = this.Chb_Settings_ShowMode_Remote1.Checked;
                if (@checked)
                {
                    this.SetMaskValue(512L, 512L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(512L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Remote2 is bit 10 (value 1024) of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_Remote2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                bool @checked = this.Chb_Settings_ShowMode_Remote2.Checked;
                if (@checked)
                {
                    this.SetMaskValue(1024L, 1024L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(1024L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Remote3 is bit 11 (value 2048) of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_Remote3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                bool @checked = this.Chb_Settings_ShowMode_Remote3.Checked;
                if (@checked)
                {
                    this.SetMaskValue(2048L, 2048L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(2048L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Remote4 is bit 12 (value 4096), the last of the five remote bits.
        /// </summary>
        private void Chb_Settings_ShowMode_Remote4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                bool @checked = this.Chb_Settings_ShowMode_Remote4.Checked;
                if (@checked)
                {
                    this.SetMaskValue(4096L, 4096L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(4096L, 0L, this.showmode);
                }
            }
        }
        /// <summary>
        /// TPO is bit 13 (value 8192) of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_TPO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                bool @checked = this.Chb_Settings_ShowMode_TPO.Checked;
                if (@checked)
                {
                    this.SetMaskValue(8192L, 8192L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(8192L, 0L, this.showmode);
                }
            }
        }
        /// <summary>
        /// CO2 is bit 14 (value 16384) of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_CO2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                bool @checked = this.Chb_Settings_ShowMode_CO2.Checked;
                if (@checked)
                {
                    this.SetMaskValue(16384L, 16384L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(16384L, 0L, this.showmode);
                }
            }
        }
        /// <summary>
        /// SetTemp is bit 15 (value 32768), the highest of the sixteen showmode bits these
        /// checkboxes cover.
        /// </summary>
        private void Chb_Settings_ShowMode_SetTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                bool @checked = this.Chb_Settings_ShowMode_SetTemp.Checked;
                if (@checked)
                {
                    this.SetMaskValue(32768L, 32768L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(32768L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Puts a 4-bit number in bits 8-11 of target 22 by shifting the text left by 8 and writing
        /// it under mask 3840 (0x0F00). For example, "3" gives 3 &lt;&lt; 8 = 768. The LongEdit
        /// handler below uses bits 12-15 of the same target, so the two choices share one 16-bit
        /// value without overlapping.
        /// </summary>
        private void Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                // No try/catch surrounds this conversion. Non-numeric text, or a shifted result
                // that Convert.ToUInt16 cannot hold (above 65535), raises an exception out of the
                // event handler.
                this.shortvalue = System.Convert.ToUInt16(System.Convert.ToInt64(this.Chb_Settings_KnobSettings_InstantEdit.Text) << 8);
                this.SetMaskValue(3840L, (long)((int)this.shortvalue), 22);
            }
        }

        /// <summary>
        /// Uses the same scheme shifted by 12 under mask 61440 (0xF000), so "2" gives 8192. Values
        /// 0 to 15 fit in the mask, but "16" gives 65536, which Convert.ToUInt16 rejects with
        /// OverflowException.
        /// </summary>
        private void Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.shortvalue = System.Convert.ToUInt16(System.Convert.ToInt64(this.Chb_Settings_KnobSettings_LongEdit.Text) << 12);
                this.SetMaskValue(61440L, (long)((int)this.shortvalue), 22);
            }
        }

        /// <summary>
        /// The QuickEditMode radio buttons share mask 65280 on quckeditmodenumber, each writing a
        /// mode code into the high byte. The codes are None 0, PresenceMode 1 (256), DayNIghtMode 2
        /// (512), Fan 3 (768), HeatCoolMode 4 (1024), ChangeShowMode 5 (1280) and UserPatternMode 6
        /// (1536).
        /// </summary>
        private void Rb_Settings_QuickEditMode_None_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                // Writing 0 under the full high-byte mask covers every bit a sibling radio
                // button's code could have set.
                this.SetMaskValue(65280L, 0L, this.quckeditmodenumber);
            }
        }
        private void Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(65280L, 256L, this.quckeditmodenumber);
            }
        }
        private void Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(65280L, 512L, this.quckeditmodenumber);
            }
        }
        private void Rb_Settings_QuickEditMode_Fan_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(65280L, 768L, this.quckeditmodenumber);
            }
        }
        private void Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(65280L, 1024L, this.quckeditmodenumber);
            }
        }
        private void Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(65280L, 1280L, this.quckeditmodenumber);
            }
        }
        /// <summary>
        /// Code 6 is passed through the shortvalue field here rather than as a literal; 1536 = 6
        /// &lt;&lt; 8, the same form as the other codes.
        /// </summary>
        private void Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.shortvalue = 1536;
                this.SetMaskValue(65280L, (long)((int)this.shortvalue), this.quckeditmodenumber);
            }
        }

        /// <summary>
        /// Parity takes the low two bits of serialportsettings (mask 3): None 0, Even 1, Odd 2. The
        /// stop-bits handler below uses bit 2 of the same target, so Even with two stop bits reads
        /// 1 + 4 = 5 across both handlers.
        /// </summary>
        private void Cb_Settings_SerialPort_Parity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Cb_Settings_SerialPort_Parity.Text == "None")
                {
                    this.SetMaskValue(3L, 0L, serialportsettings);
                }
                if (this.Cb_Settings_SerialPort_Parity.Text == "Even")
                {
                    this.SetMaskValue(3L, 1L, serialportsettings);
                }
                if (this.Cb_Settings_SerialPort_Parity.Text == "Odd")
                {
                    this.SetMaskValue(3L, 2L, serialportsettings);
                }
            }
        }

        /// <summary>
        /// Stop bits are a single flag with value 4: "One" clears it and "Two" sets it. Any other
        /// text writes nothing.
        /// </summary>
        private void Cb_Settings_SerialPort__StopBits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Cb_Settings_SerialPort__StopBits.Text == "One")
                {
                    this.SetMaskValue(4L, 0L, serialportsettings);
                }
                if (this.Cb_Settings_SerialPort__StopBits.Text == "Two")
                {
                    this.SetMaskValue(4L, 4L, serialportsettings);
                }
            }
        }
        /// <summary>
        /// Saves the box's text in lastvalue, the fallback that KeyDown and Leave restore when an
        /// entry is rejected. Every Enter handler overwrites this same field, so this must run
        /// before those handlers for the restore to show this box's own previous text.
        /// </summary>
        private void Tb_Settings_ShowTime_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_Settings_ShowTime.Text;
        }

        /// <summary>
        /// Acts only when Return is pressed; other keys pass through without any effect. It accepts
        /// 0 to 25 and stores ten times the value in the low byte of the showtime target.
        /// </summary>
        private void Tb_Settings_ShowTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (System.Convert.ToDouble(this.Tb_Settings_ShowTime.Text) <= 25.0 ^ System.Convert.ToDouble(this.Tb_Settings_ShowTime.Text) < 0.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Scales the value to tenths: "2.5" gives 25, and "25" gives 250, the
                        // largest accepted value, which still fits mask 255. Convert.ToInt64
                        // rounds to the nearest integer with ties to even, so "1.25" (12.5)
                        // becomes 12.
                        this.shortvalue = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Settings_ShowTime.Text) * 10.0);
                        this.SetMaskValue(255L, (long)((int)this.shortvalue), this.showtime);
                        // lastvalue is updated only after a successful write, so a later rejection
                        // restores this accepted text.
                        this.lastvalue = this.Tb_Settings_ShowTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 25)";
                        string caption = "Only number (0 -> 25)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        // Only out-of-range numbers reach this branch. Text that cannot be parsed
                        // throws instead and reaches the catch, which does the same restore.
                        this.Tb_Settings_ShowTime.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string text = "Only number (0 -> 25)";
                string caption = "Only number (0 -> 25)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                this.Tb_Settings_ShowTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write when focus leaves the box, so a value typed without
        /// pressing Return is still stored. Pressing Return and then leaving writes the same value
        /// twice. Like the other text-box handlers, it does not test allowwrite.
        /// </summary>
        private void Tb_Settings_ShowTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_Settings_ShowTime.Text) <= 25.0 ^ System.Convert.ToDouble(this.Tb_Settings_ShowTime.Text) < 0.0)
                {
                    System.Threading.Monitor.Enter(this);
                    this.shortvalue = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Settings_ShowTime.Text) * 10.0);
                    this.SetMaskValue(255L, (long)((int)this.shortvalue), this.showtime);
                    this.lastvalue = this.Tb_Settings_ShowTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 25)";
                    string caption = "Only number (0 -> 25)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    this.Tb_Settings_ShowTime.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                string text = "Only number (0 -> 25)";
                string caption = "Only number (0 -> 25)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                this.Tb_Settings_ShowTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the edit-return-time text as the restore point in the shared lastvalue field.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_Settings_EditReturnTime.Text;
        }

        /// <summary>
        /// Stores the edit return time, accepted above 0 and up to 25, as tenths in the high byte
        /// of the editreturntime target.
        /// </summary>
        private void Tb_Settings_EditReturnTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Here the second test is <= 0, so zero fails as well: for 0 both sides are
                    // true and the XOR is false, while 0.1 passes. A value such as 0.01 passes the
                    // test, but its scaled 0.1 is rounded by Convert.ToInt64 to 0.
                    if (System.Convert.ToDouble(this.Tb_Settings_EditReturnTime.Text) <= 25.0 ^ System.Convert.ToDouble(this.Tb_Settings_EditReturnTime.Text) <= 0.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Tenths are shifted into bits 8-15 to fit mask 65280. For example, "12.5"
                        // gives 125 << 8 = 32000, and the maximum 25 gives 250 << 8 = 64000, which
                        // is still inside a ushort.
                        this.shortvalue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Settings_EditReturnTime.Text) * 10.0) << 8);
                        this.SetMaskValue(65280L, (long)((int)this.shortvalue), this.editreturntime);
                        this.lastvalue = this.Tb_Settings_EditReturnTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0,01 -> 25)";
                        string caption = "Only number (0,01 -> 25)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        this.Tb_Settings_EditReturnTime.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string text = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                this.Tb_Settings_EditReturnTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return-key check and write when focus leaves the box.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_Settings_EditReturnTime.Text) <= 25.0 ^ System.Convert.ToDouble(this.Tb_Settings_EditReturnTime.Text) <= 0.0)
                {
                    System.Threading.Monitor.Enter(this);
                    this.shortvalue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Settings_EditReturnTime.Text) * 10.0) << 8);
                    this.SetMaskValue(65280L, (long)((int)this.shortvalue), this.editreturntime);
                    this.lastvalue = this.Tb_Settings_EditReturnTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0,01 -> 25)";
                    string caption = "Only number (0,01 -> 25)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    this.Tb_Settings_EditReturnTime.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                string text = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                this.Tb_Settings_EditReturnTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the long-push-time text as the shared restore point.
        /// </summary>
        private void Tb_Settings_LongPushTime_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_Settings_LongPushTime.Text;
        }
        /// <summary>
        /// Uses the same range test as the edit return time, which excludes zero. The tenths go
        /// unshifted into the low byte (mask 255) of the longpushtime target: "0.5" gives 5 and
        /// "25" gives 250.
        /// </summary>
        private void Tb_Settings_LongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (System.Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) <= 25.0 ^ System.Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) <= 0.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        this.shortvalue = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) * 10.0);
                        this.SetMaskValue(255L, (long)((int)this.shortvalue), this.longpushtime);
                        this.lastvalue = this.Tb_Settings_LongPushTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0,01 -> 25)";
                        string caption = "Only number (0,01 -> 25)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        this.Tb_Settings_LongPushTime.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string text = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                this.Tb_Settings_LongPushTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss counterpart of the Return handler above, with an identical check and
        /// write.
        /// </summary>
        private void Tb_Settings_LongPushTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) <= 25.0 ^ System.Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) <= 0.0)
                {
                    System.Threading.Monitor.Enter(this);
                    this.shortvalue = (ushort)System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) * 10.0);
                    this.SetMaskValue(255L, (long)((int)this.shortvalue), this.longpushtime);
                    this.lastvalue = this.Tb_Settings_LongPushTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0,01 -> 25)";
                    string caption = "Only number (0,01 -> 25)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    this.Tb_Settings_LongPushTime.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                string text = "Only number (0,01 -> 25)";
                string caption = "Only number (0,01 -> 25)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                this.Tb_Settings_LongPushTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the delay-time text as the shared restore point.
        /// </summary>
        private void Tb_Settings_DelayTime_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_Settings_DelayTime.Text;
        }
        /// <summary>
        /// The delay time is a count from 0 to 255, written into the high byte of target 24's
        /// neighbour, the literal target index 21.
        /// </summary>
        private void Tb_Settings_DelayTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // This test uses & instead of XOR, so both comparisons are always evaluated
                    // and both must hold. As a result 0 and 255 pass, while -1 and 256 are
                    // rejected.
                    if (System.Convert.ToDouble(this.Tb_Settings_DelayTime.Text) <= 255.0 & System.Convert.ToDouble(this.Tb_Settings_DelayTime.Text) >= 0.0)
                    {
                        System.Threading.Monitor.Enter(this);
                        // The double is rounded to a whole number before the shift. So "254.6"
                        // becomes 255, and 255 << 8 = 65280, exactly the mask; "100" gives 25600.
                        this.shortvalue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Settings_DelayTime.Text)) << 8);
                        this.SetMaskValue(65280L, (long)((int)this.shortvalue), 21);
                        this.lastvalue = this.Tb_Settings_DelayTime.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        this.Tb_Settings_DelayTime.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string text = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                this.Tb_Settings_DelayTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same validation and write as the Return path when focus leaves the box.
        /// </summary>
        private void Tb_Settings_DelayTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.Tb_Settings_DelayTime.Text) <= 255.0 & System.Convert.ToDouble(this.Tb_Settings_DelayTime.Text) >= 0.0)
                {
                    System.Threading.Monitor.Enter(this);
                    this.shortvalue = (ushort)(System.Convert.ToInt64(System.Convert.ToDouble(this.Tb_Settings_DelayTime.Text)) << 8);
                    this.SetMaskValue(65280L, (long)((int)this.shortvalue), 21);
                    this.lastvalue = this.Tb_Settings_DelayTime.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    this.Tb_Settings_DelayTime.Text = this.lastvalue;
                }
            }
            catch (System.Exception)
            {
                string text = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                this.Tb_Settings_DelayTime.Text = this.lastvalue;
            }
        }
        /// <summary>
        /// The InstantEdit radio group writes a code from 0 to 11 into the low byte (mask 255) of
        /// the instantedit target. The codes are Temp 0, Humidity 1, DayTemp 2, NightTemp 3,
        /// OutsideTemp 4, DHWTemp 5 and HeatingCurve 6.
        /// </summary>
        private void Rb_Settings_InstantEdit_Temp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(255L, 0L, this.instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Humidity_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(255L, 1L, this.instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_DayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(255L, 2L, this.instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_NightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(255L, 3L, this.instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(255L, 4L, this.instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_DHWTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(255L, 5L, this.instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(255L, 6L, this.instantedit);
            }
        }
        /// <summary>
        /// The remote choices start here at code 7 and go up by one to 11 for Remote4.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote0_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(255L, 7L, this.instantedit);
            }
        }

        private void Rb_Settings_InstantEdit_Remote1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(255L, 8L, this.instantedit);
            }
        }

        private void Rb_Settings_InstantEdit_Remote2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(255L, 9L, this.instantedit);
            }
        }

        private void Rb_Settings_InstantEdit_Remote3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(255L, 10L, this.instantedit);
            }
        }

        /// <summary>
        /// Code 11 is the highest in this group and needs only 4 of the 8 bits the mask allows.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                this.SetMaskValue(255L, 11L, this.instantedit);
            }
        }
        /// <summary>
        /// PerPartes is bit 1 (value 2) of the settings target. Checking sets it and unchecking
        /// clears it, and the mask limits the write to that bit.
        /// </summary>
        private void Chb_Settings_MBReceive_PerPartes_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                bool @checked = this.Chb_Settings_MBReceive_PerPartes.Checked;
                if (@checked)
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
        /// Saves the timeout text as the restore point for both the Return path and the
        /// list-selection path.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Cb_Settings_MBReceive_Timeout.Text;
        }
        /// <summary>
        /// Accepts 0 to 180 with the same XOR test as the show time, and stores the value in units
        /// of 5 in the low byte of mbtimeout. Unlike the time boxes, it takes no lock.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (System.Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) <= 180.0 ^ System.Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) < 0.0)
                    {
                        // Convert.ToInt64 parses the text as an integer, so a decimal such as
                        // "12.5" passes the double test above but throws here and ends in the
                        // catch. Integer division truncates: "47" gives 9, and 180 gives 36.
                        long mbReceiveTimeout = System.Convert.ToInt64(this.Cb_Settings_MBReceive_Timeout.Text) / 5L;
                        this.shortvalue = (ushort)mbReceiveTimeout;
                        this.SetMaskValue(255L, (long)((int)this.shortvalue), this.mbtimeout);
                        // Writes the stored value back into the box, so "47" is shown again as
                        // "45", a multiple of 5.
                        this.Cb_Settings_MBReceive_Timeout.Text = System.Convert.ToString(mbReceiveTimeout * 5L);
                    }
                    else
                    {
                        string text = "Only number (0 -> 180)";
                        string caption = "Only number (0 -> 180)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        this.Cb_Settings_MBReceive_Timeout.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string text = "Only number (0 -> 180)";
                string caption = "Only number (0 -> 180)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                this.Cb_Settings_MBReceive_Timeout.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leaving this box writes nothing; the timeout is stored only on Return or on a list
        /// selection.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Leave(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// A pick from the list runs the same range check, division by 5 and write-back of the
        /// rounded text as the Return path, but only when allowwrite is set.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                try
                {
                    if (System.Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) <= 180.0 ^ System.Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) < 0.0)
                    {
                        long mbReceiveTimeout = System.Convert.ToInt64(this.Cb_Settings_MBReceive_Timeout.Text) / 5L;
                        this.shortvalue = (ushort)mbReceiveTimeout;
                        this.SetMaskValue(255L, (long)((int)this.shortvalue), this.mbtimeout);
                        this.Cb_Settings_MBReceive_Timeout.Text = System.Convert.ToString(mbReceiveTimeout * 5L);
                    }
                    else
                    {
                        string text = "Only number (0 -> 180)";
                        string caption = "Only number (0 -> 180)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        this.Cb_Settings_MBReceive_Timeout.Text = this.lastvalue;
                    }
                }
                catch (System.Exception)
                {
                    string text = "Only number (0 -> 180)";
                    string caption = "Only number (0 -> 180)";
                    System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                    this.Cb_Settings_MBReceive_Timeout.Text = this.lastvalue;
                }
            }
        }

        /// <summary>
        /// Saves the answer-delay text as the shared restore point.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Cb_Settings_MBReceive_AnswerDelay.Text;
        }
        /// <summary>
        /// The answer delay uses the high byte of mbtimeout, the same target whose low byte holds
        /// the receive timeout. It is likewise stored in units of 5 over 0 to 180.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (System.Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) <= 180.0 ^ System.Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) < 0.0)
                    {
                        // Division binds tighter than the shift, so this is (value / 5) << 8. For
                        // example, "47" gives 9 << 8 = 2304, which lies inside mask 65280.
                        long mbReceiveAnswerDelay = System.Convert.ToInt64(this.Cb_Settings_MBReceive_AnswerDelay.Text) / 5L << 8;
                        this.shortvalue = (ushort)mbReceiveAnswerDelay;
                        this.SetMaskValue(65280L, (long)((int)this.shortvalue), this.mbtimeout);
                        // Multiplication binds tighter than the shift, so the text becomes (2304 *
                        // 5) >> 8 = 11520 >> 8 = 45. That is the stored delay, rounded down to a
                        // multiple of 5.
                        this.Cb_Settings_MBReceive_AnswerDelay.Text = System.Convert.ToString(mbReceiveAnswerDelay * 5L >> 8);
                    }
                    else
                    {
                        string text = "Only number (0 -> 180)";
                        string caption = "Only number (0 -> 180)";
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                        this.Cb_Settings_MBReceive_AnswerDelay.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                string text = "Only number (0 -> 180)";
                string caption = "Only number (0 -> 180)";
                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(text, caption, buttons);
                this.Cb_Settings_MBReceive_AnswerDelay.Text = this.lastvalue;
            }
        }
    }
}
