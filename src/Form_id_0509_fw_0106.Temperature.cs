/*
 * Validates temperature values typed into the form's text boxes. Each accepted value is multiplied
 * by 100, rounded to a whole number and passed to SetMaskValue with mask 65535 and a per-field
 * index (11, 14 to 19, 32 or 33). The fields share one cycle: the Enter handler saves the current
 * text, the KeyDown handler acts only on the Enter key, and the Leave handler repeats the same
 * check when focus moves away. Rejected or unparsable text brings up a modal dialog and puts the
 * saved text back. The setpoint boxes all share lastvalue as their revert text, while
 * valueminreltempcorr and valuemaxreltempcorr hold the minimum and maximum correction texts and
 * also bound the correction field.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;

using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0106 : Form
    {
        #region --------------------------------Rozhrani Tb_Temperature_SetTempCorrection----------------------------------
        /// <summary>
        /// Runs when focus leaves the correction box. Its bounds are not fixed: they are parsed
        /// from the current texts of valueminreltempcorr and valuemaxreltempcorr, and both ends are
        /// inclusive. With a minimum of "-5" and a maximum of "5", "3.2" passes and becomes 320,
        /// "-5" passes and becomes -500, and "6" is rejected. The revert text is whatever lastvalue
        /// last held, because the setpoint boxes share that field.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            // Parsing any of the three strings can throw, for example on an empty box or a bound
            // text that is not a number. Every such exception ends in the catch, which shows the
            // same message as an out-of-range value.
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) & (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
                {
                    // The form's monitor is held across the call to SetMaskValue and the update of
                    // lastvalue, so code that also locks on this form cannot run between the two
                    // steps. The finally block releases the monitor even if SetMaskValue throws.
                    Monitor.Enter(this);
                    try
                    {
                    // Scaling by 100 keeps two decimals as an integer. Convert.ToInt64 rounds to
                    // the nearest whole number, so 1.234 gives 123 and 1.236 gives 124. Digits
                    // past the second decimal are therefore lost.
                    long wmodbusvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    // The mask argument 65535 has the low 16 bits set, and 11 is the index that
                    // identifies the correction entry.
                    SetMaskValue(65535, wmodbusvalue, 11);
                    // The revert text changes only after the value has been passed to
                    // SetMaskValue.
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    // The message is built from the current bound strings, so it shows the texts
                    // the check used, including any unusual formatting they contain.
                    string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string caption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    // MessageBox.Show blocks until OK is pressed. The returned result is not read.
                    result = MessageBox.Show(message, caption, buttons);
                    // Puts the saved text back so that a rejected entry does not stay in the box.
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Both parse failures and any exception thrown during the write end here. The user
                // sees the range message in either case, and the text reverts to lastvalue.
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
        #endregion


        #region ------------------------------------Event Tb_Temperature_SetDayHeatingTemp------------------------------------
        /// <summary>
        /// Saves the text present when the box gains focus, so KeyDown and Leave have a value to
        /// restore. Because lastvalue is shared, entering another box overwrites it.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Acts only on the Enter key, and other keystrokes pass through untouched. The accepted
        /// range runs from just above -200 up to 199.99 inclusive: -150 passes and becomes -15000,
        /// while 200 is rejected.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys such as Tab are ignored here, and the Leave handler checks the value when
                // focus moves.
                if (e.KeyValue == (int)Keys.Enter)
                {
                    // The lower bound is exclusive and the upper bound inclusive, unlike the
                    // correction field, where both bounds are inclusive.
                    if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) > -200))
                    {  
                        // Held across the write and the update of lastvalue. The finally block
                        // guarantees the monitor is released.
                        Monitor.Enter(this);
                        try
                        {
                        // 21.5 becomes 2150. Negative temperatures keep their sign, so -3.25
                        // becomes -325.
                        long wmodbusvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                        // Index 14 identifies the day heating entry in the call.
                        SetMaskValue(65535, wmodbusvalue, 14);
                        // Pressing Enter with the same text again passes the same value again.
                        // Nothing compares the new text with the old one.
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Message and caption carry the same range text, written with a comma as
                        // the decimal separator.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to the text saved on Enter or after the last accepted write.
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the KeyDown check and write when focus moves away. A value already confirmed
        /// with Enter is therefore passed to SetMaskValue a second time when the user leaves the
        /// box.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range as KeyDown: above -200 and up to 199.99.
                if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) > -200))
                {
                    Monitor.Enter(this);
                    // Same scaling as KeyDown: 18.75 becomes 1875.
                    long wmodbusvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                    // Index 14 again, so both handlers of this box reach the same entry.
                    SetMaskValue(65535, wmodbusvalue, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // A rejected value is replaced by the saved text when the box is left.
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Parse failures on leaving show the same dialog as an out-of-range value.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }
        #endregion

        #region ----------------------------------- Event Tb_Temperature_SetNightHeatingTemp ---------------------------------
        /// <summary>
        /// Saves the night heating text into the shared lastvalue as the box gains focus.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Same flow as the day heating box, but with index 15. Only the Enter key triggers the
        /// check.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == (int)Keys.Enter)
                {
                    // Accepts values above -200 up to 199.99. For example, 16 passes and becomes
                    // 1600.
                    if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) > -200))
                    {
                        Monitor.Enter(this);
                        // Converts to hundredths: -0.5 becomes -50.
                        long wmodbusvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        // Index 15 keeps night heating apart from day heating (14) and depression
                        // heating (16).
                        SetMaskValue(65535, wmodbusvalue, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to the text saved on Enter or after the last accepted write.
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when the text cannot be parsed.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Checks and writes the night heating value again when focus leaves the box, using the
        /// same range and index 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) > -200))
                {
                    Monitor.Enter(this);
                    long wmodbusvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    // Same index as KeyDown, so leaving after Enter passes the same value twice.
                    SetMaskValue(65535, wmodbusvalue, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // A rejected value is replaced by the saved text.
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }
        #endregion

        #region ----------------------------- Event Tb_Temperature_SetDepressionHeatingTemp ---------------------------------
         /// <summary>
         /// Saves the depression heating text into lastvalue as the box gains focus.
         /// </summary>
         private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Same Enter-key flow as the other heating boxes, using index 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == (int)Keys.Enter)
                {
                    // Accepts values above -200 up to 199.99.
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) > -200))
                    {
                        Monitor.Enter(this);
                        // 12.345 becomes 1234.5 before rounding, and Convert.ToInt64 rounds that
                        // to 1234.
                        long wmodbusvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        // Index 16 identifies the depression heating entry.
                        SetMaskValue(65535, wmodbusvalue, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to the saved text.
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Reached on unparsable input.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }
         /// <summary>
         /// Repeats the depression heating check and write when focus leaves, using index 16.
         /// </summary>
         private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) > -200))
                {
                    Monitor.Enter(this);
                    long wmodbusvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    // Same index as the KeyDown handler.
                    SetMaskValue(65535, wmodbusvalue, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // A rejected value is replaced by the saved text.
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }
        #endregion

        #region -------------------------------- Event Tb_Temperature_SetDayCoolingTemp-------------------------------------
        /// <summary>
        /// Saves the day cooling text into lastvalue as the box gains focus.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Enter-key check for day cooling. It shares the -200 to 199.99 range with the heating
        /// fields and uses index 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == (int)Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) > -200))
                    {
                        Monitor.Enter(this);
                        // 24 becomes 2400.
                        long wmodbusvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        // Index 17 starts the cooling entries, which run from 17 to 19.
                        SetMaskValue(65535, wmodbusvalue, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to the saved text.
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Repeats the day cooling check and write when focus leaves, using index 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) > -200))
                {
                    Monitor.Enter(this);
                    long wmodbusvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    // Same index as the KeyDown handler.
                    SetMaskValue(65535, wmodbusvalue, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // A rejected value is replaced by the saved text.
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }
        #endregion

        #region ------------------------------ Event Tb_Temperature_SetNightCoolingTemp -----------------------------------
        /// <summary>
        /// Saves the night cooling text into lastvalue as the box gains focus.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Enter-key check for night cooling, using index 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == (int)Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) > -200))
                    {
                        Monitor.Enter(this);
                        // 26.1 becomes 2610.
                        long wmodbusvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        // Index 18 identifies the night cooling entry.
                        SetMaskValue(65535, wmodbusvalue, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to the saved text.
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Repeats the night cooling check and write when focus leaves, using index 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) > -200))
                {
                    Monitor.Enter(this);
                    long wmodbusvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    // Same index as the KeyDown handler.
                    SetMaskValue(65535, wmodbusvalue, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // A rejected value is replaced by the saved text.
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }
        #endregion

        #region --------------------------- Event Tb_Temperature_SetDepressionCoolingTemp--------------------------------- 
        /// <summary>
        /// Saves the depression cooling text into lastvalue as the box gains focus.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Enter-key check for depression cooling, using index 19, the last of the fixed-range
        /// setpoints.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == (int)Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > -200))
                    {
                        Monitor.Enter(this);
                        // 30 becomes 3000.
                        long wmodbusvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        // Index 19 identifies the depression cooling entry.
                        SetMaskValue(65535, wmodbusvalue, 19);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to the saved text.
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the depression cooling check and write when focus leaves, using index 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > -200))
                {
                    Monitor.Enter(this);
                    long wmodbusvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    // Same index as the KeyDown handler.
                    SetMaskValue(65535, wmodbusvalue, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // A rejected value is replaced by the saved text.
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        #endregion

        #region --------------------------- Event Tb_Temperature_MinRelativeTempCorrection---------------------------------
        /// <summary>
        /// Stores the current minimum text in valueminreltempcorr. That field is both the revert
        /// text for this box and the lower bound of the correction check, so entering the box sets
        /// that bound to whatever the box shows.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Accepts values from just above -200 up to 0 inclusive. The field that is updated and
        /// restored here is valueminreltempcorr, not lastvalue.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == (int)Keys.Enter)
                {
                    // A positive minimum such as 1 is rejected because the upper bound is 0.
                    if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) & (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > -200))
                    {
                        // Held across the write and the bound update. The finally block releases
                        // the monitor.
                        Monitor.Enter(this);
                        try
                        {
                        // Multiplying by -100 passes the minimum as a positive magnitude: -12.5
                        // becomes 1250, and 0 becomes 0.
                        long wmodbusvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                        // Index 32 identifies the minimum correction entry.
                        SetMaskValue(65535, wmodbusvalue, 32);
                        // Updating valueminreltempcorr here also moves the lower bound that the
                        // correction field checks on Leave.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to the saved minimum text, which stays in place as the
                        // correction lower bound.
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                // Unparsable input leaves valueminreltempcorr unchanged and restores it into the
                // box.
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        /// <summary>
        /// Repeats the minimum check and write when focus leaves. It uses the same sign-flipping
        /// scale and index 32.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) & (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > -200))
                {
                    Monitor.Enter(this);
                    // Same sign flip as KeyDown: -3 becomes 300.
                    long wmodbusvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                    SetMaskValue(65535, wmodbusvalue, 32);
                    // The new text becomes the lower bound for the correction field.
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> 0)";
                    string caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // A rejected value is replaced by the previous minimum text.
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        #endregion

        #region ------------------------------------- Event Tb_Temperature_MaxRelativeTempCorrection -------------------------------------
        /// <summary>
        /// Stores the current maximum text in valuemaxreltempcorr. That field is both the revert
        /// text for this box and the upper bound of the correction check.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }
        /// <summary>
        /// Enter-key check for the maximum correction. The value keeps its sign: 7.5 becomes 750
        /// and is passed with index 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == (int)Keys.Enter)
                {
                    // The upper limit must be at least 0 and at most 199.99.
                    if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) >= 0))
                    {
                        // Held across the write and the bound update. The finally block releases
                        // the monitor.
                        Monitor.Enter(this);
                        try
                        {
                        // Unlike the minimum, the value is scaled by a plain 100.
                        long wmodbusvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        // Index 33 identifies the maximum correction entry.
                        SetMaskValue(65535, wmodbusvalue, 33);
                        // Updating valuemaxreltempcorr here also moves the upper bound that the
                        // correction field checks on Leave.
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 199,99)";
                        string caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to the saved maximum text.
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
        /// <summary>
        /// Repeats the maximum check and write when focus leaves, using index 33 and accepting 0 to
        /// 199.99 inclusive.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) & (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) >= 0))
                {
                    Monitor.Enter(this);
                    // 0 becomes 0, and 199.99 becomes 19999.
                    long wmodbusvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(65535, wmodbusvalue, 33);
                    // The new text becomes the upper bound for the correction field.
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 199,99)";
                    string caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // A rejected value is replaced by the previous maximum text.
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
        #endregion

       
        #region ----------------------------- Event Tb_Temperature_MinUserSettingsTemp-------------------------------------
        /// <summary>
        /// Only stores the box's current text into the shared lastvalue when it gains focus.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }
        #endregion

    }

   
}
