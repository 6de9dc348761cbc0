/*
 * Turns edits in the settings and modes controls into masked register writes through SetMaskValue,
 * which receives a bit mask, a value already shifted into that mask, and a register identifier.
 * Number boxes are parsed, range-checked with an exclusive-or of two comparisons, scaled, and
 * placed in either the low byte (mask 255) or the high byte (mask 65280). A rejected or unparsable
 * entry shows a message box and puts back the text held in the shared lastvalue field, which the
 * Enter handlers and accepted writes fill. Combo boxes and check boxes set or clear single bits,
 * and radio buttons write one code into a byte. Many handlers write only while allowwrite is true,
 * and the shared shortvalue field carries each computed value from its calculation to the write.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Threading;


namespace Caldelio
{
    public partial class FormUI_fw_0204 : Form
    {  
 #region SerialModbusKB1MIoT_FW0204
        /// <summary>
        /// Validates and writes the return-time box when it loses focus. The test (x &lt;= 25) ^ (x
        /// &lt;= 0) is true only for 0 &lt; x &lt;= 25: for x of 0 or below both sides are true,
        /// and above 25 both are false. The number is multiplied by 10, rounded to the nearest
        /// whole number and shifted into the high byte. For 2.5 that gives 25, and 25 &lt;&lt; 8 =
        /// 6400, which lies inside mask 65280. The largest accepted value, 25, gives 250 &lt;&lt; 8
        /// = 64000, still inside UInt16.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0))
                {

                    // The form itself is the lock object. It is held across the computation of the
                    // shared shortvalue field and its write, and the finally releases it even if
                    // the write throws.
                    Monitor.Enter(this);
                    try
                    {
                    shortvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10) << 8);
                    SetMaskValue(65280, shortvalue, editreturntime);
                    // Only an accepted entry becomes the new fallback text for later rejections.
                    lastvalue = Tb_Settings_EditReturnTime.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }

                }
                else
                {
                    string message = "Only number (0,01 -> 25)";
                    string messageCaption = "Only number (0,01 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, messageCaption, buttons);

                    // lastvalue is one field shared by all the edit boxes in this form, so the
                    // restored text is whatever the most recent Enter handler or accepted write
                    // stored.
                    Tb_Settings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Reached for any exception in the try, most often a FormatException from text
                // that is not a number, including empty text. The user sees the same message as
                // for an out-of-range number.
                string message = "Only number (0,01 -> 25)";
                string messageCaption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, messageCaption, buttons);

                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the text before editing begins so a rejected entry can be put back.
        /// </summary>
        private void Tb_Settings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_LongPushTime.Text;
        }

        /// <summary>
        /// Commits the long-push time as soon as Return is pressed, without waiting for focus to
        /// leave. Other keys fall through with no effect.
        /// </summary>
        private void Tb_Settings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same exclusive-or test as the return time: only 0 < x <= 25 passes.
                    if ((Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0))
                    {
                        // Same lock on the form as in the return-time handler, taken around the
                        // shared shortvalue computation and its write.
                        Monitor.Enter(this);
                        // The value is scaled by 10 and rounded but not shifted, so it lands in
                        // the low byte matching mask 255. For example, 1.5 becomes 15, and 25
                        // becomes 250, which still fits in one byte.
                        shortvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text) * 10));
                        SetMaskValue(255, shortvalue, longpushtime);
                        lastvalue = Tb_Settings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0,01 -> 25)";
                        string messageCaption = "Only number (0,01 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, messageCaption, buttons);
                        Tb_Settings_LongPushTime.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0,01 -> 25)";
                string messageCaption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, messageCaption, buttons);

                Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and low-byte write as the Return handler when focus leaves the box,
        /// so leaving after pressing Return writes the same value a second time.
        /// </summary>
        private void Tb_Settings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0))
                {
                    Monitor.Enter(this);
                    shortvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_LongPushTime.Text) * 10));
                    SetMaskValue(255, shortvalue, longpushtime);
                    lastvalue = Tb_Settings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0,01 -> 25)";
                    string messageCaption = "Only number (0,01 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, messageCaption, buttons);
                    Tb_Settings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0,01 -> 25)";
                string messageCaption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, messageCaption, buttons);

                Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the delay text so a rejected entry can be restored.
        /// </summary>
        private void Tb_Settings_DelayTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_DelayTime.Text;
        }

        /// <summary>
        /// Commits the delay time on Return. The accepted range here is 0 &lt; x &lt;= 255, and the
        /// value is rounded to a whole number without scaling before it is shifted into the high
        /// byte.
        /// </summary>
        private void Tb_Settings_DelayTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255) ^ (Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 0))
                    {
                        Monitor.Enter(this);
                        // For 10 the result is 10 << 8 = 2560. For 255 it is 65280, exactly the
                        // mask, so every accepted value fits the high byte.
                        shortvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_DelayTime.Text)) << 8);
                        // The register is given as the literal 21 here and in the Leave handler
                        // below, not as a named field.
                        SetMaskValue(65280, shortvalue, 21);
                        lastvalue = Tb_Settings_DelayTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (1 -> 255)";
                        string messageCaption = "Only number (1 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, messageCaption, buttons);
                        Tb_Settings_DelayTime.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (1 -> 255)";
                string messageCaption = "Only number (1 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, messageCaption, buttons);

                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the delay Return handler, with the same range, rounding and
        /// high-byte placement.
        /// </summary>
        private void Tb_Settings_DelayTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 255) ^ (Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 0))
                {
                    Monitor.Enter(this);
                    shortvalue = (UInt16)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_DelayTime.Text)) << 8);
                    SetMaskValue(65280, shortvalue, 21);
                    lastvalue = Tb_Settings_DelayTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (1 -> 255)";
                    string messageCaption = "Only number (1 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, messageCaption, buttons);
                    Tb_Settings_DelayTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (1 -> 255)";
                string messageCaption = "Only number (1 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, messageCaption, buttons);

                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Each instant-edit radio button writes its own code into the low byte of instantedit:
        /// Temp 0, Humidity 1, DayTemp 2, NightTemp 3, OutsideTemp 4, DHWTemp 5, HeatingCurve 6,
        /// and Remote0 to Remote4 as 7 to 11. The handler does not read Checked, so it writes its
        /// code whenever CheckedChanged fires, whether the button became checked or unchecked.
        /// While allowwrite is false, changing the buttons from code writes nothing.
        /// </summary>
        private void Rb_Settings_InstantEdit_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
                SetMaskValue(255, 0, instantedit);
        }

        private void Rb_Settings_InstantEdit_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
                SetMaskValue(255, 1, instantedit);
        }

        private void Rb_Settings_InstantEdit_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
                SetMaskValue(255, 2, instantedit);
        }

        private void Rb_Settings_InstantEdit_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
                SetMaskValue(255, 3, instantedit);
        }

        private void Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
                SetMaskValue(255, 4, instantedit);
        }

        private void Rb_Settings_InstantEdit_DHWTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
                SetMaskValue(255, 5, instantedit);
        }

        private void Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
                SetMaskValue(255, 6, instantedit);
        }

        private void Rb_Settings_InstantEdit_Remote0_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
                SetMaskValue(255, 7, instantedit);
        }

        private void Rb_Settings_InstantEdit_Remote1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
                SetMaskValue(255, 8, instantedit);
        }

        private void Rb_Settings_InstantEdit_Remote2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
                SetMaskValue(255, 9, instantedit);
        }

        private void Rb_Settings_InstantEdit_Remote3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
                SetMaskValue(255, 10, instantedit);
        }

        private void Rb_Settings_InstantEdit_Remote4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
                SetMaskValue(255, 11, instantedit);
        }

        /// <summary>
        /// Drives bit 1 (mask 2) of the settings register: checked sets it with value 2, and
        /// unchecked clears it with 0. Nothing is written while allowwrite is false.
        /// </summary>
        private void Chb_Settings_MBReceive_PerPartes_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
                if (Chb_Settings_MBReceive_PerPartes.Checked == true)
                {
                    SetMaskValue(2, 2, settings);
                }
                else
                {
                    SetMaskValue(2, 0, settings);
                }
        }

        /// <summary>
        /// Saves the combo text so a rejected timeout can be put back.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Settings_MBReceive_Timeout.Text;
        }

        /// <summary>
        /// Commits the receive timeout on Return and accepts 0 &lt;= x &lt;= 180. Unlike the time
        /// boxes above, zero passes, because the second test here is x &lt; 0.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if ((Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0))
                    {
                        // Convert.ToInt64 on the string accepts only whole numbers, so text such
                        // as 12.5 passes the range test but throws here and reaches the catch. The
                        // integer division keeps the count of whole 5-unit steps: 47 gives 9,
                        // which is written into the low byte.
                        long templongvalue = Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5;
                        shortvalue = (UInt16)(templongvalue);
                        SetMaskValue(255, shortvalue, mbtimeout);
                        // The box is rewritten with the value that was written, in whole steps of
                        // 5, so 47 is shown as 45 and 180 stays 180.
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(templongvalue * 5);
                    }
                    else
                    {
                        string message = "Only number (0 -> 180)";
                        string messageCaption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, messageCaption, buttons);
                        Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 180)";
                string messageCaption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, messageCaption, buttons);

                Cb_Settings_MBReceive_Timeout.Text = lastvalue;
            }
        }

        /// <summary>
        /// Does nothing, so a timeout that is typed and then left without Return or a list
        /// selection is not written by this handler.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same check, step division and low-byte write as the Return handler, run when an item is
        /// picked from the list, and only while allowwrite is true.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0))
                    {
                        long templongvalue = Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text) / 5;
                        shortvalue = (UInt16)(templongvalue);
                        SetMaskValue(255, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(templongvalue * 5);
                    }
                    else
                    {
                        string message = "Only number (0 -> 180)";
                        string messageCaption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, messageCaption, buttons);
                        Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 180)";
                    string messageCaption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, messageCaption, buttons);

                    Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Saves the answer-delay text so it can be restored after a rejection.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Settings_MBReceive_AnswerDelay.Text;
        }

        /// <summary>
        /// Commits the answer delay on Return into the high byte of the same mbtimeout register
        /// whose low byte the receive-timeout handlers write. The two fields use the complementary
        /// masks 65280 and 255 on that one register.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if ((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                    {
                        // For 47: 47 / 5 = 9, and shifting gives 2304. The displayed text is (2304
                        // * 5) >> 8 = 11520 >> 8 = 45, the same 5-unit rounding as the timeout.
                        // The largest value, 180, gives 36 << 8 = 9216.
                        long templongvalue = Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5;
                        templongvalue <<= 8;
                        shortvalue = (UInt16)(templongvalue);
                        SetMaskValue(65280, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((templongvalue * 5) >> 8);
                    }
                    else
                    {
                        string message = "Only number (0 -> 180)";
                        string messageCaption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, messageCaption, buttons);
                        Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 180)";
                string messageCaption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, messageCaption, buttons);

                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the Return handler, with the same validation, step rounding and
        /// high-byte write.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                {
                    long templongvalue = Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5;
                    templongvalue <<= 8;
                    shortvalue = (UInt16)(templongvalue);
                    SetMaskValue(65280, shortvalue, mbtimeout);
                    Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((templongvalue * 5) >> 8);
                }
                else
                {
                    string message = "Only number (0 -> 180)";
                    string messageCaption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, messageCaption, buttons);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 180)";
                string messageCaption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, messageCaption, buttons);

                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// List-selection counterpart of the answer-delay handlers, gated by allowwrite like the
        /// timeout combo.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    if ((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))
                    {
                        long templongvalue = Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text) / 5;
                        templongvalue <<= 8;
                        shortvalue = (UInt16)(templongvalue);
                        SetMaskValue(65280, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((templongvalue * 5) >> 8);
                    }
                    else
                    {
                        string message = "Only number (0 -> 180)";
                        string messageCaption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, messageCaption, buttons);
                        Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    string message = "Only number (0 -> 180)";
                    string messageCaption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, messageCaption, buttons);

                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Each mode combo sets or clears one bit of allowedoperationmodes, using the bit as both
        /// mask and value for Enabled and 0 for Disabled. Bits used here are Temp 1, Humidity 2,
        /// DayTemp 4, NightTemp 8, OutsideTemp 16, DHWTemp 32, HeatingCurve 128, and Remote0 to
        /// Remote4 as 2048 to 32768. The presence and day/night combos further down use 256 and
        /// 512.
        /// </summary>
        private void Cb_Modes_Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Text is compared exactly, so any text other than Disabled or Enabled leads to no
                // write at all.
                if (Cb_Modes_Temp.Text == "Disabled")
                    SetMaskValue(1, 0, allowedoperationmodes);
                if (Cb_Modes_Temp.Text == "Enabled")
                    SetMaskValue(1, 1, allowedoperationmodes);
            }
        }

        private void Cb_Modes_Humidity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Humidity.Text == "Disabled")
                    SetMaskValue(2, 0, allowedoperationmodes);
                if (Cb_Modes_Humidity.Text == "Enabled")
                    SetMaskValue(2, 2, allowedoperationmodes);
            }
        }

        private void Cb_Modes_DayTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_DayTemp.Text == "Disabled")
                    SetMaskValue(4, 0, allowedoperationmodes);
                if (Cb_Modes_DayTemp.Text == "Enabled")
                    SetMaskValue(4, 4, allowedoperationmodes);
            }
        }

        private void Cb_Modes_NightTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_NightTemp.Text == "Disabled")
                    SetMaskValue(8, 0, allowedoperationmodes);
                if (Cb_Modes_NightTemp.Text == "Enabled")
                    SetMaskValue(8, 8, allowedoperationmodes);
            }
        }

        private void Cb_Modes_OutsideTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_OutsideTemp.Text == "Disabled")
                    SetMaskValue(16, 0, allowedoperationmodes);
                if (Cb_Modes_OutsideTemp.Text == "Enabled")
                    SetMaskValue(16, 16, allowedoperationmodes);
            }
        }

        private void Cb_Modes_DHWTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_DHWTemp.Text == "Disabled")
                    SetMaskValue(32, 0, allowedoperationmodes);
                if (Cb_Modes_DHWTemp.Text == "Enabled")
                    SetMaskValue(32, 32, allowedoperationmodes);
            }
        }

        private void Cb_Modes_HeatingCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_HeatingCurve.Text == "Disabled")
                    SetMaskValue(128, 0, allowedoperationmodes);
                if (Cb_Modes_HeatingCurve.Text == "Enabled")
                    SetMaskValue(128, 128, allowedoperationmodes);
            }
        }

        private void Cb_Modes_Remote0_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Remote0.Text == "Disabled")
                    SetMaskValue(2048, 0, allowedoperationmodes);
                if (Cb_Modes_Remote0.Text == "Enabled")
                    SetMaskValue(2048, 2048, allowedoperationmodes);
            }
        }

        private void Cb_Modes_Remote1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Remote1.Text == "Disabled")
                    SetMaskValue(4096, 0, allowedoperationmodes);
                if (Cb_Modes_Remote1.Text == "Enabled")
                    SetMaskValue(4096, 4096, allowedoperationmodes);
            }
        }

        private void Cb_Modes_Remote2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Remote2.Text == "Disabled")
                    SetMaskValue(8192, 0, allowedoperationmodes);
                if (Cb_Modes_Remote2.Text == "Enabled")
                    SetMaskValue(8192, 8192, allowedoperationmodes);
            }
        }

        private void Cb_Modes_Remote3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Remote3.Text == "Disabled")
                    SetMaskValue(16384, 0, allowedoperationmodes);
                if (Cb_Modes_Remote3.Text == "Enabled")
                    SetMaskValue(16384, 16384, allowedoperationmodes);
            }
        }

        private void Cb_Modes_Remote4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Remote4.Text == "Disabled")
                    SetMaskValue(32768, 0, allowedoperationmodes);
                if (Cb_Modes_Remote4.Text == "Enabled")
                    SetMaskValue(32768, 32768, allowedoperationmodes);
            }
        }

        /// <summary>
        /// TPG and Time use the bits 256 and 512 too, but in the register given as the literal 64
        /// rather than allowedoperationmodes. That keeps them apart from the presence and day/night
        /// bits of the same values.
        /// </summary>
        private void Cb_Modes_TPG_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_TPG.Text == "Disabled")
                    SetMaskValue(256, 0, 64);
                if (Cb_Modes_TPG.Text == "Enabled")
                    SetMaskValue(256, 256, 64);
            }
        }

        private void Cb_Modes_Time_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Modes_Time.Text == "Disabled")
                    SetMaskValue(512, 0, 64);
                if (Cb_Modes_Time.Text == "Enabled")
                    SetMaskValue(512, 512, 64);
            }
        }
        #endregion
        #region Presence
        /// <summary>
        /// Drives bit 256 of allowedoperationmodes. This handler has no allowwrite check, so a
        /// selection change made from code is written as well.
        /// </summary>
        private void CbModesPresencemode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbModesPresencemode.Text == "Disabled")
                SetMaskValue(256, 0, allowedoperationmodes);
            if (CbModesPresencemode.Text == "Enabled")
                SetMaskValue(256, 256, allowedoperationmodes);
        }

        /// <summary>
        /// Clears every presence radio button, then writes 0 into the low byte of setpresencemode.
        /// Unchecking a button raises its CheckedChanged handler, which writes that button's code,
        /// so the 0 write comes last to leave the byte at 0.
        /// </summary>
        private void BtModesPresenceReset_Click(object sender, EventArgs e)
        {
            RbModesPresenceSetComfort.Checked = false;
            RbModesPresenceSetStandby.Checked = false;
            RbModesPresenceSetOff.Checked = false;
            RbModesPresenceSetParty.Checked = false;
            RbModesPresenceSetAuto.Checked = false;
            RbModesPresenceSetVacation.Checked = false;

            // Mask 255 limits the clear to the low byte of setpresencemode.
            SetMaskValue(255, 0, setpresencemode);
        }

        private void BtModesPresenceWriteToEeprom_Click(object sender, EventArgs e)
        {
            // Passes the presencemodeeditmask identifier to SetValuetoeeprom. The day/night write
            // button below passes the same identifier, and its edit bits sit in the high byte of
            // that register.
            SetValuetoeeprom(presencemodeeditmask);
        }

        /// <summary>
        /// Each presence check box sets or clears one low-byte bit of presencemodeeditmask (Comfort
        /// 1, Standby 2, Off 4, Party 8, Auto 16, Vacation 32). It also enables or disables the
        /// matching radio button, so only modes marked as editable can be chosen below.
        /// </summary>
        private void ChbModesPresenceComfort_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceComfort.Checked == true)
            {
                SetMaskValue(1, 1, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = true;
            }
            else
            {
                SetMaskValue(1, 0, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = false;
            }
        }

        private void ChbModesPresenceStandby_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceStandby.Checked == true)
            {
                SetMaskValue(2, 2, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = true;
            }
            else
            {
                SetMaskValue(2, 0, presencemodeeditmask);
                RbModesPresenceSetStandby.Enabled = false;
            }
        }

        private void ChbModesPresenceOff_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceOff.Checked == true)
            {
                SetMaskValue(4, 4, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = true;
            }
            else
            {
                SetMaskValue(4, 0, presencemodeeditmask);
                RbModesPresenceSetOff.Enabled = false;
            }
        }

        private void ChbModesPresenceParty_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceParty.Checked == true)
            {
                SetMaskValue(8, 8, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = true;
            }
            else
            {
                SetMaskValue(8, 0, presencemodeeditmask);
                RbModesPresenceSetParty.Enabled = false;
            }
        }

        private void ChbModesPresenceAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceAuto.Checked == true)
            {
                SetMaskValue(16, 16, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(16, 0, presencemodeeditmask);
                RbModesPresenceSetAuto.Enabled = false;
            }
        }

        private void ChbModesPresenceVacation_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceVacation.Checked == true)
            {
                SetMaskValue(32, 32, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = true;
            }
            else
            {
                SetMaskValue(32, 0, presencemodeeditmask);
                RbModesPresenceSetVacation.Enabled = false;
            }
        }

        /// <summary>
        /// Each presence radio button writes its mode as a single-bit code into the low byte of
        /// setpresencemode, using the same values as the edit bits: Comfort 1, Standby 2, Off 4,
        /// Party 8, Auto 16, Vacation 32. Checked is not read, so the write also happens when the
        /// button is unchecked, as during the reset above.
        /// </summary>
        private void RbModesPresenceSetComfort_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 1, setpresencemode);
        }

        private void RbModesPresenceSetStandby_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 2, setpresencemode);
        }

        private void RbModesPresenceSetOff_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 4, setpresencemode);
        }

        private void RbModesPresenceSetParty_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 8, setpresencemode);
        }

        private void RbModesPresenceSetAuto_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 16, setpresencemode);
        }

        private void RbModesPresenceSetVacation_CheckedChanged(object sender, EventArgs e)
        {
            SetMaskValue(255, 32, setpresencemode);
        }
        #endregion
        #region DayNight
        /// <summary>
        /// Drives bit 512 of allowedoperationmodes, with no allowwrite check. The extra braces only
        /// form an inner block.
        /// </summary>
        private void CbModesDaynightmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            {
                if (CbModesDaynightmode.Text == "Disabled")
                    SetMaskValue(512, 0, allowedoperationmodes);
                if (CbModesDaynightmode.Text == "Enabled")
                    SetMaskValue(512, 512, allowedoperationmodes);
            }
        }

        /// <summary>
        /// The buttons are unchecked first and then the 0 is written. Whatever their CheckedChanged
        /// handlers do runs before the 0 write.
        /// </summary>
        private void BtModesDayNightReset_Click(object sender, EventArgs e)
        {
            Rb_Modes_DayNight_DayAuto.Checked = false;
            Rb_Modes_DayNight_Nightauto.Checked = false;
            Rb_Modes_DayNight_DayManual.Checked = false;
            Rb_Modes_DayNight_NightManual.Checked = false;
            Rb_Modes_DayNight_Off.Checked = false;
            Rb_Modes_DayNight_Automode.Checked = false;
            Rb_Modes_DayNight_Holiday.Checked = false;
            // Mask 65280 limits the clear to the high byte of setdaynightmode.
            SetMaskValue(65280, 0, setdaynightmode);
        }

        /// <summary>
        /// Writes the same presencemodeeditmask register as the presence button. That register
        /// carries the presence edit bits in its low byte and the day/night edit bits 256, 512 and
        /// 1024 in its high byte.
        /// </summary>
        private void BtModesDayNightWriteToEeprom_Click(object sender, EventArgs e)
        {
            SetValuetoeeprom(presencemodeeditmask);
        }

        /// <summary>
        /// The day/night check boxes use the high byte of presencemodeeditmask: DayAuto 256,
        /// Nightauto 512, DayManual 1024. Each sets or clears its bit and enables or disables the
        /// matching radio button.
        /// </summary>
        private void ChB_Modes_DayNight_DayAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_DayAuto.Checked == true)
            {
                SetMaskValue(256, 256, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = true;
            }
            else
            {
                SetMaskValue(256, 0, presencemodeeditmask);
                Rb_Modes_DayNight_DayAuto.Enabled = false;
            }
        }

        private void ChB_Modes_DayNight_Nightauto_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_Nightauto.Checked == true)
            {
                // The radio button is enabled before the bit is written here. The two steps do not
                // depend on each other in this file, so their order has no effect on the result.
                Rb_Modes_DayNight_Nightauto.Enabled = true;
                SetMaskValue(512, 512, presencemodeeditmask);

            }
            else
            {
                SetMaskValue(512, 0, presencemodeeditmask);
                Rb_Modes_DayNight_Nightauto.Enabled = false;
            }
        }

        private void ChB_Modes_DayNight_DayManual_CheckedChanged(object sender, EventArgs e)
        {
            if (ChB_Modes_DayNight_DayManual.Checked == true)
            {
                SetMaskValue(1024, 1024, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = true;

            }
            else
            {
                SetMaskValue(1024, 0, presencemodeeditmask);
                Rb_Modes_DayNight_DayManual.Enabled = false;
            }
        }
        #endregion
    }
}
