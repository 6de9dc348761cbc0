/*
 * Edits the numeric settings of two remote channels: limits, a value, a step and two decimal-place
 * settings, and writes each one to a device register. Each box follows the same path. Its Enter
 * handler stores the current text in the shared lastvalue field. Pressing the Enter key, or
 * leaving the box, then parses the text as a double, tests it against a band built from an XOR of
 * two comparisons, converts it to a device count and passes it to SetValue or SetMaskValue
 * together with a register identifier, while holding the form's monitor. Input that is out of
 * range or cannot be parsed shows a message box, and in most handlers lastvalue is then put back
 * into the box. The two decimal-place boxes of a channel share one register, so a write from
 * either box reads both.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormUIxxxBL_fw_0205 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Enter and Leave both validate and send the same value. Confirming with Enter and then
        /// moving focus away writes the register twice with the same value.
        /// </summary>
        private void Tb_Rem0_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Enter key triggers validation. Every other key passes through
                // untouched, so typing on its own never writes to the device.
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR accepts exactly the values above -200 and up to 199.99. Both sides
                    // are true at or below -200, so the XOR is false; both are false above 199.99.
                    // Only the band in between gives true.
                    if ((Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Min.Text) <= -200))
                    {
                        // The lock on the form serialises this write with other register writes
                        // that lock on the same object.
                        Monitor.Enter(this);
                        // Scales the entry to hundredths for the device. For example, 12.34
                        // becomes 1234 and -199.99 becomes -19999. Convert.ToInt64 rounds the
                        // double to the nearest integer, and an exact half goes to the even
                        // neighbour, so a third decimal is rounded rather than cut off.
                        Int64 min = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100); // ziskam count z textboxu 
                        // minremote0 selects the register that receives the scaled count. SetValue
                        // is given the count in hundredths, not the displayed value.
                        SetValue(min, minremote0); // odeslu do zarizeni spravnou pozici
                        // lastvalue is updated only after SetValue returns. If SetValue throws,
                        // the catch restores the previously accepted text rather than the text
                        // just typed.
                        lastvalue = Tb_Rem0_Min.Text; // povodni hodnota v boxu+
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Shown for any value outside the accepted band. The previous text is then
                        // put back, so an invalid number is never sent.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons); // zobrazi hlasku v pripade
                        // Restoring the text means the box never shows a value the device did not
                        // receive.
                        Tb_Rem0_Min.Text = lastvalue;  // vrati puvodni hodnotu v boxu
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs whenever focus leaves the box, even if nothing was typed, so the current text is
        /// checked and sent again each time.
        /// </summary>
        private void Tb_Rem0_Min_Leave(object sender, EventArgs e)
        {
            // Uses the same validation and scaling as the Enter-key path, but without a key test.
            // Each loss of focus parses the text again, so an unchanged valid entry is sent to
            // minremote0 once more.
            try
            {
                if ((Convert.ToDouble(Tb_Rem0_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Min.Text) <= -200))
                {
                    Monitor.Enter(this);
                    // 199.99 * 100 may not be exactly 19999 as a double. The rounding in
                    // Convert.ToInt64 brings it to 19999, so the top of the band maps to the
                    // intended count.
                    Int64 min = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Min.Text) * 100);
                    SetValue(min, minremote0);
                    lastvalue = Tb_Rem0_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    // The box reverts on every rejected leave. Focus still moves on, but the
                    // invalid text is not kept.
                    Tb_Rem0_Min.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Stores the text shown when focus arrives, so that a rejected entry can be put back.
        /// lastvalue is one field shared by every box. This works only because each box's Enter
        /// handler runs before its own KeyDown and Leave handlers.
        /// </summary>
        private void Tb_Rem0_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_Max.Text;
        }

        /// <summary>
        /// Handles the maximum for the first channel. It is the same as the minimum handler except
        /// that the scaled count goes to the maxremote0 register. Nothing here compares it with the
        /// minimum box, so the two limits are validated independently.
        /// </summary>
        private void Tb_Rem0_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Worked cases: 250 makes both comparisons false, so it is rejected. -250
                    // makes both true, so it is rejected. 0 makes only the first true, so it is
                    // accepted.
                    if ((Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Max.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // The count format is the same as for the minimum, in hundredths; for
                        // example, -12.5 becomes -1250. Only the target register differs.
                        Int64 max = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text) * 100); // ziskam count z textboxu 
                        SetValue(max, maxremote0);  // odeslu do zarizeni spravnou pozici
                        // Stored only on success, so a later rejection of this box goes back to
                        // the last value that actually reached the device.
                        lastvalue = Tb_Rem0_Max.Text;  // povodni hodnota v boxu+
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons); // zobrazi hlasku v pripade
                        // lastvalue here is the text this box held when it gained focus, or the
                        // value it last sent, whichever was set most recently.
                        Tb_Rem0_Max.Text = lastvalue; // vrati puvodni hodnotu v boxu
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches parse failures and any failure of the write. Because lastvalue is
                // restored, the box shows the last text this box accepted.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the maximum KeyDown handler. It runs on each focus loss and resends
        /// the current text when it lies within the band.
        /// </summary>
        private void Tb_Rem0_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem0_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem0_Max.Text) <= -200))
                {
                    Monitor.Enter(this);
                    // Same hundredths scaling as the KeyDown path: 100 becomes 10000 and -0.5
                    // becomes -50.
                    Int64 max = Convert.ToInt64(Convert.ToDouble(Tb_Rem0_Max.Text) * 100);
                    SetValue(max, maxremote0);
                    // Remembering the sent text here lets a later rejected Enter-key attempt in
                    // the same box restore it.
                    lastvalue = Tb_Rem0_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    // Puts back the snapshot taken on focus, or the text of the last successful
                    // write from this box.
                    Tb_Rem0_Max.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the display-place text before editing. The set-place boxes write the same
        /// shared field, so the snapshot always belongs to whichever box gained focus last.
        /// </summary>
        private void Tb_Rem0_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_ShowPlace.Text;
        }

        /// <summary>
        /// Writes the display decimal places of the first channel. Its partner box feeds the same
        /// register, so this handler reads that box as well and sends the pair together.
        /// </summary>
        private void Tb_Rem0_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Only 0 to 2 places are accepted here. A fractional entry such as
                    // 1.6 is rounded by Convert.ToInt64 to 2 before packing.
                    if ((Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem0_ShowPlace.Text) < 0))
                    {
                        // Here the lock is released in a finally block. An exception from either
                        // parse or from SetValue still frees the lock before the outer catch shows
                        // the message.
                        Monitor.Enter(this);
                        try
                        {
                        // The value has passed the 0-to-2 test, so Convert.ToInt64 yields 0, 1 or
                        // 2, and the cast to Int16 loses nothing. For example, 1.4 rounds to 1.
                        Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text)); // ziskam count z textboxu 
                        // The other place box is read as well because both settings share one
                        // register. If that box is empty or not numeric, the write fails with the
                        // same message even though the edited box is valid.
                        Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text)); // ziskam count z textboxu 
                        // Packs both decimal-place settings into one register value: the set-point
                        // places go in the high byte and the display places in the low byte. For
                        // example, SetPlace 2 and ShowPlace 1 give (2 << 8) + 1 = 513, which is
                        // 0x0201.
                        Int64 value = (Convert.ToInt16((setPlace) << 8) + (Convert.ToInt16(showPlace)));  // "bitova maska posunuti" - showPlace + (setPlace<<8)
                        // SetValue is given the whole packed word. The step handlers instead use
                        // SetMaskValue with a byte mask.
                        SetValue(value, decplaces3);
                        // Updated only after the packed write succeeds, so a failure leaves the
                        // earlier text to be restored.
                        lastvalue = Tb_Rem0_ShowPlace.Text;  // povodni hodnota v boxu+
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The message and caption match the range test, where 0 and 2 are both
                        // accepted.
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons); // zobrazi hlasku v pripade
                        // Restores this box only. The partner set-place box keeps whatever it
                        // currently shows.
                        Tb_Rem0_ShowPlace.Text = lastvalue; // vrati puvodni hodnotu v boxu
                    }
                }
            }
            catch (Exception ex)
            {
                // lastvalue was captured when this box gained focus, so the revert shows this
                // box's own earlier text, not its partner's.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the display-place KeyDown handler. It reads both place boxes and
        /// rewrites decplaces3 on every focus loss that passes the range test.
        /// </summary>
        private void Tb_Rem0_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Worked cases: 0 gives true XOR false and is accepted. -1 gives true XOR true and
                // is rejected. 3 gives false XOR false and is rejected.
                if ((Convert.ToDouble(Tb_Rem0_ShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem0_ShowPlace.Text) < 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    // Example trace: ShowPlace "2" with SetPlace "0" packs to (0 << 8) + 2 = 2.
                    Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                    Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                    // The high byte carries the set-point places and the low byte carries the
                    // display places. A change to this layout must be made in every place handler
                    // together, because each one rewrites the whole register.
                    Int64 value = (Convert.ToInt16((setPlace) << 8) + (Convert.ToInt16(showPlace)));
                    SetValue(value, decplaces3);
                    // Recorded after the write, as in the KeyDown path.
                    lastvalue = Tb_Rem0_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Puts back the focus-time text of this box after an out-of-range entry.
                    Tb_Rem0_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the set-place text on focus, for the revert in the KeyDown and Leave handlers
        /// of this box.
        /// </summary>
        private void Tb_Rem0_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem0_SetPlace.Text;
        }

        /// <summary>
        /// Writes the set-point decimal places of the first channel. It mirrors the display-place
        /// handler and must build the same packed layout, or the two boxes would give each byte
        /// different meanings.
        /// </summary>
        private void Tb_Rem0_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts 0 through 2 inclusive, with the same XOR test as the display-place
                    // box. For example, 2.5 fails both comparisons and is rejected.
                    if ((Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem0_SetPlace.Text) < 0))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Same packing as the display-place handlers. Editing either box rewrites
                        // the whole register from the current text of both boxes.
                        Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text)); // ziskam count z textboxu 
                        // Example trace: SetPlace 1 and ShowPlace 2 give (1 << 8) + 2 = 258, which
                        // is 0x0102.
                        Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                        Int64 value = (Convert.ToInt16((setPlace) << 8) + (Convert.ToInt16(showPlace)));
                        // decplaces3 is the same register that the display-place handlers of this
                        // channel write.
                        SetValue(value, decplaces3);
                        lastvalue = Tb_Rem0_SetPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the focus-time text of this box after a rejected Enter-key
                        // entry.
                        Tb_Rem0_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Reached when either place box holds text that cannot be parsed, since both are
                // read inside the try.
                Tb_Rem0_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the set-place KeyDown handler. It rewrites the packed register from
        /// both boxes on each valid focus loss.
        /// </summary>
        private void Tb_Rem0_SetPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem0_SetPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem0_SetPlace.Text) < 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_ShowPlace.Text));
                    Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem0_SetPlace.Text));
                    // Example trace: SetPlace 2 and ShowPlace 2 give 512 + 2 = 514, which is
                    // 0x0202.
                    Int64 value = (Convert.ToInt16((setPlace) << 8) + (Convert.ToInt16(showPlace)));
                    SetValue(value, decplaces3);
                    // Stored once the packed write has returned.
                    lastvalue = Tb_Rem0_SetPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Reverts to the snapshot taken when the box gained focus.
                    Tb_Rem0_SetPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem0_SetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the value text of the second channel on focus, for restoring it after a
        /// rejection.
        /// </summary>
        private void Tb_Rem1_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Value.Text;
        }

        /// <summary>
        /// Sends the value of the second channel to the remote1 register. It uses the same ±199.99
        /// band and hundredths scaling as the limit boxes.
        /// </summary>
        private void Tb_Rem1_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The MaxLength set by the set-place handler of this channel only limits how
                    // many characters can be typed. This range test is still what decides whether
                    // the value is sent.
                    if ((Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Value.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100);
                        // The value is sent as hundredths, in the same way as the limits, so 50.5
                        // becomes 5050.
                        SetValue(value, remote1);
                        // Remembered after the write so that a later rejection goes back to the
                        // value the device holds.
                        lastvalue = Tb_Rem1_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the earlier text, so an out-of-range value never stays in the
                        // box.
                        Tb_Rem1_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                // Handles unparsable text the same way as an out-of-range number, with the same
                // message and a revert.
                Tb_Rem1_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the value KeyDown handler. It resends the current text to remote1
        /// each time focus leaves a valid entry.
        /// </summary>
        private void Tb_Rem1_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem1_Value.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Value.Text) <= -200))
                {
                    Monitor.Enter(this);
                    // Example: -199.99 becomes -19999 and 0.01 becomes 1.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Value.Text) * 100);
                    SetValue(value, remote1);
                    lastvalue = Tb_Rem1_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Reverts the value box after a rejected leave.
                    Tb_Rem1_Value.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the step text on focus.
        /// </summary>
        private void Tb_Rem1_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Step.Text;
        }

        /// <summary>
        /// Writes the step of the second channel into the high byte of the step2 register through
        /// SetMaskValue, which is given a mask, the shifted value and the register identifier.
        /// </summary>
        private void Tb_Rem1_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Same XOR band test as for the limits, here above 0 and up to 2.55. Zero and
                    // negative steps fall into the rejection branch.
                    if ((Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem1_Step.Text) <= 0))
                    {
                        // The lock here is taken with no finally block, as in the limit handlers.
                        Monitor.Enter(this);
                        // Scales the step to hundredths and moves it into the high byte. For
                        // example, 1.50 becomes 150, and 150 << 8 = 38400. The accepted range of 0
                        // to 2.55 keeps the count at 255 or less, so it fits in one byte.
                        UInt16 tep39 = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100)) << 8);
                        // 65280 is 0xFF00, which covers only the high byte of the 16-bit register,
                        // the byte that tep39 was shifted into.
                        SetMaskValue(65280,tep39, step2);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // For example, 3 fails both comparisons and -0.5 passes both, so each of
                        // them lands in this branch.
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached for text that cannot be parsed, such as letters, and for any exception
                // raised inside the try.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Leave counterpart of the step KeyDown handler, using the same mask and the same
        /// register.
        /// </summary>
        private void Tb_Rem1_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // Worked case: 0.01 passes the test, scales to the count 1, and is shifted to 256,
                // which is 0x0100.
                if ((Convert.ToDouble(Tb_Rem1_Step.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Rem1_Step.Text) <= 0))
                {
                    Monitor.Enter(this);
                    // The same high-byte scaling as on Enter. The low byte of the step register is
                    // left to the mask.
                    UInt16 step = (UInt16)((Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Step.Text) * 100)) << 8);
                    // The arguments are the mask first, then the shifted step, then the register.
                    // The arithmetic is identical to the KeyDown path.
                    SetMaskValue(65280, step, step2);
                    // Remembered only after a successful write, so a later rejection goes back to
                    // the last value that was sent.
                    lastvalue = Tb_Rem1_Step.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Reverts to the text captured on focus or to the last step that was sent.
                    Tb_Rem1_Step.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the minimum text of the second channel on focus.
        /// </summary>
        private void Tb_Rem1_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Min.Text;
        }

        /// <summary>
        /// Writes the minimum of the second channel to minremote1. The text is parsed and scaled as
        /// for the limits of the first channel.
        /// </summary>
        private void Tb_Rem1_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Worked cases: 199.99 is accepted, 200 fails both comparisons, and -200
                    // passes both, so the last two are rejected.
                    if ((Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Min.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // Example: -50 becomes -5000 and 12.345 becomes 1234 or 1235, depending on
                        // how the product rounds.
                        Int64 min = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text) * 100);
                        SetValue(min, minremote1);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Leave counterpart of the second channel's minimum KeyDown handler. It resends the
        /// current text on each valid focus loss.
        /// </summary>
        private void Tb_Rem1_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem1_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Min.Text) <= -200))
                {
                    Monitor.Enter(this);
                    Int64 min = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Min.Text) * 100);
                    // The same hundredths count that the KeyDown path sends, written to the same
                    // minremote1 register.
                    SetValue(min, minremote1);
                    // Stored after the write, so a rejected leave later restores the value the
                    // device holds.
                    lastvalue = Tb_Rem1_Min.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Reverts to the snapshot taken when focus arrived or after the last
                    // successful leave.
                    Tb_Rem1_Min.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the maximum text of the second channel on focus.
        /// </summary>
        private void Tb_Rem1_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_Max.Text;
        }

        /// <summary>
        /// Writes the maximum of the second channel to maxremote1, with the same band and scaling
        /// as its minimum.
        /// </summary>
        private void Tb_Rem1_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Max.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        Int64 max = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text) * 100);
                        // Example: 150 becomes 15000 and is sent as a count, not as text.
                        SetValue(max, maxremote1);
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Leave counterpart of the second channel's maximum KeyDown handler.
        /// </summary>
        private void Tb_Rem1_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem1_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem1_Max.Text) <= -200))
                {
                    Monitor.Enter(this);
                    Int64 max = Convert.ToInt64(Convert.ToDouble(Tb_Rem1_Max.Text) * 100);
                    // maxremote1 receives the scaled count; for example, 0.5 becomes 50.
                    SetValue(max, maxremote1);
                    lastvalue = Tb_Rem1_Max.Text;
                    Monitor.Exit(this);
                }

                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Puts back the earlier text after a rejected leave.
                    Tb_Rem1_Max.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the display-place text of the second channel on focus.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_ShowPlace.Text;
        }

        /// <summary>
        /// Writes the display decimal places of the second channel. As for the first channel, it
        /// reads both place boxes and packs them into one word.
        /// </summary>
        private void Tb_Rem1_ShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem1_ShowPlace.Text) < 0))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                        // The partner set-place box of the second channel is read inside the same
                        // try, so its parse failure also ends in the catch.
                        Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                        // The same packing as for Rem0, but written to decplaces4.
                        Int64 value = (Convert.ToInt16((setPlace) << 8) + (Convert.ToInt16(showPlace)));
                        // decplaces4 is the register that holds the packed pair for the second
                        // channel.
                        SetValue(value, decplaces4);
                        lastvalue = Tb_Rem1_ShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Rem1_ShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the second channel's display-place KeyDown handler.
        /// </summary>
        private void Tb_Rem1_ShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem1_ShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem1_ShowPlace.Text) < 0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                    Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                    // Example trace: SetPlace 1 and ShowPlace 0 give 256.
                    Int64 value = (Convert.ToInt16((setPlace) << 8) + (Convert.ToInt16(showPlace)));
                    SetValue(value, decplaces4);
                    lastvalue = Tb_Rem1_ShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Restores the focus-time text of this box after an out-of-range entry.
                    Tb_Rem1_ShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_ShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the set-place text of the second channel on focus.
        /// </summary>
        private void Tb_Rem1_SetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Rem1_SetPlace.Text;
        }

        /// <summary>
        /// Besides writing the packed decimal places to decplaces4, this handler resizes the second
        /// channel's value box, so the character limit follows the chosen set-point precision.
        /// </summary>
        private void Tb_Rem1_SetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Rem1_SetPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Rem1_SetPlace.Text) < 0))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        Int16 showPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_ShowPlace.Text));
                        Int16 setPlace = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Rem1_SetPlace.Text));
                        // Example trace: SetPlace 2 and ShowPlace 1 give 513, the same value as in
                        // the first channel's example, but sent to a different register.
                        Int64 value = (Convert.ToInt16((setPlace) << 8) + (Convert.ToInt16(showPlace)));
                        SetValue(value, decplaces4);
                        // Recorded before MaxLength is adjusted, so the snapshot reflects the
                        // value just sent.
                        lastvalue = Tb_Rem1_SetPlace.Text;

                        // MaxLength follows the set-point decimal places so that the widest
                        // accepted value still fits. "-199.99" is 7 characters, "-199.9" is 6 and
                        // "-199" is 5. The string comparison only matches text typed exactly as 2,
                        // 1 or 0.
                        if (Tb_Rem1_SetPlace.Text == "2")
                        {
                            // MaxLength only limits what the user types. Text that is already
                            // longer, or that is set from code, is not cut.
                            Tb_Rem1_Value.MaxLength = 7;
                        }
                        else if (Tb_Rem1_SetPlace.Text == "1")
                        {
                            Tb_Rem1_Value.MaxLength = 6;
                        }
                        else if (Tb_Rem1_SetPlace.Text == "0")
                        {
                            Tb_Rem1_Value.MaxLength = 5;
                        }

                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts the set-place box after a rejected entry. MaxLength is left as
                        // it was.
                        Tb_Rem1_SetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Also reached when the display-place partner box cannot be parsed, in which case
                // no write and no MaxLength change take place.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem1_SetPlace.Text = lastvalue;
            }
        }
	}
}
