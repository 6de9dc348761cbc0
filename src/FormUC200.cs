/*
 * Event handlers of a configuration form that turn user edits into masked writes through
 * SetMaskValue. Each call passes a bit mask, a value and a target index. Temperature text boxes
 * are parsed, range-checked, scaled to hundredths and written as a full 16-bit word when Return is
 * pressed or focus leaves. Their Enter handlers save the text so a rejected entry can be put back.
 * Combo boxes and check boxes set or clear single bits at indices 25, 44 and 4, but only while
 * allowwrite is set. TimeSynchronize packs clock values as BCD into indices 48 to 51, and
 * sortprogram orders the pairs inside seven blocks of SCHEDULE.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Windows.Forms;
using File = System.IO.File;
using MessageBox = System.Windows.Forms.MessageBox;


namespace Caldelio
{
    public partial class FormUC200 : System.Windows.Forms.Form
    {          

        //Set depression cooling 
        private void TbSetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                // Only the Return key triggers validation and a write. Every other key falls
                // through without touching the field or the saved text.
                if (e.KeyCode == Keys.Return)
                {
                    if (System.Convert.ToDouble((object)this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ System.Convert.ToDouble((object)this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0)
                    {
                        // The form itself is the lock object, so this write is serialized against
                        // any other code that locks on the same form instance.
                        System.Threading.Monitor.Enter((object)this);
                        // The text is parsed again and scaled to hundredths. Convert.ToInt64
                        // rounds to the nearest integer, so 21.5 becomes 2150 and -12.34 becomes
                        // -1234.
                        long Value = System.Convert.ToInt64(System.Convert.ToDouble((object)this.Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
                        // Mask 65535 covers all sixteen bits, so the whole scaled value goes to
                        // index 19 in one call.
                        this.SetMaskValue(65535L, Value, 19);
                        // Only an accepted entry updates lastvalue, so a later rejection restores
                        // either the last value sent or the text seen when focus entered.
                        this.lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
                        System.Threading.Monitor.Exit((object)this);
                    }
                    else
                    {
                        // Reached for text that parses but falls outside the accepted range.
                        // Nothing is sent.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // lastvalue is shared with the MinUserSettingsTemp and MaxUserSettingsTemp
                        // boxes. Each of their Enter handlers overwrites it, so it holds this
                        // box's text only while focus has stayed here since entering.
                        this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception in the try ends up here and gets the same range message. That
                // includes a FormatException or OverflowException from parsing and conversion, and
                // anything thrown by SetMaskValue.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write when focus leaves the box. A value confirmed with Return
        /// and then left is therefore sent a second time with the same number.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same -200 < x <= 199.99 window as the Return handler, produced by the XOR of the
                // two comparisons.
                if (System.Convert.ToDouble((object)this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^ System.Convert.ToDouble((object)this.Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.0)
                {
                    System.Threading.Monitor.Enter((object)this);
                    // Same scaling to hundredths as the Return path, for example 5.25 becomes 525.
                    long Value = System.Convert.ToInt64(System.Convert.ToDouble((object)this.Tb_Temperature_SetDepressionCoolingTemp.Text) * 100.0);
                    // Writes index 19 with the full mask, matching the Return handler. Both
                    // handlers carry their own copy of the index and range.
                    this.SetMaskValue(65535L, Value, 19);
                    this.lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
                    System.Threading.Monitor.Exit((object)this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // Puts back the snapshot so the visible text matches what was last accepted or
                    // seen on entry.
                    this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
                }
            }
            catch (System.Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                // The catch path restores the same snapshot as the range failure, so unparseable
                // text never stays in the box.
                this.Tb_Temperature_SetDepressionCoolingTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Records the box's text on focus entry. This gives the Return and Leave handlers a value
        /// to fall back to before any write has been accepted.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_SetDepressionCoolingTemp.Text;
        }

        //MinRelativeTempCorrection
        private void TbMinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Return)
                {
                    // The XOR of x <= 0 and x <= -200 passes only for -200 < x <= 0. For -5 the
                    // sides are true and false, so it passes. For 5 both are false and for -250
                    // both are true, so both are rejected.
                    if (System.Convert.ToDouble((object)this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^ System.Convert.ToDouble((object)this.Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0)
                    {
                           // Locks on the form, as the other writers here do, around the write and
                           // the fallback update.
                           System.Threading.Monitor.Enter((object)this);
                        // Scaling by -100 turns the accepted non-positive entry into a
                        // non-negative count of hundredths. So -5.5 is sent as 550, and 0 as 0.
                        long Value = System.Convert.ToInt64(System.Convert.ToDouble((object)this.Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
                        // Full 16-bit write of the negated value to index 32.
                        this.SetMaskValue(65535L, Value, 32);
                        // This box keeps its own fallback field, valueminreltempcorr, instead of
                        // the shared lastvalue, so other boxes' Enter handlers do not disturb it.
                        this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit((object)this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // Restores this box's own saved text after a range failure.
                        this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Parse or conversion failures get the same message and the same restore as an
                // out-of-range number.
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
            }
        }

        /// <summary>
        /// Focus-loss twin of the Return handler, with identical range, negation and index.
        /// </summary>
        private void TbMinRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same -200 < x <= 0 window as on Return.
                if (System.Convert.ToDouble((object)this.Tb_Temperature_MinRelativeTempCorrection.Text) <= 0.0 ^ System.Convert.ToDouble((object)this.Tb_Temperature_MinRelativeTempCorrection.Text) <= -200.0)
                {
                    System.Threading.Monitor.Enter((object)this);
                    // Same negation to hundredths, for example -0.75 is sent as 75.
                    long Value = System.Convert.ToInt64(System.Convert.ToDouble((object)this.Tb_Temperature_MinRelativeTempCorrection.Text) * -100.0);
                    // Index 32 again, kept the same as in the Return handler.
                    this.SetMaskValue(65535L, Value, 32);
                    this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit((object)this);
                }
                else
                {
                    string message = "Only number (-199,99 -> 0)";
                    string caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // Restores valueminreltempcorr when the number is out of range.
                    this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
                }
            }
            catch (System.Exception ex)
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                // Restores valueminreltempcorr when parsing fails.
                this.Tb_Temperature_MinRelativeTempCorrection.Text = this.valueminreltempcorr;
            }
        }

        /// <summary>
        /// Saves the text on entry into the box's own fallback field.
        /// </summary>
        private void TbMinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            this.valueminreltempcorr = this.Tb_Temperature_MinRelativeTempCorrection.Text;
        }

        //MaxRelativeTempCorrection
        private void TbMaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Return)
                {
                    // The test passes only for 0 <= x <= 199.99, as the message shows.
                    if (System.Convert.ToDouble((object)this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ System.Convert.ToDouble((object)this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0)
                    {
                        System.Threading.Monitor.Enter((object)this);
                        // The accepted range is non-negative, so a plain factor of 100 is used,
                        // and 12.5 becomes 1250.
                        long Value = System.Convert.ToInt64(System.Convert.ToDouble((object)this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
                        // Full 16-bit write to index 33.
                        this.SetMaskValue(65535L, Value, 33);
                        // This box uses its own fallback field, valuemaxreltempcorr, separate from
                        // lastvalue and valueminreltempcorr.
                        this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit((object)this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 199,99)";
                        string caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // Restores this box's saved text after a range failure.
                        this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
                    }
                }
            }
            catch (System.Exception ex)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                // A non-numeric entry gets the same message and restore.
                this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
            }
        }

        /// <summary>
        /// Focus-loss twin of the Return handler. A value confirmed with Return is sent again here
        /// when focus leaves.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same range as the Return handler: 0 <= x <= 199.99.
                if (System.Convert.ToDouble((object)this.Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ System.Convert.ToDouble((object)this.Tb_Temperature_MaxRelativeTempCorrection.Text) < 0.0)
                {
                    System.Threading.Monitor.Enter((object)this);
                    // Same scaling as on Return: 199.99 becomes 19999, the largest accepted value.
                    long Value = System.Convert.ToInt64(System.Convert.ToDouble((object)this.Tb_Temperature_MaxRelativeTempCorrection.Text) * 100.0);
                    // Index 33, matching the Return handler.
                    this.SetMaskValue(65535L, Value, 33);
                    this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
                    System.Threading.Monitor.Exit((object)this);
                }
                else
                {
                    string message = "Only number (0 -> 199,99)";
                    string caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // Restores valuemaxreltempcorr on a range failure.
                    this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
                }
            }
            catch (System.Exception ex)
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                // Restores valuemaxreltempcorr when parsing fails.
                this.Tb_Temperature_MaxRelativeTempCorrection.Text = this.valuemaxreltempcorr;
            }
        }

        private void TbMaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            // Saves the text on entry so a rejected edit can be undone.
            this.valuemaxreltempcorr = this.Tb_Temperature_MaxRelativeTempCorrection.Text;
        }

        //MinUserSettingsTemp

        private void TbMinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Return)
                {
                    // Same -200 < x <= 199.99 window as the depression-cooling box, built from the
                    // same XOR.
                    if (System.Convert.ToDouble((object)this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ System.Convert.ToDouble((object)this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0)
                    {
                        System.Threading.Monitor.Enter((object)this);
                        // Scaled to hundredths, so 18.0 becomes 1800.
                        long Value = System.Convert.ToInt64(System.Convert.ToDouble((object)this.Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
                        // Full 16-bit write to index 34.
                        this.SetMaskValue(65535L, Value, 34);
                        // Uses the shared lastvalue. It stays valid because this box's Enter
                        // handler refreshes it whenever focus arrives here.
                        this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit((object)this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // Restores lastvalue, which holds this box's text only while focus has not
                        // visited another box that shares it.
                        this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                // A non-numeric entry shows the range message and restores lastvalue.
                this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss twin of the Return handler, writing index 34 again when focus leaves.
        /// </summary>
        private void TbMinUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same range window as the Return path.
                if (System.Convert.ToDouble((object)this.Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ System.Convert.ToDouble((object)this.Tb_Temperature_MinUserSettingsTemp.Text) <= -200.0)
                {
                    System.Threading.Monitor.Enter((object)this);
                    long Value = System.Convert.ToInt64(System.Convert.ToDouble((object)this.Tb_Temperature_MinUserSettingsTemp.Text) * 100.0);
                    // Index 34, matching the Return handler.
                    this.SetMaskValue(65535L, Value, 34);
                    this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit((object)this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // Restores the shared lastvalue on a range failure.
                    this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
                }
            }
            catch (System.Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_MinUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Overwrites the shared lastvalue with this box's text on entry.
        /// </summary>
        private void TbMinUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_MinUserSettingsTemp.Text;
        }

        //MaxUserSettingsTemp
        private void TbMaxUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Return)
                {
                    // Same -200 < x <= 199.99 window as the other user-settings box.
                    if (System.Convert.ToDouble((object)this.Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ System.Convert.ToDouble((object)this.Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0)
                    {
                        System.Threading.Monitor.Enter((object)this);
                        // Scaled to hundredths, so -3.5 becomes -350.
                        long Value = System.Convert.ToInt64(System.Convert.ToDouble((object)this.Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0);
                        // Full 16-bit write to index 35.
                        this.SetMaskValue(65535L, Value, 35);
                        // Updates the shared lastvalue so a later rejection here restores this
                        // accepted text.
                        this.lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit((object)this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // Restores the shared lastvalue after a range failure.
                        this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
                    }
                }
            }
            catch (System.Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                // A non-numeric entry shows the range message and restores lastvalue.
                this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss twin of the Return handler, writing index 35 again when focus leaves.
        /// </summary>
        private void TbMaxUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble((object)this.Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ System.Convert.ToDouble((object)this.Tb_Temperature_MaxUserSettingsTemp.Text) <= -200.0)
                {
                    System.Threading.Monitor.Enter((object)this);
                    long Value = System.Convert.ToInt64(System.Convert.ToDouble((object)this.Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0);
                    // Index 35, matching the Return handler.
                    this.SetMaskValue(65535L, Value, 35);
                    this.lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit((object)this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // Restores the shared lastvalue on a range failure.
                    this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
                }
            }
            catch (System.Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_MaxUserSettingsTemp.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Overwrites the shared lastvalue with this box's text on entry.
        /// </summary>
        private void TbMaxUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        //Inputs
        //Regulation disable/enable DI1
        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Nothing is sent unless allowwrite is set. While it is false, changing the selection
            // only changes the control.
            if (this.allowwrite)
            {
                
                // Enable sets bit 8 (256) of index 25 and disable clears it. Text matching neither
                // string sends nothing.
                if (this.CbInputsDI1regulationDI1.Text == "Regulation enable")
                    this.SetMaskValue(256L, 256L, 25);
                if (this.CbInputsDI1regulationDI1.Text == "Regulation disable")
                    this.SetMaskValue(256L, 0L, 25);
            }
        }

        //Regulation disable/enable DI2
        private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                
                // DI2 uses bit 9 (512) of the same index 25. Only that bit is in the mask, so
                // DI1's bit 8 is not part of this call.
                if (this.CbInputsDI1regulationDI2.Text == "Regulation enable")
                    this.SetMaskValue(512L, 512L, 25);
                if (this.CbInputsDI1regulationDI2.Text == "Regulation disable")
                    this.SetMaskValue(512L, 0L, 25);
            }
        }

        //Normal state DI1
        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                
                // Normally close clears bit 10 (1024) of index 25 and normally open sets it. Any
                // other text writes nothing.
                if (this.CbInputsNormalStateDI1.Text == "Normally close")
                    this.SetMaskValue(1024L, 0L, 25);
                if (this.CbInputsNormalStateDI1.Text == "Normally open")
                    this.SetMaskValue(1024L, 1024L, 25);
            }
        }

        //Normal state DI2
        private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                
                // DI2's normal state is bit 11 (2048) of index 25, with the same close-clears,
                // open-sets mapping.
                if (this.CbInputsNormalStateDI2.Text == "Normally close")
                    this.SetMaskValue(2048L, 0L, 25);
                if (this.CbInputsNormalStateDI2.Text == "Normally open")
                    this.SetMaskValue(2048L, 2048L, 25);
            }
        }

        //Edit modes
        private void ChbEditModesTempCorrection_CheckedChanged(object sender, System.EventArgs e)
        {
            // Gated by allowwrite like the combo handlers, so checking the box while the flag is
            // false sends nothing.
            if (this.allowwrite)
            {
                // Checked sets bit 0 of index 44 and unchecked clears it. Each following check box
                // owns the next bit of the same index: 2, 4, 8 and so on.
                if (this.Chb_EditModes_TempCorrection.Checked)
                {
                    this.SetMaskValue(1L, 1L, 44);
                }
                else
                {
                    this.SetMaskValue(1L, 0L, 44);
                }
            }
        }

        private void ChbEditModesDayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                // Bit 1 (2) of index 44.
                if (this.Chb_EditModes_DayTemp.Checked)
                {
                    this.SetMaskValue(2L, 2L, 44);
                }
                else
                {
                    this.SetMaskValue(2L, 0L, 44);
                }
            }
        }

        private void ChbEditModesNightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                // Bit 2 (4) of index 44.
                if (this.Chb_EditModes_NightTemp.Checked)
                {
                    this.SetMaskValue(4L, 4L, 44);
                }
                else
                {
                    this.SetMaskValue(4L, 0L, 44);
                }
            }
        }

        private void ChbEditModesDepressTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                // Bit 3 (8) of index 44.
                if (this.Chb_EditModes_DepressTemp.Checked)
                {
                    this.SetMaskValue(8L, 8L, 44);
                }
                else
                {
                    this.SetMaskValue(8L, 0L, 44);
                }
            }
        }

        private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                // Bit 4 (16) of index 44.
                if (this.Chb_EditModes_CoolingDayTemp.Checked)
                {
                    this.SetMaskValue(16L, 16L, 44);
                }
                else
                {
                    this.SetMaskValue(16L, 0L, 44);
                }
            }
        }

        private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                // Bit 5 (32) of index 44.
                if (this.Chb_EditModes_CoolingNightTemp.Checked)
                {
                    this.SetMaskValue(32L, 32L, 44);
                }
                else
                {
                    this.SetMaskValue(32L, 0L, 44);
                }
            }
        }

        private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                // Bit 6 (64) of index 44.
                if (this.Chb_EditModes_CoolingDepressTemp.Checked)
                {
                    this.SetMaskValue(64L, 64L, 44);
                }
                else
                {
                    this.SetMaskValue(64L, 0L, 44);
                }
            }
        }

        private void ChbEditModesTime_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                // Bit 7 (128) of index 44.
                if (this.Chb_EditModes_Time.Checked)
                {
                    this.SetMaskValue(128L, 128L, 44);
                }
                else
                {
                    this.SetMaskValue(128L, 0L, 44);
                }
            }
        }

        private void ChbEditModesPresenceMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                // Bit 8 (256) of index 44.
                if (this.Chb_EditModes_PresenceMode.Checked)
                {
                    this.SetMaskValue(256L, 256L, 44);
                }
                else
                {
                    this.SetMaskValue(256L, 0L, 44);
                }
            }
        }

        private void ChbEditModesTimeProgram_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.allowwrite)
            {
                // This box uses bit 10 (1024). Bit 9 (512) of index 44 is not written by any of
                // these edit-mode check boxes.
                if (this.Chb_EditModes_TimeProgram.Checked)
                {
                    this.SetMaskValue(1024L, 1024L, 44);
                }
                else
                {
                    this.SetMaskValue(1024L, 0L, 44);
                }
            }
        }

        //Synchronize
        private void TimeSynchronize()
        {
            // The button and ReadingTimer are disabled first, so no second sync can be started and
            // no timer Tick fires during the sequence. The finally block turns both back on
            // whatever the outcome.
            this.BtSynchronize.Enabled = false;
            this.ReadingTimer.Enabled = false;
            // Refresh repaints right away, so the disabled button is visible before the blocking
            // sleeps below hold the thread.
            this.Refresh();
            try
            {
            // Checked takes every value from the PC clock. Otherwise the values come from the text
            // boxes and the day combo box.
            if (this.ChbSynchronizePCTime.Checked)
            {
                // DayOfWeek.ToString yields the enum names regardless of culture, so these
                // comparisons hold in any locale. den is a field, and the chain maps Monday to 1
                // through Sunday to 7.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday")
                {
                    den = 1;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday")
                {
                    den = 2;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday")
                {
                    den = 3;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday")
                {
                    den = 4;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday")
                {
                    den = 5;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday")
                {
                    den = 6;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday")
                {
                    den = 7;
                }
                // Minutes and seconds are packed as BCD digits, minute tens to seconds units from
                // the high nibble down, taken one second ahead, so 37:45 becomes
                // 0x3746.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                long Value = (ahead.Minute / 10 << 12) + (ahead.Minute % 10 << 8) + (ahead.Second / 10 << 4) + (ahead.Second % 10);
                // Every register write in this method is preceded by setting bit 0 of index 2
                // through a one-bit mask.
                this.SetMaskValue(1L, 1L, 2);
                // The packed minute/second word goes to index 48 as a full 16-bit value.
                this.SetMaskValue(65535L, Value, 48);
                // Blocking 300 ms pause after each write pair. The text-box branch uses 500 ms.
                System.Threading.Thread.Sleep(300);
                // The weekday goes in the high byte and the BCD hour in the low byte. Wednesday at
                // 14 h gives (3 << 8) + (1 << 4) + 4 = 0x0314. The hour is read from DateTime.Now
                // again after the pause, not from ahead.
                Value = (long)((den << 8) + (DateTime.Now.Hour / 10 << 4) + DateTime.Now.Hour % 10);
                this.SetMaskValue(1L, 1L, 2);
                this.SetMaskValue(65535L, Value, 49);
                System.Threading.Thread.Sleep(300);
                // The year comes from the PC clock in the PC-clock branch. It is sent as
                // the two BCD digits of year minus 2000.
                Value = (long)((DateTime.Now.Year - 2000) / 10 << 4) + (long)((DateTime.Now.Year - 2000) % 10);
                this.SetMaskValue(1L, 1L, 2);
                // In this branch the year goes to index 51 before the month/day word goes to index
                // 50. The text-box branch writes 50 first, then 51.
                this.SetMaskValue(65535L, Value, 51);
                System.Threading.Thread.Sleep(300);
                // BCD month in the high byte and BCD day in the low byte: month 11 and day 7 give
                // (1 << 12) + (1 << 8) + (0 << 4) + 7 = 0x1107.
                Value = (long)(DateTime.Now.Month / 10 << 12) + (long)(DateTime.Now.Month % 10 << 8) + (long)((DateTime.Now.Day / 10 << 4) + DateTime.Now.Day % 10);
                this.SetMaskValue(1L, 1L, 2);
                this.SetMaskValue(65535L, Value, 50);
                System.Threading.Thread.Sleep(300);
            } else
            {
                // The same minute/second layout is built from the text boxes, again one second
                // ahead. Non-numeric text throws from Convert.ToInt16.
                // Nothing here checks the range, so values of 100 or more overflow the nibbles.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(this.TbSynchronizeMinute.Text), Convert.ToInt16(this.TbSynchronizeSeconds.Text) + 1);
                // TimeSpan normalizes the added second. Minute 30 and second 59 become 31:00,
                // packed as 0x3100. Minute 59 and second 59 roll into a whole hour whose Minutes
                // is 0, giving 0x0000, and the hour carry is dropped.
                long Value = (long)((entered.Minutes / 10 << 12) + (entered.Minutes % 10 << 8) + ((entered.Seconds / 10 << 4) + (entered.Seconds % 10)));
                this.SetMaskValue(1L, 1L, 2);
                this.SetMaskValue(65535L, Value, 48);
                System.Threading.Thread.Sleep(300);
                // If the combo text matches no day, den keeps whatever value the previous run left
                // in the field.
                if (this.CbSynchronizeDay.Text == "Monday")
                {
                    den = 1;
                }
                else if (this.CbSynchronizeDay.Text == "Tuesday")
                {
                    den = 2;
                }
                else if (this.CbSynchronizeDay.Text == "Wednesday")
                {
                    den = 3;
                }
                else if (this.CbSynchronizeDay.Text == "Thursday")
                {
                    den = 4;
                }
                else if (this.CbSynchronizeDay.Text == "Friday")
                {
                    den = 5;
                }
                else if (this.CbSynchronizeDay.Text == "Saturday")
                {
                    den = 6;
                }
                else if (this.CbSynchronizeDay.Text == "Sunday")
                {
                    den = 7;
                }
                // This and the later conversions throw only after index 48 has already been
                // written. A bad hour, month, day or year entry can therefore leave the minutes
                // and seconds sent while the rest is not.
                Value = (long)((den << 8) + (Convert.ToInt16(this.TbSynchronizeHour.Text) / 10 << 4) + Convert.ToInt16(this.TbSynchronizeHour.Text) % 10);
                this.SetMaskValue(1L, 1L, 2);
                this.SetMaskValue(65535L, Value, 49);
                System.Threading.Thread.Sleep(500);
                // Same month/day BCD layout as the PC-clock branch, taken from the month and
                // day-number boxes.
                Value = (long)((Convert.ToInt16(this.TbSynchronizeMonth.Text) / 10 << 12) + (Convert.ToInt16(this.TbSynchronizeMonth.Text) % 10 << 8) + (((Convert.ToInt16(this.TbSynchronizeDaynumber.Text) / 10 << 4) + Convert.ToInt16(this.TbSynchronizeDaynumber.Text) % 10)));
                this.SetMaskValue(1L, 1L, 2);
                this.SetMaskValue(65535L, Value, 50);
                System.Threading.Thread.Sleep(500);
                // The typed year minus 2000 is sent as two BCD digits, as in the PC-clock branch.
                Value = (long)(((Convert.ToInt16(this.TbSynchronizeYear.Text) - 2000) / 10 << 4) + (Convert.ToInt16(this.TbSynchronizeYear.Text) - 2000) % 10);
                this.SetMaskValue(1L, 1L, 2);
                this.SetMaskValue(65535L, Value, 51);
                System.Threading.Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // Raised by Convert.ToInt16 on empty or non-numeric text in any of the boxes.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                // Raised when a box holds a number outside the Int16 range. Other exception types
                // are not caught here, but the finally block still runs.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // Runs on success and on every exception, so the button and the timer are never
                // left disabled.
                this.BtSynchronize.Enabled = true;
                this.ReadingTimer.Enabled = true;
            }
        }

        //Setting Schedule
        private void sortprogram()
        {
            // SCHEDULE is sorted in seven blocks of twelve entries, each block holding six pairs:
            // a key followed by its partner value. The outer loop steps j by two (the for
            // increment plus j++ in the body), running j = 1, 3, 5, 7, 9. Those five passes are
            // enough to bubble-sort six pairs.
            for (int j = 1; j < 11; j++)
            {
                // i also steps by two, running i = 54, 56, 58, 60, 62. Each step compares the key
                // at i with the key at i + 2, and the last compare reaches index 65.
                for (int i = 54; i < 64; i++)
                {
                    // The strict comparison moves a pair only when its key is greater, so pairs
                    // with equal keys keep their order.
                    if (this.SCHEDULE[i] > this.SCHEDULE[i + 2])
                    {
                        // Both members of the two pairs are swapped together. Keys 600 at 54 and
                        // 300 at 56, with partners a and b, end as 300, b, 600, a.
                        long temp = this.SCHEDULE[i + 2];
                        long temp2 = this.SCHEDULE[i + 3];
                        this.SCHEDULE[i + 2] = this.SCHEDULE[i];
                        this.SCHEDULE[i] = temp;
                        this.SCHEDULE[i + 3] = this.SCHEDULE[i + 1];
                        this.SCHEDULE[i + 1] = temp2;
                    }
                    // Second increment of i, so the loop visits key positions only.
                    i++;
                }
                // Second increment of j, giving five passes.
                j++;
            }
            // The second block covers indices 66 to 77. The following blocks start at 78, 90, 102,
            // 114 and 126, the last one ending at 137.
            for (int j = 1; j < 11; j++)
            {
                for (int i = 66; i < 76; i++)
                {
                    // Same ascending compare-and-swap by key, applied to the block starting at 66.
                    if (this.SCHEDULE[i] > this.SCHEDULE[i + 2])
                    {
                        long temp = this.SCHEDULE[i + 2];
                        long temp2 = this.SCHEDULE[i + 3];
                        this.SCHEDULE[i + 2] = this.SCHEDULE[i];
                        this.SCHEDULE[i] = temp;
                        this.SCHEDULE[i + 3] = this.SCHEDULE[i + 1];
                        this.SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 78; i < 88; i++)
                {
                    // Same compare-and-swap for the block starting at 78.
                    if (this.SCHEDULE[i] > this.SCHEDULE[i + 2])
                    {
                        long temp = this.SCHEDULE[i + 2];
                        long temp2 = this.SCHEDULE[i + 3];
                        this.SCHEDULE[i + 2] = this.SCHEDULE[i];
                        this.SCHEDULE[i] = temp;
                        this.SCHEDULE[i + 3] = this.SCHEDULE[i + 1];
                        this.SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 90; i < 100; i++)
                {
                    // Same compare-and-swap for the block starting at 90.
                    if (this.SCHEDULE[i] > this.SCHEDULE[i + 2])
                    {
                        long temp = this.SCHEDULE[i + 2];
                        long temp2 = this.SCHEDULE[i + 3];
                        this.SCHEDULE[i + 2] = this.SCHEDULE[i];
                        this.SCHEDULE[i] = temp;
                        this.SCHEDULE[i + 3] = this.SCHEDULE[i + 1];
                        this.SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 102; i < 112; i++)
                {
                    // Same compare-and-swap for the block starting at 102.
                    if (this.SCHEDULE[i] > this.SCHEDULE[i + 2])
                    {
                        long temp = this.SCHEDULE[i + 2];
                        long temp2 = this.SCHEDULE[i + 3];
                        this.SCHEDULE[i + 2] = this.SCHEDULE[i];
                        this.SCHEDULE[i] = temp;
                        this.SCHEDULE[i + 3] = this.SCHEDULE[i + 1];
                        this.SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 114; i < 124; i++)
                {
                    // Same compare-and-swap for the block starting at 114.
                    if (this.SCHEDULE[i] > this.SCHEDULE[i + 2])
                    {
                        long temp = this.SCHEDULE[i + 2];
                        long temp2 = this.SCHEDULE[i + 3];
                        this.SCHEDULE[i + 2] = this.SCHEDULE[i];
                        this.SCHEDULE[i] = temp;
                        this.SCHEDULE[i + 3] = this.SCHEDULE[i + 1];
                        this.SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
            for (int j = 1; j < 11; j++)
            {
                for (int i = 126; i < 136; i++)
                {
                    // Same compare-and-swap for the seventh block, starting at 126 and reaching
                    // index 137.
                    if (this.SCHEDULE[i] > this.SCHEDULE[i + 2])
                    {
                        long temp = this.SCHEDULE[i + 2];
                        long temp2 = this.SCHEDULE[i + 3];
                        this.SCHEDULE[i + 2] = this.SCHEDULE[i];
                        this.SCHEDULE[i] = temp;
                        this.SCHEDULE[i + 3] = this.SCHEDULE[i + 1];
                        this.SCHEDULE[i + 1] = temp2;
                    }
                    i++;
                }
                j++;
            }
        }

        //Modbus configuration
        //Setting Parity
        private void comboBox4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Sends nothing unless allowwrite is set.
            if (this.allowwrite)
            {
                // Parity uses bits 0 and 1 (mask 3) of index 4: None is 0, Even is 1 and Odd is 2.
                // This handler never writes the value 3.
                if (this.CbSerialPortSettingsParity.Text == "None")
                    this.SetMaskValue(3L, 0L, 4);
                if (this.CbSerialPortSettingsParity.Text == "Even")
                    this.SetMaskValue(3L, 1L, 4);
                if (this.CbSerialPortSettingsParity.Text == "Odd")
                    this.SetMaskValue(3L, 2L, 4);
            }
        }

        private void comboBox5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Sends nothing unless allowwrite is set.
            if (this.allowwrite)
            {
                // Stop bits use bit 2 (mask 4) of index 4: One clears it and Two sets it. The
                // parity bits are outside this mask.
                if (this.CbSerialPortSettingsStopBits.Text == "One")
                    this.SetMaskValue(4L, 0L, 4);
                if (this.CbSerialPortSettingsStopBits.Text == "Two")
                    this.SetMaskValue(4L, 4L, 4);
            }
        }

    }
}
