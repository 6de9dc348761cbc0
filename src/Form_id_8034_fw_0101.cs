/*
 * Checks operator edits in eight on-time combo boxes and five start-mode combo boxes, then turns
 * each accepted choice into SetMaskValue calls. An on-time value must lie between 0 and 100. It is
 * multiplied by 10 and passed with mask 0xFFFF to one index per box, 9 through 16. An on-time box
 * can be written from three paths: a changed selection (boxes 3 to 8 here), pressing Return, and
 * losing focus. Before any of these, Enter records the box text in the shared lastvalue field so a
 * rejected entry can be put back. Start-mode boxes set or clear one bit per box in index 6 and,
 * for the OC choices, the bit with the same position in index 7; every handler except the Enter
 * ones does nothing unless allowwrite is true.
 */
using System;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

using ESG.WinControls;


namespace Caldelio
{
    public partial class Form_id_8034_fw_0101 : Form
    {
        /// <summary>
        /// Runs when box 3 gets a new selection. After validation it hands the value to index 11,
        /// using the same check, scaling and revert steps as the KeyDown and Leave handlers of box
        /// 3.
        /// </summary>
        private void CbSSROnTime3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is not true, a selection change is ignored entirely: no range
            // check, no message and no write.
            if (allowwrite == true)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime3.Text) > 100 ^ Convert.ToDouble(CbSSROnTime3.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        // Restores the text captured by the Enter handler. lastvalue is one field
                        // shared by all eight boxes, so it holds whatever the most recently
                        // entered box showed at that moment.
                        CbSSROnTime3.Text = lastvalue;
                    }
                    else
                    {
                        // Scales to tenths. For example, 45.5 becomes 455 and 100 becomes 1000, so
                        // the accepted range 0 to 100 maps onto 0 to 1000, well inside the UInt16
                        // range.
                        double onTime = Convert.ToDouble(CbSSROnTime3.Text) * 10;
                        // Convert.ToUInt16 rounds any leftover fraction to a whole number, so
                        // 12.34 gives 123.4 and then 123. The 0xFFFF mask spans all 16 bits of the
                        // value, and box N always targets index 8 + N, so box 3 uses 11.
                        SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 11);
                    }
                }
                catch (Exception)
                {
                    if (CbSSROnTime3.Text == "")
                    {
                        return;
                    }
                    else
                    {
                        // Any other parse failure, such as letters or a stray symbol, gets the
                        // same warning as an out-of-range number, and the box goes back to
                        // lastvalue.
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime3.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Same selection flow as box 3, but for box 4, whose accepted value goes to index 12.
        /// </summary>
        private void CbSSROnTime4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    // The test is strictly greater than 100, so exactly 100 is accepted while
                    // 100.01 is refused.
                    if (Convert.ToDouble(CbSSROnTime4.Text) > 100 ^ Convert.ToDouble(CbSSROnTime4.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        // The rejected number never reaches SetMaskValue; only the box text is
                        // reset.
                        CbSSROnTime4.Text = lastvalue;
                    }
                    else
                    {
                        // For box 4, a choice of 20 becomes 200 before conversion.
                        double onTime = Convert.ToDouble(CbSSROnTime4.Text) * 10;
                        // Index 12 is written by all three handlers of box 4. Changing the index
                        // here without changing the KeyDown and Leave handlers would make the
                        // three paths write to different places.
                        SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 12);
                    }
                }
                catch (Exception)
                {
                    // An empty text stops here without a write, so nothing reaches index 12.
                    if (CbSSROnTime4.Text == "")
                    {
                        return;
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime4.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Selection handler for box 5; accepted values are written to index 13 after the 0 to 100
        /// check.
        /// </summary>
        private void CbSSROnTime5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    // Negative values such as -0.1 fail the second comparison and are refused with
                    // the warning.
                    if (Convert.ToDouble(CbSSROnTime5.Text) > 100 ^ Convert.ToDouble(CbSSROnTime5.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime5.Text = lastvalue;
                    }
                    else
                    {
                        // For box 5, 7.5 becomes exactly 75, so a single decimal place passes
                        // through without rounding.
                        double onTime = Convert.ToDouble(CbSSROnTime5.Text) * 10;
                        // Box 5 maps to index 13, which is 8 + 5.
                        SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 13);
                    }
                }
                catch (Exception)
                {
                    // The empty-text check comes first in the catch, so clearing box 5 is silent,
                    // while any other unparsable text raises the warning.
                    if (CbSSROnTime5.Text == "")
                    {
                        return;
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime5.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Selection handler for box 6; accepted values end at index 14.
        /// </summary>
        private void CbSSROnTime6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    // Same range rule as the other boxes: only 0 through 100 inclusive pass to the
                    // scaling step.
                    if (Convert.ToDouble(CbSSROnTime6.Text) > 100 ^ Convert.ToDouble(CbSSROnTime6.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime6.Text = lastvalue;
                    }
                    else
                    {
                        // A value of 0 is allowed and is written as 0. An empty box is different:
                        // it writes nothing.
                        double onTime = Convert.ToDouble(CbSSROnTime6.Text) * 10;
                        // Index 14 is shared by the selection, Return and Leave handlers of box 6.
                        SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 14);
                    }
                }
                catch (Exception)
                {
                    if (CbSSROnTime6.Text == "")
                    {
                        return;
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime6.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Selection handler for box 7; accepted values go to index 15.
        /// </summary>
        private void CbSSROnTime7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    // A value like 99.99 passes the check and scales to 999.9, which
                    // Convert.ToUInt16 then rounds to 1000.
                    if (Convert.ToDouble(CbSSROnTime7.Text) > 100 ^ Convert.ToDouble(CbSSROnTime7.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime7.Text = lastvalue;
                    }
                    else
                    {
                        double onTime = Convert.ToDouble(CbSSROnTime7.Text) * 10;
                        // Box 7 maps to index 15, which is 8 + 7.
                        SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 15);
                    }
                }
                catch (Exception)
                {
                    // Parse failures on box 7 land here. Only an empty string skips the warning.
                    if (CbSSROnTime7.Text == "")
                    {
                        return;
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime7.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Selection handler for box 8, the last on-time box, which writes to index 16, the highest
        /// on-time index.
        /// </summary>
        private void CbSSROnTime8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    // The bounds are the same as for every other on-time box. The warning text
                    // states the 0 to 100 range the check enforces.
                    if (Convert.ToDouble(CbSSROnTime8.Text) > 100 ^ Convert.ToDouble(CbSSROnTime8.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime8.Text = lastvalue;
                    }
                    else
                    {
                        double onTime = Convert.ToDouble(CbSSROnTime8.Text) * 10;
                        // Box 8 maps to index 16, which is 8 + 8. The mask stays 0xFFFF for every
                        // on-time index.
                        SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 16);
                    }
                }
                catch (Exception)
                {
                    // As with the other boxes, a blank box 8 is left blank, with no write and no
                    // message.
                    if (CbSSROnTime8.Text == "")
                    {
                        return;
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime8.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Pressing Return in box 1 applies the typed value at once, without waiting for focus to
        /// leave. The Leave handler of box 1 still runs later and passes the same value again.
        /// </summary>
        private void CbSSROnTime1_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Keys.Return starts validation; other keys leave the box text to normal editing,
            // and e.Handled is left unchanged.
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite == true)
                {
                    try
                    {
                        // Same 0 to 100 check as the selection handlers. Typed text such as 50%
                        // fails to parse and goes to the catch.
                        if (Convert.ToDouble(CbSSROnTime1.Text) > 100 ^ Convert.ToDouble(CbSSROnTime1.Text) < 0)
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            // Restores the text box 1 had when it gained focus, not the last value
                            // that was successfully written.
                            CbSSROnTime1.Text = lastvalue;
                        }
                        else
                        {
                            double onTime = Convert.ToDouble(CbSSROnTime1.Text) * 10;
                            // Box 1 writes to index 9, the lowest on-time index. For example, 33
                            // becomes 330.
                            SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 9);
                        }
                    }
                    catch (Exception)
                    {
                        // Pressing Return on an empty box 1 does nothing visible and writes
                        // nothing.
                        if (CbSSROnTime1.Text == "")
                        {
                            return;
                        }
                        else
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime1.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return handler for box 2; an accepted value goes to index 10.
        /// </summary>
        private void CbSSROnTime2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite == true)
                {
                    try
                    {
                        // Both bounds are inclusive, so 0 and 100 pass and everything outside them
                        // triggers the warning and revert.
                        if (Convert.ToDouble(CbSSROnTime2.Text) > 100 ^ Convert.ToDouble(CbSSROnTime2.Text) < 0)
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime2.Text = lastvalue;
                        }
                        else
                        {
                            double onTime = Convert.ToDouble(CbSSROnTime2.Text) * 10;
                            // Box 2 maps to index 10, which is 8 + 2. For example, 1.5 becomes 15.
                            SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 10);
                        }
                    }
                    catch (Exception)
                    {
                        // An empty box 2 on Return returns silently, like the empty case of every
                        // other handler.
                        if (CbSSROnTime2.Text == "")
                        {
                            return;
                        }
                        else
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime2.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return handler for box 3, the same path as its selection handler, ending at index 11.
        /// </summary>
        private void CbSSROnTime3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite == true)
                {
                    try
                    {
                        // Any number typed outside 0 to 100 is refused even though the selection
                        // list may offer only valid choices.
                        if (Convert.ToDouble(CbSSROnTime3.Text) > 100 ^ Convert.ToDouble(CbSSROnTime3.Text) < 0)
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime3.Text = lastvalue;
                        }
                        else
                        {
                            double onTime = Convert.ToDouble(CbSSROnTime3.Text) * 10;
                            // Index 11 must match the selection and Leave handlers of box 3.
                            SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 11);
                        }
                    }
                    catch (Exception)
                    {
                        if (CbSSROnTime3.Text == "")
                        {
                            return;
                        }
                        else
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime3.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return handler for box 4; an accepted value goes to index 12.
        /// </summary>
        private void CbSSROnTime4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite == true)
                {
                    try
                    {
                        // Validation is repeated here because typed text bypasses the selection
                        // list.
                        if (Convert.ToDouble(CbSSROnTime4.Text) > 100 ^ Convert.ToDouble(CbSSROnTime4.Text) < 0)
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime4.Text = lastvalue;
                        }
                        else
                        {
                            double onTime = Convert.ToDouble(CbSSROnTime4.Text) * 10;
                            // For example, 62.5 typed into box 4 becomes 625 at index 12.
                            SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 12);
                        }
                    }
                    catch (Exception)
                    {
                        if (CbSSROnTime4.Text == "")
                        {
                            return;
                        }
                        else
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime4.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return handler for box 5; an accepted value goes to index 13.
        /// </summary>
        private void CbSSROnTime5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite == true)
                {
                    try
                    {
                        // A typed value such as 150 fails the first comparison and triggers the
                        // warning.
                        if (Convert.ToDouble(CbSSROnTime5.Text) > 100 ^ Convert.ToDouble(CbSSROnTime5.Text) < 0)
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime5.Text = lastvalue;
                        }
                        else
                        {
                            double onTime = Convert.ToDouble(CbSSROnTime5.Text) * 10;
                            // Index 13 is shared with the selection and Leave handlers of box 5.
                            SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 13);
                        }
                    }
                    catch (Exception)
                    {
                        if (CbSSROnTime5.Text == "")
                        {
                            return;
                        }
                        else
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime5.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return handler for box 6; an accepted value goes to index 14.
        /// </summary>
        private void CbSSROnTime6_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite == true)
                {
                    try
                    {
                        if (Convert.ToDouble(CbSSROnTime6.Text) > 100 ^ Convert.ToDouble(CbSSROnTime6.Text) < 0)
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime6.Text = lastvalue;
                        }
                        else
                        {
                            double onTime = Convert.ToDouble(CbSSROnTime6.Text) * 10;
                            // For example, 0.1 becomes 1 at index 14.
                            SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 14);
                        }
                    }
                    catch (Exception)
                    {
                        if (CbSSROnTime6.Text == "")
                        {
                            return;
                        }
                        else
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime6.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return handler for box 7; an accepted value goes to index 15.
        /// </summary>
        private void CbSSROnTime7_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite == true)
                {
                    try
                    {
                        // Out-of-range and unparsable text both end with box 7 showing lastvalue
                        // again.
                        if (Convert.ToDouble(CbSSROnTime7.Text) > 100 ^ Convert.ToDouble(CbSSROnTime7.Text) < 0)
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime7.Text = lastvalue;
                        }
                        else
                        {
                            double onTime = Convert.ToDouble(CbSSROnTime7.Text) * 10;
                            // Index 15 is the same index used by the selection and Leave handlers
                            // of box 7.
                            SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 15);
                        }
                    }
                    catch (Exception)
                    {
                        if (CbSSROnTime7.Text == "")
                        {
                            return;
                        }
                        else
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime7.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return handler for box 8; an accepted value goes to index 16.
        /// </summary>
        private void CbSSROnTime8_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite == true)
                {
                    try
                    {
                        // The same inclusive 0 to 100 window applies to typed text.
                        if (Convert.ToDouble(CbSSROnTime8.Text) > 100 ^ Convert.ToDouble(CbSSROnTime8.Text) < 0)
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime8.Text = lastvalue;
                        }
                        else
                        {
                            double onTime = Convert.ToDouble(CbSSROnTime8.Text) * 10;
                            // For example, 100 becomes 1000 at index 16, the largest value any
                            // on-time box produces.
                            SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 16);
                        }
                    }
                    catch (Exception)
                    {
                        // A blank box 8 on Return returns without a warning or a write.
                        if (CbSSROnTime8.Text == "")
                        {
                            return;
                        }
                        else
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime8.Text = lastvalue;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Saves box 1's text as focus arrives, so later handlers of box 1 can revert to it. It
        /// runs regardless of allowwrite.
        /// </summary>
        private void CbSSROnTime1_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime1.Text;
        }

        /// <summary>
        /// Same capture for box 2. It overwrites whatever an earlier box stored, because all boxes
        /// share one lastvalue field.
        /// </summary>
        private void CbSSROnTime2_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime2.Text;
        }

        /// <summary>
        /// Capture for box 3 before any edit in it.
        /// </summary>
        private void CbSSROnTime3_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime3.Text;
        }

        /// <summary>
        /// Capture for box 4 before any edit in it.
        /// </summary>
        private void CbSSROnTime4_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime4.Text;
        }

        /// <summary>
        /// Capture for box 5 before any edit in it.
        /// </summary>
        private void CbSSROnTime5_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime5.Text;
        }

        /// <summary>
        /// Capture for box 6 before any edit in it.
        /// </summary>
        private void CbSSROnTime6_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime6.Text;
        }

        /// <summary>
        /// Capture for box 7 before any edit in it.
        /// </summary>
        private void CbSSROnTime7_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime7.Text;
        }

        /// <summary>
        /// Capture for box 8 before any edit in it.
        /// </summary>
        private void CbSSROnTime8_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime8.Text;
        }

        /// <summary>
        /// Validates and writes when focus leaves box 1, so a typed value is applied even without
        /// Return. After a Return write, the same value goes to index 9 a second time.
        /// </summary>
        private void CbSSROnTime1_Leave(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    // Leaving with out-of-range text shows the warning and restores the text, so
                    // box 1 never keeps a rejected number.
                    if (Convert.ToDouble(CbSSROnTime1.Text) > 100 ^ Convert.ToDouble(CbSSROnTime1.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime1.Text = lastvalue;
                    }
                    else
                    {
                        double onTime = Convert.ToDouble(CbSSROnTime1.Text) * 10;
                        // Index 9 matches the Return handler of box 1.
                        SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 9);
                    }
                }
                catch (Exception)
                {
                    // Leaving box 1 empty keeps it empty and writes nothing.
                    if (CbSSROnTime1.Text == "")
                    {
                        return;
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime1.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler for box 2, writing to index 10 after the range check.
        /// </summary>
        private void CbSSROnTime2_Leave(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime2.Text) > 100 ^ Convert.ToDouble(CbSSROnTime2.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime2.Text = lastvalue;
                    }
                    else
                    {
                        double onTime = Convert.ToDouble(CbSSROnTime2.Text) * 10;
                        // Index 10 matches the Return handler of box 2.
                        SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 10);
                    }
                }
                catch (Exception)
                {
                    if (CbSSROnTime2.Text == "")
                    {
                        return;
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime2.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler for box 3. It can follow a selection write with the same value, which then
        /// reaches index 11 again.
        /// </summary>
        private void CbSSROnTime3_Leave(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime3.Text) > 100 ^ Convert.ToDouble(CbSSROnTime3.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime3.Text = lastvalue;
                    }
                    else
                    {
                        double onTime = Convert.ToDouble(CbSSROnTime3.Text) * 10;
                        // Index 11, shared with the other two box 3 handlers.
                        SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 11);
                    }
                }
                catch (Exception)
                {
                    if (CbSSROnTime3.Text == "")
                    {
                        return;
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime3.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler for box 4, writing to index 12.
        /// </summary>
        private void CbSSROnTime4_Leave(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime4.Text) > 100 ^ Convert.ToDouble(CbSSROnTime4.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime4.Text = lastvalue;
                    }
                    else
                    {
                        double onTime = Convert.ToDouble(CbSSROnTime4.Text) * 10;
                        // Index 12, shared with the other two box 4 handlers.
                        SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 12);
                    }
                }
                catch (Exception)
                {
                    if (CbSSROnTime4.Text == "")
                    {
                        return;
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime4.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler for box 5, writing to index 13.
        /// </summary>
        private void CbSSROnTime5_Leave(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime5.Text) > 100 ^ Convert.ToDouble(CbSSROnTime5.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime5.Text = lastvalue;
                    }
                    else
                    {
                        double onTime = Convert.ToDouble(CbSSROnTime5.Text) * 10;
                        // Index 13, shared with the other two box 5 handlers.
                        SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 13);
                    }
                }
                catch (Exception)
                {
                    if (CbSSROnTime5.Text == "")
                    {
                        return;
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime5.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler for box 6, writing to index 14.
        /// </summary>
        private void CbSSROnTime6_Leave(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime6.Text) > 100 ^ Convert.ToDouble(CbSSROnTime6.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime6.Text = lastvalue;
                    }
                    else
                    {
                        double onTime = Convert.ToDouble(CbSSROnTime6.Text) * 10;
                        // Index 14, shared with the other two box 6 handlers.
                        SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 14);
                    }
                }
                catch (Exception)
                {
                    if (CbSSROnTime6.Text == "")
                    {
                        return;
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime6.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler for box 7, writing to index 15.
        /// </summary>
        private void CbSSROnTime7_Leave(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime7.Text) > 100 ^ Convert.ToDouble(CbSSROnTime7.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime7.Text = lastvalue;
                    }
                    else
                    {
                        double onTime = Convert.ToDouble(CbSSROnTime7.Text) * 10;
                        // Index 15, shared with the other two box 7 handlers.
                        SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 15);
                    }
                }
                catch (Exception)
                {
                    if (CbSSROnTime7.Text == "")
                    {
                        return;
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime7.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler for box 8, writing to index 16.
        /// </summary>
        private void CbSSROnTime8_Leave(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime8.Text) > 100 ^ Convert.ToDouble(CbSSROnTime8.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime8.Text = lastvalue;
                    }
                    else
                    {
                        double onTime = Convert.ToDouble(CbSSROnTime8.Text) * 10;
                        // Index 16, shared with the other two box 8 handlers.
                        SetMaskValue(0xFFFF, Convert.ToUInt16(onTime), 16);
                    }
                }
                catch (Exception)
                {
                    if (CbSSROnTime8.Text == "")
                    {
                        return;
                    }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult results = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime8.Text = lastvalue;
                    }
                }
            }
        }
        /// <summary>
        /// Turns the start choice of box 1 into bit 0x100 of index 6 and, for the OC choices, bit 1
        /// of index 7. The three tests are separate ifs, but the texts differ, so at most one
        /// branch runs, and any other text writes nothing.
        /// </summary>
        private void CbStartSSR1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite==true)
            {
                if (CbStartSSR1.Text == "None")
                {
                    // None clears only the index 6 bit and leaves the index 7 bit as it was.
                    SetMaskValue(0x100, 0, 6);
                }
                if (CbStartSSR1.Text == "OC On")
                {
                    // OC On sets the index 6 bit and then the index 7 bit. The write to index 6
                    // comes first in both OC branches.
                    SetMaskValue(0x100, 0x100, 6);
                    SetMaskValue(1, 1, 7);
                }
                if (CbStartSSR1.Text == "OC Off")
                {
                    SetMaskValue(0x100, 0x100, 6);
                    // OC Off sets the index 6 bit but clears the index 7 bit.
                    SetMaskValue(1, 0, 7);
                }
            }
        }

        /// <summary>
        /// Box 2 uses 0x200 and 2. Start box n uses bit 8 + (n - 1) of index 6 and bit n - 1 of
        /// index 7.
        /// </summary>
        private void CbStartSSR2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite==true)
            {
                if (CbStartSSR2.Text == "None")
                {
                    SetMaskValue(0x200, 0, 6);
                }
                if (CbStartSSR2.Text == "OC On")
                {
                    SetMaskValue(0x200, 0x200, 6);
                    SetMaskValue(2, 2, 7);
                }
                if (CbStartSSR2.Text == "OC Off")
                {
                    SetMaskValue(0x200, 0x200, 6);
                    SetMaskValue(2, 0, 7);
                }
            }
        }

        /// <summary>
        /// Box 3 uses 0x400 in index 6 and 4 in index 7, following the same per-box bit pattern.
        /// </summary>
        private void CbStartSSR3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite==true)
            {
                if (CbStartSSR3.Text == "None")
                {
                    SetMaskValue(0x400, 0, 6);
                }
                if (CbStartSSR3.Text == "OC On")
                {
                    SetMaskValue(0x400, 0x400, 6);
                    SetMaskValue(4, 4, 7);
                }
                if (CbStartSSR3.Text == "OC Off")
                {
                    SetMaskValue(0x400, 0x400, 6);
                    SetMaskValue(4, 0, 7);
                }
            }
        }

        /// <summary>
        /// Box 4 uses 0x800 in index 6 and 8 in index 7.
        /// </summary>
        private void CbStartSSR4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite==true)
            {
                if (CbStartSSR4.Text == "None")
                {
                    SetMaskValue(0x800, 0, 6);
                }
                if (CbStartSSR4.Text == "OC On")
                {
                    SetMaskValue(0x800, 0x800, 6);
                    SetMaskValue(8, 8, 7);
                }
                if (CbStartSSR4.Text == "OC Off")
                {
                    SetMaskValue(0x800, 0x800, 6);
                    SetMaskValue(8, 0, 7);
                }
            }
        }

        /// <summary>
        /// Box 5 uses 0x1000 in index 6 and 0x10 in index 7, the fifth bit in each pattern.
        /// </summary>
        private void CbStartSSR5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite==true)
            {
                if (CbStartSSR5.Text == "None")
                {
                    SetMaskValue(0x1000, 0, 6);
                }
                if (CbStartSSR5.Text == "OC On")
                {
                    SetMaskValue(0x1000, 0x1000, 6);
                    SetMaskValue(0x10, 0x10, 7);
                }
                if (CbStartSSR5.Text == "OC Off")
                {
                    SetMaskValue(0x1000, 0x1000, 6);
                    // OC Off for box 5 clears only bit 0x10 of index 7. Because the masks only
                    // cover that bit, the bits of boxes 1 to 4 are not part of this call.
                    SetMaskValue(0x10, 0, 7);
                }
            }
        }
    }
}
