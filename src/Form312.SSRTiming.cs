/*
 * Checks the on-time values typed into or picked in the form's SSR combo boxes and passes each
 * accepted value to SetMaskValue. A value is accepted if it lies from 0 to 100; it is then
 * multiplied by ten and written with the full 65535 mask to a slot that runs from 9 for box 1 to
 * 16 for box 8. The same check-and-write runs from the selection-change, Return-key and Leave
 * handlers. Each Enter handler saves the box's text in the shared lastvalue field, and a rejected
 * entry puts that saved text back. The start-method boxes turn None, OC On or OC Off into
 * single-bit writes at slots 6 and 7, and SetMaskValue is never called while allowwrite is false.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form312 : Form
    {
        #region ObsluhaZadavaci Pole

        /// <summary>
        /// Handles a list pick in on-time box 3. If the text passes the 0 to 100 check, ten times
        /// its value goes to slot 11 through SetMaskValue; otherwise the box's earlier text is
        /// restored.
        /// </summary>
        private void CbSSROnTime3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // allowwrite gates the whole handler. When it is false the text is neither checked nor
            // restored, and nothing is sent, so the box keeps whatever it shows.
            if (allowwrite)
            {
                // Any exception thrown while parsing or converting is handled by the catch below,
                // so text that cannot be read as a number never reaches SetMaskValue.
                try
                {
                    if (Convert.ToDouble(CbSSROnTime3.Text) > 100 ^ Convert.ToDouble(CbSSROnTime3.Text) < 0)
                    {

                        // Only an OK button is offered, so the dialog can only acknowledge the
                        // warning.
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        // MessageBox.Show blocks until the dialog is closed, so the text is
                        // restored only after the user has dismissed the warning.
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        // lastvalue is one field shared by every on-time box and is set by the
                        // Enter handlers. This restore therefore returns this box's own earlier
                        // text only if the user entered this box after entering any other.
                        CbSSROnTime3.Text = lastvalue;
                    }
                    else
                    {
                        // Scales the accepted 0 to 100 range to tenths, giving 0 to 1000, which
                        // always fits in a UInt16. Example: 12.3 becomes 123.
                        double value = Convert.ToDouble(CbSSROnTime3.Text) * 10;
                        // Convert.ToUInt16 rounds a fractional product to the nearest integer,
                        // with ties going to even, so 12.34 → 123.4 → 123 and any finer digit is
                        // lost. The 65535 mask spans all sixteen bits of the value.
                        SetMaskValue(65535, Convert.ToUInt16(value), 11);
                    }
                }
                catch (Exception ex)
                {
                    if (CbSSROnTime3.Text == "")
                    {

                    }
                    else
                    {
                        // Any other parse failure, such as letters or two decimal separators, gets
                        // the same range warning as an out-of-range number.
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        // After this the box shows the text saved on entry, and this handler sends
                        // nothing to SetMaskValue.
                        CbSSROnTime3.Text = lastvalue;
                    }
                }
            }


        }
        
        #region SSROnTimex_SelectedIndexChanged
        
        /// <summary>
        /// Handles a list pick in on-time box 4. It uses the same check and scaling as box 3, and
        /// the result is written to slot 12.
        /// </summary>
        private void CbSSROnTime4_SelectedIndexChanged(object sender, EventArgs e)
        {
        // While allowwrite is false a pick in this box is neither checked nor sent.
        if (allowwrite)
            {
                try
                {
                    // Boundary example: 100 passes but 100.1 fails, and 0 passes but -0.5 fails.
                    if (Convert.ToDouble(CbSSROnTime4.Text) > 100 ^ Convert.ToDouble(CbSSROnTime4.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        // Reverts to the text most recently saved by an Enter handler.
                        CbSSROnTime4.Text = lastvalue;
                    }
                    else
                    {
                        double value = Convert.ToDouble(CbSSROnTime4.Text) * 10;
                        // Example: 37.5 is scaled to 375 and sent to slot 12 with the full 65535
                        // mask.
                        SetMaskValue(65535, Convert.ToUInt16(value), 12);
                    }
                }
                catch (Exception ex)
                {
                    if (CbSSROnTime4.Text == "")
                    {

                    }
                    else
                    {
                        // Non-numeric text ends up here and receives the same warning text as an
                        // out-of-range number.
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime4.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a list pick in on-time box 5, sending the scaled value to slot 13.
        /// </summary>
        private void CbSSROnTime5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This gate is checked before any parsing, so a disabled form never shows the range
            // warning.
            if (allowwrite)
            {
                try
                {
                    // Both sides parse the same text again. Their exclusive-or is true exactly
                    // when the number lies outside 0 to 100.
                    if (Convert.ToDouble(CbSSROnTime5.Text) > 100 ^ Convert.ToDouble(CbSSROnTime5.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        // This handler does not recheck the restored text and does not send it to
                        // SetMaskValue.
                        CbSSROnTime5.Text = lastvalue;
                    }
                    else
                    {
                        // Very small entries collapse to zero: 0.04 becomes 0.4, which rounds to
                        // 0.
                        double value = Convert.ToDouble(CbSSROnTime5.Text) * 10;
                        // Box 5 uses slot 13, which is 8 plus the box number, following the same
                        // scheme as the other on-time boxes.
                        SetMaskValue(65535, Convert.ToUInt16(value), 13);
                    }
                }
                catch (Exception ex)
                {
                    // Empty text is the only parse failure that produces no warning.
                    if (CbSSROnTime5.Text == "")
                    {

                    }
                    else
                    {
                        // Other unreadable text shows the warning and is then replaced by the
                        // saved text.
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime5.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a list pick in on-time box 6, sending to slot 14.
        /// </summary>
        private void CbSSROnTime6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime6.Text) > 100 ^ Convert.ToDouble(CbSSROnTime6.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        // The saved text may come from another box if that box was entered more
                        // recently, because all boxes share lastvalue.
                        CbSSROnTime6.Text = lastvalue;
                    }
                    else
                    {
                        double value = Convert.ToDouble(CbSSROnTime6.Text) * 10;
                        // Example: 55 becomes 550 in slot 14.
                        SetMaskValue(65535, Convert.ToUInt16(value), 14);
                    }
                }
                catch (Exception ex)
                {
                    // An empty box leaves slot 14 unchanged because no write is made.
                    if (CbSSROnTime6.Text == "")
                    {

                    }
                    else
                    {
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        // Restores the shared saved text after the warning for unreadable input.
                        CbSSROnTime6.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a list pick in on-time box 7, sending to slot 15.
        /// </summary>
        private void CbSSROnTime7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // -1 and 101 are rejected, while 0.1 passes and is later scaled to 1.
                    if (Convert.ToDouble(CbSSROnTime7.Text) > 100 ^ Convert.ToDouble(CbSSROnTime7.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        // The text is restored only after the modal warning has been closed.
                        CbSSROnTime7.Text = lastvalue;
                    }
                    else
                    {
                        double value = Convert.ToDouble(CbSSROnTime7.Text) * 10;
                        // Example: 99.95 gives 999.5, and Convert.ToUInt16 rounds to the nearest
                        // integer, so roughly 1000 is sent to slot 15. For values this close to a
                        // half, the binary form of the product decides the direction of rounding.
                        SetMaskValue(65535, Convert.ToUInt16(value), 15);
                    }
                }
                catch (Exception ex)
                {
                    // No warning appears for an empty box, and slot 15 is not written.
                    if (CbSSROnTime7.Text == "")
                    {

                    }
                    else
                    {
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        // Returns box 7 to the text saved by the most recent Enter handler.
                        CbSSROnTime7.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a list pick in on-time box 8, the last on-time slot (16).
        /// </summary>
        private void CbSSROnTime8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Any number from 0 to 100 inclusive passes; anything else is rejected.
                    if (Convert.ToDouble(CbSSROnTime8.Text) > 100 ^ Convert.ToDouble(CbSSROnTime8.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        // Rejected numbers are replaced by the saved text rather than clamped to
                        // the nearest limit.
                        CbSSROnTime8.Text = lastvalue;
                    }
                    else
                    {
                        double value = Convert.ToDouble(CbSSROnTime8.Text) * 10;
                        // Example: 100 becomes 1000, the largest value any on-time box sends.
                        SetMaskValue(65535, Convert.ToUInt16(value), 16);
                    }
                }
                catch (Exception ex)
                {
                    // An empty box is accepted without a write.
                    if (CbSSROnTime8.Text == "")
                    {

                    }
                    else
                    {
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime8.Text = lastvalue;
                    }
                }
            }
        }
        #endregion
        #region SSROnTimex_KeyDown
        /// <summary>
        /// Checks box 1 and writes it when Return is pressed, sending to slot 9. Box n maps to slot
        /// 8 + n, so box 1 holds the lowest of the eight on-time slots.
        /// </summary>
        private void CbSSROnTime1_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys pass through without any check, so typing digits does not trigger a write
            // or a warning.
            if (e.KeyCode == Keys.Return)
            {
            // Even on Return, a false allowwrite means nothing is checked or sent.
            if (allowwrite)
            {
                try
                {
                    // The same 0 to 100 test runs here as in the list-pick and Leave handlers, so
                    // a value is judged the same way whichever event fires.
                    if (Convert.ToDouble(CbSSROnTime1.Text) > 100 ^ Convert.ToDouble(CbSSROnTime1.Text) < 0)
                            {

                                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                                System.Windows.Forms.DialogResult result;
                                result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                                // Restores the saved text after an out-of-range number such as
                                // 150.
                                CbSSROnTime1.Text = lastvalue;
                            }
                            else
                            {
                                double value = Convert.ToDouble(CbSSROnTime1.Text) * 10;
                                // Example: 20 becomes 200 in slot 9. Pressing Return and then
                                // leaving the box sends this same value again from the Leave
                                // handler.
                                SetMaskValue(65535, Convert.ToUInt16(value), 9);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Pressing Return on an empty box does nothing.
                            if (CbSSROnTime1.Text == "")
                            {

                            }
                            else
                            {
                                System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                                System.Windows.Forms.DialogResult result;
                                result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                                // Unreadable text typed into box 1 is replaced by the text saved
                                // when a box was last entered.
                                CbSSROnTime1.Text = lastvalue;
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// Handles the Return key for on-time box 2, sending to slot 10.
        /// </summary>
        private void CbSSROnTime2_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Keys.Return triggers the check; the event is not marked as handled, so the key
            // press continues through the normal control handling.
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // Text such as 50% fails to parse and ends up in the catch block.
                        if (Convert.ToDouble(CbSSROnTime2.Text) > 100 ^ Convert.ToDouble(CbSSROnTime2.Text) < 0)
                        {

                            System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult result;
                            result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            // Reverts box 2 to the saved text after the warning.
                            CbSSROnTime2.Text = lastvalue;
                        }
                        else
                        {
                            double value = Convert.ToDouble(CbSSROnTime2.Text) * 10;
                            // Example: 7.5 becomes 75 in slot 10.
                            SetMaskValue(65535, Convert.ToUInt16(value), 10);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An empty box produces no warning and no write.
                        if (CbSSROnTime2.Text == "")
                        {

                        }
                        else
                        {
                            System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult result;
                            result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime2.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Return key for on-time box 3, sending to slot 11, the same slot its
        /// list-pick handler writes.
        /// </summary>
        private void CbSSROnTime3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // Rejects anything outside 0 to 100. Because this test and the list-pick
                        // test are identical, a value accepted by one is accepted by the other.
                        if (Convert.ToDouble(CbSSROnTime3.Text) > 100 ^ Convert.ToDouble(CbSSROnTime3.Text) < 0)
                        {
                            System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult result;
                            result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            // Restores the text saved when a box was last entered.
                            CbSSROnTime3.Text = lastvalue;
                        }
                        else
                        {
                            double value = Convert.ToDouble(CbSSROnTime3.Text) * 10;
                            // Example: 33.3 becomes 333 in slot 11.
                            SetMaskValue(65535, Convert.ToUInt16(value), 11);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Empty text is ignored here as in the other handlers.
                        if (CbSSROnTime3.Text == "")
                        {

                        }
                        else
                        {
                            System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult result;
                            result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime3.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Return key for on-time box 4, sending to slot 12.
        /// </summary>
        private void CbSSROnTime4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            { 
                if (allowwrite)
            {
                try
                {
                    // Negative input such as -5 fails the lower bound and is rejected.
                    if (Convert.ToDouble(CbSSROnTime4.Text) > 100 ^ Convert.ToDouble(CbSSROnTime4.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        // Reverts to lastvalue after the warning.
                        CbSSROnTime4.Text = lastvalue;
                    }
                    else
                    {
                        double value = Convert.ToDouble(CbSSROnTime4.Text) * 10;
                        // Example: 80 becomes 800 in slot 12.
                        SetMaskValue(65535, Convert.ToUInt16(value), 12);
                    }
                    }
                    catch (Exception ex)
                    {
                        // An empty box produces no warning and no write.
                        if (CbSSROnTime4.Text == "")
                        {

                        }
                        else
                        {
                            System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult result;
                            result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime4.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Return key for on-time box 5, sending to slot 13.
        /// </summary>
        private void CbSSROnTime5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // 100.0 passes because the upper test uses a strict greater-than.
                        if (Convert.ToDouble(CbSSROnTime5.Text) > 100 ^ Convert.ToDouble(CbSSROnTime5.Text) < 0)
                        {

                            System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult result;
                            result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            // Reverts box 5 to the saved text.
                            CbSSROnTime5.Text = lastvalue;
                        }
                        else
                        {
                            double value = Convert.ToDouble(CbSSROnTime5.Text) * 10;
                            // Example: 62.5 becomes 625 in slot 13.
                            SetMaskValue(65535, Convert.ToUInt16(value), 13);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Empty text leaves slot 13 as it was.
                        if (CbSSROnTime5.Text == "")
                        {

                        }
                        else
                        {
                            System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult result;
                            result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime5.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Return key for on-time box 6, sending to slot 14.
        /// </summary>
        private void CbSSROnTime6_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // Parses the text with the current culture, as every on-time handler here
                        // does.
                        if (Convert.ToDouble(CbSSROnTime6.Text) > 100 ^ Convert.ToDouble(CbSSROnTime6.Text) < 0)
                        {

                            System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult result;
                            result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            // Box 6 goes back to the shared saved text.
                            CbSSROnTime6.Text = lastvalue;
                        }
                        else
                        {
                            double value = Convert.ToDouble(CbSSROnTime6.Text) * 10;
                            // Example: 1 becomes 10 in slot 14.
                            SetMaskValue(65535, Convert.ToUInt16(value), 14);
                        }
                    }
                    catch (Exception ex)
                    {
                        // No warning appears for an empty box.
                        if (CbSSROnTime6.Text == "")
                        {

                        }
                        else
                        {
                            System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult result;
                            result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime6.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Return key for on-time box 7, sending to slot 15.
        /// </summary>
        private void CbSSROnTime7_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // Text with surrounding spaces, such as " 40 ", is accepted because the
                        // default number styles allow leading and trailing white space.
                        if (Convert.ToDouble(CbSSROnTime7.Text) > 100 ^ Convert.ToDouble(CbSSROnTime7.Text) < 0)
                        {

                            System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult result;
                            result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            // The text is restored after the warning closes.
                            CbSSROnTime7.Text = lastvalue;
                        }
                        else
                        {
                            double value = Convert.ToDouble(CbSSROnTime7.Text) * 10;
                            // Example: 40 becomes 400 in slot 15.
                            SetMaskValue(65535, Convert.ToUInt16(value), 15);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An empty box is not written.
                        if (CbSSROnTime7.Text == "")
                        {

                        }
                        else
                        {
                            System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult result;
                            result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime7.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Return key for on-time box 8, sending to slot 16.
        /// </summary>
        private void CbSSROnTime8_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // 100.01 exceeds the limit and is rejected.
                        if (Convert.ToDouble(CbSSROnTime8.Text) > 100 ^ Convert.ToDouble(CbSSROnTime8.Text) < 0)
                        {

                            System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult result;
                            result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            // Box 8 gets the shared saved text back.
                            CbSSROnTime8.Text = lastvalue;
                        }
                        else
                        {
                            double value = Convert.ToDouble(CbSSROnTime8.Text) * 10;
                            // Example: 12.5 becomes 125 in slot 16.
                            SetMaskValue(65535, Convert.ToUInt16(value), 16);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Empty text is ignored.
                        if (CbSSROnTime8.Text == "")
                        {

                        }
                        else
                        {
                            System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult result;
                            result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                            CbSSROnTime8.Text = lastvalue;
                        }
                    }
                }
            }
        }
        #endregion
        #region SSROnTimex_Enter

        /// <summary>
        /// Saves box 1's text when the box gains focus, so that a rejected edit can be undone.
        /// lastvalue is overwritten every time any on-time box is entered.
        /// </summary>
        private void CbSSROnTime1_Enter(object sender, EventArgs e)
        {
            // The saved text is whatever the box shows on entry; it may itself be empty, and
            // restoring then empties the box.
            lastvalue = CbSSROnTime1.Text;
        }

        /// <summary>
        /// Saves box 2's text on focus for later restore.
        /// </summary>
        private void CbSSROnTime2_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime2.Text;
        }

        /// <summary>
        /// Saves box 3's text on focus; the list-pick, Return and Leave handlers of box 3 restore
        /// it.
        /// </summary>
        private void CbSSROnTime3_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime3.Text;
        }

        /// <summary>
        /// Saves box 4's text on focus.
        /// </summary>
        private void CbSSROnTime4_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime4.Text;
        }

        /// <summary>
        /// Saves box 5's text on focus.
        /// </summary>
        private void CbSSROnTime5_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime5.Text;
        }

        /// <summary>
        /// Saves box 6's text on focus.
        /// </summary>
        private void CbSSROnTime6_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime6.Text;
        }

        /// <summary>
        /// Saves box 7's text on focus.
        /// </summary>
        private void CbSSROnTime7_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime7.Text;
        }

        /// <summary>
        /// Saves box 8's text on focus; entering any other on-time box afterwards replaces it.
        /// </summary>
        private void CbSSROnTime8_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime8.Text;
        }
        #endregion
        #region SSROnTimex_Leave
        /// <summary>
        /// Checks box 1 when it loses focus and writes it to slot 9, so a value typed without
        /// pressing Return is still checked and sent.
        /// </summary>
        private void CbSSROnTime1_Leave(object sender, EventArgs e)
        {
            // No check or write happens on leaving while allowwrite is false.
            if (allowwrite)
            {
                try
                {
                    // Same 0 to 100 test as the other handlers.
                    if (Convert.ToDouble(CbSSROnTime1.Text) > 100 ^ Convert.ToDouble(CbSSROnTime1.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        // Restoring here still lets focus move on, because the Leave event cannot
                        // cancel the move.
                        CbSSROnTime1.Text = lastvalue;
                    }
                    else
                    {
                        double value = Convert.ToDouble(CbSSROnTime1.Text) * 10;
                        // Example: 45 becomes 450 in slot 9. This repeats the write if Return was
                        // already pressed with the same text.
                        SetMaskValue(65535, Convert.ToUInt16(value), 9);
                    }
                }
                catch (Exception ex)
                {
                    // Leaving an empty box sends nothing.
                    if (CbSSROnTime1.Text == "")
                    {

                    }
                    else
                    {
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime1.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Checks box 2 on loss of focus and writes it to slot 10.
        /// </summary>
        private void CbSSROnTime2_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Out-of-range or unreadable text triggers the warning here as well.
                    if (Convert.ToDouble(CbSSROnTime2.Text) > 100 ^ Convert.ToDouble(CbSSROnTime2.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime2.Text = lastvalue;
                    }
                    else
                    {
                        double value = Convert.ToDouble(CbSSROnTime2.Text) * 10;
                        // Example: 90 becomes 900 in slot 10.
                        SetMaskValue(65535, Convert.ToUInt16(value), 10);
                    }
                }
                catch (Exception ex)
                {
                    // Leaving box 2 empty sends nothing.
                    if (CbSSROnTime2.Text == "")
                    {

                    }
                    else
                    {
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime2.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Checks box 3 on loss of focus and writes it to slot 11.
        /// </summary>
        private void CbSSROnTime3_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Same 0 to 100 test as the other box 3 handlers.
                    if (Convert.ToDouble(CbSSROnTime3.Text) > 100 ^ Convert.ToDouble(CbSSROnTime3.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime3.Text = lastvalue;
                    }
                    else
                    {
                        double value = Convert.ToDouble(CbSSROnTime3.Text) * 10;
                        // Example: 2.5 becomes 25 in slot 11.
                        SetMaskValue(65535, Convert.ToUInt16(value), 11);
                    }
                }
                catch (Exception ex)
                {
                    // Leaving box 3 empty sends nothing.
                    if (CbSSROnTime3.Text == "")
                    {

                    }
                    else
                    {
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime3.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Checks box 4 on loss of focus and writes it to slot 12.
        /// </summary>
        private void CbSSROnTime4_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime4.Text) > 100 ^ Convert.ToDouble(CbSSROnTime4.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        // Box 4 reverts to the shared saved text.
                        CbSSROnTime4.Text = lastvalue;
                    }
                    else
                    {
                        double value = Convert.ToDouble(CbSSROnTime4.Text) * 10;
                        // Example: 66.6 becomes 666 in slot 12.
                        SetMaskValue(65535, Convert.ToUInt16(value), 12);
                    }
                }
                catch (Exception ex)
                {
                    if (CbSSROnTime4.Text == "")
                    {

                    }
                    else
                    {
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime4.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Checks box 5 on loss of focus and writes it to slot 13.
        /// </summary>
        private void CbSSROnTime5_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime5.Text) > 100 ^ Convert.ToDouble(CbSSROnTime5.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime5.Text = lastvalue;
                    }
                    else
                    {
                        double value = Convert.ToDouble(CbSSROnTime5.Text) * 10;
                        // Example: 10 becomes 100 in slot 13.
                        SetMaskValue(65535, Convert.ToUInt16(value), 13);
                    }
                }
                catch (Exception ex)
                {
                    if (CbSSROnTime5.Text == "")
                    {

                    }
                    else
                    {
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime5.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Checks box 6 on loss of focus and writes it to slot 14.
        /// </summary>
        private void CbSSROnTime6_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime6.Text) > 100 ^ Convert.ToDouble(CbSSROnTime6.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime6.Text = lastvalue;
                    }
                    else
                    {
                        double value = Convert.ToDouble(CbSSROnTime6.Text) * 10;
                        // Example: 75 becomes 750 in slot 14.
                        SetMaskValue(65535, Convert.ToUInt16(value), 14);
                    }
                }
                catch (Exception ex)
                {
                    if (CbSSROnTime6.Text == "")
                    {

                    }
                    else
                    {
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime6.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Checks box 7 on loss of focus and writes it to slot 15.
        /// </summary>
        private void CbSSROnTime7_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime7.Text) > 100 ^ Convert.ToDouble(CbSSROnTime7.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime7.Text = lastvalue;
                    }
                    else
                    {
                        double value = Convert.ToDouble(CbSSROnTime7.Text) * 10;
                        // Example: 5 becomes 50 in slot 15.
                        SetMaskValue(65535, Convert.ToUInt16(value), 15);
                    }
                }
                catch (Exception ex)
                {
                    if (CbSSROnTime7.Text == "")
                    {

                    }
                    else
                    {
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime7.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Checks box 8 on loss of focus and writes it to slot 16.
        /// </summary>
        private void CbSSROnTime8_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime8.Text) > 100 ^ Convert.ToDouble(CbSSROnTime8.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime8.Text = lastvalue;
                    }
                    else
                    {
                        double value = Convert.ToDouble(CbSSROnTime8.Text) * 10;
                        // Example: 0 is sent as 0 to slot 16.
                        SetMaskValue(65535, Convert.ToUInt16(value), 16);
                    }
                }
                catch (Exception ex)
                {
                    // Leaving box 8 empty sends nothing.
                    if (CbSSROnTime8.Text == "")
                    {

                    }
                    else
                    {
                        System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime8.Text = lastvalue;
                    }
                }
            }
        }
        #endregion
        #region StartMethodx_SelectedIndexChanged

        /// <summary>
        /// Turns the start-method choice for output 1 into bit 8 (256) of slot 6 and bit 0 (1) of
        /// slot 7. Each later box doubles both numbers: output 2 uses 512 and 2, and so on up to
        /// output 6 with 8192 and 32.
        /// </summary>
        private void CbStartSSR1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With allowwrite false the choice is not sent.
            if (allowwrite)
            {
                // The text is compared exactly and case-sensitively, and any text other than the
                // three choices sends nothing. None passes 0 for the slot-6 bit and leaves the
                // slot-7 bit as it was.
                if (CbStartSSR1.Text == "None")
                    SetMaskValue(256, 0, 6);


                // OC On passes the mask itself as the value for both slots, 256 in slot 6 and 1 in
                // slot 7. The slot-6 write comes first.
                if (CbStartSSR1.Text == "OC On")
                {
                    SetMaskValue(256, 256, 6);

                    SetMaskValue(1, 1, 7);
                }

                // OC Off passes 256 for the slot-6 bit like OC On but 0 for the slot-7 bit. The
                // three tests are separate ifs, but since the strings differ at most one matches.
                if (CbStartSSR1.Text == "OC Off")
                {
                    SetMaskValue(256, 256, 6);

                    SetMaskValue(1, 0, 7);
                }
            }
        }

        /// <summary>
        /// Output 2 uses bit 9 (512) in slot 6 and bit 1 (2) in slot 7.
        /// </summary>
        private void CbStartSSR2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // None passes 0 for bit 9 of slot 6 and does not write slot 7.
                if (CbStartSSR2.Text == "None")
                    SetMaskValue(512, 0, 6);

                // OC On passes 512 for slot 6 and 2 for slot 7.
                if (CbStartSSR2.Text == "OC On")
                {
                    SetMaskValue(512, 512, 6);

                    SetMaskValue(2, 2, 7);
                }

                // OC Off passes 512 for slot 6 and 0 for bit 1 of slot 7.
                if (CbStartSSR2.Text == "OC Off")
                {
                    SetMaskValue(512, 512, 6);

                    SetMaskValue(2, 0, 7);
                }
            }
        }

        /// <summary>
        /// Output 3 uses bit 10 (1024) in slot 6 and bit 2 (4) in slot 7.
        /// </summary>
        private void CbStartSSR3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // None passes 0 for bit 10 of slot 6 only.
                if (CbStartSSR3.Text == "None")
                    SetMaskValue(1024, 0, 6);

                // OC On passes 1024 for slot 6 and 4 for slot 7.
                if (CbStartSSR3.Text == "OC On")
                {
                    SetMaskValue(1024, 1024, 6);

                    SetMaskValue(4, 4, 7);
                }

                // OC Off passes 1024 for slot 6 and 0 for bit 2 of slot 7.
                if (CbStartSSR3.Text == "OC Off")
                {
                    SetMaskValue(1024, 1024, 6);

                    SetMaskValue(4, 0, 7);
                }
            }
        }

        /// <summary>
        /// Output 4 uses bit 11 (2048) in slot 6 and bit 3 (8) in slot 7.
        /// </summary>
        private void CbStartSSR4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // None passes 0 for bit 11 of slot 6 only.
                if (CbStartSSR4.Text == "None")
                    SetMaskValue(2048, 0, 6);


                // OC On passes 2048 for slot 6 and 8 for slot 7.
                if (CbStartSSR4.Text == "OC On")
                {
                    SetMaskValue(2048, 2048, 6);

                    SetMaskValue(8, 8, 7);
                }

                // OC Off passes 2048 for slot 6 and 0 for bit 3 of slot 7.
                if (CbStartSSR4.Text == "OC Off")
                {
                    SetMaskValue(2048, 2048, 6);

                    SetMaskValue(8, 0, 7);
                }
            }
        }

        /// <summary>
        /// Output 5 uses bit 12 (4096) in slot 6 and bit 4 (16) in slot 7.
        /// </summary>
        private void CbStartSSR5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // None passes 0 for bit 12 of slot 6 only.
                if (CbStartSSR5.Text == "None")
                    SetMaskValue(4096, 0, 6);


                // OC On passes 4096 for slot 6 and 16 for slot 7.
                if (CbStartSSR5.Text == "OC On")
                {
                    SetMaskValue(4096, 4096, 6);

                    SetMaskValue(16, 16, 7);
                }

                // OC Off passes 4096 for slot 6 and 0 for bit 4 of slot 7.
                if (CbStartSSR5.Text == "OC Off")
                {
                    SetMaskValue(4096, 4096, 6);

                    SetMaskValue(16, 0, 7);
                }
            }
        }

        /// <summary>
        /// Output 6 uses bit 13 (8192) in slot 6 and bit 5 (32) in slot 7, the highest pair in this
        /// file.
        /// </summary>
        private void CbStartSSR6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // None passes 0 for bit 13 of slot 6 only.
                if (CbStartSSR6.Text == "None")
                    SetMaskValue(8192, 0, 6);


                // OC On passes 8192 for slot 6 and 32 for slot 7.
                if (CbStartSSR6.Text == "OC On")
                {
                    SetMaskValue(8192, 8192, 6);

                    SetMaskValue(32, 32, 7);
                }

                // OC Off passes 8192 for slot 6 and 0 for bit 5 of slot 7.
                if (CbStartSSR6.Text == "OC Off")
                {
                    SetMaskValue(8192, 8192, 6);

                    SetMaskValue(32, 0, 7);
                }
            }
        }
        #endregion
        #endregion
    }
}
