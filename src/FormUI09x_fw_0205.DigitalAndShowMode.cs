/*
 * Turns operator edits on the device settings form into integer register writes, through SetValue,
 * SetMaskValue or, for the step value, a direct read-modify-write of mStatus via mDriver. Text-box
 * handlers parse the text as a double, range-check it, scale or pack it, and write it while
 * holding a Monitor lock on the form. On rejection or a parse failure they restore the shared
 * lastvalue field, which the focus-Enter handlers fill beforehand. Combo-box, checkbox and
 * radio-button handlers act only while allowwrite is true. They build bit patterns in the
 * longvalue1–longvalue4 and shortvalue fields, which keep bits between calls, so one handler's
 * write carries the bits another handler set earlier.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUI09x_fw_0205 : Form
    {

        // Methods
        private void Tb_Humidity_CorrRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys other than Return do nothing here, so typed text is neither checked nor
                // written until Return is pressed or focus leaves the box.
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts a value only when it is at most 100 and above -0.01, so the
                    // accepted range is -0.01 < x <= 100. Anything at or below -0.01 makes both
                    // sides true and is rejected.
                    if ((Convert.ToDouble(this.Tb_Humidity_CorrRH.Text) <= 100.0) ^ (Convert.ToDouble(this.Tb_Humidity_CorrRH.Text) <= -0.01))
                    {
                        // The form instance is the lock object for every handler here that calls
                        // Monitor.Enter(this). Monitor locks are reentrant on the owning thread,
                        // so the UI thread does not block itself if a nested handler enters again.
                        Monitor.Enter(this);
                        // The register holds hundredths of a percent, so 12.5 is written as 1250.
                        // Convert.ToInt64 rounds the product to the nearest integer instead of
                        // truncating it.
                        long newvalue = Convert.ToInt64((double)(Convert.ToDouble(this.Tb_Humidity_CorrRH.Text) * 100.0));
                        // For input 45.67 the product is about 4567.0 and is sent as 4567. For
                        // -0.004, which passes the range check, the product is -0.4 and rounds to
                        // 0. The largest value written is 100 → 10000.
                        this.SetValue(newvalue, this.corrh);
                        // lastvalue is what the box is restored to when a later entry is rejected.
                        // It is updated only after a successful write.
                        this.lastvalue = this.Tb_Humidity_CorrRH.Text;
                        // Exit pairs with the Enter above and runs once the write and the
                        // lastvalue update are done.
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out-of-range numbers get the same text as unparsable ones. The dialog
                        // result is not used: the modal box only waits for OK before the text is
                        // reset.
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        // Rejected input is replaced by the last accepted text, so the box never
                        // shows a value that was not written.
                        this.Tb_Humidity_CorrRH.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                // A failed parse or write leaves the device untouched on the parse side, and the
                // box shows the last accepted text again.
                this.Tb_Humidity_CorrRH.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs each time focus leaves the box, whether or not the text changed, so an unchanged
        /// value is written again. After Return has already written a value, leaving the box writes
        /// it a second time.
        /// </summary>
        private void Tb_Humidity_CorrRH_Leave(object sender, EventArgs e)
        {
            // The range check and the parse both sit inside this try, so bad text on focus loss is
            // handled the same way as on Return.
            try
            {
                // This applies the same range rule as the Enter-key path, so moving focus away
                // commits the value exactly as pressing Enter does.
                if ((Convert.ToDouble(this.Tb_Humidity_CorrRH.Text) <= 100.0) ^ (Convert.ToDouble(this.Tb_Humidity_CorrRH.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    // Same hundredths scaling as the Return path, for example 0.5 → 50.
                    long newvalue = Convert.ToInt64((double)(Convert.ToDouble(this.Tb_Humidity_CorrRH.Text) * 100.0));
                    this.SetValue(newvalue, this.corrh);
                    this.lastvalue = this.Tb_Humidity_CorrRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Humidity_CorrRH.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                // Restores the last accepted text after any exception on the focus-loss path.
                this.Tb_Humidity_CorrRH.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// lastvalue is one field shared by several boxes. Each Enter handler here overwrites it,
        /// so it holds the text of whichever box most recently took focus through one of them.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Enter(object sender, EventArgs e)
        {
            // This captures the text on focus so that a rejected edit can be rolled back to it.
            this.lastvalue = this.Tb_Humidity_DecShowPlace.Text;
        }

        /// <summary>
        /// Accepts 0 to 2 inclusive for this box only. The companion set-places box is read as it
        /// stands, because both settings share one packed register.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // As with the humidity correction box, only Return triggers validation and a
                // write.
                if (e.KeyCode == Keys.Return)
                {
                    // Both bounds, 0 and 2, are checked here.
                    if (Convert.ToDouble(this.Tb_Humidity_DecShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Humidity_DecShowPlace.Text) >= 0.0)
                    {
                        // The lock is taken after the range check, so rejected input never touches
                        // the lock. The try/finally below releases it on every path out.
                        Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64(double) rounds to the nearest integer with ties to even.
                        // So 1.5 becomes 2, 0.5 becomes 0 and 1.4 becomes 1, before the cast to
                        // short.
                        short num = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Humidity_DecShowPlace.Text));
                        // The register packs both decimal settings, so the other box is read too
                        // and a single edit rewrites both fields. If the other box holds
                        // unparsable text, the catch below fires and nothing is written.
                        short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Humidity_DecSetPlaces.Text));
                        // The set places go in the high byte and the shown places in the low byte.
                        // For example, set = 2 and show = 1 give (2 << 8) + 1 = 513 = 0x0201.
                        long newvalue = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16((int)num);
                        // Both fields go to decplaces2 in one write. For example, show 0 and set 2
                        // give 0x0200 = 512, and show 2 and set 2 give 0x0202 = 514.
                        this.SetValue(newvalue, this.decplaces2);
                        // Updated only after SetValue returns. If the write throws, lastvalue
                        // still holds the earlier accepted text that the catch restores.
                        this.lastvalue = this.Tb_Humidity_DecShowPlace.Text;
                        }
                        finally
                        {
                        // If parsing the other box throws, this finally releases the lock first.
                        // The exception then reaches the outer catch, which shows the message and
                        // restores this box, not the other one.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string text = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        // Rejected numbers, for example 3 or -1, put back the text captured on
                        // focus or after the last accepted write.
                        this.Tb_Humidity_DecShowPlace.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                // Parse failures in either box end here, and only this box's text is rolled back.
                this.Tb_Humidity_DecShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The focus-loss counterpart of the Return handler. Like it, it rewrites the packed
        /// register even when the text is unchanged.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same inclusive 0 to 2 bounds as the Return path. Non-numeric text throws inside
                // the condition and goes to the catch.
                if (Convert.ToDouble(this.Tb_Humidity_DecShowPlace.Text) <= 2.0 && Convert.ToDouble(this.Tb_Humidity_DecShowPlace.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    // This packs the same two fields as the KeyDown handler, so both handlers
                    // produce an identical register value for identical text.
                    short num = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Humidity_DecShowPlace.Text));
                    // The set-places text is parsed again on every write, so changing either box
                    // re-sends both fields.
                    short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Humidity_DecSetPlaces.Text));
                    // Example: set 1 and show 2 give (1 << 8) + 2 = 258 = 0x0102.
                    long newvalue = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16((int)num);
                    this.SetValue(newvalue, this.decplaces2);
                    this.lastvalue = this.Tb_Humidity_DecShowPlace.Text;
                    }
                    finally
                    {
                    // Releases the lock even when SetValue or a parse throws inside the try.
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    // Restores this box from the shared lastvalue after an out-of-range entry on
                    // focus loss.
                    this.Tb_Humidity_DecShowPlace.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Humidity_DecShowPlace.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Fills lastvalue with the set-places text when the box gains focus, for rollback by the
        /// handlers below.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Enter(object sender, EventArgs e)
        {
            // Overwrites whatever another box's Enter handler stored in the shared field.
            this.lastvalue = this.Tb_Humidity_DecSetPlaces.Text;
        }

        /// <summary>
        /// Mirrors the show-place handler with the roles swapped: this box is range-checked, and
        /// the show-place box is read as it stands and fills the low byte.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Inclusive range of 0 to 2 for the set places, which end up in the high byte.
                    if (Convert.ToDouble(this.Tb_Humidity_DecSetPlaces.Text) <= 2.0 && Convert.ToDouble(this.Tb_Humidity_DecSetPlaces.Text) >= 0.0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // The show-place text is parsed first. If it is not numeric, the exception
                        // skips the write and the outer catch resets this box.
                        short num = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Humidity_DecShowPlace.Text));
                        // The packing mirrors the ShowPlace handlers: SetPlaces goes in the high
                        // byte and ShowPlace in the low byte.
                        short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Humidity_DecSetPlaces.Text));
                        // Example: set 2 and show 1 give 0x0201 = 513, the same result the
                        // show-place handlers produce for the same two texts.
                        long newvalue = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16((int)num);
                        this.SetValue(newvalue, this.decplaces2);
                        // Records the accepted text so a later rejected entry in this box rolls
                        // back to it.
                        this.lastvalue = this.Tb_Humidity_DecSetPlaces.Text;
                        }
                        finally
                        {
                        // The finally keeps the lock balanced whether the try completes or throws.
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string text = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        this.Tb_Humidity_DecSetPlaces.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Humidity_DecSetPlaces.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss write for set places. It sends the packed register but does not touch
        /// lastvalue, so lastvalue keeps the text captured on focus or by the Return path.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Leave(object sender, EventArgs e)
        {
            try
            {
                // Non-numeric text throws here, before the lock is taken, and is handled by the
                // catch.
                if (Convert.ToDouble(this.Tb_Humidity_DecSetPlaces.Text) <= 2.0 && Convert.ToDouble(this.Tb_Humidity_DecSetPlaces.Text) >= 0.0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    short num = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Humidity_DecShowPlace.Text));
                    short setPlaces = (short)Convert.ToInt64(Convert.ToDouble(this.Tb_Humidity_DecSetPlaces.Text));
                    long newvalue = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16((int)num);
                    // Same packing and target as every other decimal-place handler.
                    this.SetValue(newvalue, this.decplaces2);
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string text = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    // An out-of-range set-places value on focus loss restores the text captured
                    // when the box gained focus.
                    this.Tb_Humidity_DecSetPlaces.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Humidity_DecSetPlaces.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Captures the step text on focus for rollback by the step handlers.
        /// </summary>
        private void Tb_Humidity_Step1_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.Tb_Humidity_Step1.Text;
        }

        /// <summary>
        /// Writes the step into one byte of the register behind mStatus instead of calling
        /// SetValue. The other bits of that register are preserved by reading it from the device
        /// just before the write.
        /// </summary>
        private void Tb_Humidity_Step1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range is -0.01 < x <= 2.55, so the scaled step fits one byte. In
                    // floating point, 2.55 * 100 is 254.99999999999997, which Convert.ToInt64
                    // rounds to 255 = 0xFF.
                    if ((Convert.ToDouble(this.Tb_Humidity_Step1.Text) <= 2.55) ^ (Convert.ToDouble(this.Tb_Humidity_Step1.Text) <= -0.01))
                    {
                        // The lock covers the whole register, update, read, merge and write
                        // sequence.
                        Monitor.Enter(this);
                        // This is a read-modify-write. The current register is fetched first so
                        // that only bits 8–15 change and the other bits keep the device's values.
                        this.CreateAndRegisterVariables(this.step1);
                        // UpdateItem refreshes mStatus from the device before it is read, so the
                        // merge starts from the current register contents rather than a stale
                        // cache.
                        this.mDriver.UpdateItem(this.mStatusItem);
                        RuntimeValueAttributes attributes;
                        // The attributes read here are passed back unchanged to SetInt64Value.
                        // Read and write use the same transformation value, so the merged number
                        // is stored in the form it was read.
                        long register = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                        // -65281 is ~0xFF00. It clears bits 8–15 and keeps every other bit.
                        register &= -65281L;
                        // The text is parsed again here. It is the same text that just passed the
                        // range check.
                        double step = Convert.ToDouble(this.Tb_Humidity_Step1.Text);
                        step *= 100.0;
                        // The step is scaled to hundredths and placed in bits 8–15. For example,
                        // 1.5 becomes 150, and 150 << 8 = 0x9600.
                        register |= Convert.ToInt64(step) << 8;
                        ((CommunicationVariable)this.mStatus).SetInt64Value((ValueSelection)1, register, attributes, (ValueTransformation)2);
                        // WriteItem sends the merged value back. The write has to follow
                        // SetInt64Value, or the old value would be sent.
                        this.mDriver.WriteItem(this.mStatusItem);
                        // lastvalue moves to the new text only after WriteItem returns without
                        // throwing.
                        this.lastvalue = this.Tb_Humidity_Step1.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(text, caption, buttons);
                        this.Tb_Humidity_Step1.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from the parse, the driver calls or the casts ends here, and the
                // box shows lastvalue.
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Humidity_Step1.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// The same step write on focus loss. Unlike the Return path, it leaves lastvalue as it
        /// was.
        /// </summary>
        private void Tb_Humidity_Step1_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Humidity_Step1.Text) <= 2.55) ^ (Convert.ToDouble(this.Tb_Humidity_Step1.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    // Called before every step write with the step1 argument, in the same position
                    // as on the Return path.
                    this.CreateAndRegisterVariables(this.step1);
                    // This is the same read-modify-write sequence as the Enter-key path: update,
                    // read, mask, set, write.
                    this.mDriver.UpdateItem(this.mStatusItem);
                    RuntimeValueAttributes attributes;
                    long register = ((CommunicationVariable)this.mStatus).GetInt64(0, out attributes, (ValueTransformation)2);
                    // Without this clear, old step bits would survive the OR. For example, an old
                    // 0xFF00 OR a new 0x9600 would stay 0xFF00.
                    register &= -65281L;
                    double step = Convert.ToDouble(this.Tb_Humidity_Step1.Text);
                    step *= 100.0;
                    // For 0.5 the step is 50 = 0x32, which lands as 0x3200. For 0 the byte stays
                    // cleared.
                    register |= Convert.ToInt64(step) << 8;
                    ((CommunicationVariable)this.mStatus).SetInt64Value((ValueSelection)1, register, attributes, (ValueTransformation)2);
                    this.mDriver.WriteItem(this.mStatusItem);
                    // Releases the lock after WriteItem on the focus-loss path.
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                    this.Tb_Humidity_Step1.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(text, caption, buttons);
                this.Tb_Humidity_Step1.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Each click sends two writes to latchenable, one after the other, through the same
        /// SetMaskValue call with different values.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            // The clear is a pulse on bit 8 (0x100): first it is written as 0, then as 1, which
            // re-enables latching. The order matters, because writing 1 first would leave latching
            // off.
            this.SetMaskValue(0x100L, 0L, this.latchenable);
            // Both calls pass mask 0x100, so only bit 8 of latchenable is addressed. The
            // longvalue1 field is not changed by this button.
            this.SetMaskValue(0x100L, 0x100L, this.latchenable);
        }

        /// <summary>
        /// The same pulse as the DI1 clear, but on bit 10, the push-input latch enable.
        /// </summary>
        private void Bt_Digital_LatchPUSHClear_Click(object sender, EventArgs e)
        {
            // This is the same two-step pulse on bit 10 (0x400) for the push input.
            this.SetMaskValue(0x400L, 0L, this.latchenable);
            // Mask 0x400 leaves bit 8, the DI1 latch enable, out of this write.
            this.SetMaskValue(0x400L, 0x400L, this.latchenable);
        }

        /// <summary>
        /// The handler is driven by the selected text, and three strings are recognized. Any other
        /// text leaves both fields unchanged, but they are still written to the device.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When allowwrite is false, selection changes write nothing to the device.
            if (this.allowwrite)
            {
                // Disabled clears only bit 8 of longvalue1. Bit 0 of longvalue2 keeps its last
                // level, which is written back unchanged.
                if (this.Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    // -257 is ~0x100. Bit 8 of the enable register turns DI1 latching on or off.
                    this.longvalue1 &= -257L;
                    this.longvalue1 |= 0L;
                }
                // Example: longvalue1 = 0 and longvalue2 = 0 become 0x100 and 1.
                if (this.Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    this.longvalue1 &= -257L;
                    this.longvalue1 |= 0x100L;
                    // -2 is ~1. Bit 0 of the state register selects which level is latched: 1 for
                    // Log(1) and 0 for Log(0).
                    this.longvalue2 &= -2L;
                    this.longvalue2 |= 1L;
                }
                // Log(0) enables latching like Log(1), but with bit 0 of longvalue2 cleared, so
                // longvalue2 0x1 becomes 0x0.
                if (this.Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    this.longvalue1 &= -257L;
                    this.longvalue1 |= 0x100L;
                    this.longvalue2 &= -2L;
                    this.longvalue2 |= 0L;
                }
                // Both registers are written every time, using the longvalue1 and longvalue2
                // fields. Those fields carry bits set by other handlers, so the fields have to
                // match the device for the other bits to be kept.
                this.SetValue(this.longvalue1, this.latchenable);
                // latchstate receives the whole longvalue2. This includes bit 8, which the relay
                // handlers use for the offline action, and bit 2, which the push latch handler
                // uses.
                this.SetValue(this.longvalue2, this.latchstate);
            }
        }

        /// <summary>
        /// The same three-way choice as the DI1 latch, applied to bit 10 of longvalue1 and bit 2 of
        /// longvalue2. It also toggles the push clear button.
        /// </summary>
        private void Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // Disabled clears bit 10 and leaves bit 2 of longvalue2 at its last level.
                if (this.Cb_Digital_LatchStatePUSHEnabled.Text == "Disabled")
                {
                    // -1025 is ~0x400. Bit 10 enables push latching.
                    this.longvalue1 &= -1025L;
                    this.longvalue1 |= 0L;
                    // With push latching disabled, the push clear button is turned off as well.
                    this.Bt_Digital_PUSHClear.Enabled = false;
                }
                // Example: longvalue1 = 0x100 with DI1 enabled becomes 0x500, keeping the DI1 bit
                // and adding push.
                if (this.Cb_Digital_LatchStatePUSHEnabled.Text == "Log(1)")
                {
                    this.longvalue1 &= -1025L;
                    this.longvalue1 |= 0x400L;
                    // -5 is ~4. Bit 2 of the state register is the push latch level: set for Log(1),
                    // cleared for Log(0).
                    this.longvalue2 &= -5L;
                    this.longvalue2 |= 4L;
                    this.Bt_Digital_PUSHClear.Enabled = true;
                }
                // Log(0) enables the latch with bit 2 cleared, and the clear button is enabled as
                // with Log(1).
                if (this.Cb_Digital_LatchStatePUSHEnabled.Text == "Log(0)")
                {
                    this.longvalue1 &= -1025L;
                    this.longvalue1 |= 0x400L;
                    this.longvalue2 &= -5L;
                    this.longvalue2 |= 0L;
                    this.Bt_Digital_PUSHClear.Enabled = true;
                }
                // The DI1 bits, bit 8 of longvalue1 and bit 0 of longvalue2, are written back
                // unchanged in these two writes.
                this.SetValue(this.longvalue1, this.latchenable);
                this.SetValue(this.longvalue2, this.latchstate);
            }
        }

        /// <summary>
        /// The three relay handlers run the same body. Any one change rebuilds the offline action,
        /// start action and wait time from all three boxes and writes both registers.
        /// </summary>
        private void Cb_Digital_DO1_OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With allowwrite false, no lock is taken and none of the three relay writes happens.
            if (this.allowwrite)
            {
                // The lock is held across all three writes. The Exit after the catch releases it.
                Monitor.Enter(this);
                try
                {
                    // The wait time goes into bits 8–15 of the relay state register. For example,
                    // a wait time of 5 sets 0x0500.
                    this.longvalue3 &= -65281L;
                    // Non-numeric wait-time text throws at this point, before any SetValue call,
                    // so nothing is written and the message is shown.
                    this.longvalue3 |= Convert.ToInt64(this.Cb_Digital_WaitTime.Text) << 8;
                    // Each of the three offline texts is tested separately. An unknown text leaves
                    // longvalue2 and bit 0 of longvalue3 untouched.
                    if (this.Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        // Bit 8 of longvalue2 enables the offline action. With "None" it is
                        // cleared, and bit 0 of longvalue3 is left unchanged.
                        this.longvalue2 &= -257L;
                        this.longvalue2 |= 0L;
                    }
                    // Example: with wait time 5, longvalue3 becomes 0x0501, and longvalue2 gains
                    // 0x100.
                    if (this.Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        this.longvalue2 &= -257L;
                        this.longvalue2 |= 0x100L;
                        // Bit 0 of longvalue3 is the relay level applied when offline: 1 for on
                        // and 0 for off.
                        this.longvalue3 &= -2L;
                        this.longvalue3 |= 1L;
                    }
                    // Relay Off enables the offline action (bit 8 of longvalue2) and clears the
                    // level bit, giving 0x0500 for wait time 5.
                    if (this.Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        this.longvalue2 &= -257L;
                        this.longvalue2 |= 0x100L;
                        this.longvalue3 &= -2L;
                        this.longvalue3 |= 0L;
                    }
                    // None clears only the enable bit of longvalue4.
                    if (this.Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        // Bit 0 of longvalue4 enables the start action, and bit 8 holds its relay
                        // level. With "None", bit 8 keeps its previous value.
                        this.longvalue4 &= -2L;
                        this.longvalue4 |= 0L;
                    }
                    // Example: longvalue4 0 becomes 0x101, which means start action enabled with
                    // relay on.
                    if (this.Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        this.longvalue4 &= -2L;
                        this.longvalue4 |= 1L;
                        this.longvalue4 &= -257L;
                        this.longvalue4 |= 0x100L;
                    }
                    // Relay Off gives 0x001: start action enabled with the level bit clear.
                    if (this.Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        this.longvalue4 &= -2L;
                        this.longvalue4 |= 1L;
                        this.longvalue4 &= -257L;
                        this.longvalue4 |= 0L;
                    }
                    // Of longvalue2 only the offline enable bit is written, to latchstate.
                    this.SetValue(this.longvalue3, this.relaystate);
                    // The writes go in a fixed order: relaystate, then relaystart, then
                    // latchstate. If one throws, the later ones are skipped and the catch shows
                    // its message.
                    this.SetValue(this.longvalue4, this.relaystart);
                    // The value is masked to bit 8 as well, so only the offline enable bit of
                    // longvalue2 is passed to latchstate. The latch bits in that field are left
                    // out of this call.
                    this.SetMaskValue(0x0100, this.longvalue2 & 0x0100, this.latchstate);
                }
                catch (Exception)
                {
                    // Reached for wait-time text that is not an integer, or when a write throws.
                    // The combo boxes are not reset.
                    string text = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                }
                // Exit is reached after the catch, so the lock is released even when the wait-time
                // text fails to parse.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs the same body as the offline-action handler, so changing the start action also
        /// re-sends the wait time and the offline setting.
        /// </summary>
        private void Cb_Digital_DO1_StartAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    this.longvalue3 &= -65281L;
                    // Convert.ToInt64(string) parses integers only, so text such as "2.5" throws
                    // FormatException and nothing is written.
                    this.longvalue3 |= Convert.ToInt64(this.Cb_Digital_WaitTime.Text) << 8;
                    if (this.Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        this.longvalue2 &= -257L;
                        this.longvalue2 |= 0L;
                    }
                    if (this.Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        this.longvalue2 &= -257L;
                        this.longvalue2 |= 0x100L;
                        this.longvalue3 &= -2L;
                        this.longvalue3 |= 1L;
                    }
                    if (this.Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        this.longvalue2 &= -257L;
                        this.longvalue2 |= 0x100L;
                        this.longvalue3 &= -2L;
                        this.longvalue3 |= 0L;
                    }
                    if (this.Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        this.longvalue4 &= -2L;
                        this.longvalue4 |= 0L;
                    }
                    if (this.Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        this.longvalue4 &= -2L;
                        this.longvalue4 |= 1L;
                        this.longvalue4 &= -257L;
                        this.longvalue4 |= 0x100L;
                    }
                    if (this.Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        this.longvalue4 &= -2L;
                        this.longvalue4 |= 1L;
                        this.longvalue4 &= -257L;
                        this.longvalue4 |= 0L;
                    }
                    this.SetValue(this.longvalue3, this.relaystate);
                    this.SetValue(this.longvalue4, this.relaystart);
                    this.SetMaskValue(0x0100, this.longvalue2 & 0x0100, this.latchstate);
                }
                catch (Exception)
                {
                    string text = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                }
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Changing the wait time re-sends the start and offline actions too, because all three
        /// registers are rebuilt from the three boxes.
        /// </summary>
        private void Cb_Digital_WaitTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    this.longvalue3 &= -65281L;
                    // Example: a wait time of 10 puts 0x0A00 into bits 8–15 of longvalue3, and bit
                    // 0 keeps the offline level.
                    this.longvalue3 |= Convert.ToInt64(this.Cb_Digital_WaitTime.Text) << 8;
                    if (this.Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        this.longvalue2 &= -257L;
                        this.longvalue2 |= 0L;
                    }
                    if (this.Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        this.longvalue2 &= -257L;
                        this.longvalue2 |= 0x100L;
                        this.longvalue3 &= -2L;
                        this.longvalue3 |= 1L;
                    }
                    if (this.Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        this.longvalue2 &= -257L;
                        this.longvalue2 |= 0x100L;
                        this.longvalue3 &= -2L;
                        this.longvalue3 |= 0L;
                    }
                    if (this.Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        this.longvalue4 &= -2L;
                        this.longvalue4 |= 0L;
                    }
                    if (this.Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        this.longvalue4 &= -2L;
                        this.longvalue4 |= 1L;
                        this.longvalue4 &= -257L;
                        this.longvalue4 |= 0x100L;
                    }
                    if (this.Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        this.longvalue4 &= -2L;
                        this.longvalue4 |= 1L;
                        this.longvalue4 &= -257L;
                        this.longvalue4 |= 0L;
                    }
                    // The relaystate value combines the wait time with the offline level bit built
                    // above.
                    this.SetValue(this.longvalue3, this.relaystate);
                    this.SetValue(this.longvalue4, this.relaystart);
                    this.SetMaskValue(0x0100, this.longvalue2 & 0x0100, this.latchstate);
                }
                catch (Exception)
                {
                    string text = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(text, caption, buttons);
                }
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// CheckedChanged also fires when code sets Checked. While allowwrite is false, loading the
        /// device state into the box writes nothing back.
        /// </summary>
        private void Chb_Settings_ShowMode_Temperature_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Settings_ShowMode_Temperature.Checked)
                {
                    // Each show-mode checkbox owns one bit of the show-mode register, from bit 0
                    // (temperature) to bit 15 (set temperature). SetMaskValue changes only the
                    // masked bit.
                    this.SetMaskValue(1L, 1L, this.showmode);
                }
                else
                {
                    // Unchecking passes the same mask with value 0, which clears bit 0.
                    this.SetMaskValue(1L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Controls bit 1 (mask 2) of the show-mode register.
        /// </summary>
        private void Chb_Settings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Settings_ShowMode_Humidity.Checked)
                {
                    this.SetMaskValue(2L, 2L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(2L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Controls bit 2 (mask 4).
        /// </summary>
        private void Chb_Settings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Settings_ShowMode_Time.Checked)
                {
                    this.SetMaskValue(4L, 4L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(4L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Controls bit 3 (mask 8).
        /// </summary>
        private void Chb_Settings_ShowMode_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Settings_ShowMode_DayTemp.Checked)
                {
                    this.SetMaskValue(8L, 8L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(8L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Controls bit 4. Here 0x10 and 16 are the same number written two ways.
        /// </summary>
        private void Chb_Settings_ShowMode_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Settings_ShowMode_NightTemp.Checked)
                {
                    this.SetMaskValue(0x10L, 16L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(0x10L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Controls bit 5 (mask 0x20).
        /// </summary>
        private void Chb_Settings_ShowMode_OutsideTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Settings_ShowMode_OutsideTemp.Checked)
                {
                    this.SetMaskValue(0x20L, 0x20L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(0x20L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Controls bit 6 (mask 0x40).
        /// </summary>
        private void Chb_Settings_ShowMode_DHWTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Settings_ShowMode_DHWTemp.Checked)
                {
                    this.SetMaskValue(0x40L, 0x40L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(0x40L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Controls bit 7 (mask 0x80).
        /// </summary>
        private void Chb_Settings_ShowMode_HeatingCurve_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Settings_ShowMode_HeatingCurve.Checked)
                {
                    this.SetMaskValue(0x80L, 0x80L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(0x80L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Controls bit 8 (mask 0x100).
        /// </summary>
        private void Chb_Settings_ShowMode_Remote0_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Settings_ShowMode_Remote0.Checked)
                {
                    this.SetMaskValue(0x100L, 0x100L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(0x100L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Controls bit 9 (mask 0x200).
        /// </summary>
        private void Chb_Settings_ShowMode_Remote1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Settings_ShowMode_Remote1.Checked)
                {
                    this.SetMaskValue(0x200L, 0x200L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(0x200L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Controls bit 10 (mask 0x400).
        /// </summary>
        private void Chb_Settings_ShowMode_Remote2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Settings_ShowMode_Remote2.Checked)
                {
                    this.SetMaskValue(0x400L, 0x400L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(0x400L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Controls bit 11 (mask 0x800).
        /// </summary>
        private void Chb_Settings_ShowMode_Remote3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Settings_ShowMode_Remote3.Checked)
                {
                    this.SetMaskValue(0x800L, 0x800L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(0x800L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Controls bit 12 (mask 0x1000).
        /// </summary>
        private void Chb_Settings_ShowMode_Remote4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Settings_ShowMode_Remote4.Checked)
                {
                    this.SetMaskValue(0x1000L, 0x1000L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(0x1000L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Controls bit 13 (mask 0x2000).
        /// </summary>
        private void Chb_Settings_ShowMode_TPO_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Settings_ShowMode_TPO.Checked)
                {
                    this.SetMaskValue(0x2000L, 0x2000L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(0x2000L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Controls bit 14 (mask 0x4000).
        /// </summary>
        private void Chb_Settings_ShowMode_CO2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Settings_ShowMode_CO2.Checked)
                {
                    this.SetMaskValue(0x4000L, 0x4000L, this.showmode);
                }
                else
                {
                    this.SetMaskValue(0x4000L, 0L, this.showmode);
                }
            }
        }

        /// <summary>
        /// Controls bit 15 (mask 0x8000), the top bit of a 16-bit register.
        /// </summary>
        private void Chb_Settings_ShowMode_SetTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.Chb_Settings_ShowMode_SetTemp.Checked)
                {
                    this.SetMaskValue(0x8000L, 0x8000L, this.showmode);
                }
                else
                {
                    // Clears bit 15 only. The other fifteen show-mode bits are left to their own
                    // checkboxes.
                    this.SetMaskValue(0x8000L, 0L, this.showmode);
                }
            }
        }
        /// <summary>
        /// The third argument is the literal 0x16 instead of a named field. Both knob handlers
        /// target it, with non-overlapping masks.
        /// </summary>
        private void Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // The instant-edit value goes in bits 8–11. For example, 3 gives 0x0300. Only the
                // 0xF00 mask below is applied.
                this.shortvalue = Convert.ToUInt16(Convert.ToInt64(this.Chb_Settings_KnobSettings_InstantEdit.Text) << 8);
                // Example: 15 gives 0x0F00. Text of 256 or more makes the shifted value exceed
                // 65535, and Convert.ToUInt16 throws OverflowException. Non-numeric text throws
                // FormatException.
                this.SetMaskValue(0xf00L, this.shortvalue, 0x16);
            }
        }

        /// <summary>
        /// Places the long-edit value in the top nibble of the same 0x16 target. The instant-edit
        /// nibble, bits 8–11, is outside this mask.
        /// </summary>
        private void Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // The long-edit value goes in bits 12–15. For example, 2 gives 0x2000.
                this.shortvalue = Convert.ToUInt16(Convert.ToInt64(this.Chb_Settings_KnobSettings_LongEdit.Text) << 12);
                // 15 << 12 = 0xF000 is the largest value that still fits Convert.ToUInt16. The
                // shortvalue field is shared and overwritten on each knob or quick-edit write.
                this.SetMaskValue(0xf000L, this.shortvalue, 0x16);
            }
        }

        /// <summary>
        /// Each quick-edit radio handler writes the whole 0xFF00 byte, so the last handler to run
        /// decides the stored mode number.
        /// </summary>
        private void Rb_Settings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // The quick-edit mode is a number in bits 8–15 rather than a set of flags. None is
                // 0 and user pattern is 6, so each radio button writes the whole byte.
                this.SetMaskValue(0xff00L, 0L, this.quckeditmodenumber);
            }
        }

        /// <summary>
        /// Stores mode 1: 1 &lt;&lt; 8 = 0x100.
        /// </summary>
        private void Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // The same 0xFF00 mask as every quick-edit handler, so the low byte of the target
                // is left alone.
                this.SetMaskValue(0xff00L, 0x100L, this.quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // Stores mode 2 as 0x200.
                this.SetMaskValue(0xff00L, 0x200L, this.quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // Stores mode 3 as 0x300.
                this.SetMaskValue(0xff00L, 0x300L, this.quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // Stores mode 4 as 0x400.
                this.SetMaskValue(0xff00L, 0x400L, this.quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // Stores mode 5 as 0x500.
                this.SetMaskValue(0xff00L, 0x500L, this.quckeditmodenumber);
            }
        }

        /// <summary>
        /// Unlike the other radio handlers, this one routes the value through the shared shortvalue
        /// field before the call.
        /// </summary>
        private void Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // This stores 6 in the mode byte: 6 << 8 = 0x600.
                this.shortvalue = 0x600;
                // The cast widens shortvalue to long for the value argument, matching the literal
                // longs passed by the other radio handlers.
                this.SetMaskValue(0xff00L, (long)this.shortvalue, this.quckeditmodenumber);
            }
        }
        /// <summary>
        /// The mask 0x11 covers bits 0 and 4, so each parity choice rewrites both bits together.
        /// Text other than the three names writes nothing.
        /// </summary>
        private void Cb_Settings_SerialPort_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // Parity is written into register 4 through SetMaskValue. Each choice passes its
                // own mask and value pair.
                if (this.Cb_Settings_SerialPort_Parity.Text == "None")
                {
                    // None clears both bits: 0x11 masked with value 0.
                    this.SetMaskValue(0x11L, 0L, serialportsettings);
                }
                if (this.Cb_Settings_SerialPort_Parity.Text == "Even")
                {
                    // Even sets bit 0 and clears bit 4, giving 0x01.
                    this.SetMaskValue(0x11L, 1L, serialportsettings);
                }
                if (this.Cb_Settings_SerialPort_Parity.Text == "Odd")
                {
                    // Odd sets bit 4 and clears bit 0, giving 0x10.
                    this.SetMaskValue(0x11L, 0x10L, serialportsettings);
                }
            }
        }
    }
}
