/*
 * Turns input from eight on-time combo boxes and five start-mode combo boxes into SetMaskValue
 * calls, doing nothing while allowwrite is false. On-time boxes are handled on Return, on losing
 * focus and, for boxes 3 to 8, on a selection change. Each of these paths parses the text, rejects
 * values outside 0 to 100 with a warning, multiplies by ten and passes the result with mask 65535
 * and an index from 9 for box 1 up to 16 for box 8. The Enter handlers copy a box's text into the
 * shared lastvalue field, and rejected entries are restored from it. Start-mode boxes map three
 * fixed strings onto bits at indexes 6 and 7.
 */
using System;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class Form_id_8034_fw_0104 : Form
    {
        /// <summary>
        /// Runs when the selected item of on-time box 3 changes, so picking a list entry commits it
        /// at once without Return or a focus change. CbSSROnTime3_KeyDown and CbSSROnTime3_Leave
        /// write the same value to the same index 11.
        /// </summary>
        private void CbSSROnTime3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, the text is neither checked nor written, and lastvalue is
            // not touched.
            if (allowwrite)
            {
                try
                {
                    // The two comparisons can never both be true, so the exclusive or acts like a
                    // plain or: 100 and 0 themselves pass, while 100.5 or -1 are rejected. Parsing
                    // uses the current culture, so where the comma is a group separator "12,5"
                    // reads as 125 and is rejected as over 100.
                    if (Convert.ToDouble(CbSSROnTime3.Text) > 100 ^ Convert.ToDouble(CbSSROnTime3.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                        // MessageBox.Show is modal and holds this handler until OK is clicked.
                        // Nothing is written for the rejected value.
                        System.Windows.Forms.DialogResult resultss = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        // Puts back the text saved by an Enter handler. lastvalue is one field
                        // shared by all eight boxes, so it holds box 3's earlier text only when
                        // box 3 was the last box to receive focus.
                        CbSSROnTime3.Text = lastvalue;
                    }
                    else
                    {
                        // Scales the accepted value by ten, so the written number ranges from 0 to
                        // 1000: 42 becomes 420 and 12.5 becomes 125.
                        double parseddata = Convert.ToDouble(CbSSROnTime3.Text) * 10;
                        // Convert.ToUInt16 rounds to the nearest integer and sends halves to the
                        // even neighbour, so 12.25 gives 122.5 and then 122, while 12.75 gives
                        // 127.5 and then 128. Mask 65535 is 0xFFFF, the low 16 bits, the same
                        // width as the UInt16 value. Index 11 is used for box 3.
                        SetMaskValue((long)65535, Convert.ToUInt16(parseddata), 11);
                    }
                }
                catch (Exception)
                {
                    if (CbSSROnTime3.Text != "")
                    {
                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult resultss = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        // Restores the saved text after a parse or conversion failure, by the same
                        // lastvalue rule as the range check above.
                        CbSSROnTime3.Text = lastvalue;
                    }

                }
            }
        }

        /// <summary>
        /// Selection handler for box 4, writing to index 12. A value picked from the list is
        /// written here at once and written again, unchanged, if the box later loses focus while
        /// allowwrite is true.
        /// </summary>
        private void CbSSROnTime4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Rejects anything above 100 or below 0. For example, 101 fails the first
                    // comparison and -0.5 fails the second, and either one alone is enough to show
                    // the warning.
                    if (Convert.ToDouble(CbSSROnTime4.Text) > 100 ^ Convert.ToDouble(CbSSROnTime4.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                        System.Windows.Forms.DialogResult resultss = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        // Overwrites the rejected entry with the captured text. No SetMaskValue
                        // call is made on this path.
                        CbSSROnTime4.Text = lastvalue;
                    }
                    else
                    {
                        // An entry of 7.3 has no exact double form, so the product may sit just
                        // off 73. Convert.ToUInt16 then rounds it back to 73.
                        double parseddata = Convert.ToDouble(CbSSROnTime4.Text) * 10;
                        // Passes the scaled value with the full 16-bit mask and index 12, the
                        // index also used by CbSSROnTime4_KeyDown and CbSSROnTime4_Leave.
                        SetMaskValue((long)65535, Convert.ToUInt16(parseddata), 12);
                    }
                }
                catch (Exception)
                {
                    // Only non-empty text that failed to parse or convert reaches the warning. An
                    // empty box stays empty and nothing is written.
                    if (CbSSROnTime4.Text != "")
                    {
                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult resultss = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        CbSSROnTime4.Text = lastvalue;
                    }

                }
            }
        }

        /// <summary>
        /// Selection handler for box 5, writing to index 13. It follows the same order as the other
        /// on-time handlers: parse, range check, scale, then write.
        /// </summary>
        private void CbSSROnTime5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // The range test runs before any scaling, so the bound applies to the number
                    // shown in the box, not to the written number: 100 passes and becomes 1000.
                    if (Convert.ToDouble(CbSSROnTime5.Text) > 100 ^ Convert.ToDouble(CbSSROnTime5.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                        System.Windows.Forms.DialogResult resultss = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        // Restoring here keeps the out-of-range text from staying visible in box 5
                        // after the warning is closed.
                        CbSSROnTime5.Text = lastvalue;
                    }
                    else
                    {
                        // For any value from 0 to 100 the product lies between 0 and 1000, well
                        // inside the UInt16 range of 0 to 65535, so the conversion below only
                        // rounds.
                        double parseddata = Convert.ToDouble(CbSSROnTime5.Text) * 10;
                        // Index 13 is used for box 5. The mask argument is cast to long, while the
                        // value argument is a UInt16.
                        SetMaskValue((long)65535, Convert.ToUInt16(parseddata), 13);
                    }
                }
                catch (Exception)
                {
                    // A failed parse of empty text shows nothing and writes nothing, leaving box 5
                    // blank.
                    if (CbSSROnTime5.Text != "")
                    {
                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult resultss = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        CbSSROnTime5.Text = lastvalue;
                    }

                }
            }
        }

        /// <summary>
        /// Selection handler for box 6, writing to index 14 through the same checks.
        /// </summary>
        private void CbSSROnTime6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime6.Text) > 100 ^ Convert.ToDouble(CbSSROnTime6.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                        System.Windows.Forms.DialogResult resultss = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        // The warning path never calls SetMaskValue, so no write to index 14
                        // happens for this entry.
                        CbSSROnTime6.Text = lastvalue;
                    }
                    else
                    {
                        // For example, 55.5 is scaled to 555 before conversion.
                        double parseddata = Convert.ToDouble(CbSSROnTime6.Text) * 10;
                        // Index 14 is shared by all three box 6 handlers.
                        SetMaskValue((long)65535, Convert.ToUInt16(parseddata), 14);
                    }
                }
                catch (Exception)
                {
                    // Empty text is the only failing input that passes without a message.
                    if (CbSSROnTime6.Text != "")
                    {
                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult resultss = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        CbSSROnTime6.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Selection handler for box 7, writing to index 15.
        /// </summary>
        private void CbSSROnTime7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Each comparison parses the text separately. Text that cannot be parsed
                    // throws on the first call and never reaches the second comparison.
                    if (Convert.ToDouble(CbSSROnTime7.Text) > 100 ^ Convert.ToDouble(CbSSROnTime7.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                        System.Windows.Forms.DialogResult resultss = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        // Replaces the out-of-range entry in box 7 with the text held in
                        // lastvalue.
                        CbSSROnTime7.Text = lastvalue;
                    }
                    else
                    {
                        // Example: 99.9 is scaled to about 999, and the conversion rounds it to
                        // 999.
                        double parseddata = Convert.ToDouble(CbSSROnTime7.Text) * 10;
                        // Index 15 is used for box 7. Box 8 uses 16, the last index in the on-time
                        // range.
                        SetMaskValue((long) 65535, Convert.ToUInt16(parseddata), 15);
                    }
                }
                catch (Exception)
                {
                    // A blank box 7 is left blank with no write. Other bad text is warned about
                    // and restored.
                    if (CbSSROnTime7.Text != "")
                    {
                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult resultss = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        CbSSROnTime7.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Selection handler for box 8, the last on-time box, writing to index 16.
        /// </summary>
        private void CbSSROnTime8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // The same inclusive range of 0 to 100 applies here as to every other on-time
                    // box.
                    if (Convert.ToDouble(CbSSROnTime8.Text) > 100 ^ Convert.ToDouble(CbSSROnTime8.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                        System.Windows.Forms.DialogResult resultss = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        // After a rejection, box 8 shows the lastvalue text and no value has been
                        // written.
                        CbSSROnTime8.Text = lastvalue;
                    }
                    else
                    {
                        // Example: 0.05 becomes 0.5, and the conversion rounds it to the even
                        // neighbour, 0.
                        double parseddata = Convert.ToDouble(CbSSROnTime8.Text) * 10;
                        // Writes the scaled value for box 8 with the 16-bit mask at index 16.
                        SetMaskValue((long) 65535, Convert.ToUInt16(parseddata), 16);
                    }
                }
                catch (Exception)
                {
                    // Failures on empty text are dropped silently. Any other failure restores
                    // lastvalue after the warning.
                    if (CbSSROnTime8.Text != "")
                    {
                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult resultss = System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        CbSSROnTime8.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Commits box 1 when Return is pressed. Keys.Return has the same value as Keys.Enter, so
        /// the main Enter key matches. The event is not marked as handled, so the combo box still
        /// receives the key.
        /// </summary>
        private void CbSSROnTime1_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key other than Return leaves at once, so typing "15" does not write a partial 1
            // on the way.
            if (e.KeyCode == Keys.Return)
            {
                // With allowwrite false, pressing Return does nothing here.
                if (allowwrite)
                {
                    try
                    {
                        // The same inclusive 0 to 100 rule as the other handlers, checked on the
                        // unscaled value.
                        if (Convert.ToDouble(CbSSROnTime1.Text) > 100 ^ Convert.ToDouble(CbSSROnTime1.Text) < 0)
                        {

                            System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                            System.Windows.Forms.DialogResult resultss =
                                System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                            // A key event reaches box 1 only while it has focus, so
                            // CbSSROnTime1_Enter ran when focus arrived, and lastvalue holds box
                            // 1's text from that moment.
                            CbSSROnTime1.Text = lastvalue;
                        }
                        else
                        {
                            // Box 1's value is scaled like the others, so 30 becomes 300.
                            double parseddata = Convert.ToDouble(CbSSROnTime1.Text)*10;
                            // Index 9 is used for box 1. Boxes 2 through 8 follow on indexes 10
                            // through 16.
                            SetMaskValue((long)65535, Convert.ToUInt16(parseddata), 9);
                        }
                    }
                    catch (Exception)
                    {
                        // Empty text is ignored here as well, so pressing Return on a blank box
                        // writes nothing.
                        if (CbSSROnTime1.Text != "")
                        {
                            System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult resultss =
                                System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                            // Restores the text box 1 had when it gained focus.
                            CbSSROnTime1.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Return handler for box 2, writing to index 10.
        /// </summary>
        private void CbSSROnTime2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // Values from 0 to 100 pass. For example, 100.01 fails the first
                        // comparison.
                        if (Convert.ToDouble(CbSSROnTime2.Text) > 100 ^ Convert.ToDouble(CbSSROnTime2.Text) < 0)
                        {

                            System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                            System.Windows.Forms.DialogResult resultss =
                                System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                            // lastvalue is not updated after an accepted write. A later rejected
                            // entry in the same focus visit therefore restores the text box 2 had
                            // on entry, not the last accepted value.
                            CbSSROnTime2.Text = lastvalue;
                        }
                        else
                        {
                            // Example: 8 becomes 80.
                            double parseddata = Convert.ToDouble(CbSSROnTime2.Text) * 10;
                            // Index 10 is used for box 2.
                            SetMaskValue((long) 65535, Convert.ToUInt16(parseddata), 10);
                        }
                    }
                    catch (Exception)
                    {
                        // A blank box 2 produces neither a warning nor a write.
                        if (CbSSROnTime2.Text != "")
                        {
                            System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult resultss =
                                System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                            CbSSROnTime2.Text = lastvalue;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Return handler for box 3. Its selection and Leave handlers write the same index 11, so
        /// one edit can cause up to three identical writes.
        /// </summary>
        private void CbSSROnTime3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // Parsing failures skip this comparison and go straight to the catch.
                        if (Convert.ToDouble(CbSSROnTime3.Text) > 100 ^ Convert.ToDouble(CbSSROnTime3.Text) < 0)
                        {

                            System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                            System.Windows.Forms.DialogResult resultss =
                                System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                            // Box 3 has focus during the key event, so lastvalue holds the text it
                            // had on entry.
                            CbSSROnTime3.Text = lastvalue;
                        }
                        else
                        {
                            // Example: 64.5 becomes 645.
                            double parseddata = Convert.ToDouble(CbSSROnTime3.Text) * 10;
                            // Writes to index 11, the same as the other two box 3 handlers.
                            SetMaskValue((long)65535, Convert.ToUInt16(parseddata), 11);
                        }
                    }
                    catch (Exception)
                    {
                        // Only non-empty bad text is warned about and restored.
                        if (CbSSROnTime3.Text != "")
                        {
                            System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult resultss =
                                System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                            CbSSROnTime3.Text = lastvalue;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Return handler for box 4, writing to index 12.
        /// </summary>
        private void CbSSROnTime4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // Out-of-range text is checked before any write, so index 12 is never
                        // passed a value above 1000.
                        if (Convert.ToDouble(CbSSROnTime4.Text) > 100 ^ Convert.ToDouble(CbSSROnTime4.Text) < 0)
                        {

                            System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                            System.Windows.Forms.DialogResult resultss =
                                System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                            // Restores box 4's entry text after the warning.
                            CbSSROnTime4.Text = lastvalue;
                        }
                        else
                        {
                            // Example: 1.5 becomes 15.
                            double parseddata = Convert.ToDouble(CbSSROnTime4.Text) * 10;
                            // Index 12, shared with CbSSROnTime4_SelectedIndexChanged and
                            // CbSSROnTime4_Leave.
                            SetMaskValue((long)65535, Convert.ToUInt16(parseddata), 12);
                        }
                    }
                    catch (Exception)
                    {
                        // An empty box 4 is skipped silently.
                        if (CbSSROnTime4.Text != "")
                        {
                            System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult resultss =
                                System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                            CbSSROnTime4.Text = lastvalue;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Return handler for box 5, writing to index 13.
        /// </summary>
        private void CbSSROnTime5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // 0 passes this test and is written as 0.
                        if (Convert.ToDouble(CbSSROnTime5.Text) > 100 ^ Convert.ToDouble(CbSSROnTime5.Text) < 0)
                        {

                            System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                            System.Windows.Forms.DialogResult resultss =
                                System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                            // The warning leaves index 13 unwritten and puts the entry text back.
                            CbSSROnTime5.Text = lastvalue;
                        }
                        else
                        {
                            // Example: 20.25 becomes 202.5, which rounds to the even neighbour,
                            // 202.
                            double parseddata = Convert.ToDouble(CbSSROnTime5.Text) * 10;
                            // Index 13 for box 5.
                            SetMaskValue((long)65535, Convert.ToUInt16(parseddata), 13);
                        }
                    }
                    catch (Exception)
                    {
                        // Blank text is the one failing input that writes and shows nothing.
                        if (CbSSROnTime5.Text != "")
                        {
                            System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult resultss =
                                System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                            CbSSROnTime5.Text = lastvalue;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Return handler for box 6, writing to index 14.
        /// </summary>
        private void CbSSROnTime6_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // The same two-sided bound as the selection handler for box 6.
                        if (Convert.ToDouble(CbSSROnTime6.Text) > 100 ^ Convert.ToDouble(CbSSROnTime6.Text) < 0)
                        {

                            System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                            System.Windows.Forms.DialogResult resultss =
                                System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                            // Puts back the text box 6 held when focus arrived.
                            CbSSROnTime6.Text = lastvalue;
                        }
                        else
                        {
                            // Example: 75 becomes 750.
                            double parseddata = Convert.ToDouble(CbSSROnTime6.Text) * 10;
                            // Index 14 for box 6.
                            SetMaskValue((long)65535, Convert.ToUInt16(parseddata), 14);
                        }
                    }
                    catch (Exception)
                    {
                        // An empty box 6 is left as it is.
                        if (CbSSROnTime6.Text != "")
                        {
                            System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult resultss =
                                System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                            CbSSROnTime6.Text = lastvalue;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Return handler for box 7, writing to index 15.
        /// </summary>
        private void CbSSROnTime7_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // The check reads the text the operator typed before pressing Return.
                        if (Convert.ToDouble(CbSSROnTime7.Text) > 100 ^ Convert.ToDouble(CbSSROnTime7.Text) < 0)
                        {

                            System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                            System.Windows.Forms.DialogResult resultss =
                                System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                            // Restores box 7 from lastvalue after the warning is closed.
                            CbSSROnTime7.Text = lastvalue;
                        }
                        else
                        {
                            // Example: 50.05 becomes about 500.5. The exact double result decides
                            // which neighbour the conversion picks.
                            double parseddata = Convert.ToDouble(CbSSROnTime7.Text) * 10;
                            // Index 15 for box 7.
                            SetMaskValue((long)65535, Convert.ToUInt16(parseddata), 15);
                        }
                    }
                    catch (Exception)
                    {
                        // A blank box 7 causes no warning and no write.
                        if (CbSSROnTime7.Text != "")
                        {
                            System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult resultss =
                                System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                            CbSSROnTime7.Text = lastvalue;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Return handler for box 8, writing to index 16, the highest on-time index.
        /// </summary>
        private void CbSSROnTime8_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                {
                    try
                    {
                        // Both bounds are inclusive, so 0 and 100 are written as 0 and 1000.
                        if (Convert.ToDouble(CbSSROnTime8.Text) > 100 ^ Convert.ToDouble(CbSSROnTime8.Text) < 0)
                        {

                            System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                            System.Windows.Forms.DialogResult resultss =
                                System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                            // Puts back the text box 8 had on entry.
                            CbSSROnTime8.Text = lastvalue;
                        }
                        else
                        {
                            // Example: 12 becomes 120.
                            double parseddata = Convert.ToDouble(CbSSROnTime8.Text) * 10;
                            // Index 16 for box 8.
                            SetMaskValue((long)65535, Convert.ToUInt16(parseddata), 16);
                        }
                    }
                    catch (Exception)
                    {
                        // Empty text in box 8 is ignored.
                        if (CbSSROnTime8.Text != "")
                        {
                            System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult resultss =
                                System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                            CbSSROnTime8.Text = lastvalue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Captures box 1's text when it gains focus. In this file lastvalue is set only by the
        /// eight Enter handlers, each overwriting the same shared value, and the rejection paths
        /// read it.
        /// </summary>
        private void CbSSROnTime1_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime1.Text;
        }
        /// <summary>
        /// Saves box 2's text, replacing whatever another box stored before.
        /// </summary>
        private void CbSSROnTime2_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime2.Text;
        }
        /// <summary>
        /// Saves box 3's text. Box 3's selection handler may also read this value, and that read
        /// can happen after focus has moved to another box.
        /// </summary>
        private void CbSSROnTime3_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime3.Text;
        }
        /// <summary>
        /// Saves box 4's text for later restores.
        /// </summary>
        private void CbSSROnTime4_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime4.Text;
        }
        /// <summary>
        /// Saves box 5's text for later restores.
        /// </summary>
        private void CbSSROnTime5_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime5.Text;
        }
        /// <summary>
        /// Saves box 6's text for later restores.
        /// </summary>
        private void CbSSROnTime6_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime6.Text;
        }
        /// <summary>
        /// Saves box 7's text for later restores.
        /// </summary>
        private void CbSSROnTime7_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime7.Text;
        }
        /// <summary>
        /// Saves box 8's text, the last of the eight Enter handlers.
        /// </summary>
        private void CbSSROnTime8_Enter(object sender, EventArgs e)
        {
            lastvalue = CbSSROnTime8.Text;
        }

        /// <summary>
        /// Commits box 1 when focus moves away, so a typed value is written even without Return.
        /// After Return, the same value is written a second time here.
        /// </summary>
        private void CbSSROnTime1_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // The same 0 to 100 test as the Return handler, applied to whatever text is in
                    // box 1 as focus leaves.
                    if (Convert.ToDouble(CbSSROnTime1.Text) > 100 ^ Convert.ToDouble(CbSSROnTime1.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                        System.Windows.Forms.DialogResult resultss =
                            System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        // Focus is already leaving, so the restored text is what box 1 shows
                        // afterwards.
                        CbSSROnTime1.Text = lastvalue;
                    }
                    else
                    {
                        // Example: 45 becomes 450.
                        double parseddata = Convert.ToDouble(CbSSROnTime1.Text) * 10;
                        // Writes to index 9, the same as CbSSROnTime1_KeyDown.
                        SetMaskValue((long) 65535, Convert.ToUInt16(parseddata), 9);
                    }
                }
                catch (Exception)
                {
                    // Leaving box 1 blank writes nothing and shows no warning.
                    if (CbSSROnTime1.Text != "")
                    {
                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult resultss =
                            System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        CbSSROnTime1.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler for box 2, writing to index 10.
        /// </summary>
        private void CbSSROnTime2_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Runs every time focus leaves box 2, even if the text was not changed, so an
                    // unchanged valid value is written again.
                    if (Convert.ToDouble(CbSSROnTime2.Text) > 100 ^ Convert.ToDouble(CbSSROnTime2.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                        System.Windows.Forms.DialogResult resultss =
                            System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        // Restores box 2's entry text when the value is out of range.
                        CbSSROnTime2.Text = lastvalue;
                    }
                    else
                    {
                        double parseddata = Convert.ToDouble(CbSSROnTime2.Text) * 10;
                        // Index 10 for box 2.
                        SetMaskValue((long)65535, Convert.ToUInt16(parseddata), 10);
                    }
                }
                catch (Exception)
                {
                    // An empty box 2 is skipped.
                    if (CbSSROnTime2.Text != "")
                    {
                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult resultss =
                            System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        CbSSROnTime2.Text = lastvalue;
                    }
                }
            }
        }
        /// <summary>
        /// Leave handler for box 3, writing to index 11.
        /// </summary>
        private void CbSSROnTime3_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // The same bound as the other two box 3 handlers.
                    if (Convert.ToDouble(CbSSROnTime3.Text) > 100 ^ Convert.ToDouble(CbSSROnTime3.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                        System.Windows.Forms.DialogResult resultss =
                            System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        // Restores the text box 3 had on entry.
                        CbSSROnTime3.Text = lastvalue;
                    }
                    else
                    {
                        double parseddata = Convert.ToDouble(CbSSROnTime3.Text) * 10;
                        // Index 11 for box 3.
                        SetMaskValue((long)65535, Convert.ToUInt16(parseddata), 11);
                    }
                }
                catch (Exception)
                {
                    // Blank text writes nothing.
                    if (CbSSROnTime3.Text != "")
                    {
                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult resultss =
                            System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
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
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime4.Text) > 100 ^ Convert.ToDouble(CbSSROnTime4.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                        System.Windows.Forms.DialogResult resultss =
                            System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        // Restores box 4 after the warning.
                        CbSSROnTime4.Text = lastvalue;
                    }
                    else
                    {
                        double parseddata = Convert.ToDouble(CbSSROnTime4.Text) * 10;
                        // Index 12 for box 4.
                        SetMaskValue((long)65535, Convert.ToUInt16(parseddata), 12);
                    }
                }
                catch (Exception)
                {
                    if (CbSSROnTime4.Text != "")
                    {
                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult resultss =
                            System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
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
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime5.Text) > 100 ^ Convert.ToDouble(CbSSROnTime5.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                        System.Windows.Forms.DialogResult resultss =
                            System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        CbSSROnTime5.Text = lastvalue;
                    }
                    else
                    {
                        double parseddata = Convert.ToDouble(CbSSROnTime5.Text) * 10;
                        // Index 13 for box 5.
                        SetMaskValue((long)65535, Convert.ToUInt16(parseddata), 13);
                    }
                }
                catch (Exception)
                {
                    if (CbSSROnTime5.Text != "")
                    {
                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult resultss =
                            System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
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
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime6.Text) > 100 ^ Convert.ToDouble(CbSSROnTime6.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                        System.Windows.Forms.DialogResult resultss =
                            System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        CbSSROnTime6.Text = lastvalue;
                    }
                    else
                    {
                        double parseddata = Convert.ToDouble(CbSSROnTime6.Text) * 10;
                        // Index 14 for box 6.
                        SetMaskValue((long)65535, Convert.ToUInt16(parseddata), 14);
                    }
                }
                catch (Exception)
                {
                    if (CbSSROnTime6.Text != "")
                    {
                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult resultss =
                            System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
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
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime7.Text) > 100 ^ Convert.ToDouble(CbSSROnTime7.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                        System.Windows.Forms.DialogResult resultss =
                            System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        CbSSROnTime7.Text = lastvalue;
                    }
                    else
                    {
                        double parseddata = Convert.ToDouble(CbSSROnTime7.Text) * 10;
                        // Index 15 for box 7.
                        SetMaskValue((long) 65535, Convert.ToUInt16(parseddata), 15);
                    }
                }
                catch (Exception)
                {
                    if (CbSSROnTime7.Text != "")
                    {
                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult resultss =
                            System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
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
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(CbSSROnTime8.Text) > 100 ^ Convert.ToDouble(CbSSROnTime8.Text) < 0)
                    {

                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;

                        System.Windows.Forms.DialogResult resultss =
                            System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        CbSSROnTime8.Text = lastvalue;
                    }
                    else
                    {
                        double parseddata = Convert.ToDouble(CbSSROnTime8.Text) * 10;
                        // Index 16 for box 8.
                        SetMaskValue((long)65535, Convert.ToUInt16(parseddata), 16);
                    }
                }
                catch (Exception)
                {
                    // A blank box 8 is left blank, with no warning and no write.
                    if (CbSSROnTime8.Text != "")
                    {
                        System.Windows.Forms.MessageBoxButtons buttonss = System.Windows.Forms.MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult resultss =
                            System.Windows.Forms.MessageBox.Show("Only number <0 - 100>", "Warning", buttonss);
                        CbSSROnTime8.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Maps the three start-mode strings of box 1 onto mask 0x100 at index 6 and mask 0x1 at
        /// index 7. "None" passes value 0 for mask 0x100 and makes no index 7 call. "OC On" and "OC
        /// Off" both pass 0x100 at index 6 and differ only in the index 7 value.
        /// </summary>
        private void CbStartSSR1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // The comparisons are exact and case-sensitive. Text can equal at most one string,
                // so at most one branch runs, and any other text makes no call.
                if (CbStartSSR1.Text == "None")
                {
                    // Value 0 with mask 0x100 passes that bit as clear. Index 7 is not passed
                    // anything for "None".
                    SetMaskValue(0x100, 0, 6);
                }
                if (CbStartSSR1.Text == "OC On")
                {
                    // In both OC branches, the index 6 call comes before the index 7 call.
                    SetMaskValue(0x100, 0x100, 6);
                    // Value equal to the mask passes bit 0x1 as set at index 7.
                    SetMaskValue(0x00000001, 0x00000001, 7);
                }
                if (CbStartSSR1.Text == "OC Off")
                {
                    SetMaskValue(0x100, 0x100, 6);
                    // Value 0 with mask 0x1 passes that bit as clear. This is the only difference
                    // from "OC On".
                    SetMaskValue(0x00000001, 0x00000000, 7);
                }
            }
        }

        /// <summary>
        /// Box 2 uses the next bit up: 0x200, which is 0x100 shifted left by one, at index 6, and
        /// 0x2 at index 7.
        /// </summary>
        private void CbStartSSR2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartSSR2.Text == "None")
                {
                    SetMaskValue(0x200, 0, 6);
                }
                if (CbStartSSR2.Text == "OC On")
                {
                    SetMaskValue(0x200, 0x200, 6);
                    // The index 7 bit for box 2 is passed as set.
                    SetMaskValue(0x00000002, 0x00000002, 7);
                }
                if (CbStartSSR2.Text == "OC Off")
                {
                    SetMaskValue(0x200, 0x200, 6);
                    // The index 7 bit for box 2 is passed as clear.
                    SetMaskValue(0x00000002, 0x00000000, 7);
                }
            }
        }

        /// <summary>
        /// Box 3 uses 0x400 at index 6 and 0x4 at index 7, one bit higher than box 2.
        /// </summary>
        private void CbStartSSR3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartSSR3.Text == "None")
                {
                    SetMaskValue(0x400, 0, 6);
                }
                if (CbStartSSR3.Text == "OC On")
                {
                    SetMaskValue(0x400, 0x400, 6);
                    SetMaskValue(0x00000004, 0x00000004, 7);
                }
                if (CbStartSSR3.Text == "OC Off")
                {
                    SetMaskValue(0x400, 0x400, 6);
                    SetMaskValue(0x00000004, 0x00000000, 7);
                }
            }
        }

        /// <summary>
        /// Box 4 uses 0x0800 at index 6 and 0x8 at index 7.
        /// </summary>
        private void CbStartSSR4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartSSR4.Text == "None")
                {
                    SetMaskValue(0x0800, 0, 6);
                }
                if (CbStartSSR4.Text == "OC On")
                {
                    SetMaskValue(0x0800, 0x0800, 6);
                    SetMaskValue(0x00000008, 0x00000008, 7);
                }
                if (CbStartSSR4.Text == "OC Off")
                {
                    SetMaskValue(0x0800, 0x0800, 6);
                    SetMaskValue(0x00000008, 0x00000000, 7);
                }
            }
        }

        /// <summary>
        /// Box 5 uses 0x1000 and 0x10. In general, box n uses 0x100 shifted left by n-1 at index 6
        /// and 1 shifted left by n-1 at index 7. For box 5 that gives 0x100 &lt;&lt; 4 = 0x1000 and
        /// 1 &lt;&lt; 4 = 0x10.
        /// </summary>
        private void CbStartSSR5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbStartSSR5.Text == "None")
                {
                    SetMaskValue(0x1000, 0, 6);
                }
                if (CbStartSSR5.Text == "OC On")
                {
                    SetMaskValue(0x1000, 0x1000, 6);
                    SetMaskValue(0x00000010, 0x00000010, 7);
                }
                if (CbStartSSR5.Text == "OC Off")
                {
                    SetMaskValue(0x1000, 0x1000, 6);
                    // "OC Off" for box 5 passes 0x1000 as set at index 6 and 0x10 as clear at
                    // index 7.
                    SetMaskValue(0x00000010, 0x00000000, 7);
                }
            }
        }
    }
}
