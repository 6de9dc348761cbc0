/*
 * Validates and commits temperature settings typed into the form's text boxes, with each box
 * served by a small set of event handlers. The Enter handlers store the box's current text as a
 * fallback. KeyDown on Return and Leave both parse the text, check its range, scale it by 100 into
 * a long and pass it to SetMaskValue with mask ushort.MaxValue and an index that differs per box.
 * The fallback is updated only after that call returns. A rejected or unparsable entry shows an
 * OK-only message box and puts the fallback text back; most boxes share the lastvalue field, while
 * the two relative-correction boxes each keep their own.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormFC010_fw_0102 : Form
    {
        /// <summary>
        /// Commits the day heating value when Return is pressed; other keys are ignored, so normal
        /// typing is unaffected. Accepted text goes to SetMaskValue at index 14, and lastvalue
        /// becomes the text to restore after later bad input.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            // Parsing sits inside this try as well, so a FormatException from text like "abc" or
            // an empty box, or an exception from SetMaskValue, ends in the shared
            // message-and-restore path below.
            try
            {
                // KeyCode carries no modifier flags, so Shift+Return or Ctrl+Return also commit.
                if (e.KeyCode == Keys.Return)
                {
                    // XOR range test: it is true only when exactly one comparison holds, which
                    // means values above -200.0 up to 199.99. Traced: 21.5 gives true^false and is
                    // accepted; -250 gives true^true and is rejected; 250 gives false^false and is
                    // rejected; a NaN makes both comparisons false and is rejected. The text is
                    // parsed with the current culture, so its decimal separator must match that
                    // culture.
                    if (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
                    {
                        // Locks on the form instance around the write and the fallback update; the
                        // finally below releases it even if SetMaskValue throws, before control
                        // reaches the outer catch.
                        Monitor.Enter(this);
                        try
                        {
                        // Converts to hundredths: 21.5 becomes 2150 and -5.25 becomes -525.
                        // Convert.ToInt64 rounds to the nearest whole number with ties to even, so
                        // 0.125 gives 12 and 0.375 gives 38.
                        long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
                        // Sends the scaled value with mask 65535 and index 14; the other boxes in
                        // this file differ only in index, range window and scaling sign.
                        this.SetMaskValue((long) ushort.MaxValue, num, 14);
                        // Set only after SetMaskValue returns, so if that call throws, lastvalue
                        // still holds the previous text and the catch restores it.
                        this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
                        }
                        finally
                        {
                        // Runs on every path out of the try, so a throw during the write does not
                        // leave the form locked for other code that locks on it.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Parseable but out-of-range input lands here; the same text serves as
                        // body and caption.
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        // The dialog is modal with a single OK button; its DialogResult is cast
                        // and discarded, so nothing depends on how it was closed.
                        int num = (int) MessageBox.Show(text, caption, buttons);
                        // Restores the text held in lastvalue, so the box shows again the last
                        // value that was committed or captured.
                        this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached for parse failures and for anything thrown by SetMaskValue; the user
                // sees the same range message as for an out-of-range value, and the box reverts.
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                int num = (int) MessageBox.Show(text, caption, buttons);
                this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the validation and commit of the Return path whenever focus leaves the box, so a
        /// value that is typed and then tabbed away from is also sent. Pressing Return and then
        /// leaving sends the same value a second time, because nothing compares it with lastvalue
        /// first.
        /// </summary>
        private void Tb_Temperature_SetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR window as the Return path: -200.0 itself is rejected, while 199.99 is
                // accepted and sent as 19999.
                if (Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0)
                {
                    // The lock covers only the write and the fallback update, so the modal message
                    // box in the else branch never runs while it is held.
                    Monitor.Enter(this);
                    try
                    {
                    // Example: 19.75 becomes 1975.
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayHeatingTemp.Text) * 100.0);
                    this.SetMaskValue((long) ushort.MaxValue, num, 14);
                    this.lastvalue = this.Tb_Temperature_SetDayHeatingTemp.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    int num = (int) MessageBox.Show(text, caption, buttons);
                    // Puts back the text from the last commit or capture, so an invalid entry does
                    // not remain on screen.
                    this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                int num = (int) MessageBox.Show(text, caption, buttons);
                // Parse or write failures on focus loss revert the box the same way as on Return.
                this.Tb_Temperature_SetDayHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Captures the night heating text on focus entry as the text to restore. lastvalue is
        /// shared by several boxes, so this reset keeps a revert from restoring another box's text.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Night heating counterpart of the day heating Return handler: same range window and
        /// scaling, with index 15.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // A value of 0 passes (true^false) and is sent as 0; -200.0 fails because both
                    // comparisons are true.
                    if (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
                    {
                        // The form stays locked for the conversion, the write and the fallback
                        // update, and is released by the explicit Exit below.
                        Monitor.Enter(this);
                        // Example: 18.25 becomes 1825, and -0.5 becomes -50.
                        long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
                        // Index 15 selects the night heating slot for SetMaskValue.
                        this.SetMaskValue((long) ushort.MaxValue, num, 15);
                        // Updated only after the write, so the restore text stays at the previous
                        // value if SetMaskValue throws.
                        this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        int num = (int) MessageBox.Show(text, caption, buttons);
                        // Restores the text captured by the Enter handler or by the last commit.
                        this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                int num = (int) MessageBox.Show(text, caption, buttons);
                this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits the night heating value on focus loss with index 15, after the same checks as
        /// the Return handler.
        /// </summary>
        private void Tb_Temperature_SetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Values above 199.99, such as 200, fail both comparisons and are rejected.
                if (Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    // Example: 16 becomes 1600.
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightHeatingTemp.Text) * 100.0);
                    this.SetMaskValue((long) ushort.MaxValue, num, 15);
                    this.lastvalue = this.Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    int num = (int) MessageBox.Show(text, caption, buttons);
                    // The box shows again the text it held on entry or after its last commit.
                    this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                int num = (int) MessageBox.Show(text, caption, buttons);
                // A parse failure while leaving also restores the fallback rather than leaving the
                // bad text.
                this.Tb_Temperature_SetNightHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Captures the depression heating text as the restore target, replacing whatever another
        /// box left in the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Depression heating on Return: the signed window above -200.0 up to 199.99, scaling by
        /// 100, and index 16.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // -199.99 gives true^false and is accepted; 199.991 gives false^false and is
                    // rejected.
                    if (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
                    {
                        // The form is locked for the conversion, the write and the fallback
                        // update, and is released by the explicit Exit below.
                        Monitor.Enter(this);
                        // Multiplying before converting keeps two decimal places: 5.07 is sent as
                        // 507, and -199.99 as -19999.
                        long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) *
                                                100.0);
                        // Index 16 distinguishes the depression heating value from the day (14)
                        // and night (15) heating values.
                        this.SetMaskValue((long) ushort.MaxValue, num, 16);
                        // Set only after the write returns, so a throw leaves the previous restore
                        // text in place.
                        this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        int num = (int) MessageBox.Show(text, caption, buttons);
                        // Parseable but out-of-range input, such as 300, is replaced with the last
                        // committed or captured text.
                        this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                int num = (int) MessageBox.Show(text, caption, buttons);
                // Also catches exceptions raised by SetMaskValue, which are reported with the same
                // range message.
                this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for depression heating with index 16, using the same checks and
        /// scaling as the Return handler.
        /// </summary>
        private void Tb_Temperature_SetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR window: -200.0 is rejected, and 199.99 is accepted.
                if (Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    // Example: 12.5 becomes 1250.
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionHeatingTemp.Text) * 100.0);
                    this.SetMaskValue((long) ushort.MaxValue, num, 16);
                    this.lastvalue = this.Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    int num = (int) MessageBox.Show(text, caption, buttons);
                    // Restores lastvalue after an out-of-range entry.
                    this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                int num = (int) MessageBox.Show(text, caption, buttons);
                // Parse failures on leaving revert the box as well.
                this.Tb_Temperature_SetDepressionHeatingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Captures the day cooling text as the restore target in the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Day cooling on Return: the same signed window and scaling as the heating setpoints, with
        /// index 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Cooling values use the heating window: 26 gives true^false and is accepted;
                    // -200 gives true^true and is rejected.
                    if (Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0)
                    {
                        // The form is locked for the conversion, the write and the fallback
                        // update, and is released by the explicit Exit below.
                        Monitor.Enter(this);
                        // Example: 26 becomes 2600, and 24.5 becomes 2450.
                        long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
                        // Index 17 is the first of the three cooling slots, 17 to 19.
                        this.SetMaskValue((long) ushort.MaxValue, num, 17);
                        // Updated only after a successful write.
                        this.lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        int num = (int) MessageBox.Show(text, caption, buttons);
                        // Rejected text is replaced by the last committed or captured value.
                        this.Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                int num = (int) MessageBox.Show(text, caption, buttons);
                // Catches parse failures and write exceptions alike.
                this.Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits day cooling on focus loss with index 17.
        /// </summary>
        private void Tb_Temperature_SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // 199.99 passes and is sent as 19999; 200 is rejected.
                if (Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDayCoolingTemp.Text) * 100.0);
                    this.SetMaskValue((long) ushort.MaxValue, num, 17);
                    this.lastvalue = this.Tb_Temperature_SetDayCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    int num = (int) MessageBox.Show(text, caption, buttons);
                    // Reverts to lastvalue on a range failure.
                    this.Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                int num = (int) MessageBox.Show(text, caption, buttons);
                // Reverts to lastvalue on a parse or write failure.
                this.Tb_Temperature_SetDayCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Captures the night cooling text as the restore target.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
        }

        /// <summary>
        /// Night cooling on Return, with index 18 and the same window and scaling.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Negative setpoints are allowed: -10 gives true^false and is accepted.
                    if (Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0)
                    {
                        // The lock is held only across the conversion, the write and the fallback
                        // update.
                        Monitor.Enter(this);
                        // Example: -10 becomes -1000, and 22.75 becomes 2275.
                        long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
                        // Index 18 selects the night cooling slot.
                        this.SetMaskValue((long) ushort.MaxValue, num, 18);
                        this.lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        int num = (int) MessageBox.Show(text, caption, buttons);
                        // Shows the restore text again after a range failure.
                        this.Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                int num = (int) MessageBox.Show(text, caption, buttons);
                // Reached for unparsable text and for write exceptions.
                this.Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Commits night cooling on focus loss with index 18, after the same checks as Return.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR window: above -200.0 up to 199.99.
                if (Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetNightCoolingTemp.Text) * 100.0);
                    this.SetMaskValue((long) ushort.MaxValue, num, 18);
                    this.lastvalue = this.Tb_Temperature_SetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    int num = (int) MessageBox.Show(text, caption, buttons);
                    // Reverts to lastvalue on a range failure.
                    this.Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                int num = (int) MessageBox.Show(text, caption, buttons);
                // Reverts to lastvalue on a parse or write failure.
                this.Tb_Temperature_SetNightCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Captures the depression cooling text as the restore target.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        /// <summary>
        /// Depression cooling on Return, with index 19, the last of the cooling slots.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 30 gives true^false and is accepted; 250 gives false^false and is rejected.
                    if (Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0)
                    {
                        Monitor.Enter(this);
                        // Example: 30.01 becomes 3001.
                        long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) *
                                                100.0);
                        // Index 19 selects the depression cooling slot.
                        this.SetMaskValue((long) ushort.MaxValue, num, 19);
                        this.lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        int num = (int) MessageBox.Show(text, caption, buttons);
                        // Restores the last committed or captured text.
                        this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                int num = (int) MessageBox.Show(text, caption, buttons);
                // Parse and write failures revert the box the same way.
                this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for depression cooling with index 19.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR window as the Return handler.
                if (Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
                    this.SetMaskValue((long) ushort.MaxValue, num, 19);
                    this.lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    int num = (int) MessageBox.Show(text, caption, buttons);
                    // Reverts to lastvalue on a range failure.
                    this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                int num = (int) MessageBox.Show(text, caption, buttons);
                // Reverts to lastvalue on a parse or write failure.
                this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Stores the text in the dedicated valueminreltempcorr field rather than lastvalue, so
        /// boxes that share lastvalue cannot overwrite this box's restore target.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Commits the minimum relative correction on Return. Only non-positive values are
        /// accepted, above -200.0 up to 0.0, and the value is negated during scaling, so index 32
        /// receives zero or a positive number.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Traced: -4.5 gives true^false and is accepted; 0 gives true^false and is
                    // accepted; 1.0 gives false^false and is rejected; -200 gives true^true and is
                    // rejected.
                    if (Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^
                        Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0)
                    {
                        // The finally below releases the form lock even if SetMaskValue throws.
                        Monitor.Enter(this);
                        try
                        {
                        // Multiplying by -100 flips the sign: -4.5 becomes 450, -0.01 becomes 1,
                        // and 0 becomes 0.
                        long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
                        // Index 32 uses the same 65535 mask as the setpoint boxes.
                        this.SetMaskValue((long) ushort.MaxValue, num, 32);
                        // The dedicated fallback changes only after the write returns.
                        this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Positive input, such as 3, lands here; the message states this box's own
                        // non-positive range.
                        string text = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        int num = (int) MessageBox.Show(text, caption, buttons);
                        this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse or write failures restore valueminreltempcorr, not lastvalue.
                string text = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                int num = (int) MessageBox.Show(text, caption, buttons);
                this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
            }
        }

        /// <summary>
        /// Focus-loss commit for the minimum correction: same non-positive window, sign-flipping
        /// scale and index 32.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // 0 passes and -0.5 passes; any positive value fails both comparisons.
                if (Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^
                    Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    // Example: -12.25 becomes 1225.
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
                    this.SetMaskValue((long) ushort.MaxValue, num, 32);
                    // Updated only after the write, so a throw keeps the previous restore text.
                    this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> 0)";
                    string caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    int num = (int) MessageBox.Show(text, caption, buttons);
                    // Restores this box's own fallback after a range failure.
                    this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                int num = (int) MessageBox.Show(text, caption, buttons);
                // Restores this box's own fallback after a parse or write failure.
                this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
            }
        }

        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {
            // Uses the dedicated valuemaxreltempcorr field, so the maximum correction restores
            // independently of the minimum correction and of the shared lastvalue.
            this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        /// <summary>
        /// Maximum relative correction on Return. Only values from 0 up to 199.99 are accepted,
        /// and the index is 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            // Parse failures and exceptions from SetMaskValue fall into the catch, which shows the
            // range message and restores valuemaxreltempcorr.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only for values from 0.0 up to 199.99.
                    if (Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^
                        Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0)
                    {
                        // The form is locked for the conversion, the write and the fallback
                        // update, and is released by the explicit Exit below.
                        Monitor.Enter(this);
                        // Scaled without a sign change, so 4.5 becomes 450.
                        long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
                        this.SetMaskValue((long) ushort.MaxValue, num, 33);
                        this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Negative input makes both comparisons true, so for example -1 ends here.
                        string text = "Only number (0 -> 199,99)";
                        string caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        int num = (int) MessageBox.Show(text, caption, buttons);
                        // Restores the maximum correction's own fallback.
                        this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
                    }
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                int num = (int) MessageBox.Show(text, caption, buttons);
                // Unparsable text also reverts to valuemaxreltempcorr.
                this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Focus-loss twin of the Return handler: index 33, the window 0 to 199.99 and scaling
        /// without a sign change.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // The lower test is a strict < 0.0, so 0 itself passes (true^false) and is sent as
                // 0, whereas 199.991 fails both comparisons.
                if (Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^
                    Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0)
                {
                    Monitor.Enter(this);
                    // Example: 199.99 becomes 19999, and 12.5 becomes 1250.
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
                    this.SetMaskValue((long) ushort.MaxValue, num, 33);
                    // Updated only after SetMaskValue returns.
                    this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 199,99)";
                    string caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    int num = (int) MessageBox.Show(text, caption, buttons);
                    // Restores valuemaxreltempcorr after a range failure.
                    this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                int num = (int) MessageBox.Show(text, caption, buttons);
                // Restores valuemaxreltempcorr after a parse or write failure.
                this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Captures the minimum user setting text in the shared lastvalue as the restore target.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Minimum user setting on Return: the signed setpoint window, scaling by 100, and index
        /// 34.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // 5 gives true^false and is accepted; -200 gives true^true and is rejected.
                    if (Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^
                        Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0)
                    {
                        // The form is locked for the conversion, the write and the fallback
                        // update, and is released by the explicit Exit below.
                        Monitor.Enter(this);
                        // Example: 5 becomes 500, and -15.5 becomes -1550.
                        long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) *
                                                100.0);
                        // Index 34 follows the two correction slots, 32 and 33.
                        this.SetMaskValue((long) ushort.MaxValue, num, 34);
                        this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        int num = (int) MessageBox.Show(text, caption, buttons);
                        // Restores lastvalue after a range failure.
                        this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                int num = (int) MessageBox.Show(text, caption, buttons);
                // Parse and write failures revert the box the same way.
                this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss commit for the minimum user setting with index 34, after the same checks as
        /// the Return handler.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same XOR window: above -200.0 up to 199.99.
                if (Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^
                    Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0)
                {
                    Monitor.Enter(this);
                    // Example: 7.25 becomes 725.
                    long num = Convert.ToInt64(Convert.ToDouble(this.Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
                    this.SetMaskValue((long) ushort.MaxValue, num, 34);
                    this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    int num = (int) MessageBox.Show(text, caption, buttons);
                    // Reverts to lastvalue on a range failure.
                    this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                int num = (int) MessageBox.Show(text, caption, buttons);
                // Reverts to lastvalue on a parse or write failure.
                this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
            }
        }
    }
}
