/*
 * Handles the settings and modes pages of the form. Each text box, combo box, radio button and
 * check box checks its input, scales it into a byte or a single bit, and passes it to SetMaskValue
 * with a mask and a register identifier. Numeric boxes commit on Return or on leaving the box, and
 * combo boxes on Return or on a list selection. Bad or unparsable input shows a range message and
 * restores the text that the Enter handlers saved in the shared lastvalue field. Most selection
 * handlers write only while allowwrite is true, and the numeric handlers build their result in the
 * shared shortvalue field, several of them under a lock on the form.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.IO.Ports;


namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0221 : Form
    {      
        // Settings - Dashboard
        private void Tb_Settings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts exactly 0 to 25. For 10 the left test is true and the right
                    // false, so it passes. For -3 both tests are true and for 30 both are false,
                    // so either one gives false and the else branch runs.
                    if (Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0)
                    {
                        // The lock on the form instance covers the shared shortvalue field and the
                        // SetMaskValue call, so they are serialized with any other code that locks
                        // the same form.
                        Monitor.Enter(this);
                        try
                        {
                        // The value is stored in tenths: 2.5 becomes 25, and 25 becomes 250, which
                        // still fits in a byte. Convert.ToInt64 rounds to a whole number, so extra
                        // decimals are lost: 2.54 gives 25.4, stored as 25.
                        shortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * (0x0A));
                        // Mask 0xFF targets the low byte of the showtime register.
                        SetMaskValue(0xFF, shortvalue, showtime);
                        // lastvalue changes only after a successful write, so it becomes the text
                        // restored the next time input is rejected.
                        lastvalue = Tb_Settings_ShowTime.Text;
                        }
                        finally
                        {
                            // The finally releases the lock even if SetMaskValue throws; the
                            // exception then reaches the outer catch and shows the range message.
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                        // One lastvalue field serves every box on these pages, so this restores
                        // whatever the most recently entered box or the last successful write left
                        // there.
                        Tb_Settings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception) {
                MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs the same check and write as the Return path when focus leaves the box, so a typed
        /// value is committed even without pressing Return. Leaving with unchanged valid text
        /// writes the same value again.
        /// </summary>
        private void Tb_Settings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0)
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * (0x0A));
                    SetMaskValue(0xFF, shortvalue, showtime);
                    lastvalue = Tb_Settings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                    Tb_Settings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 25)", "Only number (0 -> 25)", MessageBoxButtons.OK);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the text on entry so that a rejected edit in this box can be rolled back.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Enter(object sender, EventArgs e) {
            lastvalue = Tb_Settings_EditReturnTime.Text;
        }
        private void Tb_Settings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The right-hand test here is <= 0, so the accepted range is above 0 up to 25.
                    // Zero makes both tests true and is rejected, while 0.5 passes.
                    if (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // The value in tenths is shifted into the high byte: 1.5 gives 15, which
                        // becomes 0x0F00 (3840). A value such as 0.01 passes the check, but 0.1
                        // rounds to 0, so the byte is written as zero.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * (0x0A)) << 8);
                        // Mask 0xFF00 confines the write to the high byte of editreturntime.
                        SetMaskValue(0xFF00, shortvalue, editreturntime);  
                        lastvalue = Tb_Settings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {                      
                        MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                        Tb_Settings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Commits the return time when focus leaves, using the same range, scaling and high-byte
        /// shift as the Return path.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0)
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * (0x0A)) << 8);
                    SetMaskValue(0xFF00, shortvalue, editreturntime);         
                    lastvalue = Tb_Settings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                    Tb_Settings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the current text so that a rejected long-push entry can be restored.
        /// </summary>
        private void Tb_Settings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_LongPushTime.Text;
        }
        private void Tb_Settings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Uses the same range as the return time, above 0 up to 25, but the result
                    // stays in the low byte with mask 0xFF.
                    if (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        // Example: 0.8 gives 8 (0x0008), and 25 gives 250 (0x00FA).
                        shortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text) * (0x0A));
                        SetMaskValue(0xFF, shortvalue, longpushtime);            
                        lastvalue = Tb_Settings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                        Tb_Settings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Commits the long-push time on leaving the box, with the same check and low-byte write as
        /// the Return path.
        /// </summary>
        private void Tb_Settings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25 ^ Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0)
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text) * (0x0A));
                    SetMaskValue(0xFF, shortvalue, longpushtime);             
                    lastvalue = Tb_Settings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                    Tb_Settings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0,01 -> 25)", "Only number (0,01 -> 25)", MessageBoxButtons.OK);
                Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the current text so that a rejected delay entry can be restored.
        /// </summary>
        private void Tb_Settings_DelayTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_DelayTime.Text;
        }
        private void Tb_Settings_DelayTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The non-short-circuit & evaluates both parses and accepts 0 to 255
                    // inclusive. These values are whole units, not tenths.
                    if (Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255 & Convert.ToDouble(Tb_Settings_DelayTime.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // There is no scaling, only rounding and a shift: 200 becomes 0xC800, and
                        // 255 becomes 0xFF00, the largest high byte a ushort can hold. 12.6 rounds
                        // to 13 before the shift.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_DelayTime.Text)) << 8);
                        // Register 21 is given as a number rather than a named field, and mask
                        // 0xFF00 selects its high byte.
                        SetMaskValue(0xFF00, shortvalue, 21);                     
                        lastvalue = Tb_Settings_DelayTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                        Tb_Settings_DelayTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Commits the delay when focus leaves, with the same 0 to 255 check and high-byte write as
        /// the Return path.
        /// </summary>
        private void Tb_Settings_DelayTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255 & Convert.ToDouble(Tb_Settings_DelayTime.Text) >= 0)
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_DelayTime.Text)) << 8);
                    SetMaskValue(0xFF00, shortvalue, 21);               
                    lastvalue = Tb_Settings_DelayTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                    Tb_Settings_DelayTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", MessageBoxButtons.OK);
                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Each InstantEdit radio button writes its own code, 0x00 to 0x0B, into the low byte of
        /// instantedit, and only while allowwrite is true. The handler does not read Checked, so it
        /// also runs when this button is cleared by another selection.
        /// </summary>
        private void Rb_Settings_InstantEdit_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x00, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x01, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x02, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x03, instantedit);
            }
        }
        /// <summary>
        /// Code 0x04; the codes rise by one in the order the buttons appear here.
        /// </summary>
        private void Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x04, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_DHWTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x05, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x06, instantedit);
            }
        }
        /// <summary>
        /// Remote0 to Remote4 take codes 0x07 to 0x0B, the highest codes written to instantedit.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote0_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x07, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x08, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x09, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x0A, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xFF, 0x0B, instantedit);
            }
        }
        // Settings - Plugin
        // MB Receiver depart  
        private void Chb_Settings_MBReceive_PerPartes_CheckedChanged(object sender, EventArgs e)
        {
            // Only bit 1 (0x0002) of settings is masked. Checking the box passes 0x0002 and
            // clearing it passes 0x0000 under the same mask.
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
        // USART - Receiving timeout  
        private void Cb_Settings_MBReceive_Timeout_Enter(object sender, EventArgs e)
        {
            // Saves the current combo box text so that a rejected timeout entry can be restored.
            lastvalue = Cb_Settings_MBReceive_Timeout.Text;
        }
        private void Cb_Settings_MBReceive_Timeout_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Uses the same XOR range check, here accepting 0 to 180.
                    if (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180 ^ Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0)
                    {
                        // Convert.ToInt64 on the text accepts only whole numbers, so text such as
                        // 12.5 throws and reaches the catch. Integer division stores the timeout
                        // in steps of 5: 47 gives 9, and 180 gives 36.
                        long valueraw = Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5;                       
                        shortvalue = (ushort)(valueraw);
                        // The low byte of mbtimeout holds this timeout; the AnswerDelay handlers
                        // write the high byte of the same register, so the two settings share it.
                        SetMaskValue(0x00FF, shortvalue, mbtimeout);
                        // The box is rewritten with the stored step count times 5, so an entry of
                        // 47 is shown as 45. lastvalue is not updated here.
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(valueraw * 5);
                    }
                    else
                    {                       
                        MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                        Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                Cb_Settings_MBReceive_Timeout.Text = lastvalue;
            }
        }
        /// <summary>
        /// Empty: leaving this box commits nothing, so a typed timeout is written only on Return or
        /// through a list selection.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Leave(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// A list selection is written only while allowwrite is true, using the same check, steps
        /// of 5 and display rewrite as the Return path.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180 ^ Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0)
                    {
                        long valueraw = Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5;                       
                        shortvalue = (ushort)(valueraw);
                        SetMaskValue(0x00FF, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(valueraw * 5);                     
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                        Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                    Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                }
            }
        }
        // USART - Answer delay (for transmitter).   
        private void Cb_Settings_MBReceive_AnswerDelay_Enter(object sender, EventArgs e)
        {
            // Saves the current text so that a rejected answer delay can be restored.
            lastvalue = Cb_Settings_MBReceive_AnswerDelay.Text;
        }
        private void Cb_Settings_MBReceive_AnswerDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180 ^ Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0)
                    {
                        // The step count is shifted into the high byte: 47 gives 9 steps, then
                        // 0x0900 (2304). 180 gives 36 steps, 0x2400.
                        long valueraw = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;                        
                        shortvalue = (ushort)valueraw;
                        SetMaskValue(0xFF00, shortvalue, mbtimeout);
                        // Multiplying by 5 before shifting back gives the same result as shifting
                        // first, because the low 8 bits are zero: 2304 times 5 is 11520, and 11520
                        // >> 8 is 45.
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((valueraw * 5) >> 8);                     
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                        Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }
        /// <summary>
        /// Unlike the timeout box, this box also commits when focus leaves it, with the same steps
        /// of 5 and high-byte write.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180 ^ Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0)
                {
                    long valueraw = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;                    
                    shortvalue = (ushort)valueraw;
                    SetMaskValue(0xFF00, shortvalue, mbtimeout);
                    Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((valueraw * 5) >> 8);                  
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }
        /// <summary>
        /// A list selection is written only while allowwrite is true; otherwise the chosen text
        /// stays on screen without a write.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180 ^ Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0)
                    {
                        long valueraw = (Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;                       
                        shortvalue = (ushort)valueraw;
                        SetMaskValue(0xFF00, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((valueraw * 5) >> 8);                      
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                        Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Only number (0 -> 180)", "Only number (0 -> 180)", MessageBoxButtons.OK);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
        }

        // Settings - Modes
        // Allowed operation modes Temperature 
        private void Cb_Modes_Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each Modes combo box maps Enabled or Disabled to one bit of allowedoperationmodes,
            // and any other text writes nothing. Temp uses bit 0 (0x0001).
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
        // Allowed operation modes Humidity 
        private void Cb_Modes_Humidity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Humidity uses bit 1 (0x0002) of the same register.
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
        // Allowed operation modes DayTemp 
        private void Cb_Modes_DayTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // DayTemp uses bit 2 (0x0004).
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
        // Allowed operation modes NightTemp 
        private void Cb_Modes_NightTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // NightTemp uses bit 3 (0x0008).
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
        // Allowed operation modes OutsideTemp 
        private void Cb_Modes_OutsideTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // OutsideTemp uses bit 4 (0x0010).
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
        // Allowed operation modes DHWTemp 
        private void Cb_Modes_DHWTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // DHWTemp uses bit 5 (0x0020).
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
        // Allowed operation modes HeatingCurve 
        private void Cb_Modes_HeatingCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            // HeatingCurve uses bit 7 (0x0080); bit 6 (0x0040) is not written by any handler here.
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
        // Allowed operation modes Remote0 
        private void Cb_Modes_Remote0_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Remote0 to Remote4 use bits 11 to 15 (0x0800 to 0x8000) of allowedoperationmodes.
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
        // Allowed operation modes Remote1 
        private void Cb_Modes_Remote1_SelectedIndexChanged(object sender, EventArgs e)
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
        // Allowed operation modes Remote2 
        private void Cb_Modes_Remote2_SelectedIndexChanged(object sender, EventArgs e)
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
        // Allowed operation modes Remote3 
        private void Cb_Modes_Remote3_SelectedIndexChanged(object sender, EventArgs e)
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
        // Allowed operation modes Remote4 
        private void Cb_Modes_Remote4_SelectedIndexChanged(object sender, EventArgs e)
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
        // Allowed operation modes TPG 
        private void Cb_Modes_TPG_SelectedIndexChanged(object sender, EventArgs e)
        {
            // TPG writes bit 8 (0x0100) of register 64, which is given as a number. The same bit
            // of allowedoperationmodes belongs to the presence mode handler instead.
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
        // Allowed operation modes Time 
        private void Cb_Modes_Time_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Time writes bit 9 (0x0200) of register 64.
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
        // Allowed operation modes Presencemode
        private void CbModesPresencemode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the other mode handlers, this one does not check allowwrite, so every change
            // of its text writes bit 8 (0x0100) of allowedoperationmodes.
            if (CbModesPresencemode.Text == "Disabled")
            {
                SetMaskValue(0x0100, 0x0000, allowedoperationmodes);
            }
            if (CbModesPresencemode.Text == "Enabled")
            {
                SetMaskValue(0x0100, 0x0100, allowedoperationmodes);
            }       
        }
        // Presence set   
        private void BtModesPresenceReset_Click(object sender, EventArgs e)
        {
            // All six presence radio buttons are cleared before the register is reset, so the
            // form shows no selection.
            RbModesPresenceSetComfort.Checked = false;
            RbModesPresenceSetStandby.Checked = false;
            RbModesPresenceSetOff.Checked = false;
            RbModesPresenceSetParty.Checked = false;
            RbModesPresenceSetAuto.Checked = false;
            RbModesPresenceSetVacation.Checked = false;

            // Mask 0xFF with value zero clears the low byte of setpresencemode once the radio
            // buttons are cleared.
            SetMaskValue(0xFF, 0x0000, setpresencemode);
        }
        private void BtModesPresenceWriteToEeprom_Click(object sender, EventArgs e) {           
            // Passes the presencemodeeditmask register to SetValuetoeeprom; the presence check
            // boxes below set its bits.
            SetValuetoeeprom(presencemodeeditmask);
        }
        private void ChbModesPresenceComfort_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0 of presencemodeeditmask follows the Comfort check box. The matching Set radio
            // button is enabled only while the bit is set, so only modes included in the edit mask
            // can be picked on the form.
            if (ChbModesPresenceComfort.Checked == true)
            {
                SetMaskValue(0x0001, 0x0001, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0001, 0x0000, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = false;
            }
        }
        private void ChbModesPresenceStandby_CheckedChanged(object sender, EventArgs e)
        {
            // Standby uses bit 1 (0x0002) in the same way and enables or disables its own Set
            // radio button.
            if (ChbModesPresenceStandby.Checked == true)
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

    }
}
