/*
 * Turns the form's settings and operation-mode controls into masked writes through
 * SetMaskValue(mask, value, target), where the mask marks the bits or byte of the target that the
 * value fills. Numeric text boxes and combo boxes parse their text, check a range, scale or round
 * the number and shift it into the low or high byte. Check boxes, radio buttons and
 * Enabled/Disabled combos write fixed bit patterns instead. The numeric handlers share the
 * lastvalue field: Enter handlers store the current text there, and a rejected or unparsable entry
 * shows a message box and puts that text back. Some handlers write only while allowwrite is true,
 * and the presence and day/night check boxes also enable or disable the radio button that goes
 * with their bit.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Threading;
using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0206 : System.Windows.Forms.Form
    {
        private void Tb_Settings_EditReturnTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The XOR is true only when the first test holds and the second fails, which means
                // 0 < x <= 25. For example, 12.5 gives true ^ false = true, 0 gives true ^ true =
                // false and 30 gives false ^ false = false, so both ends are rejected by the same
                // expression.
                if (((Convert.ToDouble(this.Tb_Settings_EditReturnTime.Text) <= 25.0) ^ (Convert.ToDouble(this.Tb_Settings_EditReturnTime.Text) <= 0.0)))
                {
                    // The form's monitor is held across the three writes, so code that also locks
                    // on this form can't run between setting shortvalue, writing it and recording
                    // lastvalue.
                    Monitor.Enter(this);
                    // The value is scaled by 10 and then rounded by Convert.ToInt64, which rounds
                    // to the nearest integer with ties to even. It is then shifted into the high
                    // byte: 2.5 becomes 25 << 8 = 0x1900, 25 becomes 250 << 8 = 0xFA00, and
                    // anything below 0.05 becomes 0.
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Settings_EditReturnTime.Text) * 10.0) << 8);
                    // The mask 0xFF00 lines up with the shifted value, so this write is aimed only
                    // at the high byte of editreturntime.
                    SetMaskValue(0xFF00, shortvalue, editreturntime);
                    // lastvalue changes only after a successful write, so a later rejected entry
                    // falls back to this accepted text.
                    lastvalue = this.Tb_Settings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String message = "Only number (0,01 -> 25)";
                    String caption = "Only number (0,01 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // lastvalue is one field shared by all the numeric controls here. It holds the
                    // text stored by whichever handler wrote it last, which is normally this box's
                    // own Enter handler or its last accepted value.
                    this.Tb_Settings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                // Parse failures end here and get the same message and restore as an out-of-range
                // number.
                String message = "Only number (0,01 -> 25)";
                String caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the text as it was on entry, so a rejected edit on Return or Leave can be put
        /// back.
        /// </summary>
        private void Tb_Settings_LongPushTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_Settings_LongPushTime.Text;
        }
        /// <summary>
        /// Acts only on the Return key; every other key passes through untouched. The check and
        /// write match the Leave handler below, so pressing Return and then leaving the box writes
        /// the same value twice.
        /// </summary>
        private void Tb_Settings_LongPushTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR range test as above, accepting 0 < x <= 25.
                    if (((Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) <= 25.0) ^ (Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) <= 0.0)))
                    {
                        Monitor.Enter(this);
                        // The value is scaled by 10 and rounded, with no shift, because this
                        // setting occupies the low byte under mask 0xFF. For example, 1.5 gives 15
                        // = 0x0F and 25 gives 250 = 0xFA, the largest value that still fits one
                        // byte.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) * 10.0));
                        SetMaskValue(0xFF, shortvalue, longpushtime);
                        lastvalue = this.Tb_Settings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (0,01 -> 25)";
                        String caption = "Only number (0,01 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        this.Tb_Settings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                String message = "Only number (0,01 -> 25)";
                String caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leaving the box commits the long push time in the same way as Return, so an edit is
        /// written whether or not the user pressed Return.
        /// </summary>
        private void Tb_Settings_LongPushTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) <= 25.0) ^ (Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) <= 0.0)))
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Settings_LongPushTime.Text) * 10.0));
                    SetMaskValue(0xFF, shortvalue, longpushtime);
                    lastvalue = this.Tb_Settings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String message = "Only number (0,01 -> 25)";
                    String caption = "Only number (0,01 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Settings_LongPushTime.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                String message = "Only number (0,01 -> 25)";
                String caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the delay time text on entry for restoring after a rejected edit.
        /// </summary>
        private void Tb_Settings_DelayTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_Settings_DelayTime.Text;
        }
        /// <summary>
        /// Commits the delay time on Return. The accepted range is 0 &lt; x &lt;= 255, tested with
        /// the same XOR pattern, and the number is used without scaling.
        /// </summary>
        private void Tb_Settings_DelayTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (((Convert.ToDouble(this.Tb_Settings_DelayTime.Text) <= 255.0) ^ (Convert.ToDouble(this.Tb_Settings_DelayTime.Text) <= 0.0)))
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds fractions, so 2.6 becomes 3, and the shift moves
                        // the result into the high byte. For example, 100 gives 0x6400 and 255
                        // gives 0xFF00. The write goes to target 21 under mask 0xFF00.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Settings_DelayTime.Text))<<8);
                        SetMaskValue(0xFF00, shortvalue, 21);
                        lastvalue = this.Tb_Settings_DelayTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String message = "Only number (1 -> 255)";
                        String caption = "Only number (1 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        this.Tb_Settings_DelayTime.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                String message = "Only number (1 -> 255)";
                String caption = "Only number (1 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Settings_DelayTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave repeats the Return path so the delay time is also committed when focus moves away.
        /// </summary>
        private void Tb_Settings_DelayTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(this.Tb_Settings_DelayTime.Text) <= 255.0) ^ (Convert.ToDouble(this.Tb_Settings_DelayTime.Text) <= 0.0)))
                {
                    Monitor.Enter(this);
                    shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Settings_DelayTime.Text)) << 8);
                    SetMaskValue(0xFF00, shortvalue, 21);
                    lastvalue = this.Tb_Settings_DelayTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String message = "Only number (1 -> 255)";
                    String caption = "Only number (1 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Settings_DelayTime.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                String message = "Only number (1 -> 255)";
                String caption = "Only number (1 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Settings_DelayTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Each InstantEdit radio button writes its own code into the low byte of instantedit: 0x00
        /// for Temp, then 0x01 through 0x0B in order for Humidity, DayTemp, NightTemp, OutsideTemp,
        /// DHWTemp, HeatingCurve and Remote0 to Remote4. Nothing is written unless allowwrite is
        /// true.
        /// </summary>
        private void Rb_Settings_InstantEdit_Temp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // The handler doesn't test Checked, so it runs and writes its code when the radio
                // is cleared as well as when it is set.
                SetMaskValue(0xFF, 0x00, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Humidity_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x01, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_DayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x02, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_NightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x03, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x04, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_DHWTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x05, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x06, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote0_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x07, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x08, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x09, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x0A, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x0B, instantedit);
            }
        }
        /// <summary>
        /// Sets or clears only bit 0x02 of settings, following the check box state, and only while
        /// allowwrite is true.
        /// </summary>
        private void Chb_Settings_MBReceive_PerPartes_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Settings_MBReceive_PerPartes.Checked == true)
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
        /// Saves the timeout text on entry so a rejected value can be restored.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Cb_Settings_MBReceive_Timeout.Text;
        }
        /// <summary>
        /// Commits the Modbus receive timeout on Return. This handler takes no lock and doesn't
        /// test allowwrite, unlike the SelectedIndexChanged handler below.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The second test is a strict < 0 here, so the accepted range is 0 <= x <=
                    // 180. For example, 0 gives true ^ false = true and 181 gives false ^ false =
                    // false.
                    if((Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) <= 180) ^ (Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) < 0))
                    {
                        // Convert.ToInt64 parses the string as a whole number, so text like "12.5"
                        // passes the double test above but throws here and goes to the catch. The
                        // integer division floors the value into steps of 5, so 47 becomes 9 and
                        // 180 becomes 36.
                        long temp = Convert.ToInt64(this.Cb_Settings_MBReceive_Timeout.Text) / 5;
                        shortvalue = (ushort)temp;
                        // The step count goes into the low byte of mbtimeout, whose high byte
                        // holds the answer delay.
                        SetMaskValue(0xFF, shortvalue, mbtimeout);
                        // The box is rewritten to the value actually stored, so 47 is shown as 45.
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(temp * 5);
                    }
                    else
                    {
                        String message = "Only number (0 -> 180)";
                        String caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        this.Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                String message = "Only number (0 -> 180)";
                String caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Cb_Settings_MBReceive_Timeout.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leaving the timeout combo does nothing; only Return or a list selection writes the
        /// timeout.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Leave(object sender, System.EventArgs e)
        {
            
        }
        /// <summary>
        /// Runs the Return path when a list entry is picked, but only while allowwrite is true.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    if ((Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) <= 180) ^ (Convert.ToDouble(this.Cb_Settings_MBReceive_Timeout.Text) < 0))
                    {
                        long temp = Convert.ToInt64(this.Cb_Settings_MBReceive_Timeout.Text) / 5;
                        shortvalue = (ushort)temp;
                        SetMaskValue(0xFF, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(temp * 5);
                    }
                    else
                    {
                        String message = "Only number (0 -> 180)";
                        String caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        this.Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
                catch (System.Exception)
                {
                    String message = "Only number (0 -> 180)";
                    String caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    this.Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                }
            }
        }
        /// <summary>
        /// Saves the answer delay text on entry for restoring after a rejected edit.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Cb_Settings_MBReceive_AnswerDelay.Text;
        }
        /// <summary>
        /// Commits the answer delay on Return. It uses the same 0 to 180 range and steps of 5 as
        /// the timeout, but places the result in the high byte of mbtimeout.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ (Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                    {
                        // The value is floored to steps of 5 and moved into the high byte. For
                        // example, 47 becomes 9, and 9 << 8 = 0x0900; 180 becomes 36 << 8 =
                        // 0x2400, which fits the ushort cast.
                        long temp = (Convert.ToInt64(this.Cb_Settings_MBReceive_AnswerDelay.Text) / 5)<<8;
                        shortvalue = (ushort)temp;
                        // Mask 0xFF00 leaves the low byte, which holds the receive timeout set by
                        // the handlers above, out of this write.
                        SetMaskValue(0xFF00, shortvalue, mbtimeout);
                        // Because temp is a multiple of 256, multiplying by 5 and shifting right
                        // by 8 gives exactly (n / 5) * 5. For example, (2304 * 5) >> 8 = 45 when
                        // 47 was typed.
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(((temp )* 5)>>8);
                    }
                    else
                    {
                        String message = "Only number (0 -> 180)";
                        String caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        this.Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                String message = "Only number (0 -> 180)";
                String caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }
        /// <summary>
        /// Unlike the timeout combo, leaving the answer delay combo does commit the value, and
        /// without the allowwrite test.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ (Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                {
                    long temp = (Convert.ToInt64(this.Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
                    shortvalue = (ushort)temp;
                    SetMaskValue(0xFF00, shortvalue, mbtimeout);
                    Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(((temp) * 5) >> 8);
                }
                else
                {
                    String message = "Only number (0 -> 180)";
                    String caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    this.Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                String message = "Only number (0 -> 180)";
                String caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                this.Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }
        /// <summary>
        /// Writes the answer delay when a list entry is picked, only while allowwrite is true; it
        /// otherwise matches the Return path.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    if ((Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ (Convert.ToDouble(this.Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                    {
                        long temp = (Convert.ToInt64(this.Cb_Settings_MBReceive_AnswerDelay.Text) / 5) << 8;
                        shortvalue = (ushort)temp;
                        SetMaskValue(0xFF00, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString(((temp) * 5) >> 8);
                    }
                    else
                    {
                        String message = "Only number (0 -> 180)";
                        String caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        this.Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
                catch (System.Exception)
                {
                    String message = "Only number (0 -> 180)";
                    String caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    this.Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
        }
        /// <summary>
        /// Each Modes combo sets or clears one bit of allowedoperationmodes while allowwrite is
        /// true. The text must equal "Disabled" or "Enabled" exactly; any other text, including an
        /// empty one, writes nothing. Temp uses bit 0x0001, followed by 0x0002 Humidity, 0x0004
        /// DayTemp, 0x0008 NightTemp, 0x0010 OutsideTemp and 0x0020 DHWTemp.
        /// </summary>
        private void Cb_Modes_Temp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Temp.Text == "Disabled")
                {
                    SetMaskValue(0x0001, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_Temp.Text == "Enabled")
                {
                    SetMaskValue(0x0001, 0x01, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_Humidity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Humidity.Text == "Disabled")
                {
                    SetMaskValue(0x0002, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_Humidity.Text == "Enabled")
                {
                    SetMaskValue(0x0002, 0x02, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_DayTemp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_DayTemp.Text == "Disabled")
                {
                    SetMaskValue(0x0004, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_DayTemp.Text == "Enabled")
                {
                    SetMaskValue(0x0004, 0x04, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_NightTemp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_NightTemp.Text == "Disabled")
                {
                    SetMaskValue(0x0008, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_NightTemp.Text == "Enabled")
                {
                    SetMaskValue(0x0008, 0x08, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_OutsideTemp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_OutsideTemp.Text == "Disabled")
                {
                    SetMaskValue(0x0010, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_OutsideTemp.Text == "Enabled")
                {
                    SetMaskValue(0x0010, 0x10, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_DHWTemp_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_DHWTemp.Text == "Disabled")
                {
                    SetMaskValue(0x0020, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_DHWTemp.Text == "Enabled")
                {
                    SetMaskValue(0x0020, 0x20, allowedoperationmodes);
                }
            }
        }
        /// <summary>
        /// HeatingCurve uses bit 0x0080. No handler in this file touches bit 0x0040.
        /// </summary>
        private void Cb_Modes_HeatingCurve_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_HeatingCurve.Text == "Disabled")
                {
                    SetMaskValue(0x0080, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_HeatingCurve.Text == "Enabled")
                {
                    SetMaskValue(0x0080, 0x80, allowedoperationmodes);
                }
            }
        }
        /// <summary>
        /// The five remote combos occupy the top bits of allowedoperationmodes, from 0x0800 for
        /// Remote0 up to 0x8000 for Remote4.
        /// </summary>
        private void Cb_Modes_Remote0_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Remote0.Text == "Disabled")
                {
                    SetMaskValue(0x0800, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_Remote0.Text == "Enabled")
                {
                    SetMaskValue(0x0800, 0x800, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_Remote1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Remote1.Text == "Disabled")
                {
                    SetMaskValue(0x1000, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_Remote1.Text == "Enabled")
                {
                    SetMaskValue(0x1000, 0x1000, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_Remote2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Remote2.Text == "Disabled")
                {
                    SetMaskValue(0x2000, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_Remote2.Text == "Enabled")
                {
                    SetMaskValue(0x2000, 0x2000, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_Remote3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Remote3.Text == "Disabled")
                {
                    SetMaskValue(0x4000, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_Remote3.Text == "Enabled")
                {
                    SetMaskValue(0x4000, 0x4000, allowedoperationmodes);
                }
            }
        }
        private void Cb_Modes_Remote4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Remote4.Text == "Disabled")
                {
                    SetMaskValue(0x8000, 0x00, allowedoperationmodes);
                }
                if (Cb_Modes_Remote4.Text == "Enabled")
                {
                    SetMaskValue(0x8000, 0x8000, allowedoperationmodes);
                }
            }
        }
        /// <summary>
        /// TPG and Time follow the same Enabled/Disabled pattern, using bits 0x0100 and 0x0200 of
        /// target 64.
        /// </summary>
        private void Cb_Modes_TPG_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_TPG.Text == "Disabled")
                {
                    SetMaskValue(0x0100, 0x00, 64);
                }
                if (Cb_Modes_TPG.Text == "Enabled")
                {
                    SetMaskValue(0x0100, 0x0100, 64);
                }
            }
        }
        private void Cb_Modes_Time_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Time.Text == "Disabled")
                {
                    SetMaskValue(0x0200, 0x00, 64);
                }
                if (Cb_Modes_Time.Text == "Enabled")
                {
                    SetMaskValue(0x0200, 0x0200, 64);
                }
            }
        }
        /// <summary>
        /// Sets or clears bit 0x0100 of allowedoperationmodes. This handler has no allowwrite test,
        /// so a selection change made from code also writes.
        /// </summary>
        private void CbModesPresencemode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (CbModesPresencemode.Text == "Disabled")
            {
                SetMaskValue(0x0100, 0x00, allowedoperationmodes);
            }
            if (CbModesPresencemode.Text == "Enabled")
            {
                SetMaskValue(0x0100, 0x0100, allowedoperationmodes);
            }
        }
        /// <summary>
        /// Clearing each radio that was checked raises its CheckedChanged, which writes that mode's
        /// code to setpresencemode; radios that were already clear raise no event. The zero write
        /// of the low byte therefore has to come after the six radios are cleared, or a radio
        /// handler's code would be left behind.
        /// </summary>
        private void BtModesPresenceReset_Click(System.Object sender, System.EventArgs e)
        {
            RbModesPresenceSetComfort.Checked = false;
            RbModesPresenceSetStandby.Checked = false;
            RbModesPresenceSetOff.Checked = false;
            RbModesPresenceSetParty.Checked = false;
            RbModesPresenceSetAuto.Checked = false;
            RbModesPresenceSetVacation.Checked = false;
            SetMaskValue(0xFF, 0x00, setpresencemode);
        }
        /// <summary>
        /// Hands presencemodeeditmask, the enable mask built by the presence and day/night check
        /// boxes, to SetValuetoeeprom.
        /// </summary>
        private void BtModesPresenceWriteToEeprom_Click(System.Object sender, System.EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }
        /// <summary>
        /// Each presence check box owns one bit in the low byte of presencemodeeditmask: Comfort
        /// 0x01, Standby 0x02, Off 0x04, Party 0x08, Auto 0x10 and Vacation 0x20. It also enables
        /// the matching set radio, so a mode can be picked only while its bit is on. Disabling the
        /// radio leaves its Checked state and setpresencemode as they are.
        /// </summary>
        private void ChbModesPresenceComfort_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesPresenceComfort.Checked == true)
            {
                SetMaskValue(0x01, 0x01, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = true;
            }
            else
            {
                SetMaskValue(0x01, 0x00, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = false;
            }
        }
        private void ChbModesPresenceStandby_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesPresenceStandby.Checked == true)
            {
                SetMaskValue(0x02, 0x02, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = true;
            }
            else
            {
                SetMaskValue(0x02, 0x00, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = false;
            }
        }
        private void ChbModesPresenceOff_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesPresenceOff.Checked == true)
            {
                SetMaskValue(0x04, 0x04, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(0x04, 0x00, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = false;
            }
        }
        private void ChbModesPresenceParty_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesPresenceParty.Checked == true)
            {
                SetMaskValue(0x08, 0x08, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = true;
            }
            else
            {
                SetMaskValue(0x08, 0x00, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = false;
            }
        }
        private void ChbModesPresenceAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesPresenceAuto.Checked == true)
            {
                SetMaskValue(0x10, 0x10, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(0x10, 0x00, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = false;
            }
        }
        private void ChbModesPresenceVacation_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChbModesPresenceVacation.Checked == true)
            {
                SetMaskValue(0x20, 0x20, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = true;
            }
            else
            {
                SetMaskValue(0x20, 0x00, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = false;
            }
        }
        /// <summary>
        /// Each set radio writes a one-bit code into the low byte of setpresencemode, using the
        /// same bit layout as the edit mask; for example, Party writes 0x08. Like the InstantEdit
        /// radios, it writes on both check and uncheck and has no allowwrite test.
        /// </summary>
        private void RbModesPresenceSetComfort_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFF, 0x01, setpresencemode);

        }
        private void RbModesPresenceSetStandby_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFF, 0x02, setpresencemode);
        }
        private void RbModesPresenceSetOff_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFF, 0x04, setpresencemode);
        }
        private void RbModesPresenceSetParty_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFF, 0x08, setpresencemode);
        }
        private void RbModesPresenceSetAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFF, 0x10, setpresencemode);
        }
        private void RbModesPresenceSetVacation_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFF, 0x20, setpresencemode);
        }
        /// <summary>
        /// Sets or clears bit 0x0200 of allowedoperationmodes. Like the presence combo, it has no
        /// allowwrite test.
        /// </summary>
        private void CbModesDaynightmode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (CbModesDaynightmode.Text == "Disabled")
            {
                SetMaskValue(0x0200U, 0x00, allowedoperationmodes);
            }

            if (CbModesDaynightmode.Text == "Enabled")
            {
                SetMaskValue(0x0200U, 0x0200, allowedoperationmodes);
            }
        }
        private void BtModesDayNightReset_Click(System.Object sender, System.EventArgs e)
        {
            Rb_Modes_DayNight_DayAuto.Checked = false;
            Rb_Modes_DayNight_Nightauto.Checked = false;
            Rb_Modes_DayNight_DayManual.Checked = false;
            Rb_Modes_DayNight_NightManual.Checked = false;
            Rb_Modes_DayNight_Off.Checked = false;
            Rb_Modes_DayNight_Automode.Checked = false;
            Rb_Modes_DayNight_Holiday.Checked = false;
            // The radios are unchecked first and the high byte is cleared after them, so the
            // writes from their handlers come before this zero write.
            SetMaskValue(0xFF00U, 0x00, setdaynightmode);
        }
        /// <summary>
        /// Passes presencemodeeditmask, the same target as the presence button. The day/night check
        /// boxes below keep their bits in the high byte of that target, so either button hands over
        /// both groups.
        /// </summary>
        private void BtModesDayNightWriteToEeprom_Click(System.Object sender, System.EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }
        /// <summary>
        /// The day/night check boxes use the high byte of presencemodeeditmask: DayAuto 0x0100,
        /// Nightauto 0x0200 and DayManual 0x0400. This leaves the presence bits in the low byte
        /// alone, and each box enables its matching radio as the presence check boxes do.
        /// </summary>
        private void ChB_Modes_DayNight_DayAuto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChB_Modes_DayNight_DayAuto.Checked == true)
            {
                SetMaskValue(0x0100U, 0x0100, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = true;
            }
            else 
            {
                SetMaskValue(0x0100U, 0x00, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = false;
            }
        }
        /// <summary>
        /// Same pattern as DayAuto, for bit 0x0200. Here the radio is enabled before the write,
        /// while the unchecked branch writes first; the two steps don't depend on each other.
        /// </summary>
        private void ChB_Modes_DayNight_Nightauto_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChB_Modes_DayNight_Nightauto.Checked == true)
            {
                Rb_Modes_DayNight_Nightauto.Enabled = true;
                SetMaskValue(0x0200U, 0x0200, presencemodeeditmask);
            }
            else
            {
                SetMaskValue(0x0200U, 0x00, presencemodeeditmask);
                Rb_Modes_DayNight_Nightauto.Enabled = false;
            }
        }
        /// <summary>
        /// Same pattern for bit 0x0400, enabling or disabling the DayManual radio with it.
        /// </summary>
        private void ChB_Modes_DayNight_DayManual_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (ChB_Modes_DayNight_DayManual.Checked == true)
            {
                SetMaskValue(0x0400U, 0x0400, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = true;
            }
            else
            {
                SetMaskValue(0x0400U, 0x00, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = false;
            }
        }
    }
}
