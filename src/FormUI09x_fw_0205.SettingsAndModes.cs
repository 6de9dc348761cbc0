/*
 * Turns edits on the settings and operation-mode controls of the form into register writes through
 * SetMaskValue, with one handler per control. Apart from the presence-mode handlers, the combo
 * box, checkbox and radio button handlers write only while the shared flag allowwrite is true, and
 * each picks a fixed mask and value from the control's text or state. Numeric fields share one
 * sequence. Enter copies the text into the shared field lastvalue. Then Return, leaving the field
 * or, for the Modbus boxes, picking a list entry parses the text, checks its range, scales it into
 * a low or high byte and writes it; on failure a message box appears and lastvalue is put back.
 * The four time fields hold the form's monitor while they fill the shared field shortvalue and
 * write it.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUI09x_fw_0205 : Form
    {
        #region Events Settings Serial Port
        // Serial Port Stop Bits
        private void Cb_Settings_SerialPort__StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The allowwrite test lets code set the combo box text while the flag is false without
            // any SetMaskValue call, so only changes made while it is true are written.
            if (allowwrite == true)
            {
                // Only the exact texts One and Two act, and both use mask 0x02 of
                // serialportsettings: One passes 0x00 and Two passes the mask value itself. Any
                // other text, such as a third stop-bit option, calls nothing.
                if (Cb_Settings_SerialPort__StopBits.Text == "One")
                {
                    SetMaskValue(0x02, 0x00, serialportsettings); //masky    
                }
                if (Cb_Settings_SerialPort__StopBits.Text == "Two")
                {
                    SetMaskValue(0x02, 0x02, serialportsettings); //masky  
                }

            }
        }

        /// <summary>
        /// Saves the text shown when the field gains focus so a rejected entry can be put back.
        /// lastvalue is a single field shared by every numeric handler here, so it holds the text
        /// of whichever field was entered last.
        /// </summary>
        private void Tb_Settings_ShowTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_ShowTime.Text;
        }
        /// <summary>
        /// Only the Return key triggers the check and the write; other keys just edit the text, and
        /// the Leave handler below repeats the check when focus moves away.
        /// </summary>
        private void Tb_Settings_ShowTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((((Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0))))
                    {
                        // The form's monitor is held while the shared field shortvalue is filled
                        // and passed on, since the other time-field handlers in this class use the
                        // same field.
                        Monitor.Enter(this);
                        // Scales to tenths and rounds to the nearest whole number: 2.5 becomes 25,
                        // 1.26 becomes 12.6 and rounds to 13, and the upper bound 25 gives 250,
                        // which still fits the 0xFF mask.
                        shortvalue = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_Settings_ShowTime.Text)) * 10));
                        // The 0xFF mask selects the low byte of showtime.
                        SetMaskValue(0xFF, shortvalue, showtime);
                        // Accepted text becomes the new fallback, so a later rejected entry
                        // restores this value rather than the one present on Enter.
                        lastvalue = Tb_Settings_ShowTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range number writes nothing; the message is shown and the text
                        // saved on Enter is restored.
                        String text = "Only number (0 -> 25)";
                        String caption = "Only number (0 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        Tb_Settings_ShowTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception) // je tam try catch pro exceptions - pokud v programu dojde k chybe, je tato chyba odchycena a vypsana na displej
            {

                // Parse failures such as empty text or letters end here and get the same message
                // and restore as an out-of-range number.
                String text = "Only number (0 -> 25)";
                String caption = "Only number (0 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Tb_Settings_ShowTime.Text = lastvalue;
            }

        }

        /// <summary>
        /// Runs the same check and write as the Return path when focus leaves, so a value typed
        /// without pressing Return is still applied. Pressing Return and then leaving writes the
        /// same value a second time.
        /// </summary>
        private void Tb_Settings_ShowTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((((Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_ShowTime.Text) < 0))))
                {
                    Monitor.Enter(this);
                    // Same tenths scaling as on Return, e.g. 0.7 gives 7.
                    shortvalue = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_Settings_ShowTime.Text)) * 10));
                    SetMaskValue(0xFF, shortvalue, showtime);
                    lastvalue = Tb_Settings_ShowTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String text = "Only number (0 -> 25)";
                    String caption = "Only number (0 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    Tb_Settings_ShowTime.Text = lastvalue;
                }
            }
            catch (Exception) // je tam try catch pro exceptions - pokud v programu dojde k chybe, je tato chyba odchycena a vypsana na displej
            {

                String text = "Only number (0 -> 25)";
                String caption = "Only number (0 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Tb_Settings_ShowTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the fallback text for the return-time field.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_EditReturnTime.Text;
        }
        /// <summary>
        /// Same sequence as the show-time field, but the value lands in the high byte of
        /// editreturntime and zero is rejected.
        /// </summary>
        private void Tb_Settings_EditReturnTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // With <= 0 on the right the window becomes greater than 0 up to 25: 0 gives
                    // true ^ true and fails, while 0.5 passes. A small value such as 0.01 passes
                    // the check, scales to 0.1 and rounds to 0.
                    if ((((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0))))
                    {
                        Monitor.Enter(this);
                        // Tenths are shifted into the high byte: 1.5 gives 15 << 8 = 0x0F00, and
                        // 25 gives 250 << 8 = 0xFA00, which stays within UInt16.
                        shortvalue = (UInt16)((Convert.ToInt64((Convert.ToDouble(Tb_Settings_EditReturnTime.Text)) * 10)) << 8);
                        // The 0xFF00 mask pairs with the shift so only the high byte of
                        // editreturntime is selected.
                        SetMaskValue(0xFF00, shortvalue, editreturntime);
                        lastvalue = Tb_Settings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String text = "Only number (0,01 -> 25)";
                        String caption = "Only number (0,01 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        Tb_Settings_EditReturnTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception) // je tam try catch pro exceptions - pokud v programu dojde k chybe, je tato chyba odchycena a vypsana na displej
            {

                String text = "Only number (0,01 -> 25)";
                String caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Applies the return time when focus leaves, with the same window, shift and mask as the
        /// Return path.
        /// </summary>
        private void Tb_Settings_EditReturnTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 0))))
                {
                    Monitor.Enter(this);
                    // Same shift as on Return, e.g. 2 gives 20 << 8 = 0x1400.
                    shortvalue = (UInt16)((Convert.ToInt64((Convert.ToDouble(Tb_Settings_EditReturnTime.Text)) * 10)) << 8);
                    SetMaskValue(0xFF00, shortvalue, editreturntime);
                    lastvalue = Tb_Settings_EditReturnTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String text = "Only number (0,01 -> 25)";
                    String caption = "Only number (0,01 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    Tb_Settings_EditReturnTime.Text = lastvalue;
                }
            }
            catch (Exception) // je tam try catch pro exceptions - pokud v programu dojde k chybe, je tato chyba odchycena a vypsana na displej
            {

                String text = "Only number (0,01 -> 25)";
                String caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Tb_Settings_EditReturnTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the fallback text for the long-push field.
        /// </summary>
        private void Tb_Settings_LongPushTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_LongPushTime.Text;
        }
        /// <summary>
        /// Long-push time uses the positive-only window of the return-time field but the low-byte
        /// layout of the show-time field.
        /// </summary>
        private void Tb_Settings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 25 passes, while 25.01 and 0 both fail.
                    if ((((Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0))))
                    {
                        Monitor.Enter(this);
                        // 2.3 becomes 23, while 0.04 becomes 0.4 and rounds to 0 although it
                        // passed the check.
                        shortvalue = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_Settings_LongPushTime.Text)) * 10));

                        // Written under mask 0xFF into longpushtime.
                        SetMaskValue(0xFF, shortvalue, longpushtime);
                        lastvalue = Tb_Settings_LongPushTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String text = "Only number (0,01 -> 25)";
                        String caption = "Only number (0,01 -> 25)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        Tb_Settings_LongPushTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception) // je tam try catch pro exceptions - pokud v programu dojde k chybe, je tato chyba odchycena a vypsana na displej
            {

                String text = "Only number (0,01 -> 25)";
                String caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus-loss path for long-push time, identical in check and scaling to the Return path.
        /// </summary>
        private void Tb_Settings_LongPushTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((((Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 25) ^ (Convert.ToDouble(Tb_Settings_LongPushTime.Text) <= 0))))
                {
                    Monitor.Enter(this);
                    shortvalue = (UInt16)(Convert.ToInt64((Convert.ToDouble(Tb_Settings_LongPushTime.Text)) * 10));

                    SetMaskValue(0xFF, shortvalue, longpushtime);
                    lastvalue = Tb_Settings_LongPushTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String text = "Only number (0,01 -> 25)";
                    String caption = "Only number (0,01 -> 25)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    Tb_Settings_LongPushTime.Text = lastvalue;
                }
            }
            catch (Exception) // je tam try catch pro exceptions - pokud v programu dojde k chybe, je tato chyba odchycena a vypsana na displej
            {

                String text = "Only number (0,01 -> 25)";
                String caption = "Only number (0,01 -> 25)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Tb_Settings_LongPushTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the fallback text for the delay field.
        /// </summary>
        private void Tb_Settings_DelayTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Settings_DelayTime.Text;
        }
        /// <summary>
        /// Delay time is a whole-unit value from 0 to 255 with no tenths scaling, stored in the
        /// high byte of register 21, which is given as a literal number rather than a named field.
        /// </summary>
        private void Tb_Settings_DelayTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Here the range is two plain comparisons joined by a non-short-circuit &, and
                    // both bounds are inclusive: 0 and 255 pass, while -1 and 256 fail. Fractions
                    // also pass, e.g. 12.4.
                    if (((Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 0xFF) & (Convert.ToDouble(Tb_Settings_DelayTime.Text) >= 0)))
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest whole number before the shift,
                        // with ties going to the even number. 12.4 gives 12 << 8 = 0x0C00, 254.6
                        // gives 255 << 8 = 0xFF00, and 2.5 gives 2.
                        shortvalue = (UInt16)((Convert.ToInt64((Convert.ToDouble(Tb_Settings_DelayTime.Text)))) << 8);
                        // Mask 0xFF00 matches the shift into the high byte of register 21.
                        SetMaskValue(0xFF00, shortvalue, 21);
                        lastvalue = Tb_Settings_DelayTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String text = "Only number (0 -> 255)";
                        String caption = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        Tb_Settings_DelayTime.Text = lastvalue;
                    }
                }
            }
            catch (Exception) // je tam try catch pro exceptions - pokud v programu dojde k chybe, je tato chyba odchycena a vypsana na displej
            {

                String text = "Only number (0 -> 255)";
                String caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus-loss path for the delay field, with the same inclusive 0 to 255 window and
        /// rounding as on Return.
        /// </summary>
        private void Tb_Settings_DelayTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Settings_DelayTime.Text) <= 0xFF) & (Convert.ToDouble(Tb_Settings_DelayTime.Text) >= 0)))
                {
                    Monitor.Enter(this);
                    shortvalue = (UInt16)((Convert.ToInt64((Convert.ToDouble(Tb_Settings_DelayTime.Text)))) << 8);
                    SetMaskValue(0xFF00, shortvalue, 21);
                    lastvalue = Tb_Settings_DelayTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String text = "Only number (0 -> 255)";
                    String caption = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    Tb_Settings_DelayTime.Text = lastvalue;
                }
            }
            catch (Exception) // je tam try catch pro exceptions - pokud v programu dojde k chybe, je tato chyba odchycena a vypsana na displej
            {

                String text = "Only number (0 -> 255)";
                String caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Tb_Settings_DelayTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// Each instant-edit radio button writes its own code into the low byte of instantedit,
        /// from 0x00 for this one up to 0x0B for Remote4.
        /// </summary>
        private void Rb_Settings_InstantEdit_Temp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x00, instantedit);
            }
        }
        /// <summary>
        /// CheckedChanged fires on unchecking as well as checking, and these handlers never test
        /// Checked. When the choice moves from one button to another, both handlers write, and the
        /// one that runs last decides the stored code.
        /// </summary>
        private void Rb_Settings_InstantEdit_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x01, instantedit);
            }
        }
        /// <summary>
        /// Day temperature writes code 0x02.
        /// </summary>
        private void Rb_Settings_InstantEdit_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x02, instantedit);
            }
        }
        /// <summary>
        /// Night temperature writes code 0x03.
        /// </summary>
        private void Rb_Settings_InstantEdit_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x03, instantedit);
            }
        }
        /// <summary>
        /// Outside temperature writes code 0x04.
        /// </summary>
        private void Rb_Settings_InstantEdit_OutsideTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x04, instantedit);
            }
        }
        /// <summary>
        /// Hot-water temperature writes code 0x05.
        /// </summary>
        private void Rb_Settings_InstantEdit_DHWTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x05, instantedit);
            }
        }
        /// <summary>
        /// Heating curve writes code 0x06.
        /// </summary>
        private void Rb_Settings_InstantEdit_HeatingCurve_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x06, instantedit);
            }
        }
        /// <summary>
        /// The remote buttons continue the sequence: Remote0 is 0x07 and Remote4 is 0x0B.
        /// </summary>
        private void Rb_Settings_InstantEdit_Remote0_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x07, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x08, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x09, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x0A, instantedit);
            }
        }
        private void Rb_Settings_InstantEdit_Remote4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                SetMaskValue(0xFF, 0x0B, instantedit);
            }
        }
        #endregion

        #region Events Settings Modbus Receive
        // Modbus Receive Per Partes Checkbox
        private void Chb_Settings_MBReceive_PerPartes_CheckedChanged(object sender, EventArgs e)
        {
            // A ticked box passes 0x02 and a cleared box passes 0x00, both under mask 0x02 of
            // settings. Checked is a bool, so exactly one of the two branches runs.
            if (allowwrite == true)
            {
                if (Chb_Settings_MBReceive_PerPartes.Checked == true)
                {
                    SetMaskValue(0x02, 0x02, settings); //masky           
                }
                if (Chb_Settings_MBReceive_PerPartes.Checked == false)
                {
                    SetMaskValue(0x02, 0x00, settings); //masky  
                }
            }
        }

        // pole modbustimeout - low byte

        private void Cb_Settings_MBReceive_Timeout_Enter(object sender, EventArgs e)
        {
            // Saves the fallback text for the Modbus timeout box.
            lastvalue = Cb_Settings_MBReceive_Timeout.Text;
        }

        /// <summary>
        /// The timeout is kept in steps of 5. The entered number is divided by 5 for the low byte
        /// of mbtimeout, and the text is replaced by the value actually stored.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR window as the show-time field, here 0 to 180 inclusive; 180 / 5 =
                    // 36 is the largest stored step.
                    if ((((Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0))))
                    {
                        // Convert.ToInt64 parses the string itself, so a decimal such as 12.5
                        // passes the double check but throws here and is handled by the catch.
                        // Integer division truncates: 37 becomes 7.
                        Int64 temp = (Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text)) / 5;
                        shortvalue = (UInt16)(temp);
                        SetMaskValue(0xFF, shortvalue, mbtimeout);
                        // Shows the truncated multiple of 5, so 37 is displayed as 35. lastvalue
                        // is not updated on this path, so a later rejection restores the text from
                        // when the box was entered.
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(temp * 5);
                    }
                    else
                    {
                        String text = "Only number (0 -> 180)";
                        String caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
            }
            catch (Exception) // je tam try catch pro exceptions - pokud v programu dojde k chybe, je tato chyba odchycena a vypsana na displej
            {

                String text = "Only number (0 -> 180)";
                String caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Cb_Settings_MBReceive_Timeout.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the timeout box writes nothing; a typed value is applied only through Return or
        /// a list selection.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Picking a list entry applies the same check and step rounding as Return, but only while
        /// allowwrite is true.
        /// </summary>
        private void Cb_Settings_MBReceive_Timeout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    if ((((Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_Timeout.Text) < 0))))
                    {
                        // List entries go through the same string parse, e.g. 60 gives step 12.
                        Int64 temp = (Convert.ToInt64(Cb_Settings_MBReceive_Timeout.Text)) / 5;
                        shortvalue = (UInt16)(temp);
                        SetMaskValue(0xFF, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_Timeout.Text = Convert.ToString(temp * 5);
                    }
                    else
                    {
                        String text = "Only number (0 -> 180)";
                        String caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                    }
                }
                catch (Exception) // je tam try catch pro exceptions - pokud v programu dojde k chybe, je tato chyba odchycena a vypsana na displej
                {

                    String text = "Only number (0 -> 180)";
                    String caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    Cb_Settings_MBReceive_Timeout.Text = lastvalue;
                }
            }
            return;
        }

        // pole modbustimeout - high byte - answer delay
        private void Cb_Settings_MBReceive_AnswerDelay_Enter(object sender, EventArgs e)
        {
            // Saves the fallback text for the answer-delay box.
            lastvalue = Cb_Settings_MBReceive_AnswerDelay.Text;
        }

        /// <summary>
        /// Answer delay shares mbtimeout with the timeout box but uses its high byte, still in
        /// steps of 5.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))))
                    {
                        // Steps are shifted into the high byte: 37 gives 7 << 8 = 0x0700 (1792),
                        // and 180 gives 36 << 8 = 0x2400.
                        Int64 temp = ((Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text)) / 5) << 8;
                        shortvalue = (UInt16)(temp);
                        // The low byte, which the timeout box writes, lies outside mask 0xFF00.
                        SetMaskValue(0xFF00, shortvalue, mbtimeout);
                        // Undoes the shift to show the stored value: (1792 * 5) >> 8 = 8960 >> 8 =
                        // 35, the same as 7 * 5.
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((temp * 5) >> 8);
                    }
                    else
                    {
                        String text = "Only number (0 -> 180)";
                        String caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }
                }
            }
            catch (Exception) // je tam try catch pro exceptions - pokud v programu dojde k chybe, je tato chyba odchycena a vypsana na displej
            {

                String text = "Only number (0 -> 180)";
                String caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Unlike the timeout box, leaving the answer-delay box also checks the value and writes
        /// it.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))))
                {
                    Int64 temp = ((Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text)) / 5) << 8;
                    shortvalue = (UInt16)(temp);
                    SetMaskValue(0xFF00, shortvalue, mbtimeout);
                    Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((temp * 5) >> 8);
                }
                else
                {
                    String text = "Only number (0 -> 180)";
                    String caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
            catch (Exception) // je tam try catch pro exceptions - pokud v programu dojde k chybe, je tato chyba odchycena a vypsana na displej
            {

                String text = "Only number (0 -> 180)";
                String caption = "Only number (0 -> 180)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(text, caption, buttons);
                Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// List-selection path for answer delay, gated by allowwrite like the timeout box.
        /// </summary>
        private void Cb_Settings_MBReceive_AnswerDelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    if ((((Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) <= 180) ^ (Convert.ToDouble(Cb_Settings_MBReceive_AnswerDelay.Text) < 0))))
                    {
                        Int64 temp = ((Convert.ToInt64(Cb_Settings_MBReceive_AnswerDelay.Text)) / 5) << 8;
                        shortvalue = (UInt16)(temp);
                        SetMaskValue(0xFF00, shortvalue, mbtimeout);
                        Cb_Settings_MBReceive_AnswerDelay.Text = Convert.ToString((temp * 5) >> 8);
                    }
                    else
                    {
                        String text = "Only number (0 -> 180)";
                        String caption = "Only number (0 -> 180)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(text, caption, buttons);
                        Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                    }

                }
                catch (Exception) // je tam try catch pro exceptions - pokud v programu dojde k chybe, je tato chyba odchycena a vypsana na displej
                {

                    String text = "Only number (0 -> 180)";
                    String caption = "Only number (0 -> 180)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(text, caption, buttons);
                    Cb_Settings_MBReceive_AnswerDelay.Text = lastvalue;
                }
            }
            return;
        }

        #endregion

        #region Events Modes
        /// <summary>
        /// String.CompareOrdinal matches the exact, case-sensitive texts Disabled and Enabled; any
        /// other text writes nothing. Temperature mode uses bit 0x01 of allowedoperationmodes,
        /// passing 0x00 to clear it or the bit itself to set it.
        /// </summary>
        private void Cb_Modes_Temp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (String.CompareOrdinal(Cb_Modes_Temp.Text, "Disabled") == 0)
                {
                    SetMaskValue(0x01, 0x00, allowedoperationmodes); //masky  
                }
                if (String.CompareOrdinal(Cb_Modes_Temp.Text, "Enabled") == 0)
                {
                    SetMaskValue(0x01, 0x01, allowedoperationmodes); //masky  
                }
            }
        }
        /// <summary>
        /// Humidity mode uses bit 0x02.
        /// </summary>
        private void Cb_Modes_Humidity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (String.CompareOrdinal(Cb_Modes_Humidity.Text, "Disabled") == 0)
                {
                    SetMaskValue(0x02, 0x00, allowedoperationmodes);

                }
                if (String.CompareOrdinal(Cb_Modes_Humidity.Text, "Enabled") == 0)
                {
                    SetMaskValue(0x02, 0x02, allowedoperationmodes);

                }
            }
        }
        /// <summary>
        /// Day temperature uses bit 0x04.
        /// </summary>
        private void Cb_Modes_DayTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (String.CompareOrdinal(Cb_Modes_DayTemp.Text, "Disabled") == 0)
                {
                    SetMaskValue(0x04, 0x00, allowedoperationmodes);

                }
                if (String.CompareOrdinal(Cb_Modes_DayTemp.Text, "Enabled") == 0)
                {
                    SetMaskValue(0x04, 0x04, allowedoperationmodes);

                }
            }
        }
        /// <summary>
        /// Night temperature uses bit 0x08.
        /// </summary>
        private void Cb_Modes_NightTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (String.CompareOrdinal(Cb_Modes_NightTemp.Text, "Disabled") == 0)
                {
                    SetMaskValue(0x08, 0x00, allowedoperationmodes);

                }
                if (String.CompareOrdinal(Cb_Modes_NightTemp.Text, "Enabled") == 0)
                {
                    SetMaskValue(0x08, 0x08, allowedoperationmodes);

                }
            }
        }
        /// <summary>
        /// Outside temperature uses bit 0x10.
        /// </summary>
        private void Cb_Modes_OutsideTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (String.CompareOrdinal(Cb_Modes_OutsideTemp.Text, "Disabled") == 0)
                {
                    SetMaskValue(0x10, 0x00, allowedoperationmodes);

                }
                if (String.CompareOrdinal(Cb_Modes_OutsideTemp.Text, "Enabled") == 0)
                {
                    SetMaskValue(0x10, 0x10, allowedoperationmodes);

                }
            }
        }
        /// <summary>
        /// Hot-water temperature uses bit 0x20.
        /// </summary>
        private void Cb_Modes_DHWTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (String.CompareOrdinal(Cb_Modes_DHWTemp.Text, "Disabled") == 0)
                {
                    SetMaskValue(0x20, 0x00, allowedoperationmodes);

                }
                if (String.CompareOrdinal(Cb_Modes_DHWTemp.Text, "Enabled") == 0)
                {
                    SetMaskValue(0x20, 0x20, allowedoperationmodes);

                }
            }
        }
        /// <summary>
        /// Heating curve uses bit 0x80, written as 0x080.
        /// </summary>
        private void Cb_Modes_HeatingCurve_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (String.CompareOrdinal(Cb_Modes_HeatingCurve.Text, "Disabled") == 0)
                {
                    SetMaskValue(0x080, 0x00, allowedoperationmodes);

                }
                if (String.CompareOrdinal(Cb_Modes_HeatingCurve.Text, "Enabled") == 0)
                {
                    SetMaskValue(0x080, 0x080, allowedoperationmodes);

                }
            }
        }
        /// <summary>
        /// Remotes 0 to 4 use the consecutive bits 0x0800, 0x1000, 0x2000, 0x4000 and 0x8000, the
        /// top five bits of a 16-bit word.
        /// </summary>
        private void Cb_Modes_Remote0_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (String.CompareOrdinal(Cb_Modes_Remote0.Text, "Disabled") == 0)
                {
                    SetMaskValue(0x0800, 0x00, allowedoperationmodes);

                }
                if (String.CompareOrdinal(Cb_Modes_Remote0.Text, "Enabled") == 0)
                {
                    SetMaskValue(0x0800, 0x0800, allowedoperationmodes);

                }
            }
        }
        /// <summary>
        /// Remote1 uses bit 0x1000.
        /// </summary>
        private void Cb_Modes_Remote1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (String.CompareOrdinal(Cb_Modes_Remote1.Text, "Disabled") == 0)
                {
                    SetMaskValue(0x1000, 0x00, allowedoperationmodes);

                }
                if (String.CompareOrdinal(Cb_Modes_Remote1.Text, "Enabled") == 0)
                {
                    SetMaskValue(0x1000, 0x1000, allowedoperationmodes);

                }
            }
        }
        /// <summary>
        /// Remote2 uses bit 0x2000.
        /// </summary>
        private void Cb_Modes_Remote2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (String.CompareOrdinal(Cb_Modes_Remote2.Text, "Disabled") == 0)
                {
                    SetMaskValue(0x2000, 0x00, allowedoperationmodes);

                }
                if (String.CompareOrdinal(Cb_Modes_Remote2.Text, "Enabled") == 0)
                {
                    SetMaskValue(0x2000, 0x2000, allowedoperationmodes);

                }
            }
        }
        /// <summary>
        /// Remote3 uses bit 0x4000.
        /// </summary>
        private void Cb_Modes_Remote3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (String.CompareOrdinal(Cb_Modes_Remote3.Text, "Disabled") == 0)
                {
                    SetMaskValue(0x4000, 0x00, allowedoperationmodes);

                }
                if (String.CompareOrdinal(Cb_Modes_Remote3.Text, "Enabled") == 0)
                {
                    SetMaskValue(0x4000, 0x4000, allowedoperationmodes);

                }
            }
        }
        /// <summary>
        /// Remote4 uses bit 0x8000, the highest bit.
        /// </summary>
        private void Cb_Modes_Remote4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (String.CompareOrdinal(Cb_Modes_Remote4.Text, "Disabled") == 0)
                {
                    SetMaskValue(0x8000, 0x00, allowedoperationmodes);

                }
                if (String.CompareOrdinal(Cb_Modes_Remote4.Text, "Enabled") == 0)
                {
                    SetMaskValue(0x8000, 0x8000, allowedoperationmodes);

                }
            }
        }
        /// <summary>
        /// TPG writes bit 0x0100 of register 64, which is given as a literal number rather than
        /// allowedoperationmodes.
        /// </summary>
        private void Cb_Modes_TPG_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (String.CompareOrdinal(Cb_Modes_TPG.Text, "Disabled") == 0)
                {
                    SetMaskValue(0x0100, 0x00, 64);
                }
                if (String.CompareOrdinal(Cb_Modes_TPG.Text, "Enabled") == 0)
                {
                    SetMaskValue(0x0100, 0x0100, 64);

                }
            }
        }
        /// <summary>
        /// Time uses bit 0x0200 of the same literal register 64.
        /// </summary>
        private void Cb_Modes_Time_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (String.CompareOrdinal(Cb_Modes_Time.Text, "Disabled") == 0)
                {
                    SetMaskValue(0x0200, 0x00, 64);

                }
                if (String.CompareOrdinal(Cb_Modes_Time.Text, "Enabled") == 0)
                {
                    SetMaskValue(0x0200, 0x0200, 64);

                }
            }
        }
        #endregion

        #region Events Modes Presence mode
        /// <summary>
        /// Presence mode uses bit 0x0100 of allowedoperationmodes. This handler tests no allowwrite
        /// flag and compares with ==, which for strings is also ordinal and case-sensitive. It
        /// therefore writes whenever the text becomes Disabled or Enabled, including changes made
        /// from code.
        /// </summary>
        private void CbModesPresencemode_SelectedIndexChanged(object sender, EventArgs e)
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
        /// All six presence set radio buttons are cleared, and then the low byte of
        /// setpresencemode is zeroed.
        /// </summary>
        private void BtModesPresenceReset_Click(object sender, EventArgs e)
        {
            RbModesPresenceSetComfort.Checked = false;
            RbModesPresenceSetStandby.Checked = false;
            RbModesPresenceSetOff.Checked = false;
            RbModesPresenceSetParty.Checked = false;
            RbModesPresenceSetAuto.Checked = false;
            RbModesPresenceSetVacation.Checked = false;

            SetMaskValue(0xFF, 0x00, setpresencemode);
        }
        private void BtModesPresenceWriteToEeprom_Click(object sender, EventArgs e)
        {
            // Passes presencemodeeditmask, the register that the presence checkboxes edit, to
            // SetValuetoeeprom; this handler does not check allowwrite.
            SetValuetoeeprom(presencemodeeditmask);
        }

        /// <summary>
        /// The Comfort checkbox drives bit 0x01 of presencemodeeditmask and, in step, whether the
        /// Comfort radio button can be chosen. Like the other presence handlers, it is not gated by
        /// allowwrite.
        /// </summary>
        private void ChbModesPresenceComfort_CheckedChanged(object sender, EventArgs e)
        {
            if (ChbModesPresenceComfort.Checked)
            {
                SetMaskValue(0x01, 0x01, presencemodeeditmask);
                RbModesPresenceSetComfort.Enabled = true;
            }
            else
            {
                SetMaskValue(0x01, 0x00, presencemodeeditmask);
                // Disabling the radio button leaves its Checked state as it was.
                RbModesPresenceSetComfort.Enabled = false;
            }
        }
        #endregion
    }
}
