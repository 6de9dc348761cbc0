/*
 * Turns operator edits on the humidity, digital I/O and settings controls into values written to
 * device registers, mostly through SetValue (whole word) and SetMaskValue (mask, value, register).
 * The step value is the exception: it is written by reading, changing and writing back a driver
 * item directly. Numeric text boxes are parsed, range-checked, scaled or packed into bit fields,
 * and written on Enter or when focus leaves. Rejected text shows a message and is replaced by
 * lastvalue, one field shared by all boxes that holds the text captured on focus or last written.
 * Combo boxes, check boxes and radio buttons write only while allowwrite is true. The latch and
 * DO1 handlers rebuild the shared fields longvalue1 to longvalue4 from every related control
 * before writing, and several handlers hold the lock on this while they compute and send.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;


namespace Caldelio
{
    public partial class FormUI09x_fw_0204 : Form
    {


        #region Humidity
        //******************************
        private void Tb_Humidity_CorrRH_KeyDown(object sender, KeyEventArgs e)
        {


            try
            {

                // Only the Enter key commits. Other keys pass through without parsing, so partly
                // typed text raises no message.
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR passes only when the first test is true and the second false, that
                    // is above -0.01 and at most 100. For example, 55 gives true^false and passes,
                    // 150 gives false^false and fails, and -5 gives true^true and fails.
                    if ((Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01))
                    {

                        // Taking the lock on this serializes this write with the other handlers in
                        // the class that lock the form.
                        Monitor.Enter(this);

                        // The correction is sent in hundredths, so 12.34 becomes 1234.
                        // Convert.ToInt64 rounds to the nearest whole number instead of
                        // truncating, so a floating-point product lying just below 1234 still
                        // gives 1234.
                        Int64 mVal = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100);
                        SetValue(mVal, corrh);
                        // Recording the committed text lets a later rejected entry roll back to
                        // this value rather than to an older one.
                        lastvalue = Tb_Humidity_CorrRH.Text;

                        Monitor.Exit(this);
                    }
                    else { string message = "Only number (0 -> 100)";
                    string title = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Humidity_CorrRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception) { string message = "Only number (0 -> 100)";
            string title = "Only number (0 -> 100)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }


        /// <summary>
        /// Commits the same correction when focus leaves the box, so a value typed without pressing
        /// Enter is still checked and sent. After an Enter commit, the same text is validated and
        /// written a second time.
        /// </summary>
        private void Tb_Humidity_CorrRH_Leave(object sender, EventArgs e)
        {

            try
            {
                // Same XOR range test as the Enter handler: accepted values lie above -0.01 and at
                // or below 100.
                if ((Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01))
                {

                    Monitor.Enter(this);

                    // Same scaling to hundredths, for example 45.5 to 4550.
                    Int64 mVal = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100);
                    SetValue(mVal, corrh);
                    lastvalue = Tb_Humidity_CorrRH.Text;

                    Monitor.Exit(this);
                }
                else { string message = "Only number (0 -> 100)";
                string title = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Humidity_CorrRH.Text = lastvalue;
                }
            }
            catch (Exception) { string message = "Only number (0 -> 100)";
            string title = "Only number (0 -> 100)";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the text on focus so that the KeyDown and Leave handlers can put it back after
        /// invalid input.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_DecShowPlace.Text;
        }

        /// <summary>
        /// Both humidity decimal-place boxes are packed into one decplaces2 word, so a change to
        /// either box rewrites both counts. Set places go in the high byte and show places in the
        /// low byte.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {

                    // Both limits, 0 and 2, are checked here.
                    if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0)
                    {

                        // The try/finally releases the lock even when parsing or SetValue throws,
                        // before the outer catch shows its message.
                        Monitor.Enter(this);
                        try
                        {

                        // Fractional text that passes the range check is rounded before the cast:
                        // 1.4 is sent as 1 and 1.6 as 2. Halves round to even, so 0.5 gives 0 and
                        // 1.5 gives 2.
                        Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        // The other box is read as it stands, with no range check. If its text
                        // does not parse, the exception reaches the outer catch, and this box, not
                        // the other, is restored to lastvalue.
                        Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));

                        // Example: set places 1 and show places 2 give (1 << 8) + 2 = 0x0102 =
                        // 258. Set places 0 and show places 0 give 0.
                        Int64 mVal = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces);

                        SetValue(mVal, decplaces2);
                        lastvalue = Tb_Humidity_DecShowPlace.Text;

                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                string title = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Humidity_DecShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string title = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }


        /// <summary>
        /// Leave counterpart of the show-places Enter handling: same range check, same packing,
        /// same write to decplaces2.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0)
                {

                    Monitor.Enter(this);
                    try
                    {

                    // As in the KeyDown handler, the value is rounded to the nearest whole number
                    // before being cut to Int16.
                    Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                    Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));

                    // High byte for set places, low byte for show places, identical to the KeyDown
                    // layout so both paths send the same word for the same inputs.
                    Int64 mVal = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces);

                    SetValue(mVal, decplaces2);
                    lastvalue = Tb_Humidity_DecShowPlace.Text;

                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string title = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                   DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Humidity_DecShowPlace.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string title = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the set-places text on focus for rollback.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_DecSetPlaces.Text;
        }

        /// <summary>
        /// Mirrors the show-places handler with the roles of the two boxes swapped. The edited
        /// set-places box is range-checked, and the show-places box is read without a check.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Enter)
                {

                    if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0)
                    {

                        Monitor.Enter(this);
                        try
                        {

                        Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));

                        // Same packing as the show-places handlers: for example, set places 2 and
                        // show places 1 give 0x0201 = 513.
                        Int64 mVal = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces);

                        SetValue(mVal, decplaces2);
                        lastvalue = Tb_Humidity_DecSetPlaces.Text;

                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                string title = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);
                        Tb_Humidity_DecSetPlaces.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string title = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }


        /// <summary>
        /// Leave counterpart for the set-places box, producing the same packed word as its KeyDown
        /// handler.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0)
                {


                    Monitor.Enter(this);
                    try
                    {

                    Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                    Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));

                    Int64 mVal = Convert.ToInt16(setPlaces << 8) + Convert.ToInt16(showPlaces);

                    SetValue(mVal, decplaces2);


                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string title = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                    Tb_Humidity_DecSetPlaces.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2)";
                string title = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }
        #endregion



        //******************************

        private void Tb_Humidity_Step1_Enter(object sender, EventArgs e)
        {
            // Saves the focus-time text of the step box for rollback.
            lastvalue = Tb_Humidity_Step1.Text;
        }

        /// <summary>
        /// Writes the step into bits 8 to 15 of the status word by a read-modify-write through the
        /// driver rather than through SetValue. The low byte and the bits above 15 of the value
        /// just read are kept.
        /// </summary>
        private void Tb_Humidity_Step1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Same XOR range test with upper bound 2.55: 1.2 passes, while 3 and -1 fail.
                    // 2.55 is the largest step whose hundredths, 255, fit the one-byte field it is
                    // shifted into.
                    if ((Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01))
                    {


                        Monitor.Enter(this);

                        // CreateAndRegisterVariables(step1) runs before the driver calls that act
                        // on mStatusItem and mStatus. The read, modify and write that follow stay
                        // in this order under the lock, so the word written back is built from the
                        // one just read.
                        CreateAndRegisterVariables(step1);
                        // Refreshes the item first, so GetInt64 below reads a current raw value.
                        mDriver.UpdateItem(mStatusItem);

                        RuntimeValueAttributes mAttribs;
                        Int64 tmp = mStatus.GetInt64(ValueSelection.Raw, out mAttribs);
                        // ~0xFF00 clears only bits 8 to 15 and keeps all others, so a new step
                        // replaces the previous one without touching the low byte.
                        tmp &= ~(0xFF00);
                        double tmp2 = Convert.ToDouble(Tb_Humidity_Step1.Text);
                        tmp2 *= 100;
                        // Example: 1.25 becomes 125, shifted to 0x7D00. A raw value of 0x1203 is
                        // masked to 0x0003 and then ORed to 0x7D03.
                        tmp |= (Convert.ToInt64(tmp2) << 8);

                        // The changed word goes into the Com selection with the attributes
                        // returned by the read, and WriteItem then sends it.
                        mStatus.SetInt64Value(ValueSelection.Com, tmp, mAttribs);
                        mDriver.WriteItem(mStatusItem);
                        lastvalue = Tb_Humidity_Step1.Text;

                        Monitor.Exit(this);
                    }
                    else if (e.KeyCode == Keys.Enter)
                    {
                        string message = "Only number (0 -> 2,55)";
                string title = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, title, buttons);

                        Tb_Humidity_Step1.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string title = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_Step1.Text = lastvalue;
            }

        }

        /// <summary>
        /// Leave counterpart: the same range test and the same read-modify-write of bits 8 to 15
        /// when focus leaves the step box.
        /// </summary>
        private void Tb_Humidity_Step1_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01))
                {


                    Monitor.Enter(this);

                    CreateAndRegisterVariables(step1);
                    mDriver.UpdateItem(mStatusItem);

                    RuntimeValueAttributes mAttribs;
                    Int64 tmp = mStatus.GetInt64(ValueSelection.Raw, out mAttribs);
                    // Clears the old step byte before the new one is ORed in. Without this, bits
                    // of the old and new steps would mix.
                    tmp &= ~(0xFF00);
                    double tmp2 = Convert.ToDouble(Tb_Humidity_Step1.Text);
                    tmp2 *= 100;
                    // Example: 0.5 becomes 50 = 0x32, placed as 0x3200.
                    tmp |= (Convert.ToInt64(tmp2) << 8);

                    mStatus.SetInt64Value(ValueSelection.Com, tmp, mAttribs);
                    mDriver.WriteItem(mStatusItem);



                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string title = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);

                    Tb_Humidity_Step1.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string title = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                Tb_Humidity_Step1.Text = lastvalue;
            }
        }


        //Digital

        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            // Writes bit 0x100 of latchenable as 0 and then as 1 in two separate calls. Reversing
            // the order would leave the bit cleared.
            SetMaskValue(0x100, 0x0000, latchenable);
            SetMaskValue(0x100, 0x100, latchenable);
        }

        private void Bt_Digital_LatchPUSHClear_Click(object sender, EventArgs e)
        {
            // Same clear-then-set pair for bit 0x400 of latchenable.
            SetMaskValue(0x400, 0x0000, latchenable);
            SetMaskValue(0x400, 0x400, latchenable);
        }


        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, selection changes send nothing.
            if (allowwrite)
            {
                // longvalue1 holds latch enables (0x100 for DI1, 0x400 for PUSH) and longvalue2
                // holds latch levels (0x1 for DI1, 0x4 for PUSH). Each branch clears its bit
                // before ORing, so the bit ends at exactly the chosen value.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    // "Disabled" clears only the enable bit and leaves the stored level bit in
                    // longvalue2 as it was.
                    longvalue1 &= ~(0x100);
                    longvalue1 |= 0x00000;

                }
                // Example: starting from longvalue1 = 0 and longvalue2 = 0, Log(1) gives 0x100 and
                // 0x1, and Log(0) gives 0x100 and 0x0.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    longvalue1 &= ~(0x100);
                    longvalue1 |= 0x0100;

                    longvalue2 &= ~(0x1);
                    longvalue2 |= 0x0001;

                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    longvalue1 &= ~(0x100);
                    longvalue1 |= 0x0100;

                    longvalue2 &= ~(0x1);
                    longvalue2 |= 0x0000;
                    
                }

                // Both words are written whole, so the PUSH bits and any other bits held in
                // longvalue1 and longvalue2 are sent along with the DI1 change. Those fields must
                // mirror the registers for the other bits to be kept.
                SetValue(longvalue1, latchenable);
                SetValue(longvalue2, latchstate);
            }
        }

        /// <summary>
        /// Same scheme as DI1 on enable bit 0x400 and level bit 0x4. Because the fields are shared,
        /// each write here also resends the DI1 bits.
        /// </summary>
        private void Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Disabled")
                {
                    longvalue1 &= ~(0x400);
                    longvalue1 |= 0x00000;

                }
                // Example: from zero fields, Log(1) gives longvalue1 = 0x400 and longvalue2 = 0x4.
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(1)")
                {
                    longvalue1 &= ~(0x400);
                    longvalue1 |= 0x400;

                    longvalue2 &= ~(0x4);
                    longvalue2 |= 0x0004;

                }
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(0)")
                {
                    longvalue1 &= ~(0x400);
                    longvalue1 |= 0x400;

                    longvalue2 &= ~(0x4);
                    longvalue2 |= 0x0000;

                }

                SetValue(longvalue1, latchenable);
                SetValue(longvalue2, latchstate);
            }
        }


        /// <summary>
        /// The offline-action, start-action and wait-time handlers run the same body. Each rebuilds
        /// longvalue2, longvalue3 and longvalue4 from all three combo boxes, so changing any one of
        /// them resends the full DO1 configuration.
        /// </summary>
        private void Cb_Digital_DO1_OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Monitor.Exit sits after the catch, so the lock is released both when the writes
                // succeed and when the message is shown.
                Monitor.Enter(this);
                try
                {

                    // 65280 is 0xFF00, so bits 8 to 15 of longvalue3 hold the wait time; "5"
                    // becomes 0x0500, and 0 to 255 fit this byte. Non-numeric text makes
                    // Convert.ToInt64 throw here, before any write, and the catch shows "Only
                    // numbers".
                    longvalue3 &= ~(65280);
                    longvalue3 |= Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;

                    // Offline action puts its enable in bit 0x100 of longvalue2 and its relay
                    // level in bit 0x1 of longvalue3. "None" clears the enable and keeps whatever
                    // level was stored.
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 &= ~(0x100);
                        longvalue2 |= 0x0000;


                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= ~(0x100);
                        longvalue2 |= 0x0100;

                        longvalue3 &= ~(0x1);
                        longvalue3 |= 0x1;

                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= ~(0x100);
                        longvalue2 |= 0x0100;

                        longvalue3 &= ~(0x1);
                        longvalue3 |= 0x0;

                    }



                    // Start action keeps both bits in longvalue4: enable in 0x1 and relay level in
                    // 0x100, the reverse of the offline layout. "Relay On" gives 0x101, "Relay
                    // Off" gives 0x001, and "None" clears 0x1 only.
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 &= ~(0x1);
                        longvalue4 |= 0x0000;


                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= ~(0x1);
                        longvalue4 |= 0x1;

                        longvalue4 &= ~(0x100);
                        longvalue4 |= 0x0100;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= ~(0x1);
                        longvalue4 |= 0x1;

                        longvalue4 &= ~(0x100);
                        longvalue4 |= 0x0;

                    }


                    // relaystate and relaystart are written whole; the offline enable bit of longvalue2
                    // goes to latchstate alone.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    // Example: from zero fields, wait time 10 with offline "Relay On" and start
                    // "Relay Off" sends 0x0A01 to relaystate and 0x0001 to relaystart, and sets
                    // bit 0x100 in latchstate.
                    SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
                }
                catch (Exception)
                {
                    string message = "Only numbers";
                    string title = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                }
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same body as the offline-action handler, so a start-action change also resends the wait
        /// time and the offline settings.
        /// </summary>
        private void Cb_Digital_DO1_StartAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {

                    longvalue3 &= ~(65280);
                    // The wait time is repacked into bits 8 to 15 on every call, so a change to
                    // the start action carries the current wait-time text as well.
                    longvalue3 |= Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 &= ~(0x100);
                        longvalue2 |= 0x0000;


                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= ~(0x100);
                        longvalue2 |= 0x0100;

                        longvalue3 &= ~(0x1);
                        longvalue3 |= 0x1;

                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= ~(0x100);
                        longvalue2 |= 0x0100;

                        longvalue3 &= ~(0x1);
                        longvalue3 |= 0x0;

                    }



                    // Start-action bits as in the offline-action handler: enable 0x1 and level
                    // 0x100 of longvalue4.
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 &= ~(0x1);
                        longvalue4 |= 0x0000;


                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= ~(0x1);
                        longvalue4 |= 0x1;

                        longvalue4 &= ~(0x100);
                        longvalue4 |= 0x0100;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= ~(0x1);
                        longvalue4 |= 0x1;

                        longvalue4 &= ~(0x100);
                        longvalue4 |= 0x0;

                    }




                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
                }
                catch (Exception)
                {
                    string message = "Only numbers";
                    string title = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                }
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Wait-time changes run the same full rebuild and resend relaystart and the offline enable
        /// bit along with the new time.
        /// </summary>
        private void Cb_Digital_WaitTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {

                    // Clearing 0xFF00 first means an old time such as 0x0A00 does not mix with a
                    // new one such as 0x0500.
                    longvalue3 &= ~(65280);
                    longvalue3 |= Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8;

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        longvalue2 &= ~(0x100);
                        longvalue2 |= 0x0000;


                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        longvalue2 &= ~(0x100);
                        longvalue2 |= 0x0100;

                        longvalue3 &= ~(0x1);
                        longvalue3 |= 0x1;

                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        longvalue2 &= ~(0x100);
                        longvalue2 |= 0x0100;

                        longvalue3 &= ~(0x1);
                        longvalue3 |= 0x0;

                    }



                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        longvalue4 &= ~(0x1);
                        longvalue4 |= 0x0000;


                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        longvalue4 &= ~(0x1);
                        longvalue4 |= 0x1;

                        longvalue4 &= ~(0x100);
                        longvalue4 |= 0x0100;
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        longvalue4 &= ~(0x1);
                        longvalue4 |= 0x1;

                        longvalue4 &= ~(0x100);
                        longvalue4 |= 0x0;

                    }


                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
                }
                catch (Exception)
                {
                    string message = "Only numbers";
                string title = "Only numbers";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, title, buttons);
                }
                Monitor.Exit(this);
            }
        }


        //Settings
        #region Settings

        private void Chb_Settings_ShowMode_Temperature_CheckedChanged(object sender, EventArgs e)
        {
            // Each show-mode check box owns one bit of showmode, from 0x1 for Temperature up to
            // 0x8000 for SetTemp. Each writes only its own bit under its own mask, so the 16 boxes
            // set the low 16 bits independently.
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Temperature.Checked)
                {
                    SetMaskValue(0x1, 0x1, showmode);

                }
                else
                {
                    SetMaskValue(0x1, 0x0, showmode);

                }

            }
        }

        /// <summary>
        /// Humidity display flag: bit 0x2, set when checked and cleared when not.
        /// </summary>
        private void Chb_Settings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Humidity.Checked)
                {
                    SetMaskValue(0x2, 0x2, showmode);

                }
                else
                {
                    SetMaskValue(0x2, 0x0, showmode);

                }

            }
        }



        /// <summary>
        /// Time display flag: bit 0x4 of showmode.
        /// </summary>
        private void Chb_Settings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Time.Checked)
                {
                    SetMaskValue(0x4, 0x4, showmode);

                }
                else
                {
                    SetMaskValue(0x4, 0x0, showmode);

                }

            }
        }



        /// <summary>
        /// Day temperature flag: bit 0x8.
        /// </summary>
        private void Chb_Settings_ShowMode_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_DayTemp.Checked)
                {
                    SetMaskValue(0x8, 0x8, showmode);

                }
                else
                {
                    SetMaskValue(0x8, 0x0, showmode);

                }

            }
        }



        /// <summary>
        /// Night temperature flag: bit 0x10.
        /// </summary>
        private void Chb_Settings_ShowMode_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_NightTemp.Checked)
                {
                    SetMaskValue(0x10, 0x10, showmode);

                }
                else
                {
                    SetMaskValue(0x10, 0x0, showmode);

                }

            }
        }



        /// <summary>
        /// Outside temperature flag: bit 0x20.
        /// </summary>
        private void Chb_Settings_ShowMode_OutsideTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_OutsideTemp.Checked)
                {
                    SetMaskValue(0x20, 0x20, showmode);

                }
                else
                {
                    SetMaskValue(0x20, 0x0, showmode);

                }

            }
        }



        /// <summary>
        /// DHWTemp flag: bit 0x40.
        /// </summary>
        private void Chb_Settings_ShowMode_DHWTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_DHWTemp.Checked)
                {
                    SetMaskValue(0x40, 0x40, showmode);

                }
                else
                {
                    SetMaskValue(0x40, 0x0, showmode);

                }

            }
        }



        /// <summary>
        /// Heating-curve flag: bit 0x80, the top bit of the low byte.
        /// </summary>
        private void Chb_Settings_ShowMode_HeatingCurve_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_HeatingCurve.Checked)
                {
                    SetMaskValue(0x80, 0x80, showmode);

                }
                else
                {
                    SetMaskValue(0x80, 0x0, showmode);

                }

            }
        }



        /// <summary>
        /// Remote0 to Remote4 take the consecutive bits 0x100, 0x200, 0x400, 0x800 and 0x1000.
        /// </summary>
        private void Chb_Settings_ShowMode_Remote0_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote0.Checked)
                {
                    SetMaskValue(0x100, 0x100, showmode);

                }
                else
                {
                    SetMaskValue(0x100, 0x0, showmode);

                }

            }
        }



        private void Chb_Settings_ShowMode_Remote1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote1.Checked)
                {
                    SetMaskValue(0x200, 0x200, showmode);

                }
                else
                {
                    SetMaskValue(0x200, 0x0, showmode);

                }

            }
        }



        private void Chb_Settings_ShowMode_Remote2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote2.Checked)
                {
                    SetMaskValue(0x400, 0x400, showmode);

                }
                else
                {
                    SetMaskValue(0x400, 0x0, showmode);

                }

            }
        }



        private void Chb_Settings_ShowMode_Remote3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote3.Checked)
                {
                    SetMaskValue(0x800, 0x800, showmode);

                }
                else
                {
                    SetMaskValue(0x800, 0x0, showmode);

                }

            }
        }



        private void Chb_Settings_ShowMode_Remote4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote4.Checked)
                {
                    SetMaskValue(0x1000, 0x1000, showmode);

                }
                else
                {
                    SetMaskValue(0x1000, 0x0, showmode);

                }

            }
        }



        /// <summary>
        /// TPO flag: bit 0x2000.
        /// </summary>
        private void Chb_Settings_ShowMode_TPO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_TPO.Checked)
                {
                    SetMaskValue(0x2000, 0x2000, showmode);

                }
                else
                {
                    SetMaskValue(0x2000, 0x0, showmode);

                }

            }
        }



        /// <summary>
        /// CO2 flag: bit 0x4000.
        /// </summary>
        private void Chb_Settings_ShowMode_CO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_CO2.Checked)
                {
                    SetMaskValue(0x4000, 0x4000, showmode);

                }
                else
                {
                    SetMaskValue(0x4000, 0x0, showmode);

                }

            }
        }



        /// <summary>
        /// SetTemp flag: bit 0x8000, the highest of the 16 show-mode bits.
        /// </summary>
        private void Chb_Settings_ShowMode_SetTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_SetTemp.Checked)
                {
                    SetMaskValue(0x8000, 0x8000, showmode);

                }
                else
                {
                    SetMaskValue(0x8000, 0x0, showmode);

                }

            }
        }


        private void Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                // The InstantEdit number goes into bits 8 to 11 under mask 0xF00, so "3" becomes
                // 0x300. Only 0 to 15 fit the four-bit field, and non-numeric text makes
                // Convert.ToInt64 throw. shortvalue is a shared field reused as scratch.
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_InstantEdit.Text) << 8);
                SetMaskValue(0xF00, shortvalue, settings);
            }
        }

        private void Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged(object sender, EventArgs e)
        {


            if (allowwrite)
            {

                // The LongEdit number goes into bits 12 to 15 under mask 0xF000, so "2" becomes
                // 0x2000. A value of 16 or more gives at least 0x10000, which Convert.ToUInt16
                // rejects with OverflowException.
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_LongEdit.Text) << 12);
                SetMaskValue(0xF000, shortvalue, settings);
            }
        }


        private void Rb_Settings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                // Each quick-edit radio button writes a fixed code into the high byte of
                // quckeditmodenumber under mask 0xFF00. None is code 0, so the whole high byte is
                // cleared.
                SetMaskValue(0xFF00, 0x0000, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // PresenceMode is code 1, sent as 0x100.
                SetMaskValue(0xFF00, 0x100, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // DayNIghtMode is code 2, sent as 0x200.
                SetMaskValue(0xFF00, 0x200, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Fan is code 3, sent as 0x300.
                SetMaskValue(0xFF00, 0x300, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // HeatCoolMode is code 4, sent as 0x400.
                SetMaskValue(0xFF00, 0x400, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // ChangeShowMode is code 5, sent as 0x500.
                SetMaskValue(0xFF00, 0x500, quckeditmodenumber);
            }
        }

        private void Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {

                // UserPatternMode is code 6, staged in the shared shortvalue field as 0x600 before
                // the write.
                shortvalue = 0x600;
                SetMaskValue(0xFF00, shortvalue, quckeditmodenumber);
            }
        }



        /// <summary>
        /// Parity uses two bits of serialportsettings, 0x1 for Even and 0x10 for Odd. Both are
        /// written together under mask 0x11, so choosing one also clears the other. Text matching
        /// none of the three names writes nothing.
        /// </summary>
        private void Cb_Settings_SerialPort_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // None clears both parity bits.
                if (Cb_Settings_SerialPort_Parity.Text == "None")
                {
                    SetMaskValue(0x1 + 0x10, 0x0, serialportsettings);

                }
                if (Cb_Settings_SerialPort_Parity.Text == "Even")
                {
                    // Even writes 0x1 under mask 0x11, so bit 0x10 goes to 0 in the same call, and
                    // the stop-bit flag 0x2 lies outside the mask.
                    SetMaskValue(0x1 + 0x10, 0x1, serialportsettings);

                }
                if (Cb_Settings_SerialPort_Parity.Text == "Odd")
                {
                    // Odd writes 0x10 under the same mask, clearing 0x1 in the same call.
                    SetMaskValue(0x1 + 0x10, 0x10, serialportsettings);

                }

            }
        }

        /// <summary>
        /// Stop bits use bit 0x2 alone: One clears it and Two sets it, and the parity bits lie
        /// outside this mask. Other text writes nothing.
        /// </summary>
        private void Cb_Settings_SerialPort__StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Settings_SerialPort__StopBits.Text == "One")
                {
                    SetMaskValue(0x2, 0x0, serialportsettings);

                }
                if (Cb_Settings_SerialPort__StopBits.Text == "Two")
                {
                    SetMaskValue(0x2, 0x2, serialportsettings);

                }


            }

        }


        #endregion

    }
}
