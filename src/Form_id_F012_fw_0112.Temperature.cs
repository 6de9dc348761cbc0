/*
 * Validates and writes nine temperature settings typed into text boxes on this form. Each box has
 * a KeyDown handler that acts only on Return and a Leave handler that acts when focus moves away.
 * Both parse the text, check it against a fixed range, scale it to hundredths as a whole number,
 * and pass it to SetMaskValue with the mask 65535 and an index tied to that box. The write runs
 * while holding the form's monitor, and the saved text is replaced only after the write returns.
 * Text that is out of range or does not parse brings up a message box, and the box is reset to its
 * saved text; most boxes save that text in their Enter handler.
 */
using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ModComTool;
using System;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_F012_fw_0112 : Form
    {
        /// <summary>
        /// Saved text for the minimum relative correction box. It is taken on Enter and after each
        /// accepted write, and restored when an entry is refused.
        /// </summary>
        private string valueminreltempcorr;
        /// <summary>
        /// Saved text for the maximum relative correction box. It is kept apart from lastvalue, so
        /// edits in other boxes never change what this box reverts to.
        /// </summary>
        private string valuemaxreltempcorr;
        /// <summary>
        /// One saved text shared by the six set-temperature boxes and the minimum user settings
        /// box. It holds whatever the most recent Enter or accepted write among them stored, so a
        /// refused entry reverts to that text.
        /// </summary>
        private string lastvalue;
        /// <summary>
        /// Each box maps to one fixed SetMaskValue index: day heating 14, night heating 15,
        /// depression heating 16, day cooling 17, night cooling 18, depression cooling 19, minimum
        /// relative correction 32, maximum relative correction 33, minimum user settings 34.
        /// </summary>
        private TextBox Tb_Temperature_SetDayHeatingTemp;
        private TextBox Tb_Temperature_SetDayCoolingTemp;
        private TextBox Tb_Temperature_SetDepressionCoolingTemp;
        private TextBox Tb_Temperature_MaxRelativeTempCorrection;
        private TextBox Tb_Temperature_SetDepressionHeatingTemp;
        private TextBox Tb_Temperature_SetNightHeatingTemp;
        private TextBox Tb_Temperature_SetNightCoolingTemp;
        private TextBox Tb_Temperature_MinRelativeTempCorrection;
        private TextBox Tb_Temperature_MinUserSettingsTemp;
        /// <summary>
        /// Commits the day heating value with index 14, but only when Return is pressed. Every
        /// other key returns at once, so text is not checked while it is being typed.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                long val;
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                // Parsing uses the current culture, so the decimal separator must be the one that
                // culture uses. The accepted range is -200 < x <= 199.99; text that does not parse
                // throws and is handled by the catch below, with the same outcome as an
                // out-of-range number.
                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) > -200.0)
                {
                    // Holding the form's monitor makes any other code that locks this same
                    // instance wait during the write. The finally releases the monitor even if
                    // SetMaskValue throws.
                    Monitor.Enter(this);
                    try
                    {
                    // Scales to hundredths. Convert.ToInt64 rounds to the nearest whole number,
                    // with halves going to even: 21.5 becomes 2150, and 199.99, whose double
                    // product may land a hair off 19999, still rounds to 19999.
                    val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
                    // Passes the 65535 mask, the scaled value and index 14 unchanged. A negative
                    // entry such as -5.25 reaches SetMaskValue as -525.
                    SetMaskValue(65535L, val, 14);
                    // The saved text is updated only after SetMaskValue returns. If the write
                    // throws, the catch restores the previous accepted text instead.
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    // Returning here keeps the refusal path below for numbers outside the range
                    // only.
                    return;
                }
                // Reached for a number that parses but is out of range, such as 200 or exactly
                // -200. MessageBox.Show blocks until OK is pressed, and the text is then reset.
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                // Reached for text that does not parse, such as letters, and for any exception
                // from SetMaskValue. By this point the finally has already released the monitor.
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Applies the same check and write as the KeyDown handler when focus leaves the box.
        /// Pressing Return and then leaving therefore writes index 14 twice with the same value.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) > -200.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    var val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
                    SetMaskValue(65535L, val, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    return;
                }
                // The message and caption are the same text. The returned DialogResult is not
                // read, since OK is the only button.
                var pot = "Only number (-199,99 -> +199,99)";
                var cpt = "Only number (-199,99 -> +199,99)";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(pot, cpt, b);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                // Same refusal as in the KeyDown handler: unparsable text or a failed write brings
                // up the message and resets the text.
                var pot = "Only number (-199,99 -> +199,99)";
                var cpt = "Only number (-199,99 -> +199,99)";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(pot, cpt, b);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the night heating text on entry, so a refused entry can be put back to what the
        /// box showed when focus arrived.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }
        /// <summary>
        /// Night heating follows the same flow as day heating, using index 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                long val;
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                // Digits past hundredths are rounded, not refused: 0.125 scales to exactly 12.5,
                // which rounds to even and becomes 12.
                if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) > -200.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Convert.ToInt64 on a double rounds rather than truncating, so -3.456 becomes
                    // -346, not -345.
                    val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
                    SetMaskValue(65535L, val, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    return;
                }
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart for night heating, writing index 15 with the same check and rounding.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) > -200.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    var val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
                    SetMaskValue(65535L, val, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    return;
                }
                // The out-of-range path resets the box to lastvalue, which this box's Enter
                // handler set unless another shared box changed it since.
                var pot = "Only number (-199,99 -> +199,99)";
                var cpt = "Only number (-199,99 -> +199,99)";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(pot, cpt, b);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                var pot = "Only number (-199,99 -> +199,99)";
                var cpt = "Only number (-199,99 -> +199,99)";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(pot, cpt, b);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the depression heating text on entry for later reset.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }
        /// <summary>
        /// Depression heating follows the same flow, using index 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                long val;
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                // The upper bound is inclusive and the lower one strict. -199.99 is accepted and
                // becomes -19999, while -200 is refused.
                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) > -200.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
                    SetMaskValue(65535L, val, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    return;
                }
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart for depression heating, writing index 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) > -200.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    var val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
                    SetMaskValue(65535L, val, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    return;
                }
                var pot = "Only number (-199,99 -> +199,99)";
                var cpt = "Only number (-199,99 -> +199,99)";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(pot, cpt, b);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                var pot = "Only number (-199,99 -> +199,99)";
                var cpt = "Only number (-199,99 -> +199,99)";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(pot, cpt, b);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the day cooling text on entry for later reset.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }
        /// <summary>
        /// Day cooling follows the same flow, using index 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                long val;
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                // Cooling setpoints use the same range as heating. Nothing here compares a cooling
                // value with its heating counterpart, so each is checked on its own.
                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) > -200.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
                    SetMaskValue(65535L, val, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    return;
                }
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart for day cooling, writing index 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) > -200.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    var val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
                    SetMaskValue(65535L, val, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    return;
                }
                var pot = "Only number (-199,99 -> +199,99)";
                var cpt = "Only number (-199,99 -> +199,99)";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(pot, cpt, b);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                var pot = "Only number (-199,99 -> +199,99)";
                var cpt = "Only number (-199,99 -> +199,99)";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(pot, cpt, b);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the night cooling text on entry for later reset.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }
        /// <summary>
        /// Night cooling follows the same flow, using index 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                long val;
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) > -200.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Example: 18 scales to 1800, and -0.01 scales to -1.
                    val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
                    SetMaskValue(65535L, val, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    return;
                }
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart for night cooling, writing index 18.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) > -200.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    var val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
                    SetMaskValue(65535L, val, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    return;
                }
                var pot = "Only number (-199,99 -> +199,99)";
                var cpt = "Only number (-199,99 -> +199,99)";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(pot, cpt, b);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                var pot = "Only number (-199,99 -> +199,99)";
                var cpt = "Only number (-199,99 -> +199,99)";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(pot, cpt, b);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the depression cooling text on entry for later reset.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }
        /// <summary>
        /// Depression cooling follows the same flow, using index 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                long val;
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > -200.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
                    SetMaskValue(65535L, val, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    return;
                }
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart for depression cooling, writing index 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) > -200.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    var val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
                    SetMaskValue(65535L, val, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    return;
                }
                var pot = "Only number (-199,99 -> +199,99)";
                var cpt = "Only number (-199,99 -> +199,99)";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(pot, cpt, b);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                var pot = "Only number (-199,99 -> +199,99)";
                var cpt = "Only number (-199,99 -> +199,99)";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(pot, cpt, b);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the text into the box's own backup rather than the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }
        /// <summary>
        /// The minimum relative correction accepts only zero or negative numbers and writes their
        /// size as a non-negative whole number to index 32.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                long val;
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                // The range is -200 < x <= 0, so any positive entry such as 0.5 is refused.
                if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 && Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > -200.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Multiplying by -100 turns the non-positive entry into a non-negative number
                    // of hundredths: -2.5 becomes 250, and 0 becomes 0.
                    val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
                    SetMaskValue(65535L, val, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    return;
                }
                // The message and the restore both use this box's own backup, valueminreltempcorr.
                MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        /// <summary>
        /// Leave counterpart for the minimum relative correction: same sign flip, same index 32.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 && Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) > -200.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // As in KeyDown, -0.125 gives 12.5, which rounds to even and becomes 12.
                    var val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
                    SetMaskValue(65535L, val, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    return;
                }
                // The refusal shows the 0-bounded range message and restores valueminreltempcorr.
                var pot = "Only number (-199,99 -> 0)";
                var cpt = "Only number (-199,99 -> 0)";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(pot, cpt, b);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
            catch (Exception)
            {
                var pot = "Only number (-199,99 -> 0)";
                var cpt = "Only number (-199,99 -> 0)";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(pot, cpt, b);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        /// <summary>
        /// Saves the maximum relative correction text into its own backup on entry.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }
        /// <summary>
        /// The maximum relative correction accepts 0 through 199.99, scales by +100 and writes
        /// index 33. For example, 1.75 becomes 175.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                long val;
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                // The range is closed at zero, so zero itself is sent as 0.
                if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
                    SetMaskValue(65535L, val, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    return;
                }
                // Reached for a negative entry such as -1, or for one above 199.99.
                MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
        /// <summary>
        /// Leave counterpart for the maximum relative correction, with the same inclusive bounds
        /// and index 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Both bounds are inclusive here, so the written value lies between 0 and
                    // 19999.
                    var val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
                    SetMaskValue(65535L, val, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    return;
                }
                // Restores valuemaxreltempcorr rather than the shared lastvalue.
                var pot = "Only number (0 -> 199,99)";
                var cpt = "Only number (0 -> 199,99)";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(pot, cpt, b);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
            catch (Exception)
            {
                var pot = "Only number (0 -> 199,99)";
                var cpt = "Only number (0 -> 199,99)";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(pot, cpt, b);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
        /// <summary>
        /// This box stores its entry text in the shared lastvalue, like the set-temperature boxes.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }
        /// <summary>
        /// The minimum user settings value uses the same -200 &lt; x &lt;= 199.99 range as the
        /// setpoints and writes index 34.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                long val;
                if (e.KeyCode != Keys.Return)
                {
                    return;
                }
                if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > -200.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Example: 16.4 scales to 1640; an entry of 7 becomes 700.
                    val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
                    SetMaskValue(65535L, val, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    return;
                }
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart for the minimum user settings value, writing index 34 with the same
        /// range, rounding and saved-text update.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 && Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > -200.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    var val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
                    SetMaskValue(65535L, val, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                    return;
                }
                var pot = "Only number (-199,99 -> +199,99)";
                var cpt = "Only number (-199,99 -> +199,99)";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(pot, cpt, b);
                // Resets to lastvalue, the most recent text saved by any of the boxes that share
                // it.
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
            catch (Exception)
            {
                var pot = "Only number (-199,99 -> +199,99)";
                var cpt = "Only number (-199,99 -> +199,99)";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(pot, cpt, b);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
    }
}
