/*
 * Handles the form's edits to temperature setpoints, relative temperature corrections, manual fan,
 * heat and cool overrides, digital input options and fan modes, turning each edit into a masked
 * SetMaskValue call with a numeric index. The numeric text boxes all follow one pattern. Enter
 * saves the current text in the shared lastvalue field. Return in KeyDown, or losing focus in
 * Leave, then parses the text, checks its range with an XOR of two comparisons, scales it and
 * writes it under a lock on the form; a bad value instead shows a message box and restores the
 * saved text. Combo boxes, check boxes and radio buttons write only while allowwrite is true, each
 * setting or clearing its own bits within a mask. Several controls share an index: index 9 holds
 * flag bits in its low byte and a fan stage in its high byte, index 10 holds the heat level in its
 * low byte and the cool level in its high byte, and indexes 25 and 46 hold one bit per option.
 */
using System;
using System.Windows.Forms;
using System.Runtime;
using System.Threading;

namespace Caldelio
{
    public partial class FormFC020_fw_0102 : Form
    {
        /// <summary>
        /// Keeps the text shown on entry in lastvalue, the single field every text box here shares.
        /// A rejected entry is reset to this text, so it has to be captured before KeyDown or Leave
        /// runs.
        /// </summary>
        private void SetDayCoolingTemp_Enter(System.Object sender, EventArgs e)
        {
            lastvalue = SetDayCoolingTemp.Text;
        }
        private void SetDayCoolingTemp_KeyDown(System.Object sender, KeyEventArgs e)
        {
            try
            {
                // Other keys pass through untouched and only Return commits. Leave commits again
                // when focus moves, so pressing Return and then tabbing out validates and writes
                // the same text twice.
                if ((e.KeyCode == Keys.Return))
                {
                    // The XOR is true when exactly one comparison holds, which accepts -200 < x <=
                    // 199.99. For example, 20.5 gives true^false and is accepted, while 250 gives
                    // false^false and -250 gives true^true, so both are rejected. Parsing follows
                    // the current culture's decimal separator, and text that is not a number
                    // throws before either branch runs.
                    if (((System.Convert.ToDouble(SetDayCoolingTemp.Text) <= 199.99)) ^ ((System.Convert.ToDouble(SetDayCoolingTemp.Text) <= -200)))
                    {
                        // Locks the form instance so the shared value field, the write and the
                        // lastvalue update are not interleaved with other code that locks the same
                        // instance. Monitor lets the owning thread re-enter.
                        Monitor.Enter(this);
                        // Scales to whole hundredths: 20.5 becomes 2050 and -12.34 becomes -1234.
                        // Convert.ToInt64 rounds to the nearest integer with midpoints going to
                        // the even neighbour, so 20.125 becomes 2012.
                        value = System.Convert.ToInt64(System.Convert.ToDouble(SetDayCoolingTemp.Text) * 100);
                        // The mask 65535 (0xFFFF) gives the whole word at index 17 to the
                        // setpoint, unlike the byte- and bit-sized masks used further down.
                        SetMaskValue(65535, value, 17);
                        // Recording the accepted text means a later rejection restores this value
                        // rather than what was there on Enter.
                        lastvalue = SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Numeric but out-of-range input ends here. The dialog result is not
                        // examined, and the box reverts to lastvalue without any write to index
                        // 17.
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any exception thrown in the try lands here, whether from parsing empty or
                // non-numeric text, from the conversions or from the write call. It gets the same
                // message and text restore as an out-of-range value.
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                SetDayCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Commits on focus loss with the same check, scaling and index 17 as KeyDown, so a value
        /// typed without pressing Return is still validated and written.
        /// </summary>
        private void SetDayCoolingTemp_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                if (((System.Convert.ToDouble(SetDayCoolingTemp.Text) <= 199.99)) ^ ((System.Convert.ToDouble(SetDayCoolingTemp.Text) <= -200)))
                {
                    Monitor.Enter(this);
                    value = System.Convert.ToInt64(System.Convert.ToDouble(SetDayCoolingTemp.Text) * 100);
                    SetMaskValue(65535, value, 17);
                    lastvalue = SetDayCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    // Restoring the text here leaves the box showing the last accepted value as
                    // focus moves on.
                    SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the starting text into the shared lastvalue, overwriting whatever the
        /// previously focused box left there.
        /// </summary>
        private void TbSetNightCoolingTemp_Enter(System.Object sender, EventArgs e)
        {
            lastvalue = TbSetNightCoolingTemp.Text;
        }
        private void TbSetNightCoolingTemp_KeyDown(System.Object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Same XOR window as the day setpoint, -200 < x <= 199.99.
                    if (((System.Convert.ToDouble(TbSetNightCoolingTemp.Text) <= 199.99)) ^ ((System.Convert.ToDouble(TbSetNightCoolingTemp.Text) <= -200)))
                    {
                        Monitor.Enter(this);
                        value = System.Convert.ToInt64(System.Convert.ToDouble(TbSetNightCoolingTemp.Text) * 100);
                        // Only the index differs from the day setpoint handlers: the hundredths
                        // value goes to index 18, so 18.5 is sent as 1850.
                        SetMaskValue(65535, value, 18);
                        lastvalue = TbSetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        TbSetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                TbSetNightCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Focus-loss commit for index 18, identical to KeyDown apart from the missing Return test.
        /// </summary>
        private void TbSetNightCoolingTemp_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                if (((System.Convert.ToDouble(TbSetNightCoolingTemp.Text) <= 199.99)) ^ ((System.Convert.ToDouble(TbSetNightCoolingTemp.Text) <= -200)))
                {
                    Monitor.Enter(this);
                    value = System.Convert.ToInt64(System.Convert.ToDouble(TbSetNightCoolingTemp.Text) * 100);
                    SetMaskValue(65535, value, 18);
                    lastvalue = TbSetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    TbSetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                TbSetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Entry snapshot for the third setpoint box, used by both of its commit handlers.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Enter(System.Object sender, EventArgs e)
        {
            lastvalue = TbSetDepressionCoolingTemp.Text;
        }
        private void TbSetDepressionCoolingTemp_KeyDown(System.Object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    if (((System.Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= 199.99)) ^ ((System.Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= -200)))
                    {
                        Monitor.Enter(this);
                        value = System.Convert.ToInt64(System.Convert.ToDouble(TbSetDepressionCoolingTemp.Text) * 100);
                        // Index 19 takes this setpoint, again as hundredths over the full 16-bit
                        // mask, so -5 is sent as -500.
                        SetMaskValue(65535, value, 19);
                        lastvalue = TbSetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        TbSetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                TbSetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave commit for index 19, repeating KeyDown's validation so tabbing away cannot skip
        /// it.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                if (((System.Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= 199.99)) ^ ((System.Convert.ToDouble(TbSetDepressionCoolingTemp.Text) <= -200)))
                {
                    Monitor.Enter(this);
                    value = System.Convert.ToInt64(System.Convert.ToDouble(TbSetDepressionCoolingTemp.Text) * 100);
                    SetMaskValue(65535, value, 19);
                    lastvalue = TbSetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    TbSetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                TbSetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for the minimum correction box, which differs from the setpoints in its range
        /// and its sign handling.
        /// </summary>
        private void TbMinRelativeTempCorrection_Enter(System.Object sender, EventArgs e)
        {
            lastvalue = TbMinRelativeTempCorrection.Text;
        }
        private void TbMinRelativeTempCorrection_KeyDown(System.Object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Accepts -655.35 < x <= 0. For example, -12.5 gives true^false and is
                    // accepted, while 3 gives false^false and -700 gives true^true, so both are
                    // rejected. The bound -655.35 itself is rejected because both comparisons
                    // hold.
                    if (((System.Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= 0)) ^ ((System.Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= -655.35)))
                    {
                        Monitor.Enter(this);
                        // Multiplying by -100 flips the sign, so the non-positive input becomes a
                        // non-negative count of hundredths. For example, -12.5 gives 1250, 0 gives
                        // 0, and -655.34 gives 65534, which still fits the 16-bit mask.
                        value = System.Convert.ToInt64(System.Convert.ToDouble(TbMinRelativeTempCorrection.Text)*(-100));
                        // Index 32 receives the positive magnitude, not the signed value typed in.
                        SetMaskValue(65535, value, 32);
                        lastvalue = TbMinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-655,34 -> 0)";
                        string title = "Only number (-655,34 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        TbMinRelativeTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (-655,34 -> 0)";
                string title = "Only number (-655,34 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                TbMinRelativeTempCorrection.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave commit for the minimum correction, with the same window, sign flip and index 32 as
        /// KeyDown.
        /// </summary>
        private void TbMinRelativeTempCorrection_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                if (((System.Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= 0)) ^ ((System.Convert.ToDouble(TbMinRelativeTempCorrection.Text) <= -655.35)))
                {
                    Monitor.Enter(this);
                    value = System.Convert.ToInt64(System.Convert.ToDouble(TbMinRelativeTempCorrection.Text) * (-100));
                    SetMaskValue(65535, value, 32);
                    lastvalue = TbMinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-655,35 -> 0)";
                    string title = "Only number (-655,35 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    TbMinRelativeTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (-655,35 -> 0)";
                string title = "Only number (-655,35 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                TbMinRelativeTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for the maximum correction box, restored on any rejected entry.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Enter(System.Object sender, EventArgs e)
        {
            lastvalue = TbMaxRelativeTempCorrection.Text;
        }
        private void TbMaxRelativeTempCorrection_KeyDown(System.Object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Accepts 0 <= x <= 655.35 for the maximum correction.
                    if (((System.Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 655.35)) ^ ((System.Convert.ToDouble(TbMaxRelativeTempCorrection.Text) < 0)))
                    {
                        Monitor.Enter(this);
                        // The input is already non-negative here, so plain scaling by 100 is used.
                        // For example, 12.5 gives 1250, and the top of the window, 655.35, rounds
                        // to 65535, the largest value the 16-bit mask holds.
                        value = System.Convert.ToInt64(System.Convert.ToDouble(TbMaxRelativeTempCorrection.Text) * 100);
                        // Index 33 takes the maximum correction as an unsigned count of
                        // hundredths.
                        SetMaskValue(65535, value, 33);
                        lastvalue = TbMaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 635,35)";
                        string title = "Only number (0 -> 635,35)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        TbMaxRelativeTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (0 -> 635,35)";
                string title = "Only number (0 -> 635,35)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                TbMaxRelativeTempCorrection.Text = lastvalue;
            }
        }
        /// <summary>
        /// The operands are in a different order than in KeyDown, but XOR is symmetric, so the
        /// accepted range is still 0 &lt;= x &lt;= 655.35.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                if (((System.Convert.ToDouble(TbMaxRelativeTempCorrection.Text) < 0)) ^ ((System.Convert.ToDouble(TbMaxRelativeTempCorrection.Text) <= 655.35)))
                {
                    Monitor.Enter(this);
                    // Same scaling and index 33 as KeyDown; an input of 0 is accepted and written
                    // as 0.
                    value = System.Convert.ToInt64(System.Convert.ToDouble(TbMaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(65535, value, 33);
                    lastvalue = TbMaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 635,35)";
                    string title = "Only number (0 -> 635,35)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    TbMaxRelativeTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (0 -> 635,35)";
                string title = "Only number (0 -> 635,35)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                TbMaxRelativeTempCorrection.Text = lastvalue;
            }
        }


        /// <summary>
        /// Maps the displayed stage text to a stage number in the high byte of index 9: Off gives
        /// 0, Stage 1 gives 0x100, Stage 2 gives 0x200 and Stage 3 gives 0x300. Each value lies
        /// wholly inside the 0xFF00 mask, while the override check boxes use low-byte bits of the
        /// same index. Text matching none of the four strings writes nothing.
        /// </summary>
        private void CbManualoverfan_SelectedIndexChanged(System.Object sender, EventArgs e)
        {
            // When allowwrite is false the handler does nothing, so selection changes made while
            // it is false never reach SetMaskValue.
            if (this.allowwrite)
            {
                if (CbManualoverfan.Text == "Off")
                {
                    SetMaskValue(0xFF00, 0, 9);
                }
                if (CbManualoverfan.Text == "Stage 1")
                {
                    SetMaskValue(0xFF00, 0x100, 9);
                }
                if (CbManualoverfan.Text == "Stage 2")
                {
                    SetMaskValue(0xFF00, 0x200, 9);
                }
                if (CbManualoverfan.Text == "Stage 3")
                {
                    SetMaskValue(0xFF00, 0x300, 9);
                }

            }
        }
        /// <summary>
        /// Snapshot for the heat level box, shared with the override check box below through
        /// lastvalue.
        /// </summary>
        private void TbManualoverheat_Enter(System.Object sender, EventArgs e)
        {
            lastvalue = TbManualoverheat.Text;
        }
        private void TbManualoverheat_KeyDown(System.Object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Accepts -0.1 < x <= 100. For example, 55 is accepted, while 101 gives
                    // false^false and -1 gives true^true, so both are rejected. Small negatives
                    // such as -0.05 pass and round to 0 below, so the UInt16 conversion never sees
                    // a negative number.
                    if ((System.Convert.ToDouble(TbManualoverheat.Text) <= 100) ^ (System.Convert.ToDouble(TbManualoverheat.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        // Rounds to a whole number and narrows it to UInt16. Midpoints go to the
                        // even neighbour, so 55.5 becomes 56 and 54.5 becomes 54. This local
                        // shadows the form's value field, which stays unchanged.
                        UInt16 value = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(TbManualoverheat.Text)));
                        // The level, at most 100, lies inside the low-byte mask 0x00FF of index
                        // 10; the cool level uses the high byte of the same index.
                        SetMaskValue(0x00FF, value, 10);
                        lastvalue = TbManualoverheat.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        TbManualoverheat.Text = lastvalue;

                    }
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                TbManualoverheat.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave commit for the heat level, with the same window, rounding and low byte of index 10
        /// as KeyDown.
        /// </summary>
        private void TbManualoverheat_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(TbManualoverheat.Text) <= 100) ^ (System.Convert.ToDouble(TbManualoverheat.Text) <= -0.1))
                {
                    Monitor.Enter(this);

                    UInt16 value = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(TbManualoverheat.Text)));
                    SetMaskValue(0x00FF, value, 10);
                    lastvalue = TbManualoverheat.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    TbManualoverheat.Text = lastvalue;

                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                TbManualoverheat.Text = lastvalue;
            }
        }
        /// <summary>
        /// Sets or clears bit 0 (0x0001) of index 9 to follow the check box.
        /// </summary>
        private void ChbManualoverfan_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (ChbManualoverfan.Checked)
                {
                    SetMaskValue(0x0001, 1, 9);
                    // Shows Stage 1 in the combo. If this selects the matching item, the combo's
                    // SelectedIndexChanged handler can also write 0x100 into the high byte of
                    // index 9, since allowwrite is still true.
                    CbManualoverfan.Text = "Stage 1";
                }
                else
                {
                    // Unchecking writes only the 0x0001 mask with 0; no stage value is sent and
                    // the combo text stays as it was.
                    SetMaskValue(0x0001, 0, 9);
                }
            }
        }
        /// <summary>
        /// Bit 1 (0x0002) of index 9 follows this check box, and checking it also forces the heat
        /// level to 100.
        /// </summary>
        private void ChbManualOverheat_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (ChbManualOverheat.Checked)
                {
                    SetMaskValue(0x0002, 2, 9);
                    // Setting Text in code does not raise Enter or Leave, so the level is written
                    // explicitly below rather than through the text box handlers.
                    TbManualoverheat.Text = "100";
                    Monitor.Enter(this);
                    // 100 converts to 100 and goes to the low byte of index 10. lastvalue becomes
                    // "100", so a later rejected edit restores it.
                    UInt16 value = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(TbManualoverheat.Text)));
                    SetMaskValue(0x00FF, value, 10);
                    lastvalue = TbManualoverheat.Text;
                    Monitor.Exit(this);

                }
                else
                {
                    // Unchecking clears only the 0x0002 flag; the level at index 10 is not
                    // rewritten.
                    SetMaskValue(0x0002, 0, 9);
                }
            }
        }
        /// <summary>
        /// Bit 2 (0x0004) of index 9 follows this check box, and checking it forces the cool level
        /// to 100 in the high byte of index 10.
        /// </summary>
        private void ChbManualOverCool_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (ChbManualOverCool.Checked)
                {
                    SetMaskValue(0x0004, 4, 9);
                    TbManualovercool.Text = "100";
                    Monitor.Enter(this);
                    UInt16 value = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(TbManualovercool.Text)));
                    // Shifting left by 8 moves the level into the high byte, so 100 becomes 25600
                    // (0x6400), inside the 0xFF00 mask. The cast back to UInt16 is needed because
                    // the shift yields an int.
                    value = (UInt16)(value << 8);
                    SetMaskValue(0xFF00, value, 10);
                    lastvalue = TbManualovercool.Text;
                    Monitor.Exit(this);

                }
                else
                {
                    SetMaskValue(0x0004, 0, 9);
                }
            }
        }
        /// <summary>
        /// Snapshot for the cool level box; the override check box also overwrites lastvalue when
        /// it forces 100.
        /// </summary>
        private void TbManualovercool_Enter(System.Object sender, EventArgs e)
        {
            lastvalue  = TbManualovercool.Text;
        }
        private void TbManualovercool_KeyDown(System.Object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return))
                {
                    // Same -0.1 < x <= 100 window as the heat level, with the same rounding to a
                    // whole number below.
                    if ((System.Convert.ToDouble(TbManualovercool.Text) <= 100) ^ (System.Convert.ToDouble(TbManualovercool.Text)<=-0.1 ))
                    {
                        Monitor.Enter(this);

                        UInt16 value = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(TbManualovercool.Text)));
                        // High-byte placement as in the cool override handler: 37 becomes 9472
                        // (0x2500).
                        value = (UInt16)(value << 8);
                        SetMaskValue(0xFF00, value, 10);
                        lastvalue = TbManualovercool.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string title = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, title, buttons);
                        TbManualovercool.Text = lastvalue;

                    }
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                TbManualovercool.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave commit for the cool level, written to the high byte of index 10 exactly as in
        /// KeyDown.
        /// </summary>
        private void TbManualovercool_Leave(System.Object sender, EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(TbManualovercool.Text) <= 100) ^ (System.Convert.ToDouble(TbManualovercool.Text) <= -0.1))
                {
                    Monitor.Enter(this);

                    UInt16 value = System.Convert.ToUInt16(System.Convert.ToInt64(System.Convert.ToDouble(TbManualovercool.Text)));
                    value = (UInt16)(value << 8);
                    SetMaskValue(0xFF00, value, 10);
                    lastvalue = TbManualovercool.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, title, buttons);
                    TbManualovercool.Text = lastvalue;

                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, title, buttons);
                TbManualovercool.Text = lastvalue;
            }
        }

        /// <summary>
        /// Bits 8 to 11 of index 25 (0x0100, 0x0200, 0x0400, 0x0800) belong to DI1 to DI4 in order.
        /// Item 0 sets the input's bit and item 1 clears it; any other index, such as -1 with
        /// nothing selected, writes nothing.
        /// </summary>
        private void CbInputsDI1regulationDI1_SelectedIndexChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (CbInputsDI1regulationDI1.SelectedIndex == 0)
                {
                    // 256 equals the mask 0x0100, so the whole masked bit is set.
                    SetMaskValue(0x0100, 256, 25);
                }
                if (CbInputsDI1regulationDI1.SelectedIndex == 1)
                {
                    SetMaskValue(0x0100, 0, 25);
                }
            }
        }
        /// <summary>
        /// Same rule as DI1, using bit 0x0200 of index 25.
        /// </summary>
        private void CbInputsDI2regulationDI2_SelectedIndexChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (CbInputsDI2regulationDI2.SelectedIndex == 0)
                {
                    // 512 equals the mask 0x0200.
                    SetMaskValue(0x0200, 512, 25);
                }
                if (CbInputsDI2regulationDI2.SelectedIndex == 1)
                {
                    SetMaskValue(0x0200, 0, 25);
                }
            }
        }
        /// <summary>
        /// Same rule as DI1, using bit 0x0400 of index 25.
        /// </summary>
        private void CbInputsDI3regulationDI3_SelectedIndexChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (CbInputsDI3regulationDI3.SelectedIndex == 0)
                {
                    SetMaskValue(0x0400, 1024, 25);
                }
                if (CbInputsDI3regulationDI3.SelectedIndex == 1)
                {
                    SetMaskValue(0x0400, 0, 25);
                }
            }
        }
        /// <summary>
        /// Same rule as DI1, using bit 0x0800 of index 25.
        /// </summary>
        private void CbInputsDI4regulationDI4_SelectedIndexChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (CbInputsDI4regulationDI4.SelectedIndex == 0)
                {
                    SetMaskValue(0x0800, 2048, 25);
                }
                if (CbInputsDI4regulationDI4.SelectedIndex == 1)
                {
                    SetMaskValue(0x0800, 0, 25);
                }
            }
        }
        /// <summary>
        /// Bits 12 to 15 of index 25 (0x1000 to 0x8000) hold DI1 to DI4 for this group with the
        /// opposite polarity to the regulation combos: item 0 clears the bit and item 1 sets it.
        /// </summary>
        private void CbInputsNormalStateDI1_SelectedIndexChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (CbInputsNormalStateDI1.SelectedIndex == 0)
                {
                    SetMaskValue(0x1000, 0, 25);
                }
                if (CbInputsNormalStateDI1.SelectedIndex == 1)
                {
                    // 4096 equals the mask 0x1000.
                    SetMaskValue(0x1000, 4096, 25);
                }
            }
        }
        /// <summary>
        /// Bit 0x2000 of index 25, with the same polarity as DI1's normal-state combo.
        /// </summary>
        private void CbInputsNormalStateDI2_SelectedIndexChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (CbInputsNormalStateDI2.SelectedIndex == 0)
                {
                    SetMaskValue(0x2000, 0, 25);
                }
                if (CbInputsNormalStateDI2.SelectedIndex == 1)
                {
                    SetMaskValue(0x2000, 8192, 25);
                }
            }
        }
        /// <summary>
        /// Bit 0x4000 of index 25; 16384 equals the mask.
        /// </summary>
        private void CbInputsNormalStateDI3_SelectedIndexChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (CbInputsNormalStateDI3.SelectedIndex == 0)
                {
                    SetMaskValue(0x4000, 0, 25);
                }
                if (CbInputsNormalStateDI3.SelectedIndex == 1)
                {
                    SetMaskValue(0x4000, 16384, 25);
                }
            }
        }
        /// <summary>
        /// Bit 0x8000 of index 25, the top bit of the word; 32768 equals the mask.
        /// </summary>
        private void CbInputsNormalStateDI4_SelectedIndexChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (CbInputsNormalStateDI4.SelectedIndex == 0)
                {
                    SetMaskValue(0x8000, 0, 25);
                }
                if (CbInputsNormalStateDI4.SelectedIndex == 1)
                {
                    SetMaskValue(0x8000, 32768, 25);
                }
            }
        }

        /// <summary>
        /// Bits 0 to 4 of index 46 (0x01, 0x02, 0x04, 0x08, 0x10) belong to the Auto, Off, Man1,
        /// Man2 and Man3 check boxes. Each box sets or clears its bit and enables or disables the
        /// matching radio button. The radio is toggled only when allowwrite is true, so changes
        /// made while it is false leave Enabled as it was.
        /// </summary>
        private void Chb_FanMode_Allowed_Auto_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Chb_FanMode_Allowed_Auto.Checked)
                {
                    SetMaskValue(0x0001, 1, 46);
                    Rb_FanMode_Set_Auto.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x0001, 0, 46);
                    Rb_FanMode_Set_Auto.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Bit 1 (0x0002) of index 46 and Rb_FanMode_Set_Off's Enabled state follow this box.
        /// </summary>
        private void Chb_FanMode_Allowed_Off_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Chb_FanMode_Allowed_Off.Checked)
                {
                    SetMaskValue(0x0002, 2, 46);
                    Rb_FanMode_Set_Off.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x0002, 0, 46);
                    Rb_FanMode_Set_Off.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Bit 2 (0x0004) of index 46 and Rb_FanMode_Set_Man1's Enabled state follow this box.
        /// </summary>
        private void Chb_FanMode_Allowed_Man1_CheckedChanged(System.Object sender, EventArgs e)
        {
            if(this.allowwrite)
            {
                if(Chb_FanMode_Allowed_Man1.Checked)
                {
                    SetMaskValue(0x0004, 4, 46);
                    Rb_FanMode_Set_Man1.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x0004, 0, 46);
                    Rb_FanMode_Set_Man1.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Bit 3 (0x0008) of index 46 and Rb_FanMode_Set_Man2's Enabled state follow this box.
        /// </summary>
        private void Chb_FanMode_Allowed_Man2_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Chb_FanMode_Allowed_Man2.Checked)
                {
                    SetMaskValue(0x0008, 8, 46);
                    Rb_FanMode_Set_Man2.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x0008, 0, 46);
                    Rb_FanMode_Set_Man2.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Bit 4 (0x0010) of index 46 and Rb_FanMode_Set_Man3's Enabled state follow this box.
        /// </summary>
        private void Chb_FanMode_Allowed_Man3_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Chb_FanMode_Allowed_Man3.Checked)
                {
                    SetMaskValue(0x0010, 0x10, 46);
                    Rb_FanMode_Set_Man3.Enabled = true;
                }
                else
                {
                    SetMaskValue(0x0010, 0, 46);
                    Rb_FanMode_Set_Man3.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Writes the whole word at index 23 only when this button becomes checked; a
        /// CheckedChanged raised by unchecking writes nothing. 32769 is 0x8001, which is bit 15
        /// plus the same 0x0001 bit this mode has in index 46.
        /// </summary>
        private void Rb_FanMode_Set_Auto_CheckedChanged(System.Object sender, EventArgs e)
        {
            if(this.allowwrite)
            {
                if(Rb_FanMode_Set_Auto.Checked)
                {
                    SetMaskValue(0xFFFF, 32769, 23);
                }
            }
        }
        /// <summary>
        /// 32770 is 0x8002, which is bit 15 plus the 0x0002 bit of the Off check box in index 46.
        /// </summary>
        private void Rb_FanMode_Set_Off_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if(Rb_FanMode_Set_Off.Checked)
                {
                    SetMaskValue(0xFFFF, 32770, 23);
                }
            }
        }
        /// <summary>
        /// 32772 is 0x8004, pairing bit 15 with Man1's 0x0004.
        /// </summary>
        private void Rb_FanMode_Set_Man1_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if(Rb_FanMode_Set_Man1.Checked)
                { 
                    SetMaskValue(0xFFFF, 32772, 23);
                }
            }
        }
        /// <summary>
        /// 32776 is 0x8008, pairing bit 15 with Man2's 0x0008.
        /// </summary>
        private void Rb_FanMode_Set_Man2_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Rb_FanMode_Set_Man2.Checked)
                {
                    SetMaskValue(0xFFFF, 32776, 23);
                }
            }
        }
        /// <summary>
        /// 32784 is 0x8010, pairing bit 15 with Man3's 0x0010.
        /// </summary>
        private void Rb_FanMode_Set_Man3_CheckedChanged(System.Object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (Rb_FanMode_Set_Man3.Checked)
                {
                    SetMaskValue(0xFFFF, 32784, 23);
                }
            }
        }

        /// <summary>
        /// Passes the click straight to writealltoeeprom; no control values are read here and
        /// allowwrite is not checked.
        /// </summary>
        private void BtWriteAllToEeprom_Click(System.Object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Passes the click to TimeSynchronize with no arguments; allowwrite is not checked.
        /// </summary>
        private void BtSynchronize_Click(System.Object sender, EventArgs e)
        {
            TimeSynchronize();
        }
    }
}
