/*
 * Event handlers for the temperature page of a Windows Forms form that turn text-box entries into
 * integer values and pass them to SetValue or SetMaskValue with a per-field target. Every field
 * follows one cycle: its Enter handler saves the current text in the shared lastvalue field. A
 * Return key press or leaving the box then parses the text with the current culture, range-checks
 * it, scales or packs it, and writes it while holding the form's monitor. Temperatures are sent as
 * hundredths and the step goes through a masked write. The two decimal-place boxes share one
 * target that holds both settings. Invalid or unparsable text shows a message box and puts
 * lastvalue back in the box.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{

    public partial class FormUIxxxBL_fw_0218 : Form
    {
        /// <summary>
        /// Commits the show-place setting when focus leaves the box, and re-reads the set-place box
        /// so that the packed pair sent to decplaces1 always carries both current settings.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Leave(object sender, EventArgs e)
        {
            // Every exception raised inside, from parsing either box, the cast or the packing,
            // ends in the catch below, which shows the same warning as an out-of-range value.
            try
            {
                // The check keeps the value from 0 to 2. Text that does not parse as a double throws
                // FormatException, which the catch turns into the same warning. Parsing uses the
                // current culture, so the decimal separator follows the Windows settings, as the
                // comma in the message shows.
                if (System.Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0)
                {
                    // The form's own monitor is held while the packed value is written.
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    // Convert.ToInt64 on a double rounds to the nearest integer, with halves going
                    // to the even neighbour. So 1.5 gives 2, 2.5 gives 2, and 0.4 gives 0.
                    short real = (short)Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                    // Only this box's text was range-checked. The set-place text is parsed as it
                    // stands, and if it does not parse, the catch restores this box and not the
                    // set-place box.
                    short desired = (short)Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                    // The set value goes in the high byte and the show value in the low byte. For
                    // example, desired 1 and real 2 give (1 << 8) + 2 = 258. Convert.ToInt16
                    // throws OverflowException once desired << 8 exceeds 32767. That exception
                    // lands in the catch below, which shows the warning and restores the text.
                    Int64 value = Convert.ToInt16(desired << 8) + Convert.ToInt16(real);
                    // Both decimal-place boxes write to the same decplaces1 target. For that
                    // reason each handler re-reads both text boxes and sends the full packed pair,
                    // not just the one that changed.
                    SetValue(value, decplaces1);
                    // On success the accepted text becomes the value restored by the next invalid
                    // entry.
                    lastvalue = Tb_Temperature_DecShowPlace.Text;

                    }
                    finally
                    {
                    // Because the release sits in a finally, the monitor is given up before the
                    // outer catch runs, even when the packing overflows or SetValue throws.
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    // This path is taken for text that parses but lies outside 0..2, for example 3
                    // or -1. Text that does not parse never reaches it.
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // Restoring the text writes nothing. The target keeps whatever was last sent
                    // to it.
                    Tb_Temperature_DecShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                // This covers empty or non-numeric text and overflow during packing. The box is
                // reset to lastvalue.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// The text is saved on entry so an invalid edit can be undone. The same lastvalue field is
        /// shared by every box on this page.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_DecSetPlace.Text;
        }

        // --------- menu Temperature ----------
        private void Tb_Temperature_DecSetPlace_KeyDown(object sender, KeyEventArgs e)
        {
            // The try wraps the key test as well, so any key press is harmless. Only Return
            // reaches the parsing that can throw.
            try
            {
                // Only the Return key commits the value. Other keys pass through and are handled
                // by the text box as usual.
                if (e.KeyCode == Keys.Return)
                {
                    // This is the same 0..2 rule and packing as the Leave handler, so Return and
                    // leaving the box store the same register value.
                    if (System.Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0)
                    {
                        // The lock and its finally mirror the Leave handlers of both decimal-place
                        // boxes, so all three writers to decplaces1 hold the same monitor.
                        System.Threading.Monitor.Enter(this);
                        try
                        {

                        // The show-place value comes from the other box and is not range-checked
                        // here. For example, a show-place text of 1 with set-place 2 packs to (2
                        // << 8) + 1 = 513.
                        short real = (short)Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                        short desired = (short)Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                        // This packs the value as described in the Leave handler: the set value in
                        // the high byte and the show value in the low byte.
                        Int64 value = Convert.ToInt16(desired << 8) + Convert.ToInt16(real);
                        // The whole 16-bit pair is sent, so a Return here also re-sends the
                        // current show-place setting.
                        SetValue(value, decplaces1);
                        // Saving the accepted text means that a later rejection in this box,
                        // including in its Leave handler, falls back to this value instead of the
                        // text seen on Enter.
                        lastvalue = Tb_Temperature_DecSetPlace.Text;

                        }
                        finally
                        {
                        System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // The restored text is still in the box when focus leaves, so the Leave
                        // handler parses it and sends it again if it is in range.
                        Tb_Temperature_DecSetPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // This is reached when either box holds text that does not parse, for example an
                // empty box, or when the shifted set value overflows a short.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_DecSetPlace.Text = lastvalue;
            }

        }

        /// <summary>
        /// This commits when focus leaves the box, so a value confirmed with Return is written a
        /// second time when the box loses focus.
        /// </summary>
        private void Tb_Temperature_DecSetPlace_Leave(object sender, EventArgs e)
        {
            // The same validation, packing and locking as the KeyDown handler, but it runs on
            // every focus loss and not just on Return.
            try
            {
                // The limits are 0 and 2. Parsing or packing errors fall through to the catch.
                if (System.Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) <= 2 && System.Convert.ToDouble(Tb_Temperature_DecSetPlace.Text) >= 0)
                {
                    System.Threading.Monitor.Enter(this);
                    try
                    {

                    // The show-place box is read unchecked here too. For example, set 0 with show
                    // 2 gives (0 << 8) + 2 = 2.
                    short real = (short)Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                    short desired = (short)Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                    Int64 value = Convert.ToInt16(desired << 8) + Convert.ToInt16(real);
                    // This sends the same packed value to decplaces1 that the DecShowPlace Leave
                    // handler would build from the same two texts.
                    SetValue(value, decplaces1);
                    // This becomes the fallback text if the box is entered again and then given
                    // invalid text before Enter fires.
                    lastvalue = Tb_Temperature_DecSetPlace.Text;

                    }
                    finally
                    {
                    System.Threading.Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // The rejected text is replaced by lastvalue, which is the text saved on Enter
                    // or after the last accepted Return.
                    Tb_Temperature_DecSetPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_DecSetPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the minimum temperature text before editing, so a rejected entry can be put back.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp_Min.Text;
        }


        /// <summary>
        /// The minimum temperature is stored as hundredths of a degree, after the range check that
        /// the other temperature fields share.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys.Return and Keys.Enter share the same value, so both the main Enter key and
                // the numeric keypad Enter key commit.
                if (e.KeyCode == Keys.Return)
                {
                    // The two comparisons are combined with XOR, so the test passes only when
                    // exactly one of them holds, which means -200 < x <= 199.99. At -200 both are
                    // true and the value is rejected. At -199.99 only the first is true, so it is
                    // accepted. At 200 neither is true, so it is rejected.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99) ^
                        (System.Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200))
                    {
                        // The monitor is held only for the scaling, the write and the fallback
                        // update.
                        System.Threading.Monitor.Enter(this);

                        // The value is scaled by 100 and rounded half-to-even. For example, 21.5
                        // gives 2150, and -12.345 gives -1234.5, which rounds to -1234.
                        Int64 value = Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                        // For the upper limit, 199.99 scales to 19999 after rounding, and the
                        // lowest accepted inputs scale to about -19999 or -20000.
                        SetValue(value, mintemp);
                        lastvalue = Tb_Temperature_SetTemp_Min.Text;

                        // The monitor is released before returning from the handler.
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        // The message shows a comma as the decimal separator whatever the current
                        // culture is, while the parsing itself follows the culture.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Only the text is reset. Nothing is written to mintemp on this path.
                        Tb_Temperature_SetTemp_Min.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Non-numeric or empty text throws FormatException when it is parsed. The box then
                // falls back to the text saved on Enter or after the last accepted write.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp_Min.Text = lastvalue;
            }

        }

        /// <summary>
        /// Commits the minimum temperature when focus leaves the box, with the same range check and
        /// scaling as the Return path.
        /// </summary>
        private void Tb_Temperature_SetTemp_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                // This accepts -200 < x <= 199.99, using the same XOR test as the KeyDown handler.
                if ((System.Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= 199.99) ^
                    (System.Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) <= -200))
                {
                    // The lock is taken only after the range check passes. Rejected values never
                    // touch the monitor.
                    System.Threading.Monitor.Enter(this);

                    // Hundredths of a degree: for example, 5.25 gives 525.
                    Int64 value = Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetTemp_Min.Text) * 100);
                    // The rounded hundredths value is passed as Int64, so the full -19999..19999
                    // range reaches SetValue with its sign.
                    SetValue(value, mintemp);

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Out-of-range text, for example 250 or -300, gets the same warning as text
                    // that does not parse.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp_Min.Text = lastvalue;

            }
        }

        /// <summary>
        /// Saves the maximum temperature text for restoring after a rejected entry.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp_Max.Text;
        }

        /// <summary>
        /// This is the maximum temperature, with the same range and x100 scaling as the minimum.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts -200 < x <= 199.99. Nothing here compares the maximum with
                    // the minimum, so each limit is checked on its own.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99) ^
                        (System.Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);

                        // For example, 80 becomes 8000 before it is written to maxtemp.
                        Int64 value = Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                        // This writes to maxtemp, the only difference from the minimum handler
                        // apart from the text box it reads.
                        SetValue(value, maxtemp);
                        lastvalue = Tb_Temperature_SetTemp_Max.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetTemp_Max.Text = lastvalue;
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
                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the maximum temperature when focus leaves the box, which repeats any value
        /// already sent with Return.
        /// </summary>
        private void Tb_Temperature_SetTemp_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= 199.99) ^
                   (System.Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);

                    // Convert.ToInt64 rounds rather than truncates. For example, 23.456 scales to
                    // 2345.6 and becomes 2346.
                    Int64 value = Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetTemp_Max.Text) * 100);
                    SetValue(value, maxtemp);
                    // Updating lastvalue here makes the just-committed text the fallback for the
                    // next rejection.
                    lastvalue = Tb_Temperature_SetTemp_Max.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the correction text before editing. lastvalue is shared, so it must be refreshed
        /// on each Enter before any reset can use it.
        /// </summary>
        private void Tb_Temperature_Corr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_Corr.Text;
        }

        /// <summary>
        /// The correction value uses the shared -200 &lt; x &lt;= 199.99 range and is stored x100,
        /// so negative corrections go through as negative integers. For example, -1.5 gives -150.
        /// </summary>
        private void Tb_Temperature_Corr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The check is the same as for the temperatures, so a correction as large as
                    // 199.99 in either direction is accepted.
                    if ((System.Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99) ^
                        (System.Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);

                        // For example, 0.75 becomes 75.
                        Int64 value = Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                        // The signed hundredths value goes to corrtemp. For example, -0.3 becomes
                        // -30.
                        SetValue(value, corrtemp);
                        lastvalue = Tb_Temperature_Corr.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_Corr.Text = lastvalue;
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
                Tb_Temperature_Corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the correction when focus leaves the box, using the same range and scaling as
        /// the Return path.
        /// </summary>
        private void Tb_Temperature_Corr_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Tb_Temperature_Corr.Text) <= 199.99) ^
                    (System.Convert.ToDouble(Tb_Temperature_Corr.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);

                    // Rounding applies here as well. For example, 0.125 gives 12.5, which rounds
                    // to 12 because halves go to the even neighbour.
                    Int64 value = Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_Corr.Text) * 100);
                    SetValue(value, corrtemp);
                    lastvalue = Tb_Temperature_Corr.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_Corr.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Corr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the step text before editing, for the same fallback as the other fields.
        /// </summary>
        private void Tb_Temperature_Step_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_Step.Text;
        }

        /// <summary>
        /// The step is scaled x100 and then narrowed to 16 bits without a checked context. For
        /// example, 0.5 gives 50.
        /// </summary>
        private void Tb_Temperature_Step_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts -0.01 < x <= 2.55. For example, 0 and 2.55 pass, while 2.56
                    // and -0.01 are rejected.
                    if ((System.Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55) ^
                        (System.Convert.ToDouble(Tb_Temperature_Step.Text) <= -0.01))
                    {
                        System.Threading.Monitor.Enter(this);

                        // The cast to UInt16 keeps the low 16 bits of the rounded Int64.
                        UInt16 value = (UInt16)Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                        // The value is passed with mask 0x00FF, so the write is a masked update of
                        // step1 and not a plain SetValue.
                        SetMaskValue(0x00FF, value, step1);
                        // The committed step text becomes the fallback, as in the other KeyDown
                        // handlers.
                        lastvalue = Tb_Temperature_Step.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_Step.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the step when focus leaves the box, using the same range, scaling and masked
        /// write as the Return path.
        /// </summary>
        private void Tb_Temperature_Step_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same bounds as the KeyDown handler. The largest accepted value, 2.55, scales
                // to 255, which fits in the low 8 bits covered by the 0x00FF mask.
                if ((System.Convert.ToDouble(Tb_Temperature_Step.Text) <= 2.55) ^
                    (System.Convert.ToDouble(Tb_Temperature_Step.Text) <= -0.01))
                {
                    System.Threading.Monitor.Enter(this);

                    // This matches the KeyDown handler: 1.25 gives 125 before the masked write.
                    UInt16 value = (UInt16)Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_Step.Text) * 100);
                    // In double arithmetic 2.55 * 100 lands just below 255, so the rounding in
                    // Convert.ToInt64 is what yields 255. A plain cast would give 254.
                    SetMaskValue(0x00FF, value, step1);
                    // The accepted text becomes the fallback for the next invalid entry.
                    lastvalue = Tb_Temperature_Step.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_Step.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_Step.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the outdoor setpoint text so a rejected entry can be put back.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp.Text;
        }

        /// <summary>
        /// The outdoor setpoint uses the common range check and x100 scaling.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < x <= 199.99, using the XOR pattern shared by all the
                    // temperature fields.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99) ^
                        (System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);

                        // For example, -15 becomes -1500.
                        Int64 value = Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                        // The hundredths value goes to setoutsidetemp. Return commits it, and the
                        // later Leave writes it again.
                        SetValue(value, setoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetOutsideTemp.Text = lastvalue;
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
                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the outdoor setpoint when focus leaves the box.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= 199.99) ^
                    (System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);

                    // For example, 12.34 becomes 1234, the same result as from the Return path.
                    Int64 value = Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp.Text) * 100);
                    SetValue(value, setoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the outdoor minimum text before editing.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;
        }

        /// <summary>
        /// The minimum outdoor temperature is checked and scaled like the other temperatures.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range is the same as for the other temperatures, with no check against
                    // the outdoor maximum or the setpoint.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99) ^
                        (System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);

                        // For example, -20.5 becomes -2050.
                        Int64 value = Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                        // The signed hundredths value goes to minoutsidetemp.
                        SetValue(value, minoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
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
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the outdoor minimum when focus leaves the box.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= 199.99) ^
                    (System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);

                    // For example, -5 becomes -500 before the write.
                    Int64 value = Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Min.Text) * 100);
                    SetValue(value, minoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Min.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Min.Text = lastvalue;
            }


        }

        /// <summary>
        /// Saves the outdoor maximum text before editing.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;
        }

        /// <summary>
        /// The maximum outdoor temperature is checked and scaled like the other temperatures.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The same -200 < x <= 199.99 acceptance as the other temperature boxes.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99) ^
                        (System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);

                        // For example, 18 becomes 1800.
                        Int64 value = Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                        // The hundredths value goes to maxoutsidetemp.
                        SetValue(value, maxoutsidetemp);
                        lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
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
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the outdoor maximum when focus leaves the box.
        /// </summary>
        private void Tb_Temperature_SetOutsideTemp_Max_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= 199.99) ^
                    (System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);

                    // For example, 30.1 becomes 3010. 30.1 * 100 is not exact in double
                    // arithmetic, and rounding brings it to 3010.
                    Int64 value = Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetOutsideTemp_Max.Text) * 100);
                    SetValue(value, maxoutsidetemp);
                    lastvalue = Tb_Temperature_SetOutsideTemp_Max.Text;

                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetOutsideTemp_Max.Text = lastvalue;

            }
        }

        /// <summary>
        /// Saves the hot-water setpoint text before editing, so a rejected Return can put it back.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDHWTemp.Text;
        }

        /// <summary>
        /// The hot-water setpoint is committed with Return, using the same range and x100 scaling.
        /// </summary>
        private void Tb_Temperature_SetDHWTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -200 < x <= 199.99 like the other temperatures, so negative
                    // hot-water setpoints pass this check.
                    if ((System.Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= 199.99) ^
                        (System.Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);

                        // For example, 55.5 becomes 5550.
                        Int64 value = Convert.ToInt64(System.Convert.ToDouble(Tb_Temperature_SetDHWTemp.Text) * 100);
                        // The hundredths value goes to setdhwtemp, and the accepted text becomes
                        // the fallback.
                        SetValue(value, setdhwtemp);
                        lastvalue = Tb_Temperature_SetDHWTemp.Text;

                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDHWTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Text that does not parse, for example an empty box, resets the box to the text
                // saved on Enter or after the last accepted Return.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDHWTemp.Text = lastvalue;
            }
        }
    }
}
