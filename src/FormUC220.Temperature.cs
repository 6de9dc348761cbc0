/*
 * Validates and stores nine temperature settings typed into text boxes on the form. When a box
 * gains focus, its Enter handler saves the current text as the value to restore. Pressing Enter,
 * or leaving the box for all but the last one, parses the text as a double and checks it against a
 * range. A valid value is scaled to hundredths, stored in the shared ushortvalue field and passed
 * to SetMaskValue with a number that differs per box. An invalid or unparsable value shows a
 * dialog and puts the saved text back.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUC220 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Saves the box text in the shared lastvalue field so that a rejected entry can be put
        /// back. Six heating and cooling boxes and the user settings box share this one field, so a
        /// restore is only correct if this handler has run for the same box since another box
        /// overwrote it.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Acts only on the Enter key. It reads the text again at each step rather than keeping the
        /// parsed value, so the range test and the scaling always see the same string.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Other keys fall through without parsing, so typing a partial value such as "-"
                // never triggers the dialog.
                if (e.KeyCode == Keys.Enter)
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)))
                    {
                        // Locks on the form instance around the write of the shared ushortvalue
                        // field and the SetMaskValue call. Any other code that locks the same
                        // object is held off until both are done. The finally block releases the
                        // lock even if SetMaskValue throws; the outer catch then shows the dialog.
                        Monitor.Enter(this);
                        try
                        {
                        // Scales to hundredths of a degree. For example, 21.5 becomes 2150.
                        // Convert.ToInt16 rounds to the nearest integer, so 21.555 gives 2156
                        // (2155.5 rounds to even), and a negative value keeps its two's
                        // complement pattern.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
                        // 14 identifies the day heating setpoint to SetMaskValue. The matching
                        // Leave handler passes the same number.
                        SetMaskValue(65535, ushortvalue, 14);
                        // The restore value is updated only after SetMaskValue returns, so a later
                        // rejected entry reverts to the last value that was actually sent.
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Reached for a parsed number outside the accepted range. The dialog is
                        // modal, and the text reverts only after the user clicks OK.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches the FormatException from empty or non-numeric text and any exception
                // raised inside the locked block. Either way, the handler shows the same dialog
                // and restores lastvalue.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Enter key logic when focus moves away, so a value typed without pressing
        /// Enter is still checked and sent. A value already confirmed with Enter is sent a second
        /// time here.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same range as the key handler: -200 < v <= 199.99. For example, -199.99 passes
                // because only the first comparison is true.
                if (((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)))
                    {
                    Monitor.Enter(this);
                    try
                    {
                    // Same conversion as the key handler. A negative value such as -5 gives -500,
                    // which is stored as 65036.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100));
                    SetMaskValue(65535, ushortvalue, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for the night heating box, kept in the same lastvalue field as the other boxes.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Night heating counterpart of the day heating key handler, with the same range, scaling
        /// and revert behavior.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
                        // 15 selects the night heating setting. The only other difference from the
                        // day heating path is the box it reads.
                        SetMaskValue(65535, ushortvalue, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// On focus loss, validates the night heating box again and sends it with the same number
        /// 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)))
                {
                    Monitor.Enter(this);
                    try
                    {
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100));
                    SetMaskValue(65535, ushortvalue, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for the depression heating box, again in the shared lastvalue field.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Depression heating key handler, with the same range of -200 to 199.99 (lower bound
        /// excluded) and the same signed scaling.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
                        // 16 selects the depression heating setting.
                        SetMaskValue(65535, ushortvalue, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// On focus loss, validates and resends the depression heating value with 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)))
                {
                    Monitor.Enter(this);
                    try
                    {
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100));
                    SetMaskValue(65535, ushortvalue, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for the day cooling box.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Day cooling key handler. The cooling setpoints accept the same signed range as the
        /// heating ones.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100));
                        // 17 selects the day cooling setting.
                        SetMaskValue(65535, ushortvalue, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// On focus loss, validates and resends the day cooling value with 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)))
                    {
                    Monitor.Enter(this);
                    try
                    {
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100));
                    SetMaskValue(65535, ushortvalue, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for the night cooling box.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Night cooling key handler, with the same validation and signed conversion as the other
        /// setpoints.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100));
                        // 18 selects the night cooling setting.
                        SetMaskValue(65535, ushortvalue, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// On focus loss, validates and resends the night cooling value with 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)))
                {
                    Monitor.Enter(this);
                    try
                    {
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100));
                    SetMaskValue(65535, ushortvalue, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for the depression cooling box.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Depression cooling key handler. It is the last of the six boxes that use signed
        /// hundredths and the 14 to 19 numbers.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
                        // 19 selects the depression cooling setting.
                        SetMaskValue(65535, ushortvalue, 19);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// On focus loss, validates and resends the depression cooling value with 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200)))
                {
                    Monitor.Enter(this);
                    try
                    {
                    ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100));
                    SetMaskValue(65535, ushortvalue, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Uses its own field, valueminreltempcorr, instead of lastvalue. Focusing another box
        /// therefore does not change what this box reverts to.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Accepts only zero or negative corrections. It sends them as a positive magnitude rather
        /// than as a signed pattern.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR holds for -200 < v <= 0. For example, -12.5 gives true ^ false and
                    // is accepted. 3 gives false ^ false and -200 gives true ^ true, so both show
                    // the dialog.
                    if (((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)))
                    {
                        Monitor.Enter(this);
                        // Multiplying by -100 turns the negative correction into a positive count
                        // of hundredths, so Convert.ToUInt16 never gets a negative value here. For
                        // example, -12.5 becomes 1250, -199.99 becomes 19999 and 0 becomes 0.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                        // 32 selects the minimum relative correction.
                        SetMaskValue(65535, ushortvalue, 32);
                        // The box's own restore value is updated only after the value has been
                        // sent.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (Exception ex)
            {
                // Empty or non-numeric text lands here and reverts to valueminreltempcorr.
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Same check and negated scaling as the key handler, run when focus leaves the box.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200)))
                {
                    Monitor.Enter(this);
                    // For example, -0.5 is sent as 50.
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100);
                    SetMaskValue(65535, ushortvalue, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> 0)";
                    string caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }

        /// <summary>
        /// Saves the text in valuemaxreltempcorr, which is separate from both lastvalue and the
        /// minimum correction field.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Accepts only zero or positive corrections and sends them as unsigned hundredths.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR holds for -0.01 < v <= 199.99. For example, 23.45 is accepted, 200
                    // gives false ^ false, and -0.01 gives true ^ true, so both are rejected.
                    if (((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= -.01)))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Convert.ToUInt16 rounds to the nearest integer, so 23.45 becomes 2345.
                        // An input that passes the range test but rounds below zero, such as
                        // -0.008, becomes -0.8 and makes the conversion throw. The catch then
                        // shows the dialog.
                        ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        // 33 selects the maximum relative correction.
                        SetMaskValue(65535, ushortvalue, 33);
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
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse failures and conversion overflows both revert to valuemaxreltempcorr.
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Focus-loss version of the maximum correction check. It uses the same range and the
        /// number 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= -.01)))
                {
                    Monitor.Enter(this);
                    try
                    {
                    // For example, 0.07 is sent as 7.
                    ushortvalue = Convert.ToUInt16(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(65535, ushortvalue, 33);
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
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Snapshot for the user settings minimum, kept in the shared lastvalue field.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Validates the user settings minimum on the Enter key. It uses the same signed range and
        /// hundredths scaling as the heating and cooling setpoints.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts -200 < v <= 199.99. For example, 16 passes, while -250 makes both
                    // comparisons true and is rejected.
                    if (((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // For example, -5 becomes -500 and is stored as 65036. 16 is stored as
                        // 1600.
                        ushortvalue = unchecked((ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100));
                        // 34 selects the user settings minimum.
                        SetMaskValue(65535, ushortvalue, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Empty or non-numeric text, or a failure inside the locked block, shows the
                // signed range dialog and restores lastvalue.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
    }
}
