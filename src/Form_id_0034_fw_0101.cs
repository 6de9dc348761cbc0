/*
 * Validates operator entries for eight SSR on-time combo boxes and SSR start-mode selections, and
 * pushes the accepted values through SetMaskValue. Each on-time box is checked the same way
 * whichever event fires: its selection changing (boxes 3 to 8 here), Return pressed in it, or
 * focus leaving it. Text that is outside 0 to 100 or cannot be parsed is replaced by the shared
 * lastvalue field, which each box's Enter handler fills when focus arrives. Accepted on-times are
 * multiplied by 10 and written whole (mask 0xFFFF) under indexes 9 to 16, one per box. Start-mode
 * boxes instead set or clear single bits under indexes 6 and 7, and nothing is written or
 * validated while allowwrite is false.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_0034_fw_0101 : Form
    {
        /// <summary>
        /// Handles a new selection in on-time box 3 and writes under index 11, the same index used
        /// by its KeyDown and Leave handlers, so one change can be written more than once. For
        /// example, picking an item and then tabbing away runs this handler and then
        /// CbSSROnTime3_Leave, and both send the same value.
        /// </summary>
        private void CbSSROnTime3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is false this handler does nothing: no parse, no warning and no
            // revert, so the box can hold any text without a write.
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime3.Text) > 100 | Convert.ToDouble(CbSSROnTime3.Text) < 0)
                    {
                        // Out-of-range branch: the modal warning blocks until the operator clicks
                        // OK, and the box is reverted only after that.
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        // lastvalue is one field shared by all eight boxes and is filled by
                        // whichever Enter handler ran last. It therefore holds box 3's text only
                        // if focus entered box 3 before this change. Nothing is written to the
                        // device on this path.
                        CbSSROnTime3.Text = lastvalue;
                    }
                    else
                    {
                        // Scaling by 10 keeps one decimal place: 45.6 becomes 456, and the full
                        // range 0 to 100 maps to 0 to 1000, which fits in 16 bits.
                        double val = Convert.ToDouble(CbSSROnTime3.Text) * 10;
                        // Convert.ToUInt16 rounds to the nearest integer and sends halves to the
                        // even neighbour, so 12.25 gives 122.5 and then 122, while 12.26 gives
                        // 123. The 0xFFFF mask covers all 16 bits, so the whole value under index
                        // 11 is replaced.
                        SetMaskValue(0xFFFF, Convert.ToUInt16(val), 11);//output 11
                    }
                }
                catch (Exception ex)
                {
                    // Reached when parsing fails, or when text such as NaN passes both comparisons
                    // (NaN compares false) and Convert.ToUInt16 then throws OverflowException. An
                    // empty box is left empty with no warning and no write, so clearing a box
                    // never reaches SetMaskValue.
                    if (CbSSROnTime3.Text == "")
                    { }
                    else
                    {
                        // Any other unparsable text gets the same warning as an out-of-range
                        // number and is reverted to lastvalue.
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime3.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Same selection-change check as box 3, for on-time box 4: a value from 0 to 100 is
        /// multiplied by 10 and written under index 12, and anything else is reverted to lastvalue
        /// after a warning. Empty text is ignored.
        /// </summary>
        private void CbSSROnTime4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Inclusive bounds: 100 passes and is written as 1000, while 100.01 fails and
                    // triggers the warning.
                    if (Convert.ToDouble(CbSSROnTime4.Text) > 100 | Convert.ToDouble(CbSSROnTime4.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime4.Text = lastvalue;
                    }
                    else
                    {
                        // For example, 7.5 becomes 75 and 0.04 becomes 0.4, which Convert.ToUInt16
                        // rounds to 0.
                        double val = Convert.ToDouble(CbSSROnTime4.Text) * 10;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(val), 12);//output 12
                    }
                }
                catch (Exception ex)
                {
                    // Empty text means the parse failed on "", so this case is skipped without a
                    // warning and without a write.
                    if (CbSSROnTime4.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime4.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Selection-change check for on-time box 5; accepted values, times 10, are written under
        /// index 13.
        /// </summary>
        private void CbSSROnTime5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Text such as "abc" throws here and is handled by the catch block, not by the
                    // range warning.
                    if (Convert.ToDouble(CbSSROnTime5.Text) > 100 | Convert.ToDouble(CbSSROnTime5.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime5.Text = lastvalue;
                    }
                    else
                    {
                        // A value of 50 becomes 500 before the write under index 13.
                        double val = Convert.ToDouble(CbSSROnTime5.Text) * 10;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(val), 13);//output 13
                    }
                }
                catch (Exception ex)
                {
                    // As in the other boxes, a failed parse of empty text leaves the box untouched
                    // and silent.
                    if (CbSSROnTime5.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime5.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Selection-change check for on-time box 6; accepted values, times 10, go under index 14.
        /// </summary>
        private void CbSSROnTime6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime6.Text) > 100 | Convert.ToDouble(CbSSROnTime6.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        // The revert takes the last entered box's text, so it restores box 6's
                        // earlier text only if its Enter handler ran last.
                        CbSSROnTime6.Text = lastvalue;
                    }
                    else
                    {
                        // A value of 33.3 becomes 333 before the write under index 14.
                        double val = Convert.ToDouble(CbSSROnTime6.Text) * 10;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(val), 14);//output 14
                    }
                }
                catch (Exception ex)
                {
                    if (CbSSROnTime6.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime6.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Selection-change check for on-time box 7; accepted values, times 10, go under index 15.
        /// </summary>
        private void CbSSROnTime7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime7.Text) > 100 | Convert.ToDouble(CbSSROnTime7.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime7.Text = lastvalue;
                    }
                    else
                    {
                        // A value of 99.95 gives 999.5, which Convert.ToUInt16 rounds to the even
                        // neighbour, 1000.
                        double val = Convert.ToDouble(CbSSROnTime7.Text) * 10;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(val), 15);//output 15
                    }
                }
                catch (Exception ex)
                {
                    // Invalid, non-empty text gets the warning and the revert. Empty text is
                    // passed over silently.
                    if (CbSSROnTime7.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime7.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Selection-change check for on-time box 8, the last of the on-time indexes: accepted
        /// values, times 10, go under index 16.
        /// </summary>
        private void CbSSROnTime8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Negative input such as -1 fails the lower bound and is reverted instead of
                    // being written.
                    if (Convert.ToDouble(CbSSROnTime8.Text) > 100 | Convert.ToDouble(CbSSROnTime8.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime8.Text = lastvalue;
                    }
                    else
                    {
                        // A value of 1 becomes 10 before the write under index 16.
                        double val = Convert.ToDouble(CbSSROnTime8.Text) * 10;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(val), 16);//output 16
                    }
                }
                catch (Exception ex)
                {
                    if (CbSSROnTime8.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime8.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Lets the operator commit typed text in on-time box 1 by pressing Return. Boxes 1 and 2
        /// have no selection-change handler here, so Return and Leave are the only paths from them
        /// to index 9. The check, the scaling and the revert are the same as in the selection
        /// handlers.
        /// </summary>
        private void CbSSROnTime1_KeyDown(object sender, KeyEventArgs e)
        {
            // Every other key returns at once, so typing digits never triggers a check or a write.
            // The check runs on the box's whole text at the moment Return is pressed.
            if (e.KeyCode == Keys.Return)
            {
                // The key press is not marked handled, so the combo box still gets its default
                // Return processing after this check.
                if (allowwrite)
                {
                    try
                    {
                        // Partly typed text such as "5." still parses to 5 with a "." separator,
                        // so it passes and is written as 50.
                        if (Convert.ToDouble(CbSSROnTime1.Text) > 100 | Convert.ToDouble(CbSSROnTime1.Text) < 0)
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime1.Text = lastvalue;
                        }
                        else
                        {
                            double val = Convert.ToDouble(CbSSROnTime1.Text) * 10;
                            // Box 1 uses index 9, the lowest of the eight on-time indexes. Box n
                            // uses index n + 8 throughout.
                            SetMaskValue(0xFFFF, Convert.ToUInt16(val), 9);//output 9
                        }
                    }
                    catch (Exception ex)
                    {
                        // Pressing Return in an empty box does nothing. Other unparsable text is
                        // reverted after the warning.
                        if (CbSSROnTime1.Text == "")
                        { }
                        else
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime1.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return-key commit for on-time box 2, written under index 10 after the same 0 to 100
        /// check and multiplication by 10.
        /// </summary>
        private void CbSSROnTime2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // A value of 100 passes and is sent as 1000, and 101 triggers the warning
                        // and the revert.
                        if (Convert.ToDouble(CbSSROnTime2.Text) > 100 | Convert.ToDouble(CbSSROnTime2.Text) < 0)
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime2.Text = lastvalue;
                        }
                        else
                        {
                            double val = Convert.ToDouble(CbSSROnTime2.Text) * 10;
                            SetMaskValue(0xFFFF, Convert.ToUInt16(val), 10);//output 10
                        }
                    }
                    catch (Exception ex)
                    {
                        // Empty text is ignored without a write, so clearing box 2 and pressing
                        // Return leaves the earlier value under index 10.
                        if (CbSSROnTime2.Text == "")
                        { }
                        else
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime2.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return-key commit for on-time box 3. It repeats the box 3 selection handler, so the same
        /// value may already have been written once under index 11 when the item was picked.
        /// </summary>
        private void CbSSROnTime3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        if (Convert.ToDouble(CbSSROnTime3.Text) > 100 | Convert.ToDouble(CbSSROnTime3.Text) < 0)
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime3.Text = lastvalue;
                        }
                        else
                        {
                            double val = Convert.ToDouble(CbSSROnTime3.Text) * 10;
                            // Same index 11 as the selection and Leave handlers for box 3.
                            SetMaskValue(0xFFFF, Convert.ToUInt16(val), 11);//output 11
                        }
                    }
                    catch (Exception ex)
                    {
                        if (CbSSROnTime3.Text == "")
                        { }
                        else
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime3.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return-key commit for on-time box 4, written under index 12 after validation.
        /// </summary>
        private void CbSSROnTime4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        if (Convert.ToDouble(CbSSROnTime4.Text) > 100 | Convert.ToDouble(CbSSROnTime4.Text) < 0)
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime4.Text = lastvalue;
                        }
                        else
                        {
                            // A value of 0.05 becomes 0.5, and Convert.ToUInt16 rounds that to 0,
                            // not 1.
                            double val = Convert.ToDouble(CbSSROnTime4.Text) * 10;
                            SetMaskValue(0xFFFF, Convert.ToUInt16(val), 12);//output 12
                        }
                    }
                    catch (Exception ex)
                    {
                        if (CbSSROnTime4.Text == "")
                        { }
                        else
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime4.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return-key commit for on-time box 5, written under index 13.
        /// </summary>
        private void CbSSROnTime5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        if (Convert.ToDouble(CbSSROnTime5.Text) > 100 | Convert.ToDouble(CbSSROnTime5.Text) < 0)
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime5.Text = lastvalue;
                        }
                        else
                        {
                            double val = Convert.ToDouble(CbSSROnTime5.Text) * 10;
                            SetMaskValue(0xFFFF, Convert.ToUInt16(val), 13);//output 13
                        }
                    }
                    catch (Exception ex)
                    {
                        // Parse failures reach here, and so does NaN through the overflow in
                        // Convert.ToUInt16. Only non-empty text is reverted.
                        if (CbSSROnTime5.Text == "")
                        { }
                        else
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime5.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return-key commit for on-time box 6, written under index 14.
        /// </summary>
        private void CbSSROnTime6_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        if (Convert.ToDouble(CbSSROnTime6.Text) > 100 | Convert.ToDouble(CbSSROnTime6.Text) < 0)
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime6.Text = lastvalue;
                        }
                        else
                        {
                            double val = Convert.ToDouble(CbSSROnTime6.Text) * 10;
                            // The 0xFFFF mask means any earlier value under index 14 is fully
                            // overwritten, not merged.
                            SetMaskValue(0xFFFF, Convert.ToUInt16(val), 14);//output 14
                        }
                    }
                    catch (Exception ex)
                    {
                        if (CbSSROnTime6.Text == "")
                        { }
                        else
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime6.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return-key commit for on-time box 7, written under index 15.
        /// </summary>
        private void CbSSROnTime7_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        if (Convert.ToDouble(CbSSROnTime7.Text) > 100 | Convert.ToDouble(CbSSROnTime7.Text) < 0)
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime7.Text = lastvalue;
                        }
                        else
                        {
                            double val = Convert.ToDouble(CbSSROnTime7.Text) * 10;
                            SetMaskValue(0xFFFF, Convert.ToUInt16(val), 15);//output 15
                        }
                    }
                    catch (Exception ex)
                    {
                        if (CbSSROnTime7.Text == "")
                        { }
                        else
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime7.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return-key commit for on-time box 8, written under index 16.
        /// </summary>
        private void CbSSROnTime8_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        if (Convert.ToDouble(CbSSROnTime8.Text) > 100 | Convert.ToDouble(CbSSROnTime8.Text) < 0)
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime8.Text = lastvalue;
                        }
                        else
                        {
                            // A value of 20.5 becomes 205 before the write.
                            double val = Convert.ToDouble(CbSSROnTime8.Text) * 10;
                            SetMaskValue(0xFFFF, Convert.ToUInt16(val), 16);//output 16
                        }
                    }
                    catch (Exception ex)
                    {
                        if (CbSSROnTime8.Text == "")
                        { }
                        else
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime8.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves box 1's text when focus enters it, so a later rejected entry can be put back.
        /// Entering any other on-time box overwrites this field, and it is read by every validation
        /// path.
        /// </summary>
        private void CbSSROnTime1_Enter(object sender, EventArgs e) { lastvalue = CbSSROnTime1.Text; }

        /// <summary>
        /// Focus snapshot for box 2. The last box entered decides which text every revert restores.
        /// </summary>
        private void CbSSROnTime2_Enter(object sender, EventArgs e) { lastvalue = CbSSROnTime2.Text; }

        private void CbSSROnTime3_Enter(object sender, EventArgs e) { lastvalue = CbSSROnTime3.Text; }

        private void CbSSROnTime4_Enter(object sender, EventArgs e) { lastvalue = CbSSROnTime4.Text; }

        private void CbSSROnTime5_Enter(object sender, EventArgs e) { lastvalue = CbSSROnTime5.Text; }

        private void CbSSROnTime6_Enter(object sender, EventArgs e) { lastvalue = CbSSROnTime6.Text; }

        private void CbSSROnTime7_Enter(object sender, EventArgs e) { lastvalue = CbSSROnTime7.Text; }

        /// <summary>
        /// Focus snapshot for box 8. Like the other seven, it replaces lastvalue outright without
        /// checking it.
        /// </summary>
        private void CbSSROnTime8_Enter(object sender, EventArgs e) { lastvalue = CbSSROnTime8.Text; }

        /// <summary>
        /// Validates box 1 when focus leaves it and writes under index 9, the same index as its
        /// Return handler, so pressing Return and then tabbing away sends the value twice. Unlike
        /// KeyDown, this runs without any key press.
        /// </summary>
        private void CbSSROnTime1_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // The check is the same as in the other handlers. The text is re-read at Leave
                    // time, so whatever was last typed is validated even if Return was never
                    // pressed.
                    if (Convert.ToDouble(CbSSROnTime1.Text) > 100 | Convert.ToDouble(CbSSROnTime1.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        // Reverting happens after the modal warning. Focus has already started
                        // moving by then, so the restored text shows in a box the operator is
                        // leaving.
                        CbSSROnTime1.Text = lastvalue;
                    }
                    else
                    {
                        double val = Convert.ToDouble(CbSSROnTime1.Text) * 10;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(val), 9);//output 9
                    }
                }
                catch (Exception ex)
                {
                    // Leaving an empty box is silent and writes nothing, so the value under index
                    // 9 stays as it was.
                    if (CbSSROnTime1.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime1.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Focus-leave check for on-time box 2, written under index 10.
        /// </summary>
        private void CbSSROnTime2_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime2.Text) > 100 | Convert.ToDouble(CbSSROnTime2.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime2.Text = lastvalue;
                    }
                    else
                    {
                        double val = Convert.ToDouble(CbSSROnTime2.Text) * 10;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(val), 10);//output 10
                    }
                }
                catch (Exception ex)
                {
                    if (CbSSROnTime2.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime2.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Focus-leave check for on-time box 3, written under index 11. It is the third handler for
        /// this box, next to its selection and Return handlers.
        /// </summary>
        private void CbSSROnTime3_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime3.Text) > 100 | Convert.ToDouble(CbSSROnTime3.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime3.Text = lastvalue;
                    }
                    else
                    {
                        double val = Convert.ToDouble(CbSSROnTime3.Text) * 10;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(val), 11);//output 11
                    }
                }
                catch (Exception ex)
                {
                    if (CbSSROnTime3.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime3.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Focus-leave check for on-time box 4, written under index 12.
        /// </summary>
        private void CbSSROnTime4_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime4.Text) > 100 | Convert.ToDouble(CbSSROnTime4.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime4.Text = lastvalue;
                    }
                    else
                    {
                        double val = Convert.ToDouble(CbSSROnTime4.Text) * 10;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(val), 12);//output 12
                    }
                }
                catch (Exception ex)
                {
                    if (CbSSROnTime4.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime4.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Focus-leave check for on-time box 5, written under index 13.
        /// </summary>
        private void CbSSROnTime5_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime5.Text) > 100 | Convert.ToDouble(CbSSROnTime5.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime5.Text = lastvalue;
                    }
                    else
                    {
                        double val = Convert.ToDouble(CbSSROnTime5.Text) * 10;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(val), 13);//output 13
                    }
                }
                catch (Exception ex)
                {
                    if (CbSSROnTime5.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime5.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Focus-leave check for on-time box 6, written under index 14.
        /// </summary>
        private void CbSSROnTime6_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime6.Text) > 100 | Convert.ToDouble(CbSSROnTime6.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime6.Text = lastvalue;
                    }
                    else
                    {
                        double val = Convert.ToDouble(CbSSROnTime6.Text) * 10;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(val), 14);//output 14
                    }
                }
                catch (Exception ex)
                {
                    if (CbSSROnTime6.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime6.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Focus-leave check for on-time box 7, written under index 15.
        /// </summary>
        private void CbSSROnTime7_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime7.Text) > 100 | Convert.ToDouble(CbSSROnTime7.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime7.Text = lastvalue;
                    }
                    else
                    {
                        double val = Convert.ToDouble(CbSSROnTime7.Text) * 10;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(val), 15);//output 15
                    }
                }
                catch (Exception ex)
                {
                    if (CbSSROnTime7.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime7.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Focus-leave check for on-time box 8, written under index 16.
        /// </summary>
        private void CbSSROnTime8_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime8.Text) > 100 | Convert.ToDouble(CbSSROnTime8.Text) < 0)
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime8.Text = lastvalue;
                    }
                    else
                    {
                        double val = Convert.ToDouble(CbSSROnTime8.Text) * 10;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(val), 16);//output 16
                    }
                }
                catch (Exception ex)
                {
                    if (CbSSROnTime8.Text == "")
                    { }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime8.Text = lastvalue;
                    }
                }
            }
        }


        /// <summary>
        /// Maps start-mode box 1 onto two single bits: bit 8 (value 256) under index 6 and bit 0
        /// (value 1) under index 7. The mask in each call limits the change to that one bit, so the
        /// other SSRs' bits under the same indexes are left alone. Each SSR uses the same bit
        /// pattern, shifted up by one place for each SSR number.
        /// </summary>
        private void CbStartSSR1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The text comparisons are exact and case-sensitive. Text matching none of the
                // three strings writes nothing, and with no else branch each test runs even after
                // an earlier match.
                if (CbStartSSR1.Text == "None")
                { SetMaskValue(256, 0, 6); }
                if (CbStartSSR1.Text == "OC On")
                {
                    // Both OC choices set the index 6 bit first. The index 7 bit then tells On
                    // from Off.
                    SetMaskValue(256, 256, 6);
                    // On sets bit 0 of index 7.
                    SetMaskValue(1, 1, 7);
                }
                if (CbStartSSR1.Text == "OC Off")
                {
                    SetMaskValue(256, 256, 6);
                    // Off clears bit 0 of index 7, and the index 6 bit stays set.
                    SetMaskValue(1, 0, 7);
                }
            }
        }

        /// <summary>
        /// Start-mode box 2 uses bit 9 (512) under index 6 and bit 1 (2) under index 7, following
        /// the same None / OC On / OC Off rules as box 1.
        /// </summary>
        private void CbStartSSR2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartSSR2.Text == "None")
                { SetMaskValue(512, 0, 6); }
                if (CbStartSSR2.Text == "OC On")
                {
                    SetMaskValue(512, 512, 6);
                    SetMaskValue(2, 2, 7);
                }
                if (CbStartSSR2.Text == "OC Off")
                {
                    SetMaskValue(512, 512, 6);
                    SetMaskValue(2, 0, 7);
                }
            }
        }

        /// <summary>
        /// Start-mode box 3 uses bit 10 (1024) under index 6 and bit 2 (4) under index 7.
        /// </summary>
        private void CbStartSSR3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartSSR3.Text == "None")
                { SetMaskValue(1024, 0, 6); }
                if (CbStartSSR3.Text == "OC On")
                {
                    SetMaskValue(1024, 1024, 6);
                    SetMaskValue(4, 4, 7);
                }
                if (CbStartSSR3.Text == "OC Off")
                {
                    SetMaskValue(1024, 1024, 6);
                    SetMaskValue(4, 0, 7);
                }
            }
        }

        /// <summary>
        /// Start-mode box 4 uses bit 11 (2048) under index 6 and bit 3 (8) under index 7.
        /// </summary>
        private void CbStartSSR4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartSSR4.Text == "None")
                { SetMaskValue(2048, 0, 6); }
                if (CbStartSSR4.Text == "OC On")
                {
                    SetMaskValue(2048, 2048, 6);
                    SetMaskValue(8, 8, 7);
                }
                if (CbStartSSR4.Text == "OC Off")
                {
                    SetMaskValue(2048, 2048, 6);
                    SetMaskValue(8, 0, 7);
                }
            }
        }

        /// <summary>
        /// Start-mode box 5 uses bit 12 (4096) under index 6 and bit 4 (16) under index 7. The
        /// pattern holds for every box: SSR n uses value 2^(n+7) under index 6 and 2^(n-1) under
        /// index 7.
        /// </summary>
        private void CbStartSSR5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Choosing None leaves bit 4 of index 7 as it was, so switching back to OC later
                // restores the on/off state only by writing that bit again.
                if (CbStartSSR5.Text == "None")
                { SetMaskValue(4096, 0, 6); }
                if (CbStartSSR5.Text == "OC On")
                {
                    SetMaskValue(4096, 4096, 6);
                    SetMaskValue(16, 16, 7);
                }
                if (CbStartSSR5.Text == "OC Off")
                {
                    SetMaskValue(4096, 4096, 6);
                    SetMaskValue(16, 0, 7);
                }
            }
        }
    }
}
