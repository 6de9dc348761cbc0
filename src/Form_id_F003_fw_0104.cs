/*
 * Validates the relay timing and logic combo boxes of a partial WinForms form and turns each
 * accepted choice into SetMaskValue calls. The on-time boxes CbSSROnTime1–8 are checked the same
 * way when Enter is pressed and when the box loses focus; boxes 3–8 are also checked when their
 * selection changes. In each check the text must parse as a number from 0 to 100. It is then
 * multiplied by 10, rounded into a UInt16, and passed with 65535 and slot 8 plus the relay number.
 * Each box's focus handler saves its text in the shared lastvalue field, and every rejected entry
 * is replaced by that saved text. The logic boxes CbStartSSR1–5 map "None", "OC On" and "OC Off"
 * to one bit per relay in slots 6 and 7, and every handler does nothing while allowwrite is false.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_F003_fw_0104 : Form
    {
        #region NASTAVENI DOBY OTEVRENI KONTAKTU

        //nasatvi doby otevreni kontaktu pro rele 3
        /// <summary>
        /// Relay 3 OC time
        /// </summary>
        private void CbSSROnTime3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relay 3 check on selection change. While allowwrite is false the box still takes the
            // new selection, but nothing is validated, written or restored.
            if (allowwrite == true)
            {
                // A parse failure (FormatException for non-numeric text) and a conversion overflow
                // both land in the catch below instead of escaping the event handler.
                try
                {
                    // The text is parsed once for each bound, and 100 itself passes while 100.01
                    // fails. Parsing uses the current culture, so under en-US settings "12,5"
                    // reads as 125, because the comma is taken as a thousands separator, and is
                    // rejected here.
                    if ((Convert.ToDouble(CbSSROnTime3.Text) > 100) || (Convert.ToDouble(CbSSROnTime3.Text) < 0))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        // Puts back the text that CbSSROnTime3_Enter saved in lastvalue. No
                        // SetMaskValue call is made for the rejected text.
                        CbSSROnTime3.Text = lastvalue;
                    }
                    else
                    {
                        // Scales to tenths so the value fits an integer. For example, 12.34
                        // becomes 123.4, and Convert.ToUInt16 rounds that to 123. The bound of 100
                        // gives 1000, the largest value this path can produce.
                        double rssr3toni = Convert.ToDouble(CbSSROnTime3.Text) * 10;
                        // 65535 covers all sixteen bits of a UInt16. The last argument is 8 plus
                        // the relay number, so relay 3 uses slot 11.
                        SetMaskValue(65535, Convert.ToUInt16(rssr3toni), 11);
                    }
                }
                catch (Exception)
                {

                    // An empty box throws on parse but passes silently: no warning, no restore and
                    // no write, so the box stays blank.
                    if (CbSSROnTime3.Text != "")
                    {
                        // Non-empty text that failed to parse, such as "abc", gets the same
                        // warning as an out-of-range number and is replaced by lastvalue.
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime3.Text = lastvalue;
                    }
                    
                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 4
        /// <summary>
        /// Relay 4 OC time
        /// </summary>
        private void CbSSROnTime4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relay 4 follows the same steps as relay 3 with its own box and slot 12. This gate
            // skips all of them while allowwrite is false.
            if (allowwrite == true)
            {
                try
                {
                    // Example: "-0.5" parses to -0.5, fails the lower bound and brings up the
                    // warning, while "55" passes both bounds.
                    if ((Convert.ToDouble(CbSSROnTime4.Text) > 100) || (Convert.ToDouble(CbSSROnTime4.Text) < 0))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        // lastvalue is shared by all eight boxes. The restored text is what
                        // CbSSROnTime4_Enter saved, provided that handler ran when this box last
                        // gained focus.
                        CbSSROnTime4.Text = lastvalue;
                    }
                    else
                    {
                        // 0.25 × 10 is exactly 2.5, which Convert.ToUInt16 rounds to the even
                        // neighbour 2. By contrast, 0.75 gives 7.5 and rounds to 8.
                        double rssr4toni = Convert.ToDouble(CbSSROnTime4.Text) * 10;
                        // Slot 12 is 8 + 4, relay 4's scaled on-time.
                        SetMaskValue(65535, Convert.ToUInt16(rssr4toni), 12);
                    }
                }
                catch (Exception)
                {

                    // Blank text is not reported and not written; only non-empty unparseable text
                    // is reset.
                    if (CbSSROnTime4.Text != "")
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime4.Text = lastvalue;
                    }

                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 5
        /// <summary>
        /// Relay 5 Oc time
        /// </summary>
        private void CbSSROnTime5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relay 5 check on selection change, skipped entirely while allowwrite is false.
            if (allowwrite == true)
            {
                try
                {
                    // A value of exactly 0 passes, because only values below 0 are rejected, and
                    // is written as 0.
                    if ((Convert.ToDouble(CbSSROnTime5.Text) > 100) || (Convert.ToDouble(CbSSROnTime5.Text) < 0))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        // Rejection leaves SetMaskValue uncalled and returns the box to its text
                        // at focus time.
                        CbSSROnTime5.Text = lastvalue;
                    }
                    else
                    {
                        // 45.67 × 10 = 456.7, which Convert.ToUInt16 rounds up to 457.
                        double rssr5toni = Convert.ToDouble(CbSSROnTime5.Text) * 10;
                        // Relay 5 maps to slot 13.
                        SetMaskValue(65535, Convert.ToUInt16(rssr5toni), 13);
                    }
                }
                catch (Exception)
                {

                    // Empty text throws in the parse but is skipped here without any message.
                    if (CbSSROnTime5.Text != "")
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime5.Text = lastvalue;
                    }

                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 6
        /// <summary>
        /// Relay 6 OC time
        /// </summary>
        private void CbSSROnTime6_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relay 6 check on selection change, gated by allowwrite like the others.
            if (allowwrite == true)
            {
                try
                {
                    // "NaN" parses, and NaN compares false against both bounds, so it slips past
                    // this check into the else branch.
                    if ((Convert.ToDouble(CbSSROnTime6.Text) > 100) || (Convert.ToDouble(CbSSROnTime6.Text) < 0))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        // Restores relay 6's box from lastvalue; nothing is sent.
                        CbSSROnTime6.Text = lastvalue;
                    }
                    else
                    {
                        // For "NaN" the product is still NaN, and Convert.ToUInt16 throws
                        // OverflowException. The catch then gives the usual warning and restore.
                        double rssr6toni = Convert.ToDouble(CbSSROnTime6.Text) * 10;
                        // Relay 6 maps to slot 14.
                        SetMaskValue(65535, Convert.ToUInt16(rssr6toni), 14);
                    }
                }
                catch (Exception)
                {

                    // Only non-empty text gets the warning; an empty box is left blank and
                    // unwritten.
                    if (CbSSROnTime6.Text != "")
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime6.Text = lastvalue;
                    }

                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 7
        /// <summary>
        /// Relay 7 OC time
        /// </summary>
        private void CbSSROnTime7_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relay 7 check on selection change; nothing happens while allowwrite is false.
            if (allowwrite == true)
            {
                try
                {
                    // The parse accepts leading and trailing spaces, so " 20 " counts as 20 and
                    // passes.
                    if ((Convert.ToDouble(CbSSROnTime7.Text) > 100) || (Convert.ToDouble(CbSSROnTime7.Text) < 0))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        // Resets the box to the text saved by CbSSROnTime7_Enter.
                        CbSSROnTime7.Text = lastvalue;
                    }
                    else
                    {
                        // 7.5 becomes exactly 75, so no rounding takes place.
                        double rssr7toni = Convert.ToDouble(CbSSROnTime7.Text) * 10;
                        // Relay 7 maps to slot 15.
                        SetMaskValue(65535, Convert.ToUInt16(rssr7toni), 15);
                    }
                }
                catch (Exception)
                {

                    // An empty box is left as is, with no warning and no write.
                    if (CbSSROnTime7.Text != "")
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime7.Text = lastvalue;
                    }

                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 8
        /// <summary>
        /// Relay 8 OC time
        /// </summary>
        private void CbSSROnTime8_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relay 8 check on selection change, skipped while allowwrite is false.
            if (allowwrite == true)
            {
                try
                {
                    // Rejects anything above 100 or below 0, for example "150" or "-1".
                    if ((Convert.ToDouble(CbSSROnTime8.Text) > 100) || (Convert.ToDouble(CbSSROnTime8.Text) < 0))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime8.Text = lastvalue;
                    }
                    else
                    {
                        // 99.9 × 10 gives 999 after Convert.ToUInt16 rounds away the
                        // floating-point error in the product.
                        double rssr8toni = Convert.ToDouble(CbSSROnTime8.Text) * 10;
                        // Slot 16 is the highest of the eight on-time slots, which run from 9 for
                        // relay 1 up to 16 for relay 8.
                        SetMaskValue(65535, Convert.ToUInt16(rssr8toni), 16);
                    }
                }
                catch (Exception)
                {

                    // Empty text is skipped without a message; other parse failures are reset to
                    // lastvalue.
                    if (CbSSROnTime8.Text != "")
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime8.Text = lastvalue;
                    }

                }
            }
        }
        
        //================================STISK KLAVESY===============================

        /// <summary>
        /// Relay 1 OC on time
        /// </summary>
        private void CbSSROnTime1_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key starts the check. All other keys, including the digits being
            // typed, pass through untouched, and the text is checked again when the box loses
            // focus.
            if (e.KeyCode == Keys.Enter)
            {
                // With allowwrite false, pressing Enter does nothing.
                if (allowwrite == true)
                {
                    try
                    {
                        // Same 0 to 100 rule as the selection and focus-loss checks; 100 is
                        // accepted, 101 is not.
                        if ((Convert.ToDouble(CbSSROnTime1.Text) > 100) || (Convert.ToDouble(CbSSROnTime1.Text) < 0))
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                            // Restores the text saved when CbSSROnTime1 last gained focus.
                            CbSSROnTime1.Text = lastvalue;
                        }
                        else
                        {
                            // "33.3" gives 333 after the scale by 10 and rounding.
                            double rssr1toni = Convert.ToDouble(CbSSROnTime1.Text) * 10;
                            // Relay 1 uses slot 9. The same value is sent again when the box later
                            // loses focus, because CbSSROnTime1_Leave repeats this check and call.
                            SetMaskValue(65535, Convert.ToUInt16(rssr1toni), 9);
                        }
                    }
                    catch (Exception)
                    {

                        // Pressing Enter on an empty box shows nothing and writes nothing.
                        if (CbSSROnTime1.Text != "")
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                            CbSSROnTime1.Text = lastvalue;
                        }

                    }
                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 2
        /// <summary>
        /// Relay 2 OC on time
        /// </summary>
        private void CbSSROnTime2_KeyDown(object sender, KeyEventArgs e)
        {
            // Relay 2 acts only on Enter; typing alone never writes.
            if (e.KeyCode == Keys.Enter)
            {
                // Nothing is checked or sent while allowwrite is false.
                if (allowwrite == true)
                {
                    try
                    {
                        // Same bounds as relay 1; "0" and "100" are the extreme accepted entries.
                        if ((Convert.ToDouble(CbSSROnTime2.Text) > 100) || (Convert.ToDouble(CbSSROnTime2.Text) < 0))
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                            // The out-of-range text is replaced by lastvalue before the user can
                            // leave the box.
                            CbSSROnTime2.Text = lastvalue;
                        }
                        else
                        {
                            // "1" becomes 10.
                            double rssr2toni = Convert.ToDouble(CbSSROnTime2.Text) * 10;
                            // Relay 2 uses slot 10. The same value is sent again on focus loss
                            // through CbSSROnTime2_Leave.
                            SetMaskValue(65535, Convert.ToUInt16(rssr2toni), 10);
                        }
                    }
                    catch (Exception)
                    {

                        // Empty text is tolerated silently, as in every other on-time check.
                        if (CbSSROnTime2.Text != "")
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                            CbSSROnTime2.Text = lastvalue;
                        }

                    }
                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 3
        /// <summary>
        /// Relay 3 OC time
        /// </summary>
        private void CbSSROnTime3_KeyDown(object sender, KeyEventArgs e)
        {
            // Relay 3 Enter-key check. Selection change and focus loss run the same check and
            // write to the same slot 11.
            if (e.KeyCode == Keys.Enter)
            {
                if (allowwrite == true)
                {
                    try
                    {
                        // Parse and bounds check; failures either warn here or fall to the catch.
                        if ((Convert.ToDouble(CbSSROnTime3.Text) > 100) || (Convert.ToDouble(CbSSROnTime3.Text) < 0))
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                            CbSSROnTime3.Text = lastvalue;
                        }
                        else
                        {
                            // Same scaling as the selection check, so pressing Enter and picking
                            // from the list give the same stored number for the same text.
                            double rssr3toni = Convert.ToDouble(CbSSROnTime3.Text) * 10;
                            // Slot 11 again, matching CbSSROnTime3_SelectedIndexChanged and
                            // CbSSROnTime3_Leave.
                            SetMaskValue(65535, Convert.ToUInt16(rssr3toni), 11);
                        }
                    }
                    catch (Exception)
                    {

                        // An empty box is ignored on Enter.
                        if (CbSSROnTime3.Text != "")
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                            CbSSROnTime3.Text = lastvalue;
                        }

                    }
                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 4
        /// <summary>
        /// Relay 4 OC time
        /// </summary>
        private void CbSSROnTime4_KeyDown(object sender, KeyEventArgs e)
        {
            // Relay 4 Enter-key check; other keys fall straight through.
            if (e.KeyCode == Keys.Enter)
            {
                if (allowwrite == true)
                {
                    try
                    {
                        // Text like "1e2" parses as 100 in scientific notation and is accepted.
                        if ((Convert.ToDouble(CbSSROnTime4.Text) > 100) || (Convert.ToDouble(CbSSROnTime4.Text) < 0))
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                            CbSSROnTime4.Text = lastvalue;
                        }
                        else
                        {
                            // Scaling by 10 keeps one decimal place; "2.5" becomes 25.
                            double rssr4toni = Convert.ToDouble(CbSSROnTime4.Text) * 10;
                            // Relay 4's slot 12.
                            SetMaskValue(65535, Convert.ToUInt16(rssr4toni), 12);
                        }
                    }
                    catch (Exception)
                    {

                        // Empty text: no message, no restore, no write.
                        if (CbSSROnTime4.Text != "")
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                            CbSSROnTime4.Text = lastvalue;
                        }

                    }
                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 5
        /// <summary>
        /// Relay 5 Oc time
        /// </summary>
        private void CbSSROnTime5_KeyDown(object sender, KeyEventArgs e)
        {
            // Relay 5 Enter-key check, gated by allowwrite.
            if (e.KeyCode == Keys.Enter)
            {
                if (allowwrite == true)
                {
                    try
                    {
                        // Values above 100 are refused here before any scaling.
                        if ((Convert.ToDouble(CbSSROnTime5.Text) > 100) || (Convert.ToDouble(CbSSROnTime5.Text) < 0))
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                            CbSSROnTime5.Text = lastvalue;
                        }
                        else
                        {
                            // "80" becomes 800.
                            double rssr5toni = Convert.ToDouble(CbSSROnTime5.Text) * 10;
                            // Relay 5's slot 13.
                            SetMaskValue(65535, Convert.ToUInt16(rssr5toni), 13);
                        }
                    }
                    catch (Exception)
                    {

                        // Blank input is skipped silently.
                        if (CbSSROnTime5.Text != "")
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                            CbSSROnTime5.Text = lastvalue;
                        }

                    }
                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 6
        /// <summary>
        /// Relay 6 OC time
        /// </summary>
        private void CbSSROnTime6_KeyDown(object sender, KeyEventArgs e)
        {
            // Relay 6 Enter-key check.
            if (e.KeyCode == Keys.Enter)
            {
                if (allowwrite == true)
                {
                    try
                    {
                        // A negative entry such as "-3" is rejected and reset.
                        if ((Convert.ToDouble(CbSSROnTime6.Text) > 100) || (Convert.ToDouble(CbSSROnTime6.Text) < 0))
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                            CbSSROnTime6.Text = lastvalue;
                        }
                        else
                        {
                            // "60.04" gives 600.4, which rounds to 600.
                            double rssr6toni = Convert.ToDouble(CbSSROnTime6.Text) * 10;
                            // Relay 6's slot 14.
                            SetMaskValue(65535, Convert.ToUInt16(rssr6toni), 14);
                        }
                    }
                    catch (Exception)
                    {

                        // Non-empty unparseable text is reset; empty text is not.
                        if (CbSSROnTime6.Text != "")
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                            CbSSROnTime6.Text = lastvalue;
                        }

                    }
                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 7
        /// <summary>
        /// Relay 7 OC time
        /// </summary>
        private void CbSSROnTime7_KeyDown(object sender, KeyEventArgs e)
        {
            // Relay 7 Enter-key check.
            if (e.KeyCode == Keys.Enter)
            {
                if (allowwrite == true)
                {
                    try
                    {
                        // Bounds check as above; "100.0" passes as 100.
                        if ((Convert.ToDouble(CbSSROnTime7.Text) > 100) || (Convert.ToDouble(CbSSROnTime7.Text) < 0))
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                            CbSSROnTime7.Text = lastvalue;
                        }
                        else
                        {
                            // "100.0" becomes 1000, the top stored value.
                            double rssr7toni = Convert.ToDouble(CbSSROnTime7.Text) * 10;
                            // Relay 7's slot 15.
                            SetMaskValue(65535, Convert.ToUInt16(rssr7toni), 15);
                        }
                    }
                    catch (Exception)
                    {

                        // Blank text stays blank without a write.
                        if (CbSSROnTime7.Text != "")
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                            CbSSROnTime7.Text = lastvalue;
                        }

                    }
                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 8
        /// <summary>
        /// Relay 8 OC time
        /// </summary>
        private void CbSSROnTime8_KeyDown(object sender, KeyEventArgs e)
        {
            // Relay 8 Enter-key check.
            if (e.KeyCode == Keys.Enter)
            {
                if (allowwrite == true)
                {
                    try
                    {
                        // "5" passes; "500" is refused.
                        if ((Convert.ToDouble(CbSSROnTime8.Text) > 100) || (Convert.ToDouble(CbSSROnTime8.Text) < 0))
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                            CbSSROnTime8.Text = lastvalue;
                        }
                        else
                        {
                            // "5" becomes 50.
                            double rssr8toni = Convert.ToDouble(CbSSROnTime8.Text) * 10;
                            // Relay 8's slot 16.
                            SetMaskValue(65535, Convert.ToUInt16(rssr8toni), 16);
                        }
                    }
                    catch (Exception)
                    {

                        // Only non-empty bad text triggers the warning and the reset.
                        if (CbSSROnTime8.Text != "")
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                            CbSSROnTime8.Text = lastvalue;
                        }

                    }
                }
            }
        }
        
        //==============ZAPIS POSLEDNI HODNOTY V IDONU DO LASTVALUE===============

        /// <summary>
        /// Relay 1 OC on time
        /// </summary>
        private void CbSSROnTime1_Enter(object sender, EventArgs e)
        {
            // Runs when the box gains focus and copies its current text into lastvalue. The
            // rejection paths of the relay 1 checks read it back.
            lastvalue = CbSSROnTime1.Text;
        }

        /// <summary>
        /// Relay 2 OC on time
        /// </summary>
        private void CbSSROnTime2_Enter(object sender, EventArgs e)
        {
            // Saves relay 2's text at focus time. Because lastvalue is shared, this overwrites
            // whatever another box saved earlier.
            lastvalue = CbSSROnTime2.Text;
        }

        /// <summary>
        /// Relay 3 OC on time
        /// </summary>
        private void CbSSROnTime3_Enter(object sender, EventArgs e)
        {
            // Saves relay 3's text; relay 3's three checks restore from it.
            lastvalue = CbSSROnTime3.Text;
        }

        /// <summary>
        /// Relay 4 OC on time
        /// </summary>
        private void CbSSROnTime4_Enter(object sender, EventArgs e)
        {
            // Saves relay 4's text for its rejection paths.
            lastvalue = CbSSROnTime4.Text;
        }

        /// <summary>
        /// Relay 5 OC on time
        /// </summary>
        private void CbSSROnTime5_Enter(object sender, EventArgs e)
        {
            // Saves relay 5's text for its rejection paths.
            lastvalue = CbSSROnTime5.Text;
        }

        /// <summary>
        /// Relay 6 OC on time
        /// </summary>
        private void CbSSROnTime6_Enter(object sender, EventArgs e)
        {
            // Saves relay 6's text for its rejection paths.
            lastvalue = CbSSROnTime6.Text;
        }

        /// <summary>
        /// Relay 7 OC on time
        /// </summary>
        private void CbSSROnTime7_Enter(object sender, EventArgs e)
        {
            // Saves relay 7's text for its rejection paths.
            lastvalue = CbSSROnTime7.Text;
        }

        /// <summary>
        /// Relay 8 OC on time
        /// </summary>
        private void CbSSROnTime8_Enter(object sender, EventArgs e)
        {
            // Saves relay 8's text for its rejection paths.
            lastvalue = CbSSROnTime8.Text;
        }
        //==============KONEC ZAPISU POSLEDNI HODNOTY V IDONU DO LASTVALUE===============
        #endregion


        //================================OPUSTENI COMBOBOXU===============================
        /// <summary>
        /// Relay 1 OC on time
        /// </summary>
        private void CbSSROnTime1_Leave(object sender, EventArgs e)
        {
            // Relay 1 check on focus loss. After Enter has already sent a value, this sends the
            // same value again if the text is unchanged.
            if (allowwrite == true)
            {
                try
                {
                    // A user who tabs away from "120" gets the warning here.
                    if ((Convert.ToDouble(CbSSROnTime1.Text) > 100) || (Convert.ToDouble(CbSSROnTime1.Text) < 0))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        // Restores the text from when the box gained focus; focus still moves on.
                        CbSSROnTime1.Text = lastvalue;
                    }
                    else
                    {
                        // "0.5" gives 5.
                        double rssr1toni = Convert.ToDouble(CbSSROnTime1.Text) * 10;
                        // Relay 1's slot 9, the same slot as the Enter-key check.
                        SetMaskValue(65535, Convert.ToUInt16(rssr1toni), 9);
                    }
                }
                catch (Exception)
                {

                    // Leaving an empty box writes nothing and shows nothing.
                    if (CbSSROnTime1.Text != "")
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime1.Text = lastvalue;
                    }

                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 2
        /// <summary>
        /// Relay 2 OC on time
        /// </summary>
        private void CbSSROnTime2_Leave(object sender, EventArgs e)
        {
            // Relay 2 check on focus loss.
            if (allowwrite == true)
            {
                try
                {
                    // Same 0 to 100 rule as the Enter-key check for relay 2.
                    if ((Convert.ToDouble(CbSSROnTime2.Text) > 100) || (Convert.ToDouble(CbSSROnTime2.Text) < 0))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        // Reset to relay 2's saved text.
                        CbSSROnTime2.Text = lastvalue;
                    }
                    else
                    {
                        // "10" becomes 100.
                        double rssr2toni = Convert.ToDouble(CbSSROnTime2.Text) * 10;
                        // Relay 2's slot 10.
                        SetMaskValue(65535, Convert.ToUInt16(rssr2toni), 10);
                    }
                }
                catch (Exception)
                {

                    // Empty text is passed over silently.
                    if (CbSSROnTime2.Text != "")
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime2.Text = lastvalue;
                    }

                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 3
        /// <summary>
        /// Relay 3 OC time
        /// </summary>
        private void CbSSROnTime3_Leave(object sender, EventArgs e)
        {
            // Relay 3 check on focus loss. After a selection change, this usually sends the same
            // value a second time.
            if (allowwrite == true)
            {
                try
                {
                    // Bounds check on the text present at focus loss.
                    if ((Convert.ToDouble(CbSSROnTime3.Text) > 100) || (Convert.ToDouble(CbSSROnTime3.Text) < 0))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime3.Text = lastvalue;
                    }
                    else
                    {
                        // "12.34" again gives 123, matching the other relay 3 checks.
                        double rssr3toni = Convert.ToDouble(CbSSROnTime3.Text) * 10;
                        // Relay 3's slot 11.
                        SetMaskValue(65535, Convert.ToUInt16(rssr3toni), 11);
                    }
                }
                catch (Exception)
                {

                    // An empty box is left without a warning.
                    if (CbSSROnTime3.Text != "")
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime3.Text = lastvalue;
                    }

                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 4
        /// <summary>
        /// Relay 4 OC time
        /// </summary>
        private void CbSSROnTime4_Leave(object sender, EventArgs e)
        {
            // Relay 4 check on focus loss.
            if (allowwrite == true)
            {
                try
                {
                    // Values outside 0 to 100 are refused.
                    if ((Convert.ToDouble(CbSSROnTime4.Text) > 100) || (Convert.ToDouble(CbSSROnTime4.Text) < 0))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime4.Text = lastvalue;
                    }
                    else
                    {
                        // "0.25" gives 2, because the midpoint 2.5 rounds to even.
                        double rssr4toni = Convert.ToDouble(CbSSROnTime4.Text) * 10;
                        // Relay 4's slot 12.
                        SetMaskValue(65535, Convert.ToUInt16(rssr4toni), 12);
                    }
                }
                catch (Exception)
                {

                    // Empty text is skipped.
                    if (CbSSROnTime4.Text != "")
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime4.Text = lastvalue;
                    }

                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 5
        /// <summary>
        /// Relay 5 Oc time
        /// </summary>
        private void CbSSROnTime5_Leave(object sender, EventArgs e)
        {
            // Relay 5 check on focus loss.
            if (allowwrite == true)
            {
                try
                {
                    // Bounds check; "-0.1" fails the lower bound.
                    if ((Convert.ToDouble(CbSSROnTime5.Text) > 100) || (Convert.ToDouble(CbSSROnTime5.Text) < 0))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime5.Text = lastvalue;
                    }
                    else
                    {
                        // "45.67" gives 457, as in the selection check.
                        double rssr5toni = Convert.ToDouble(CbSSROnTime5.Text) * 10;
                        // Relay 5's slot 13.
                        SetMaskValue(65535, Convert.ToUInt16(rssr5toni), 13);
                    }
                }
                catch (Exception)
                {

                    // Empty text is skipped.
                    if (CbSSROnTime5.Text != "")
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime5.Text = lastvalue;
                    }

                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 6
        /// <summary>
        /// Relay 6 OC time
        /// </summary>
        private void CbSSROnTime6_Leave(object sender, EventArgs e)
        {
            // Relay 6 check on focus loss.
            if (allowwrite == true)
            {
                try
                {
                    // "NaN" passes this comparison and is caught when the conversion overflows.
                    if ((Convert.ToDouble(CbSSROnTime6.Text) > 100) || (Convert.ToDouble(CbSSROnTime6.Text) < 0))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime6.Text = lastvalue;
                    }
                    else
                    {
                        // Scaled value for relay 6.
                        double rssr6toni = Convert.ToDouble(CbSSROnTime6.Text) * 10;
                        // Relay 6's slot 14.
                        SetMaskValue(65535, Convert.ToUInt16(rssr6toni), 14);
                    }
                }
                catch (Exception)
                {

                    // Empty text is skipped.
                    if (CbSSROnTime6.Text != "")
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime6.Text = lastvalue;
                    }

                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 7
        /// <summary>
        /// Relay 7 OC time
        /// </summary>
        private void CbSSROnTime7_Leave(object sender, EventArgs e)
        {
            // Relay 7 check on focus loss.
            if (allowwrite == true)
            {
                try
                {
                    // Bounds check for relay 7.
                    if ((Convert.ToDouble(CbSSROnTime7.Text) > 100) || (Convert.ToDouble(CbSSROnTime7.Text) < 0))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime7.Text = lastvalue;
                    }
                    else
                    {
                        // Scaled value for relay 7.
                        double rssr7toni = Convert.ToDouble(CbSSROnTime7.Text) * 10;
                        // Relay 7's slot 15.
                        SetMaskValue(65535, Convert.ToUInt16(rssr7toni), 15);
                    }
                }
                catch (Exception)
                {

                    // Empty text is skipped.
                    if (CbSSROnTime7.Text != "")
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime7.Text = lastvalue;
                    }

                }
            }
        }

        //nasatvi doby otevreni kontaktu pro rele 8
        /// <summary>
        /// Relay 8 OC time
        /// </summary>
        private void CbSSROnTime8_Leave(object sender, EventArgs e)
        {
            // Relay 8 check on focus loss.
            if (allowwrite == true)
            {
                try
                {
                    // Bounds check for relay 8.
                    if ((Convert.ToDouble(CbSSROnTime8.Text) > 100) || (Convert.ToDouble(CbSSROnTime8.Text) < 0))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime8.Text = lastvalue;
                    }
                    else
                    {
                        // Scaled value for relay 8.
                        double rssr8toni = Convert.ToDouble(CbSSROnTime8.Text) * 10;
                        // Relay 8's slot 16.
                        SetMaskValue(65535, Convert.ToUInt16(rssr8toni), 16);
                    }
                }
                catch (Exception)
                {

                    // Empty text is skipped.
                    if (CbSSROnTime8.Text != "")
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);

                        CbSSROnTime8.Text = lastvalue;
                    }

                }
            }
        }


        #region KOMBOBOXY LOGICKYCH STAVU
        //========================ZMENA RIDICIHO STAVU PRO SSR 1 OC===================

        /// <summary>
        /// OC Logic for Relay 1
        /// </summary>
        private void CbStartSSR1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relay 1 logic choice; nothing is written while allowwrite is false. The text checks
            // are exact and case-sensitive, so any other text, such as "oc on", writes nothing.
            if (allowwrite == true)
            {
                #region RELE 1
                // "None" writes 0 under bit value 256 (bit 8) of slot 6 and leaves slot 7
                // untouched. Relay 1's slot-7 bit therefore keeps whatever an earlier OC On or OC
                // Off left there.
                if (CbStartSSR1.Text == "None")
                {
                    //None
                    SetMaskValue(256, 0, 6);       //0      
                }

                // "OC On" writes 256 under 256 in slot 6, then 1 under bit value 1 (bit 0) in slot
                // 7. Slot 6 is always written first.
                if (CbStartSSR1.Text == "OC On")
                {
                    //OC-ON
                    SetMaskValue(256, 256, 6);     //256    
                    // Bit value 1 in slot 7 is relay 1's bit; its value is what separates On from
                    // Off.
                    SetMaskValue(1, 1, 7);         //1    
                }

                // "OC Off" sets the same slot-6 bit as "OC On" and differs only in writing 0 under
                // bit 1 of slot 7.
                if (CbStartSSR1.Text == "OC Off")
                {
                    //OC-OFF
                    SetMaskValue(256, 256, 6);     //256        
                    SetMaskValue(1, 0, 7);         //1        
                }
                #endregion
            }
        }

        //========================ZMENA RIDICIHO STAVU PRO SSR 2 OC===================

        //kombobox OC pro rele 2 v nastaveni kontaktni
        /// <summary>
        /// OC Logic for relay 2
        /// </summary>
        private void CbStartSSR2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relay 2 logic choice. Each bit value is relay 1's doubled: 512 (bit 9) in slot 6 and
            // 2 (bit 1) in slot 7.
            if (allowwrite == true)
            {
                // "None" clears only bit value 512 of slot 6.
                if (CbStartSSR2.Text == "None")
                {
                    //None
                    SetMaskValue(512, 0, 6);       //0      
                }

                // "OC On" sets bit value 512 in slot 6 and bit value 2 in slot 7.
                if (CbStartSSR2.Text == "OC On")
                {
                    //OC-ON
                    SetMaskValue(512, 512, 6);
                    SetMaskValue(2, 2, 7);
                }

                // "OC Off" sets bit value 512 in slot 6 and writes 0 under bit value 2 in slot 7.
                if (CbStartSSR2.Text == "OC Off")
                {
                    //OC-OFF
                    SetMaskValue(512, 512, 6);
                    SetMaskValue(2, 0, 7);
                }
            }
        }

        //========================ZMENA RIDICIHO STAVU PRO SSR 3 OC===================

        //kombobox OC pro rele 3 v nastaveni kontaktni
        /// <summary>
        /// OC Logic for relay 3
        /// </summary>
        private void CbStartSSR3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relay 3 logic choice using 1024 (bit 10) in slot 6 and 4 (bit 2) in slot 7.
            if (allowwrite == true)
            {
                // "None" writes 0 under bit value 1024 of slot 6 only.
                if (CbStartSSR3.Text == "None")
                {
                    //None
                    SetMaskValue(1024, 0, 6);       //0      
                }

                // "OC On" sets both of relay 3's bits.
                if (CbStartSSR3.Text == "OC On")
                {
                    //OC-ON
                    SetMaskValue(1024, 1024, 6);
                    SetMaskValue(4, 4, 7);
                }

                // "OC Off" sets bit value 1024 in slot 6 and clears bit value 4 in slot 7.
                if (CbStartSSR3.Text == "OC Off")
                {
                    //OC-OFF
                    SetMaskValue(1024, 1024, 6);
                    SetMaskValue(4, 0, 7);
                }
            }
        }

        //========================ZMENA RIDICIHO STAVU PRO SSR 4 OC===================

        //kombobox OC pro rele 4 v nastaveni kontaktni
        /// <summary>
        /// OC Logic for relay 4
        /// </summary>
        private void CbStartSSR4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relay 4 logic choice using 2048 (bit 11) and 8 (bit 3). In general, relay n uses 256
            // shifted left n−1 places in slot 6 and 1 shifted left n−1 places in slot 7.
            if (allowwrite == true)
            {
                // "None" clears bit value 2048 of slot 6 only.
                if (CbStartSSR4.Text == "None")
                {
                    //None
                    SetMaskValue(2048, 0, 6);       //0      
                }

                // "OC On" sets bit value 2048 in slot 6 and bit value 8 in slot 7.
                if (CbStartSSR4.Text == "OC On")
                {
                    //OC-ON
                    SetMaskValue(2048, 2048, 6);
                    SetMaskValue(8, 8, 7);
                }

                // "OC Off" sets bit value 2048 and writes 0 under bit value 8.
                if (CbStartSSR4.Text == "OC Off")
                {
                    //OC-OFF
                    SetMaskValue(2048, 2048, 6);
                    SetMaskValue(8, 0, 7);
                }
            }
        }

        //========================ZMENA RIDICIHO STAVU PRO SSR 5 OC===================

        //kombobox OC pro rele 5 v nastaveni kontaktni
        /// <summary>
        /// OC Logic for relay 5
        /// </summary>
        private void CbStartSSR5_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relay 5 logic choice using 4096 (bit 12) in slot 6 and 16 (bit 4) in slot 7, the
            // highest pair among these five boxes.
            if (allowwrite == true)
            {
                // "None" clears bit value 4096 of slot 6 only.
                if (CbStartSSR5.Text == "None")
                {
                    //None
                    SetMaskValue(4096, 0, 6);       //0      
                }

                // "OC On" sets bit value 4096 in slot 6 and bit value 16 in slot 7.
                if (CbStartSSR5.Text == "OC On")
                {
                    //OC-ON
                    SetMaskValue(4096, 4096, 6);
                    SetMaskValue(16, 16, 7);
                }

                // "OC Off" sets bit value 4096 in slot 6 and writes 0 under bit value 16 in slot
                // 7.
                if (CbStartSSR5.Text == "OC Off")
                {
                    //OC-OFF
                    SetMaskValue(4096, 4096, 6);
                    SetMaskValue(16, 0, 7);
                }
            }
        }
        #endregion       
    }
}
