/*
 * Lets an operator edit device settings on a form and write each value to a numbered register
 * through SetMaskValue, and loads a tab's registers into the controls when that tab is selected.
 * Each temperature or value text box has up to three handlers. Enter saves the current text as a
 * fallback. Return in KeyDown, or leaving the box, checks the number against a range, scales it to
 * register units and writes it while holding a lock on the form. Text that fails the range check
 * or does not parse shows a message box and restores the fallback. When loading a tab, the form
 * sets allowwrite to false so that filling controls from the device does not trigger writes from
 * the change handlers that check it.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_F060_fw_0210 : Form
    {
        /// <summary>
        /// Commits the minimum relative correction when Return is pressed. It accepts only values
        /// above -200 and at most 0, and stores them in register 32 as a positive number of
        /// hundredths.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys other than Return do nothing. The XOR is true only when the value is at
                // most 0 but not at most -200, so -0.5 passes and 0.1 and -200 fail.
                if (e.KeyCode == Keys.Return)
                    if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                    {
                        // Locks the form so the shared ushortvalue field and the fallback text are
                        // updated together with the write.
                        System.Threading.Monitor.Enter(this);
                        // Multiplying by -100 turns the non-positive entry into an unsigned count.
                        // For example, -12.5 becomes 1250 and 0 stays 0. Convert.ToUInt16 rounds
                        // to the nearest whole number instead of truncating.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * 100 * (-1));
                        SetMaskValue(0xFFFF, ushortvalue, 32);
                        // The accepted text becomes the value restored after later invalid input.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // Reverts the box to the last accepted text, so a rejected entry never
                        // stays visible.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }

            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Runs the same check and write as the Return path when focus leaves the box. Pressing
        /// Return and then leaving therefore writes the same value to register 32 a second time.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same window as the KeyDown handler: above -200 and at most 0.
                if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // Example: -199.99 gives 19999, which fits in an unsigned 16-bit register.
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * 100 * (-1));
                    SetMaskValue(0xFFFF, ushortvalue, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> 0)";
                    string caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // Restores valueminreltempcorr. This field only changes when a write succeeds.
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Saves the text on entry, so the value shown before editing can be restored if the new
        /// one is rejected.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// This handler writes the maximum relative correction to register 33 only when Return is
        /// pressed.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The accepted range is 0 up to 199.99. The
                // value is written unsigned in hundredths. For example, 12.5 becomes 1250, which
                // goes to register 33.
                if (e.KeyCode == Keys.Return)
                    if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToUInt16 rounds the scaled value to the nearest integer. The
                        // range check keeps the result between 0 and 19999.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        SetMaskValue(0xFFFF, ushortvalue, 33);
                        // Updates the fallback only after the write, so a failed SetMaskValue
                        // leaves the previous fallback in place.
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 199,99)";
                        string caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // Reverts to the text saved on Enter or by the last successful write.
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }

            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Commits the same value to register 33 when focus moves away, without waiting for Return.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Negative values fail because the second operand becomes true, and values above
                // 199.99 fail because the first becomes false.
                if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                {
                    System.Threading.Monitor.Enter(this);
                    // Example: 0.5 becomes 50 and 199.99 becomes 19999.
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(0xFFFF, ushortvalue, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 199,99)";
                    string caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // The restore uses the same fallback as the KeyDown path, so both handlers
                    // agree on the last good value.
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// lastvalue is shared by several boxes in this file. Each Enter overwrites it, so a
        /// restore gives back the value of the box entered most recently.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The XOR accepts values above -200 and at most 199.99. The scaled value goes
                // through Convert.ToInt16, so a negative result is stored in two's complement.
                // For example, 21.5 becomes 2150 in register 34.
                if (e.KeyCode == Keys.Return)
                    if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // A negative entry keeps its sign through Convert.ToInt16, and the
                        // unchecked cast keeps the same bits. For example, -5.25 becomes -525,
                        // which is stored as 65011 (0xFDF3).
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                        SetMaskValue(0xFFFF, ushortvalue, 34);
                        // Keeps lastvalue in step with what was written, so a later rejection
                        // restores the value just accepted.
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // Restores the shared lastvalue, which is valid here because this box's
                        // Enter set it.
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }

            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box re-validates the text and writes it to register 34 again, as the Return
        /// path does.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts values above -200 and at most 199.99. Scaled by 100, these stay inside
                // the Int16 range, so Convert.ToInt16 cannot overflow.
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // Example: 199.99 becomes 19999 and -199.99 becomes -19999, which is stored as
                    // 45537.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                    SetMaskValue(0xFFFF, ushortvalue, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // If another box was entered after this one, lastvalue holds that box's text
                    // instead of this one's.
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the starting text into the shared lastvalue, which any rejection in this box
        /// restores.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Writes the maximum user temperature to register 35 on Return. It uses the same range and
        /// signed hundredths encoding as the minimum in register 34.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The XOR lets through values above -200 and at most 199.99. For example, 25
                // passes and -200 or 200 fail.
                if (e.KeyCode == Keys.Return)
                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Example: 30.5 becomes 3050 and -10 becomes -1000, which is stored in
                        // two's complement as 64536.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100));
                        SetMaskValue(0xFFFF, ushortvalue, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // Puts back the text saved on Enter or by the last accepted value.
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }

            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes register 35 when focus leaves the box, using the same check and encoding as the
        /// Return path.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // A negative result is reinterpreted as unsigned by the unchecked cast rather
                    // than rejected.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100));
                    SetMaskValue(0xFFFF, ushortvalue, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // Rejected input reverts to the shared lastvalue.
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text for a possible restore. This overwrites lastvalue for all boxes that
        /// share it.
        /// </summary>
        private void Tb_Temperature_MaxExternalTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxExternalTemp.Text;
        }

        /// <summary>
        /// Writes the maximum external temperature to register 30 on Return, as signed hundredths.
        /// </summary>
        private void Tb_Temperature_MaxExternalTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The XOR accepts values above -200 and at most 199. Values such as 199.5 are
                // rejected even though the message shows 199,99.
                if (e.KeyCode == Keys.Return)
                    if ((Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= 199) ^ (Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Example: 45 becomes 4500, and -20 becomes -2000, which is stored as
                        // 63536.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) * 100));
                        SetMaskValue(0xFFFF, ushortvalue, 30);
                        lastvalue = Tb_Temperature_MaxExternalTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // This message shows the same text as the user temperature boxes, not the
                        // 199 limit used in the check.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // Restores lastvalue, which this box's Enter handler set.
                        Tb_Temperature_MaxExternalTemp.Text = lastvalue;
                    }

            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxExternalTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box applies the same check and write to register 30 as the Return path.
        /// </summary>
        private void Tb_Temperature_MaxExternalTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts values above -200 and at most 199, the same window as KeyDown.
                if ((Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= 199) ^ (Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // The scaled value lies within ±19999, so the Int16 conversion cannot overflow
                    // for accepted input.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxExternalTemp.Text) * 100));
                    SetMaskValue(0xFFFF, ushortvalue, 30);
                    lastvalue = Tb_Temperature_MaxExternalTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // Invalid range input restores the text saved on Enter.
                    Tb_Temperature_MaxExternalTemp.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxExternalTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves this box's starting text into the shared fallback.
        /// </summary>
        private void Tb_Temperature_MaxTracingExternalTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
        }

        /// <summary>
        /// Writes the maximum tracing external temperature to register 31 on Return. It uses the
        /// same range (-200 &lt; x ≤ 199) and encoding as register 30.
        /// </summary>
        private void Tb_Temperature_MaxTracingExternalTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The first operand rejects values above 199, and the second rejects -200 and
                // below.
                if (e.KeyCode == Keys.Return)
                    if ((Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= 199) ^ (Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Example: -0.5 becomes -50, which is stored as 65486.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) * 100));
                        SetMaskValue(0xFFFF, ushortvalue, 31);
                        lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // Restores the last accepted or entered text of this box, using the shared
                        // lastvalue.
                        Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
                    }

            }
            catch (Exception ex)
            {
                // Non-numeric or empty text goes through the same message and restore path.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits register 31 when focus leaves the box, with the same validation as KeyDown.
        /// </summary>
        private void Tb_Temperature_MaxTracingExternalTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= 199) ^ (Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // Rounds to the nearest hundredth step and keeps negative values in two's
                    // complement.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxTracingExternalTemp.Text) * 100));
                    SetMaskValue(0xFFFF, ushortvalue, 31);
                    lastvalue = Tb_Temperature_MaxTracingExternalTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // Restores lastvalue after a range failure.
                    Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
                }

            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxTracingExternalTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Loads the registers behind the tab that became selected. Each index selects one loader.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 3 calls temperature() without turning allowwrite off.
            if (tabControl1.SelectedIndex == 3)
            {
                temperature();
            }

            if (tabControl1.SelectedIndex == 5)
            {
                // allowwrite is false while the loader fills the controls, so change handlers that
                // check it do not write the loaded values back. It is set true again afterwards.
                allowwrite = false;
                outputs();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                // Tab 0 runs two loaders under one allowwrite block, so neither load triggers
                // writes.
                presencemode();
                allowedmodes();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 2)
            {
                allowwrite = false;
                readnastaveni();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 6)
            {
                allowwrite = false;
                serialport();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 4)
            {
                // Tab 4 loads the input settings. The DI1 combo handlers in this file check
                // allowwrite before writing, so this load does not write them back.
                allowwrite = false;
                inputss();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 1)
            {
                allowwrite = false;
                allowedoperationsmodes();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 7)
            {
                allowwrite = false;
                // Tab 7 loads the backlight settings.
                readBacklight();
                allowwrite = true;
            }
            if (tabControl1.SelectedIndex == 8)
            {
                allowwrite = false;
                // Tab 8 loads the humidity correction value.
                RHsett();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Reads backlight registers 142 to 145. Flag bits go to combo boxes and byte pairs go to
        /// intensity and afterglow text boxes. Each register uses the same sequence:
        /// CreateAndRegisterVariables, then UpdateItem, then a read of mStatus.
        /// </summary>
        private void readBacklight()
        {
            // Register 142 holds the backlight flags read below.
            CreateAndRegisterVariables(142);
            mDriver.UpdateItem(mStatusItem);
            long state = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Operational);
            // Bit 0 selects the mode combo. A set bit chooses index 1 and a clear bit chooses
            // index 0. Bits 1, 2 and 3 do the same for the LCD, knob and afterglow combos.
            if ((state & 0x0001) > 0)
            {
                Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Mode.SelectedIndex = 0;
            }
            if ((state & 0x0002) > 0)
            {
                Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_LCD.SelectedIndex = 0;
            }
            if ((state & 0x0004) > 0)
            {
                Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Knob.SelectedIndex = 0;
            }
            if ((state & 0x0008) > 0)
            {
                Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Afterglow.SelectedIndex = 0;
            }

            //Intensity
            CreateAndRegisterVariables(143);
            mDriver.UpdateItem(mStatusItem);
            state = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Operational);
            // Register 143 packs two bytes. The low byte goes to the box named Hight and the high
            // byte, shifted down by 8, goes to the box named Low. For example, 0x3264 shows 100
            // and 50.
            var b_high = System.Convert.ToDouble(state & 0x00FF);
            Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", b_high);
            b_high = System.Convert.ToDouble((state & 0xFF00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", b_high);

            // Register 144 uses the same byte split for the knob intensity boxes.
            CreateAndRegisterVariables(144);
            mDriver.UpdateItem(mStatusItem);
            state = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Operational);
            b_high = System.Convert.ToDouble(state & 0x00FF);
            Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", b_high);
            b_high = System.Convert.ToDouble((state & 0xFF00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", b_high);

            //Afterglow
            CreateAndRegisterVariables(145);
            // Register 145 has the LCD afterglow in the low byte and the knob afterglow in the
            // high byte.
            mDriver.UpdateItem(mStatusItem);
            state = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Operational);
            b_high = System.Convert.ToDouble(state & 0x00FF);
            Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", b_high);
            b_high = System.Convert.ToDouble((state & 0xFF00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", b_high);

            // allowwrite is set true again here, independently of the caller.
            allowwrite = true;
        }

        /// <summary>
        /// Reads register 141 and shows it as a signed value with two decimals in TbRHCorr.
        /// </summary>
        private void RHsett()
        {
            CreateAndRegisterVariables100(141, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            // Casting to short keeps the low 16 bits as a signed value, so a raw 65486 reads as
            // -50.
            var integ = (short)m100Variables[0].GetInt64(ValueSelection.Value, out attr, ValueTransformation.Operational);
            // Divides by 100 to undo the hundredths scaling. For example, -50 becomes -0.50 and
            // 125 becomes 1.25.
            var d = System.Convert.ToDouble(integ) / 100D;
            TbRHCorr.Text = string.Format("{0:F2}", d);
        }

        /// <summary>
        /// Sets or clears bit 5 (mask 0x0020) of register 40 to follow the check box. While
        /// allowwrite is false during a load, it writes nothing.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Humidity.Checked)
                {
                    // Both the mask and the value are 0x0020, so the call targets only that bit.
                    SetMaskValue(0x0020, 0x0020, 40);
                }
                else
                {
                    SetMaskValue(0x0020, 0x0000, 40);
                }
            }
        }

        /// <summary>
        /// Maps the DI1 regulation choice to bit 8 (0x0100) of register 25. Text matching neither
        /// option writes nothing.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The match is an exact string comparison with the item text, so renaming the
                // combo items stops the writes.
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(0x0100, 0x0100, 25);
                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(0x0100, 0x0000, 25);
                }
            }
        }

        /// <summary>
        /// Maps the DI1 normal state to bit 10 (0x0400) of register 25. Normally open sets the bit
        /// and normally close clears it.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    SetMaskValue(0x0400, 0x0000, 25);
                }
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    SetMaskValue(0x0400, 0x0400, 25);
                }
            }
        }

        /// <summary>
        /// Checking the box turns on bit 1 of register 9 and also writes a default value of 100
        /// into the low byte of register 10. Unchecking clears only the bit in register 9 and
        /// leaves register 10 as it is.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverHeat.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 9);
                    // Puts the default into the text box before reading it back, so the value
                    // written and the value shown are both 100.
                    Tb_Outputs_ManualOverHeat_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // Converts the text to a whole number. The 0x00FF mask below sends it to the
                    // low byte of register 10.
                    ushort value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(0x00FF, value, 10);
                    // Makes 100 the fallback, so a later rejected entry in the value box restores
                    // it.
                    lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Only the enable bit is cleared here.
                    SetMaskValue(0x0002, 0x0000, 9);
                }
            }
        }

        /// <summary>
        /// Saves the manual overheat value into the shared lastvalue before editing.
        /// </summary>
        private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Writes the manual overheat value to the low byte of register 10, but only on Return. No
        /// Leave handler commits it.
        /// </summary>
        private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The XOR accepts values above -0.1 and at most 100, so -0.05 passes and -0.1
                // fails.
                if (e.KeyCode == Keys.Return)
                    if ((Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= 100) ^ (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                    {
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest whole number, with ties going to
                        // the even one. For example, 37.6 becomes 38 and 2.5 becomes 2. A value
                        // such as -0.05 rounds to 0, so Convert.ToUInt16 does not see a negative
                        // number.
                        ushort value = Convert.ToUInt16(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text)));
                        SetMaskValue(0x00FF, value, 10);
                        lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // Restores the text saved on Enter, or 100 if the check box handler last
                        // set it.
                        Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }

            }
            catch (Exception ex)
            {
                // Text that cannot be parsed restores the fallback, the same as a range error.
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }
    }
}
