/*
 * Checks the text of several temperature setpoint and correction boxes on a Windows Forms form.
 * Each accepted value is scaled by 100 to an integer and passed to SetMaskValue together with an
 * index for that box. Most boxes follow the same steps: an Enter handler records the current text,
 * a KeyDown handler acts only on Return, and a Leave handler runs the same check when focus moves
 * away. Input that is out of range or cannot be parsed shows a message box and restores the
 * recorded text. Most boxes share the lastvalue field for that recorded text, the two
 * relative-correction boxes keep their own fields, and every SetMaskValue call runs while the
 * form's monitor is held.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;

namespace Caldelio
{
    public partial class FormFC013_fw_0019: Form
    {

        #region Tb_Temperature_SetDayHeatingTemp

        /// <summary>
        /// Validates and commits the day heating box when it loses focus. An accepted value is
        /// written under index 14. A rejected value restores lastvalue, which holds whatever was
        /// last stored there by an Enter handler or by an accepted write from any box that shares
        /// that field.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when exactly one test holds, so it accepts values above
                // -200 and at most 199.99. For 21.5 only the first test is true, so it is
                // accepted. For 250 both are false, and for -250 both are true, so both are
                // rejected.
                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
                {
                    // The form's monitor is held across the write and the fallback update, so any
                    // other code that locks on this form waits until Exit.
                    Monitor.Enter(this);
                    try
                    {
                    // Scaling by 100 keeps two decimal places in an integer. Convert.ToInt64
                    // rounds to the nearest whole number, with halves going to the even neighbour,
                    // so 21.5 becomes 2150 and -3.25 becomes -325.
                    Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                    // The mask 65535 has all sixteen low bits set and is the same for every box in
                    // this file. Only the last argument changes per box: 14 to 19 for the heating
                    // and cooling setpoints, and 32 to 34 for the correction and user-settings
                    // boxes.
                    SetMaskValue(65535, temp, 14);
                    // The text becomes the new fallback only after SetMaskValue returns. If the
                    // call throws, lastvalue still holds the earlier text, and the catch restores
                    // that.
                    this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
                    }
                    finally
                    {
                    // The finally releases the monitor before the outer catch runs, including when
                    // SetMaskValue throws.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    // A parsed value outside the accepted range lands here. The same text serves
                    // as both message and caption.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    // MessageBox.Show is modal and returns only after OK is pressed. The box text
                    // is restored only after that.
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // Reached for text that cannot be parsed and for any exception raised inside the
                // try. Either way the box reverts to lastvalue and nothing further is written.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
            }
        }
        #endregion

        #region Tb_Temperature_SetNightHeatingTemp
        /// <summary>
        /// Records the night heating text on focus entry, so a rejected edit can be undone back to
        /// it.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            // This overwrites the fallback shared by every box that uses lastvalue. Because only
            // one control has focus at a time, the stored text belongs to the box now being
            // edited.
            this.lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the night heating value when Return is pressed. For any other key the try block
        /// does nothing, and the keystroke is left to the text box.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Pressing Return and then moving focus away calls SetMaskValue twice with the
                // same value: once from here and once from the Leave handler.
                if (e.KeyCode == Keys.Return)
                {
                    // Same range as the day heating check: above -200 and at most 199.99.
                    if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Example: 18.25 gives 1825, and -0.5 gives -50.
                        Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        // Index 15 selects the night heating target. Both this handler and the
                        // Leave handler must keep using the same index.
                        SetMaskValue(65535, temp, 15);
                        // Updating the fallback here means a later bad entry in this box reverts
                        // to the value just written rather than to the text seen on Enter.
                        this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write as the Return path when the night heating box loses focus.
        /// It also runs for a value already committed with Return.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Text such as 199.995 fails the first test and is rejected, while 199.99 passes.
                if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // The product is rounded to the nearest integer before it is passed on, so
                    // input with more than two decimals loses the extra digits.
                    Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    SetMaskValue(65535, temp, 15);
                    this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Restoring the text does not call SetMaskValue, so the previously written
                    // value stays in effect.
                    Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
            }
        }

        #endregion


        #region Tb_Temperature_SetDepressionHeatingTemp
        /// <summary>
        /// Stores the depression heating text as the fallback before the user edits it.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Commits the depression heating value on Return, using index 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Example: 12 gives 1200.
                        Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        // Index 16 is shared with the Leave handler of this box.
                        SetMaskValue(65535, temp, 16);
                        this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // The message names the range -199,99 to +199,99, while the check itself accepts
                // anything above -200 and at most 199.99.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Validates the depression heating box on focus loss and writes it under index 16 when
        /// accepted.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // Example: -15.75 gives -1575.
                    Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    SetMaskValue(65535, temp, 16);
                    this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Restores the text recorded by the Enter handler or by the last accepted
                    // write that used lastvalue.
                    Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
            }
        }

        #endregion


        #region Tb_Temperature_SetDayCoolingTemp
        /// <summary>
        /// Records the day cooling text so it can be restored after a rejection.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Commits the day cooling value on Return under index 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // A value of exactly -200 makes both tests true, so the XOR is false and the
                    // value is rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Example: 26 gives 2600.
                        Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        // Index 17 selects the day cooling target.
                        SetMaskValue(65535, temp, 17);
                        this.lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        // Puts the previous text back into the box but does not move focus, so the
                        // user can try again.
                        Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the day cooling KeyDown handler, using the same check, scaling
        /// and index 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // Example: 24.5 gives 2450.
                    Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    SetMaskValue(65535, temp, 17);
                    this.lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // On rejection nothing is written, and the box shows the fallback again.
                    Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // This restore runs without the monitor held, because the exception happened
                // before Enter or the lock had already been released.
                Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
            }
        }


        #endregion


        #region Tb_Temperature_SetNightCoolingTemp
        /// <summary>
        /// Records the night cooling text as the fallback for this box.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Commits the night cooling value on Return under index 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 and at most 199.99, as for the other setpoint
                    // boxes.
                    if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Example: 28.1 gives 2810.
                        Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        // Index 18 selects the night cooling target.
                        SetMaskValue(65535, temp, 18);
                        this.lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Validates the night cooling box on focus loss and writes it under index 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // The product is rounded and then passed on. The value is not clamped beyond
                    // the range check above.
                    Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    SetMaskValue(65535, temp, 18);
                    this.lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // Falls back to lastvalue, which another box may have changed if that box's Enter
                // handler ran after this one's.
                Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
            }
        }

        #endregion


        #region Tb_Temperature_SetDepressionCoolingTemp
        /// <summary>
        /// Records the depression cooling text as the fallback.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Commits the depression cooling value on Return under index 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The accepted range matches the other setpoint boxes: above -200 and at most
                    // 199.99.
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Example: 30 gives 3000.
                        Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        // Index 19 selects the depression cooling target.
                        SetMaskValue(65535, temp, 19);
                        this.lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Validates and writes the depression cooling box on focus loss, with index 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // Example: -1.25 gives -125.
                    Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    SetMaskValue(65535, temp, 19);
                    this.lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Rejected text is replaced by the shared fallback.
                    Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
            }
        }

        #endregion


        #region Tb_Temperature_MinRelativeTempCorrection
        /// <summary>
        /// Uses valueminreltempcorr instead of lastvalue, so this box's fallback is not overwritten
        /// when other boxes are entered.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            this.valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Commits the minimum relative correction on Return under index 32. Only zero or negative
        /// input is accepted.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 and at most 0. For -5 only the first test is true,
                    // so it passes. For 0.5 both tests are false, and for -250 both are true, so
                    // both are rejected.
                    if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Multiplying by -100 flips the sign, so the integer passed on is zero or
                        // positive. For example, -2.25 becomes 225, and 0 becomes 0.
                        Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                        // Index 32 selects the minimum relative correction target.
                        SetMaskValue(65535, temp, 32);
                        // Records the accepted text in this box's own fallback field.
                        this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                // The message here names the non-positive range that this box accepts.
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the minimum correction KeyDown handler, using the same sign
        /// flip and index 32.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^ Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // Example: -10 becomes 1000.
                    Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                    SetMaskValue(65535, temp, 32);
                    this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> 0)";
                    string caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // Restores from valueminreltempcorr, which only this box's handlers read and
                // write.
                Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
            }
        }


        #endregion


        #region Tb_Temperature_MaxRelativeTempCorrection
        /// <summary>
        /// Records the maximum relative correction text in valuemaxreltempcorr, its own fallback
        /// field.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            this.valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Commits the maximum relative correction on Return under index 33. Only zero or positive
        /// input is accepted.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when 0 <= value <= 199.99. A negative number makes
                    // both tests true and is rejected.
                    if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                    {
                        Monitor.Enter(this);
                        // No sign flip here: 3.5 becomes 350.
                        Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        // Index 33 selects the maximum relative correction target.
                        SetMaskValue(65535, temp, 33);
                        this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 199,99)";
                        string caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Validates the maximum relative correction on focus loss and writes it under index 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Accepts 0 <= value <= 199.99, the same as the KeyDown path.
                if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                {
                    Monitor.Enter(this);
                    // Example: 199.99 becomes 19999.
                    Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(65535, temp, 33);
                    this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 199,99)";
                    string caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // Restores from valuemaxreltempcorr, the fallback kept for this box alone.
                Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
            }
        }

        #endregion


        #region Tb_Temperature_MinUserSettingsTemp
        /// <summary>
        /// Records the minimum user-settings text in the shared lastvalue field.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Commits the minimum user-settings value on Return under index 34.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 and at most 199.99, the same range as the setpoint
                    // boxes.
                    if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Example: 5 gives 500.
                        Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                        // Index 34 selects the minimum user-settings target.
                        SetMaskValue(65535, temp, 34);
                        this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Validates and writes the minimum user-settings box on focus loss, with index 34.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // Example: -4.5 gives -450.
                    Int64 temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    SetMaskValue(65535, temp, 34);
                    this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                // Falls back to the shared lastvalue text.
                Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
            }
        }

        #endregion


        #region Tb_Temperature_MaxUserSettingsTemp
        /// <summary>
        /// Records the maximum user-settings text in lastvalue on focus entry. That text becomes
        /// the fallback for whichever handler next rejects input and restores from lastvalue.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        #endregion
    }
}
