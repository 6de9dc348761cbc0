/*
 * Turns the text of eight CbSSROnTime combo boxes and five CbStartSSR combo boxes into
 * SetMaskValue calls. Entering an on-time box saves its text in lastvalue. Pressing Return,
 * leaving the box, or (for boxes 3 to 8) changing its selection then parses the text. Anything
 * outside 0 to 100 gets a warning and the text reverts to lastvalue; otherwise ten times the
 * number is sent with a third argument of 9 to 16. Each CbStartSSR handler writes its own bit at
 * third argument 6 and, for the OC choices, its own bit at 7. Nothing is checked or written while
 * allowwrite is false.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;


namespace Caldelio
{
    public partial class Form_id_8033_fw_0101 : Form
    {
        /// <summary>
        /// Runs when the selection of CbSSROnTime3 changes, so picking a list entry is checked and
        /// sent at once, with the same steps as its Return and Leave handlers and the third
        /// argument 11 (box n always uses 8 + n).
        /// </summary>
        private void CbSSROnTime3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With allowwrite false the whole body is skipped, so the change is neither validated
            // nor written and no warning appears.
            if (allowwrite)
            {
                try
                {
                    if (System.Convert.ToDouble(this.CbSSROnTime3.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime3.Text) < 0)
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        // Puts back the text saved by the most recent Enter handler; lastvalue is
                        // one field shared by all eight boxes, so it holds whatever box was
                        // entered last.
                        this.CbSSROnTime3.Text = this.lastvalue;
                    }
                    else
                    {
                        // Scaling by 10 maps 0 to 100 onto 0 to 1000, which always fits in UInt16;
                        // for example "37.5" becomes 375.
                        double onTime = System.Convert.ToDouble(this.CbSSROnTime3.Text) * 10;
                        // Convert.ToUInt16 rounds to the nearest whole number with ties going to
                        // the even one, so "0.25" gives 2.5 and is sent as 2. 65535 is the value
                        // with all sixteen bits set.
                        SetMaskValue(65535, System.Convert.ToUInt16(onTime), 11);
                    }
                }
                catch (Exception err)
                {
                    if (this.CbSSROnTime3.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        this.CbSSROnTime3.Text = this.lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Selection handler for CbSSROnTime4, using third argument 12; otherwise the same check,
        /// scaling and revert as box 3.
        /// </summary>
        private void CbSSROnTime4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Range test on the parsed number: "100.5" fails it and is rejected, "100"
                    // passes and is later sent as 1000.
                    if (System.Convert.ToDouble(this.CbSSROnTime4.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime4.Text) < 0)
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        // Reverts the box to the text it had when focus last entered any on-time
                        // box.
                        this.CbSSROnTime4.Text = this.lastvalue;
                    }
                    else
                    {
                        // Ten times the percentage, so a chosen "12.3" turns into 123 after
                        // rounding.
                        double onTime = System.Convert.ToDouble(this.CbSSROnTime4.Text) * 10;
                        SetMaskValue(65535, System.Convert.ToUInt16(onTime), 12);
                    }
                }
                catch (Exception err)
                {
                    // Only an empty box is excused silently; every other parse failure falls
                    // through to the warning below.
                    if (this.CbSSROnTime4.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        this.CbSSROnTime4.Text = this.lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Selection handler for CbSSROnTime5, third argument 13.
        /// </summary>
        private void CbSSROnTime5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // A negative entry such as "-1" parses and fails the lower bound, so it
                    // reaches the warning rather than the catch.
                    if (System.Convert.ToDouble(this.CbSSROnTime5.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime5.Text) < 0)
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        // Text restored here comes from lastvalue, which the Enter handlers fill.
                        this.CbSSROnTime5.Text = this.lastvalue;
                    }
                    else
                    {
                        // "50" becomes 500 here before the UInt16 conversion.
                        double onTime = System.Convert.ToDouble(this.CbSSROnTime5.Text) * 10;
                        SetMaskValue(65535, System.Convert.ToUInt16(onTime), 13);
                    }
                }
                catch (Exception err)
                {
                    // Parse failures arrive here; empty text causes no dialog and no write.
                    if (this.CbSSROnTime5.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        this.CbSSROnTime5.Text = this.lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Selection handler for CbSSROnTime6, third argument 14.
        /// </summary>
        private void CbSSROnTime6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // The text is parsed twice, once per bound; both parses read the same Text
                    // value and give the same result.
                    if (System.Convert.ToDouble(this.CbSSROnTime6.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime6.Text) < 0)
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        // Undoes the rejected entry by copying back lastvalue.
                        this.CbSSROnTime6.Text = this.lastvalue;
                    }
                    else
                    {
                        // "0" gives 0, so zero on-time is written as a plain 0.
                        double onTime = System.Convert.ToDouble(this.CbSSROnTime6.Text) * 10;
                        SetMaskValue(65535, System.Convert.ToUInt16(onTime), 14);
                    }
                }
                catch (Exception err)
                {
                    // Empty text is allowed to stay without any message.
                    if (this.CbSSROnTime6.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        this.CbSSROnTime6.Text = this.lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Selection handler for CbSSROnTime7, third argument 15.
        /// </summary>
        private void CbSSROnTime7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Entries are percentages from 0 to 100; decimals are accepted in the
                    // culture's own format.
                    if (System.Convert.ToDouble(this.CbSSROnTime7.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime7.Text) < 0)
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        // Shows the last accepted text again after the warning is closed, since
                        // MessageBox.Show waits for OK.
                        this.CbSSROnTime7.Text = this.lastvalue;
                    }
                    else
                    {
                        // "99.9" becomes 999, the largest tenth below the top value of 1000.
                        double onTime = System.Convert.ToDouble(this.CbSSROnTime7.Text) * 10;
                        SetMaskValue(65535, System.Convert.ToUInt16(onTime), 15);
                    }
                }
                catch (Exception err)
                {
                    // Only non-empty unreadable text triggers the warning in this catch.
                    if (this.CbSSROnTime7.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        this.CbSSROnTime7.Text = this.lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Selection handler for CbSSROnTime8, third argument 16, the highest of the eight.
        /// </summary>
        private void CbSSROnTime8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Same inclusive 0 to 100 check as the other boxes.
                    if (System.Convert.ToDouble(this.CbSSROnTime8.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime8.Text) < 0)
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        // Reverts to lastvalue, the text saved when an on-time box was last
                        // entered.
                        this.CbSSROnTime8.Text = this.lastvalue;
                    }
                    else
                    {
                        // "100" yields 1000 here.
                        double onTime = System.Convert.ToDouble(this.CbSSROnTime8.Text) * 10;
                        SetMaskValue(65535, System.Convert.ToUInt16(onTime), 16);
                    }
                }
                catch (Exception err)
                {
                    // A cleared box is left blank and no value is written.
                    if (this.CbSSROnTime8.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        this.CbSSROnTime8.Text = this.lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Handles Return in CbSSROnTime1; every other key is ignored here. Box 1 uses third
        /// argument 9 and, in the code shown, is checked only on Return and on Leave.
        /// </summary>
        private void CbSSROnTime1_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key starts the check, so typing alone writes nothing until Return is
            // pressed or focus leaves.
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // Parse failures go to the catch; parsed values outside 0 to 100 go to the
                        // warning.
                        if (System.Convert.ToDouble(this.CbSSROnTime1.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime1.Text) < 0)
                        {
                            MessageBoxButtons button = MessageBoxButtons.OK;
                            DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                            // Restores the text saved when focus entered the box.
                            this.CbSSROnTime1.Text = this.lastvalue;
                        }
                        else
                        {
                            // A typed "25" becomes 250 before conversion.
                            double onTime = System.Convert.ToDouble(this.CbSSROnTime1.Text) * 10;
                            // Third argument 9 belongs to box 1; the value is the scaled
                            // percentage after rounding to UInt16.
                            SetMaskValue(65535, System.Convert.ToUInt16(onTime), 9);
                        }
                    }
                    catch (Exception err)
                    {
                        // Pressing Return on an empty box does nothing.
                        if (this.CbSSROnTime1.Text == "")
                        { }
                        else
                        {
                            MessageBoxButtons button = MessageBoxButtons.OK;
                            DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                            this.CbSSROnTime1.Text = this.lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return handler for CbSSROnTime2, third argument 10; box 2 is likewise checked only on
        /// Return and on Leave.
        /// </summary>
        private void CbSSROnTime2_KeyDown(object sender, KeyEventArgs e)
        {
            // Non-Return keys leave the text unchecked.
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // Inclusive bounds: "0" and "100" are accepted, "101" is not.
                        if (System.Convert.ToDouble(this.CbSSROnTime2.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime2.Text) < 0)
                        {
                            MessageBoxButtons button = MessageBoxButtons.OK;
                            DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                            // Rejected text is replaced by lastvalue.
                            this.CbSSROnTime2.Text = this.lastvalue;
                        }
                        else
                        {
                            // "7.5" becomes 75.
                            double onTime = System.Convert.ToDouble(this.CbSSROnTime2.Text) * 10;
                            SetMaskValue(65535, System.Convert.ToUInt16(onTime), 10);
                        }
                    }
                    catch (Exception err)
                    {
                        // Empty text is skipped without a dialog.
                        if (this.CbSSROnTime2.Text == "")
                        { }
                        else
                        {
                            MessageBoxButtons button = MessageBoxButtons.OK;
                            DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                            this.CbSSROnTime2.Text = this.lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return handler for CbSSROnTime3; after Return writes a value, the Leave handler writes
        /// the same value again when focus moves away, as long as allowwrite is still true.
        /// </summary>
        private void CbSSROnTime3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // Same range rule as the selection handler of this box.
                        if (System.Convert.ToDouble(this.CbSSROnTime3.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime3.Text) < 0)
                        {
                            MessageBoxButtons button = MessageBoxButtons.OK;
                            DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                            // Resets the box to lastvalue.
                            this.CbSSROnTime3.Text = this.lastvalue;
                        }
                        else
                        {
                            // Scaling by 10 again; "60" gives 600.
                            double onTime = System.Convert.ToDouble(this.CbSSROnTime3.Text) * 10;
                            SetMaskValue(65535, System.Convert.ToUInt16(onTime), 11);
                        }
                    }
                    catch (Exception err)
                    {
                        // Unparsable non-empty text shows the warning; empty text is ignored.
                        if (this.CbSSROnTime3.Text == "")
                        { }
                        else
                        {
                            MessageBoxButtons button = MessageBoxButtons.OK;
                            DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                            this.CbSSROnTime3.Text = this.lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return handler for CbSSROnTime4, third argument 12.
        /// </summary>
        private void CbSSROnTime4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // Values like "-0.1" parse and fail the lower bound.
                        if (System.Convert.ToDouble(this.CbSSROnTime4.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime4.Text) < 0)
                        {
                            MessageBoxButtons button = MessageBoxButtons.OK;
                            DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                            // Reverts the rejected entry.
                            this.CbSSROnTime4.Text = this.lastvalue;
                        }
                        else
                        {
                            // "0.5" gives 5.
                            double onTime = System.Convert.ToDouble(this.CbSSROnTime4.Text) * 10;
                            SetMaskValue(65535, System.Convert.ToUInt16(onTime), 12);
                        }
                    }
                    catch (Exception err)
                    {
                        // Empty input leaves nothing to write and shows nothing.
                        if (this.CbSSROnTime4.Text == "")
                        { }
                        else
                        {
                            MessageBoxButtons button = MessageBoxButtons.OK;
                            DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                            this.CbSSROnTime4.Text = this.lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return handler for CbSSROnTime5, third argument 13.
        /// </summary>
        private void CbSSROnTime5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // Parsing follows the current culture's decimal and group separators, so
                        // the same keystrokes can parse differently on another locale.
                        if (System.Convert.ToDouble(this.CbSSROnTime5.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime5.Text) < 0)
                        {
                            MessageBoxButtons button = MessageBoxButtons.OK;
                            DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                            // Restores lastvalue after the warning.
                            this.CbSSROnTime5.Text = this.lastvalue;
                        }
                        else
                        {
                            // "45.6" gives 456.
                            double onTime = System.Convert.ToDouble(this.CbSSROnTime5.Text) * 10;
                            SetMaskValue(65535, System.Convert.ToUInt16(onTime), 13);
                        }
                    }
                    catch (Exception err)
                    {
                        // Only an empty box escapes the warning.
                        if (this.CbSSROnTime5.Text == "")
                        { }
                        else
                        {
                            MessageBoxButtons button = MessageBoxButtons.OK;
                            DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                            this.CbSSROnTime5.Text = this.lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return handler for CbSSROnTime6, third argument 14.
        /// </summary>
        private void CbSSROnTime6_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // Same 0 to 100 inclusive rule.
                        if (System.Convert.ToDouble(this.CbSSROnTime6.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime6.Text) < 0)
                        {
                            MessageBoxButtons button = MessageBoxButtons.OK;
                            DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                            // Reverts to the text captured by Enter.
                            this.CbSSROnTime6.Text = this.lastvalue;
                        }
                        else
                        {
                            // "80" gives 800.
                            double onTime = System.Convert.ToDouble(this.CbSSROnTime6.Text) * 10;
                            SetMaskValue(65535, System.Convert.ToUInt16(onTime), 14);
                        }
                    }
                    catch (Exception err)
                    {
                        // Empty text is accepted silently.
                        if (this.CbSSROnTime6.Text == "")
                        { }
                        else
                        {
                            MessageBoxButtons button = MessageBoxButtons.OK;
                            DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                            this.CbSSROnTime6.Text = this.lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return handler for CbSSROnTime7, third argument 15.
        /// </summary>
        private void CbSSROnTime7_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // Out-of-range numbers are caught here; unreadable text is caught by the
                        // catch block.
                        if (System.Convert.ToDouble(this.CbSSROnTime7.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime7.Text) < 0)
                        {
                            MessageBoxButtons button = MessageBoxButtons.OK;
                            DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                            // Resets to lastvalue.
                            this.CbSSROnTime7.Text = this.lastvalue;
                        }
                        else
                        {
                            // "33.3" gives 333.
                            double onTime = System.Convert.ToDouble(this.CbSSROnTime7.Text) * 10;
                            SetMaskValue(65535, System.Convert.ToUInt16(onTime), 15);
                        }
                    }
                    catch (Exception err)
                    {
                        // Any parse failure except empty text leads to the warning.
                        if (this.CbSSROnTime7.Text == "")
                        { }
                        else
                        {
                            MessageBoxButtons button = MessageBoxButtons.OK;
                            DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                            this.CbSSROnTime7.Text = this.lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return handler for CbSSROnTime8, third argument 16.
        /// </summary>
        private void CbSSROnTime8_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // Range check identical to the other boxes.
                        if (System.Convert.ToDouble(this.CbSSROnTime8.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime8.Text) < 0)
                        {
                            MessageBoxButtons button = MessageBoxButtons.OK;
                            DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                            // Puts lastvalue back into the box.
                            this.CbSSROnTime8.Text = this.lastvalue;
                        }
                        else
                        {
                            // "1" gives 10.
                            double onTime = System.Convert.ToDouble(this.CbSSROnTime8.Text) * 10;
                            SetMaskValue(65535, System.Convert.ToUInt16(onTime), 16);
                        }
                    }
                    catch (Exception err)
                    {
                        // Empty text: nothing shown, nothing sent.
                        if (this.CbSSROnTime8.Text == "")
                        { }
                        else
                        {
                            MessageBoxButtons button = MessageBoxButtons.OK;
                            DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                            this.CbSSROnTime8.Text = this.lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the box's text as focus arrives so a rejected entry can be reverted. All eight
        /// Enter handlers write the same lastvalue field, so it tracks only the box entered most
        /// recently.
        /// </summary>
        private void CbSSROnTime1_Enter(object sender, EventArgs e)
        {
            lastvalue = this.CbSSROnTime1.Text;
        }

        /// <summary>
        /// Captures CbSSROnTime2's text for the revert in its Return and Leave handlers.
        /// </summary>
        private void CbSSROnTime2_Enter(object sender, EventArgs e)
        {
            lastvalue = this.CbSSROnTime2.Text;
        }

        /// <summary>
        /// Captures CbSSROnTime3's text; its selection, Return and Leave handlers all revert to
        /// this.
        /// </summary>
        private void CbSSROnTime3_Enter(object sender, EventArgs e)
        {
            lastvalue = this.CbSSROnTime3.Text;
        }

        /// <summary>
        /// Same capture for CbSSROnTime4.
        /// </summary>
        private void CbSSROnTime4_Enter(object sender, EventArgs e)
        {
            lastvalue = this.CbSSROnTime4.Text;
        }

        /// <summary>
        /// Same capture for CbSSROnTime5.
        /// </summary>
        private void CbSSROnTime5_Enter(object sender, EventArgs e)
        {
            lastvalue = this.CbSSROnTime5.Text;
        }

        /// <summary>
        /// Same capture for CbSSROnTime6.
        /// </summary>
        private void CbSSROnTime6_Enter(object sender, EventArgs e)
        {
            lastvalue = this.CbSSROnTime6.Text;
        }

        /// <summary>
        /// Same capture for CbSSROnTime7.
        /// </summary>
        private void CbSSROnTime7_Enter(object sender, EventArgs e)
        {
            lastvalue = this.CbSSROnTime7.Text;
        }

        /// <summary>
        /// Same capture for CbSSROnTime8.
        /// </summary>
        private void CbSSROnTime8_Enter(object sender, EventArgs e)
        {
            lastvalue = this.CbSSROnTime8.Text;
        }

        /// <summary>
        /// Checks and writes CbSSROnTime1 when focus leaves it, so an edit is sent even without
        /// Return; with Return pressed first, the same value is written twice.
        /// </summary>
        private void CbSSROnTime1_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Same inclusive 0 to 100 test as the Return handler.
                    if (System.Convert.ToDouble(this.CbSSROnTime1.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime1.Text) < 0)
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        // Reverts to the text saved on Enter before focus moves on.
                        this.CbSSROnTime1.Text = this.lastvalue;
                    }
                    else
                    {
                        // "12" gives 120.
                        double onTime = System.Convert.ToDouble(this.CbSSROnTime1.Text) * 10;
                        SetMaskValue(65535, System.Convert.ToUInt16(onTime), 9);
                    }
                }
                catch (Exception err)
                {
                    // Leaving an empty box writes nothing and shows no warning.
                    if (this.CbSSROnTime1.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        this.CbSSROnTime1.Text = this.lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler for CbSSROnTime2, third argument 10.
        /// </summary>
        private void CbSSROnTime2_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // A failed test here shows the warning while focus is already leaving the box.
                    if (System.Convert.ToDouble(this.CbSSROnTime2.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime2.Text) < 0)
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        // Restores lastvalue.
                        this.CbSSROnTime2.Text = this.lastvalue;
                    }
                    else
                    {
                        // "90" gives 900.
                        double onTime = System.Convert.ToDouble(this.CbSSROnTime2.Text) * 10;
                        SetMaskValue(65535, System.Convert.ToUInt16(onTime), 10);
                    }
                }
                catch (Exception err)
                {
                    // Empty text is ignored on leave.
                    if (this.CbSSROnTime2.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        this.CbSSROnTime2.Text = this.lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler for CbSSROnTime3, third argument 11.
        /// </summary>
        private void CbSSROnTime3_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Same range test as its other handlers.
                    if (System.Convert.ToDouble(this.CbSSROnTime3.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime3.Text) < 0)
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        // Puts back lastvalue.
                        this.CbSSROnTime3.Text = this.lastvalue;
                    }
                    else
                    {
                        // "2.5" gives 25.
                        double onTime = System.Convert.ToDouble(this.CbSSROnTime3.Text) * 10;
                        SetMaskValue(65535, System.Convert.ToUInt16(onTime), 11);
                    }
                }
                catch (Exception err)
                {
                    // Blank box: no message, no write.
                    if (this.CbSSROnTime3.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        this.CbSSROnTime3.Text = this.lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler for CbSSROnTime4, third argument 12.
        /// </summary>
        private void CbSSROnTime4_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Bounds are inclusive on both ends.
                    if (System.Convert.ToDouble(this.CbSSROnTime4.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime4.Text) < 0)
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        // Restores lastvalue.
                        this.CbSSROnTime4.Text = this.lastvalue;
                    }
                    else
                    {
                        // "66" gives 660.
                        double onTime = System.Convert.ToDouble(this.CbSSROnTime4.Text) * 10;
                        SetMaskValue(65535, System.Convert.ToUInt16(onTime), 12);
                    }
                }
                catch (Exception err)
                {
                    // Only non-empty bad text warns.
                    if (this.CbSSROnTime4.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        this.CbSSROnTime4.Text = this.lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler for CbSSROnTime5, third argument 13.
        /// </summary>
        private void CbSSROnTime5_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Parsing depends on the current culture.
                    if (System.Convert.ToDouble(this.CbSSROnTime5.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime5.Text) < 0)
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        // Reverts to lastvalue.
                        this.CbSSROnTime5.Text = this.lastvalue;
                    }
                    else
                    {
                        // "15" gives 150.
                        double onTime = System.Convert.ToDouble(this.CbSSROnTime5.Text) * 10;
                        SetMaskValue(65535, System.Convert.ToUInt16(onTime), 13);
                    }
                }
                catch (Exception err)
                {
                    // Empty text is skipped.
                    if (this.CbSSROnTime5.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        this.CbSSROnTime5.Text = this.lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler for CbSSROnTime6, third argument 14.
        /// </summary>
        private void CbSSROnTime6_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Same 0 to 100 check.
                    if (System.Convert.ToDouble(this.CbSSROnTime6.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime6.Text) < 0)
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        // Restores the last saved text.
                        this.CbSSROnTime6.Text = this.lastvalue;
                    }
                    else
                    {
                        // "3" gives 30.
                        double onTime = System.Convert.ToDouble(this.CbSSROnTime6.Text) * 10;
                        SetMaskValue(65535, System.Convert.ToUInt16(onTime), 14);
                    }
                }
                catch (Exception err)
                {
                    // No warning for an empty box.
                    if (this.CbSSROnTime6.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        this.CbSSROnTime6.Text = this.lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler for CbSSROnTime7, third argument 15.
        /// </summary>
        private void CbSSROnTime7_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Same range rule.
                    if (System.Convert.ToDouble(this.CbSSROnTime7.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime7.Text) < 0)
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        // Reverts to lastvalue.
                        this.CbSSROnTime7.Text = this.lastvalue;
                    }
                    else
                    {
                        // "70.1" gives 701.
                        double onTime = System.Convert.ToDouble(this.CbSSROnTime7.Text) * 10;
                        SetMaskValue(65535, System.Convert.ToUInt16(onTime), 15);
                    }
                }
                catch (Exception err)
                {
                    // Empty text passes silently.
                    if (this.CbSSROnTime7.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        this.CbSSROnTime7.Text = this.lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler for CbSSROnTime8, third argument 16.
        /// </summary>
        private void CbSSROnTime8_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Same inclusive bounds.
                    if (System.Convert.ToDouble(this.CbSSROnTime8.Text) > 100 || System.Convert.ToDouble(this.CbSSROnTime8.Text) < 0)
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        // Restores lastvalue.
                        this.CbSSROnTime8.Text = this.lastvalue;
                    }
                    else
                    {
                        // "55" gives 550.
                        double onTime = System.Convert.ToDouble(this.CbSSROnTime8.Text) * 10;
                        SetMaskValue(65535, System.Convert.ToUInt16(onTime), 16);
                    }
                }
                catch (Exception err)
                {
                    // Leaving an empty box does nothing.
                    if (this.CbSSROnTime8.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show("Only number <0 - 100>", "Warning", button);
                        this.CbSSROnTime8.Text = this.lastvalue;
                    }
                }
            }
        }


        /// <summary>
        /// Maps CbStartSSR1's text to SetMaskValue calls: "None" passes 256 with 0 at third
        /// argument 6; "OC On" passes 256 with 256 at 6, then 1 with 1 at 7; "OC Off" passes 256
        /// with 256 at 6, then 1 with 0 at 7. Any other text writes nothing.
        /// </summary>
        private void CbStartSSR1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Comparisons are exact, case-sensitive string equality, so the item texts must
                // match these literals.
                if (this.CbStartSSR1.Text == "None")
                {
                    // "None" touches only third argument 6 and leaves whatever was last written at
                    // 7.
                    SetMaskValue(256, 0, 6);
                }
                if (this.CbStartSSR1.Text == "OC On")
                {
                    // The call at 6 comes before the call at 7 for both OC choices.
                    SetMaskValue(256, 256, 6);
                    SetMaskValue(1, 1, 7);
                }
                if (this.CbStartSSR1.Text == "OC Off")
                {
                    SetMaskValue(256, 256, 6);
                    SetMaskValue(1, 0, 7);
                }
            }
        }

        /// <summary>
        /// Same scheme for CbStartSSR2 with 512 (bit 9) at 6 and 2 (bit 1) at 7; start box n always
        /// uses 2 to the power n + 7 at 6 and 2 to the power n - 1 at 7.
        /// </summary>
        private void CbStartSSR2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.CbStartSSR2.Text == "None")
                {
                    // Clears the value for bit 9 by passing 0 with 512.
                    SetMaskValue(512, 0, 6);
                }
                if (this.CbStartSSR2.Text == "OC On")
                {
                    // Passes 512 as both arguments for index 6.
                    SetMaskValue(512, 512, 6);
                    SetMaskValue(2, 2, 7);
                }
                if (this.CbStartSSR2.Text == "OC Off")
                {
                    SetMaskValue(512, 512, 6);
                    SetMaskValue(2, 0, 7);
                }
            }
        }

        /// <summary>
        /// CbStartSSR3 uses 1024 (bit 10) at 6 and 4 (bit 2) at 7.
        /// </summary>
        private void CbStartSSR3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.CbStartSSR3.Text == "None")
                {
                    // "None": 1024 with 0 at 6 only.
                    SetMaskValue(1024, 0, 6);
                }
                if (this.CbStartSSR3.Text == "OC On")
                {
                    // "OC On": 1024 with 1024 at 6, then 4 with 4 at 7.
                    SetMaskValue(1024, 1024, 6);
                    SetMaskValue(4, 4, 7);
                }
                if (this.CbStartSSR3.Text == "OC Off")
                {
                    SetMaskValue(1024, 1024, 6);
                    SetMaskValue(4, 0, 7);
                }
            }
        }

        /// <summary>
        /// CbStartSSR4 uses 2048 (bit 11) at 6 and 8 (bit 3) at 7.
        /// </summary>
        private void CbStartSSR4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.CbStartSSR4.Text == "None")
                {
                    SetMaskValue(2048, 0, 6);
                }
                if (this.CbStartSSR4.Text == "OC On")
                {
                    SetMaskValue(2048, 2048, 6);
                    // 4 * 2 evaluates to 8, equal to the first argument, so this is the same form
                    // as the other "OC On" branches.
                    SetMaskValue(8, 4 * 2, 7);
                }
                if (this.CbStartSSR4.Text == "OC Off")
                {
                    SetMaskValue(2048, 2048, 6);
                    // "OC Off" passes 0 with 8 at 7.
                    SetMaskValue(8, 0, 7);
                }
            }
        }

        /// <summary>
        /// CbStartSSR5 uses 4096 (bit 12) at 6 and 16 (bit 4) at 7.
        /// </summary>
        private void CbStartSSR5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (this.CbStartSSR5.Text == "None")
                {
                    SetMaskValue(4096, 0, 6);
                }
                if (this.CbStartSSR5.Text == "OC On")
                {
                    SetMaskValue(4096, 4096, 6);
                    // 8 * 2 evaluates to 16, matching the first argument as in the other "OC On"
                    // branches.
                    SetMaskValue(16, 8 * 2, 7);
                }
                if (this.CbStartSSR5.Text == "OC Off")
                {
                    SetMaskValue(4096, 4096, 6);
                    // "OC Off" passes 0 with 16 at 7, after the call at 6.
                    SetMaskValue(16, 0, 7);
                }
            }
        }
    }
}
