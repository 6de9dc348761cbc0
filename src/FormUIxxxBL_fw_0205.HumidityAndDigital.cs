/*
 * Turns edits on the humidity, digital and settings tabs into device register writes. Numeric text
 * boxes are parsed, range-checked, scaled to integers and passed to SetValue, while combo and
 * check boxes set or clear bits in latch, relay and show-mode registers. Text boxes copy their
 * text into the shared lastvalue field on focus, write on the Enter key and again on leaving, and
 * put lastvalue back with a message box when the text is rejected or fails to parse. The combo
 * handlers keep register copies in longvalue1 to longvalue4, change single bits or bytes in them
 * and send each copy whole, and they write only while allowwrite is true. Step 1 alone reads its
 * register through mDriver and mStatus first, so it can replace one byte without losing the
 * others, and the text-box and DO1 relay writes run under Monitor.Enter(this).
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0205 : Form
    {
        /// <summary>
        /// When the minimum-RH box loses focus, its text is parsed and range-checked and written to
        /// minrh in hundredths. Text that is out of range or can't be parsed brings up a message
        /// box and puts lastvalue back in the box.
        /// </summary>
        private void Tb_Humidity_MinRH_Leave(object sender, EventArgs e)
        {
            try
            {
                // Relational operators bind tighter than ^, so this is (x <= 100) XOR (x <=
                // -0.01), which is true only for -0.01 < x <= 100. For 50 it is true ^ false, for
                // -5 both sides are true and the XOR is false, and for 150 both are false.
                if((Convert.ToDouble(Tb_Humidity_MinRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MinRH.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds to the nearest integer rather than truncating. So
                    // 45.67, whose double is not exact, still becomes 4567 after the multiply by
                    // 100.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MinRH.Text) * 100);
                    SetValue(value, minrh);
                    // lastvalue changes only after a successful write, so a later rejected entry
                    // falls back to this accepted text.
                    lastvalue = Tb_Humidity_MinRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string textbox = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(textbox, caption, buttons);

                    // The rejected text is replaced by lastvalue, which holds either the text
                    // captured when the box got focus or the last accepted value, whichever was
                    // stored last.
                    Tb_Humidity_MinRH.Text = lastvalue;
                }
            
            }
            catch(Exception exc)
            {
                string textbox = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result= MessageBox.Show(textbox, caption, buttons);

                Tb_Humidity_MinRH.Text = lastvalue;
            }
 
        }
 
        /// <summary>
        /// Stores the text at focus time. Every box writes this one lastvalue field, so it only
        /// holds a meaningful restore value for the box that currently has focus.
        /// </summary>
        private void Tb_Humidity_MaxRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_MaxRH.Text;
        }

        /// <summary>
        /// Only the Enter key commits the maximum RH. Other keys return without parsing, so text is
        /// not checked while it is being typed. The range is -0.01 &lt; x &lt;= 100 and the value
        /// goes out in hundredths, so 80 becomes 8000.
        /// </summary>
        private void Tb_Humidity_MaxRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
                        SetValue(value, maxrh);
                        lastvalue = Tb_Humidity_MaxRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string textbox = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textbox, caption, buttons);

                        Tb_Humidity_MaxRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception exc)
            {
                string textbox = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textbox, caption, buttons);

                Tb_Humidity_MaxRH.Text = lastvalue;
            }
    
        }

        /// <summary>
        /// Repeats the KeyDown write when focus leaves. Pressing Enter and then tabbing away sends
        /// the same value to maxrh twice.
        /// </summary>
        private void Tb_Humidity_MaxRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
                    SetValue(value, maxrh);
                    lastvalue = Tb_Humidity_MaxRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string textbox = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(textbox, caption, buttons);

                    Tb_Humidity_MaxRH.Text = lastvalue;
                }
            }
            catch (Exception exc)
            {
                string textbox = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textbox, caption, buttons);

                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the correction box's current text so a rejected edit can be undone.
        /// </summary>
        private void Tb_Humidity_CorrRH_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_CorrRH.Text;
        }

        /// <summary>
        /// Same flow as the maximum-RH handler but writes corrh. The range and the scaling by 100
        /// are identical, so 2.5 is sent as 250.
        /// </summary>
        private void Tb_Humidity_CorrRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100);
                        SetValue(value, corrh);
                        lastvalue = Tb_Humidity_CorrRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string textbox = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textbox, caption, buttons);

                        Tb_Humidity_CorrRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception exc)
            {
                string textbox = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textbox, caption, buttons);

                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes the correction value to corrh on focus loss, with the same check and scaling as
        /// its KeyDown handler.
        /// </summary>
        private void Tb_Humidity_CorrRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100);
                    SetValue(value, corrh);
                    lastvalue = Tb_Humidity_CorrRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string textbox = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(textbox, caption, buttons);

                    Tb_Humidity_CorrRH.Text = lastvalue;
                }
            }
            catch (Exception exc)
            {
                string textbox = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textbox, caption, buttons);

                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the show-places text before editing so it can be restored on rejection.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Humidity_DecShowPlace.Text;
        }

        /// <summary>
        /// Both decimal-place boxes feed one register, decplaces2. An edit to either box re-reads
        /// both boxes and sends the packed pair.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // With precedence this reads (x <= 2) ^ (x < 0), which accepts 0 <= x <= 2. -1
                    // gives true ^ true = false and 3 gives false ^ false = false. Fractions such
                    // as 1.4 pass and are rounded to 1 by Convert.ToInt64 below.
                    if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) < 0)
                    {
                        Monitor.Enter(this);
                        // The try/finally releases the lock even when parsing or SetValue throws,
                        // and the exception then reaches the outer catch.
                        try
                        {
                        // The other box is parsed here too. If Tb_Humidity_DecSetPlaces holds
                        // non-numeric text, the throw is caught below, and it is this box that
                        // gets its lastvalue put back.
                        Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                        // Set places go in the high byte and show places in the low byte. Set 2
                        // and show 1 give (2 << 8) + 1 = 0x0201 = 513.
                        Int64 value = (Convert.ToInt16(setPlaces << 8) + (Convert.ToInt16(showPlaces)));
                        SetValue(value, decplaces2);

                        lastvalue = Tb_Humidity_DecShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string textbox = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textbox, caption, buttons);

                        Tb_Humidity_DecShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception exc)
            {
                string textbox = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textbox, caption, buttons);

                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Packs and writes the decimal-place pair when focus leaves, exactly as the KeyDown
        /// handler does.
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 ^ Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) < 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                    Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                    Int64 value = (Convert.ToInt16(setPlaces << 8) + (Convert.ToInt16(showPlaces)));
                    SetValue(value, decplaces2);

                    lastvalue = Tb_Humidity_DecShowPlace.Text;
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                 }
                else
                {
                    string textbox = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(textbox, caption, buttons);

                    Tb_Humidity_DecShowPlace.Text = lastvalue;
                }
            }
            catch (Exception exc)
            {
                string textbox = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textbox, caption, buttons);

                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the set-places text for a possible restore.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Enter(object sender, EventArgs e)
        {
                lastvalue = Tb_Humidity_DecSetPlaces.Text;              
        }

        /// <summary>
        /// Mirror of the show-places handler: it range-checks this box's 0..2 value, but packs both
        /// boxes in the same order. Set 2 and show 1 still give 513.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 ^ Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) < 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Show places is read from the other box here, so an invalid show-places
                        // text makes this box's edit fail as well.
                        Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                        Int64 value = (Convert.ToInt16(setPlaces << 8) + (Convert.ToInt16(showPlaces)));
                        SetValue(value, decplaces2);

                        lastvalue = Tb_Humidity_DecSetPlaces.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string textbox = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textbox, caption, buttons);

                        Tb_Humidity_DecSetPlaces.Text = lastvalue;
                    }
                }
            }
            catch (Exception exc)
            {
                string textbox = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textbox, caption, buttons);

                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Packs and writes both decimal-place fields on focus loss, in the same way as the KeyDown
        /// handler.
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 ^ Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) < 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 showPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                    Int16 setPlaces = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));
                    Int64 value = (Convert.ToInt16(setPlaces << 8) + (Convert.ToInt16(showPlaces)));
                    SetValue(value, decplaces2);
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    string textbox = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(textbox, caption, buttons);

                    Tb_Humidity_DecSetPlaces.Text = lastvalue;
                }
            }
            catch (Exception exc)
            {
                string textbox = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textbox, caption, buttons);

                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }

        /// <summary>
        /// Captures the step text before editing for a possible restore.
        /// </summary>
        private void Tb_Humidity_Step1_Enter(object sender, EventArgs e)
        {              
            lastvalue = Tb_Humidity_Step1.Text;
        }

        /// <summary>
        /// Step 1 occupies bits 8..15 of a register that also holds other data. Instead of
        /// SetValue, it reads the current value through mDriver and mStatus, changes that byte and
        /// writes the whole value back.
        /// </summary>
        private void Tb_Humidity_Step1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts -0.01 < x <= 2.55, the range that scales by 100 to 0..255 and so
                    // fits the 8-bit field.
                    if ((Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        // The order matters here: the variables are registered for step1 and the
                        // item is updated before the raw value is read and modified.
                        CreateAndRegisterVariables(step1);
                        mDriver.UpdateItem(mStatusItem);
                        RuntimeValueAttributes attr;
                        Int64 value = mStatus.GetInt64(ValueSelection.RawValue, out attr, ValueTransformation.User);
                        // ~(0xFF << 8) clears bits 8..15 and keeps every other bit. The L suffix
                        // makes the mask 64-bit, so bits above 31 are kept too.
                        value = value & (~(0x00FFL << 8));
                        double stepValue = Convert.ToDouble(Tb_Humidity_Step1.Text);
                        stepValue = stepValue * 100;
                        // For example, a raw value of 0x1234 and text 1.50 give 150 = 0x96, so
                        // (0x1234 & ~0xFF00) | (0x96 << 8) = 0x9634.
                        value = value | ((Convert.ToInt64(stepValue)) << 8);
                        // The combined value goes into the edit value together with the attributes
                        // read alongside the raw value, and WriteItem then sends it.
                        mStatus.SetInt64Value(ValueSelection.EditValue, value, attr, ValueTransformation.User);
                        mDriver.WriteItem(mStatusItem);
                        
                        lastvalue = Tb_Humidity_Step1.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string textbox = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(textbox, caption, buttons);

                        Tb_Humidity_Step1.Text = lastvalue;
                    }
                }
            }
            catch (Exception exc)
            {
                string textbox = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textbox, caption, buttons);

                Tb_Humidity_Step1.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the read-modify-write on focus loss. The register is re-read first, so running
        /// after KeyDown just writes the same byte again.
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
                    RuntimeValueAttributes attr;
                    Int64 value = mStatus.GetInt64(ValueSelection.RawValue, out attr, ValueTransformation.User);
                    value = value & (~(0x00FFL << 8));
                    double stepValue = Convert.ToDouble(Tb_Humidity_Step1.Text);
                    stepValue = stepValue * 100;
                    value = value | ((Convert.ToInt64(stepValue)) << 8);
                    mStatus.SetInt64Value(ValueSelection.EditValue, value, attr, ValueTransformation.User);
                    mDriver.WriteItem(mStatusItem);
                    Monitor.Exit(this);
                }
                else
                {
                    string textbox = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(textbox, caption, buttons);

                    Tb_Humidity_Step1.Text = lastvalue;
                }
            }
            catch (Exception exc)
            {
                string textbox = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(textbox, caption, buttons);

                Tb_Humidity_Step1.Text = lastvalue;
            }
        }




        /// <summary>
        /// Both SetMaskValue calls use mask 0x0100 on latchenable, first with 0x0000 and then with
        /// 0x0100. The last call determines the bit left in place, so swapping them would leave it
        /// cleared.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0100,0x0000, latchenable);
            SetMaskValue(0x0100, 0x0100, latchenable);
        }
        /// <summary>
        /// The same two-step write as for DI1, but on bit 0x0400 of latchenable.
        /// </summary>
        private void Bt_Digital_LatchPUSHClear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0400, 0x0000, latchenable);
            SetMaskValue(0x0400, 0x0400, latchenable);
        }
        /// <summary>
        /// Keeps a copy of latchenable in longvalue1 and of latchstate in longvalue2, and writes
        /// both copies after every change. Bits for other inputs are kept from the copies, which
        /// the digital tab's read loads from the device.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is false the selection can change without any register write. For
            // DI1, the enable bit is 0x0100 in longvalue1 and the state bit is 0x0001 in
            // longvalue2.
            if (allowwrite)
            {
                // Disabled clears only the enable bit. The state bit in longvalue2 keeps its
                // previous value and is still sent.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                { longvalue1 = longvalue1 & (~0x0100L); longvalue1 = longvalue1 | (0x0000L); }
                // Log(1) sets both the enable and the state bit. Starting from longvalue1 = 0 and
                // longvalue2 = 0, it yields 0x0100 and 0x0001.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                { longvalue1 = longvalue1 & (~0x0100L); longvalue1 = longvalue1 | (0x0100L); longvalue2 = longvalue2 & (~0x0001L); longvalue2 = longvalue2 | (0x0001L); }
                // Log(0) sets the enable bit but clears the state bit. From longvalue2 = 0x0001 it
                // yields 0x0000, while longvalue1 becomes 0x0100.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                { longvalue1 = longvalue1 & (~0x0100L); longvalue1 = longvalue1 | (0x0100L); longvalue2 = longvalue2 & (~0x0001L); longvalue2 = longvalue2 | (0x0000L); }
                // Both registers are written on every change, even for Disabled. Text that matches
                // none of the three options sends the copies unchanged.
                SetValue(longvalue1, latchenable);
                SetValue(longvalue2, latchstate);

            }
        }
        /// <summary>
        /// Same scheme as DI1, but with enable bit 0x0400 and state bit 0x0004. The DI1 bits in the
        /// shared copies are left as they are and go out with them.
        /// </summary>
        private void Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged(object sender, EventArgs e)
        {
             if (allowwrite)
             {
                // As with DI1, Disabled clears only 0x0400, Log(1) sets 0x0400 and 0x0004, and
                // Log(0) sets 0x0400 and clears 0x0004.
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Disabled")
                { longvalue1 = longvalue1 & (~0x0400L); longvalue1 = longvalue1 | (0x0000L); }
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(1)")
                { longvalue1 = longvalue1 & (~0x0400L); longvalue1 = longvalue1 | (0x0400L); longvalue2 = longvalue2 & (~0x0004L); longvalue2 = longvalue2 | (0x0004L); }
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(0)")
                { longvalue1 = longvalue1 & (~0x0400L); longvalue1 = longvalue1 | (0x0400L); longvalue2 = longvalue2 & (~0x0004L); longvalue2 = longvalue2 | (0x0000L); }

                SetValue(longvalue1, latchenable);
                SetValue(longvalue2, latchstate);
 
            }
        }
        /// <summary>
        /// The offline-action, start-action and wait-time handlers share one body. Each rebuilds
        /// relaystate, relaystart and the offline enable bit from all three combo boxes, so
        /// changing any one of them sends the full set again.
        /// </summary>
        private void Cb_Digital_DO1_OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(allowwrite)
            {
                // The lock covers the whole rebuild. The catch sits inside it, so the Monitor.Exit
                // below is reached after an error as well.
                Monitor.Enter(this);
                try
                { 
                    // The wait time fills bits 8..15 of longvalue3, so "30" gives 30 << 8 =
                    // 0x1E00. The parsed number is not masked, so values above 255 reach bit 16
                    // and higher.
                    longvalue3 = longvalue3 & (~(0x00FFL << 8));
                    // If the wait-time text is not an integer, Convert.ToInt64 throws after bits
                    // 8..15 of longvalue3 have already been cleared. No register is written and
                    // the message box below is shown.
                    longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);

                    // None clears only the offline enable bit 0x0100 of longvalue2. Bit 0 of
                    // longvalue3 keeps its last value.
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    { longvalue2 = longvalue2 & ~(0x0100L); longvalue2 = longvalue2 | (0x0000L); }
     
                    // Relay On and Relay Off set the enable bit and put 1 or 0 in bit 0 of
                    // longvalue3. A wait time of 30 with Relay On gives longvalue3 = 0x1E01.
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    { longvalue2 = longvalue2 & ~(0x0100L); longvalue2 = longvalue2 | (0x0100); longvalue3 = longvalue3 & (~0x0001L); longvalue3 = longvalue3 | (0x0001L); }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    { longvalue2 = longvalue2 & ~(0x0100L); longvalue2 = longvalue2 | (0x0100); longvalue3 = longvalue3 & (~0x0001L); longvalue3 = longvalue3 | (0x0000L); }

                    // relaystart uses a different layout, with bit 0 as the enable and bit 8 as
                    // the relay state. None clears only bit 0 and leaves bit 8 as it was.
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    { longvalue4 = longvalue4 & ~(0x0001L); longvalue4 = longvalue4 | (0x0000L);}

                    // Relay On gives 0x0101 in the low bits of longvalue4, and Relay Off below
                    // gives 0x0001.
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    { longvalue4 = longvalue4 & ~(0x0001L); longvalue4 = longvalue4 | (0x0001); longvalue4 = longvalue4 & (~0x0100L); longvalue4 = longvalue4 | (0x0100L); }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    { longvalue4 = longvalue4 & ~(0x0001L); longvalue4 = longvalue4 | (0x0001); longvalue4 = longvalue4 & (~0x0100L); longvalue4 = longvalue4 | (0x0000L); }

                    // The relaystate register is written first, then relaystart, then the offline
                    // enable bit in latchstate.
                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    // Only the 0x0100 bit of longvalue2 is passed, under mask 0x0100. This is
                    // unlike the latch-state handlers, which send the whole copy.
                    SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
                }
                catch (Exception exc)
                {
                    // Any exception in the rebuild or the writes shows this message. Registers
                    // written before the throw keep their new values.
                    string textbox = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(textbox, caption, buttons);
                }
                Monitor.Exit(this);
             }
        }
        /// <summary>
        /// Runs the same rebuild and writes as the offline-action handler, triggered by a change of
        /// the start action.
        /// </summary>
        private void Cb_Digital_DO1_StartAction_SelectedIndexChanged(object sender, EventArgs e)
        {      
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    longvalue3 = longvalue3 & (~(0x00FFL << 8));
                    longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    { longvalue2 = longvalue2 & ~(0x0100L); longvalue2 = longvalue2 | (0x0000L); }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    { longvalue2 = longvalue2 & ~(0x0100L); longvalue2 = longvalue2 | (0x0100); longvalue3 = longvalue3 & (~0x0001L); longvalue3 = longvalue3 | (0x0001L); }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    { longvalue2 = longvalue2 & ~(0x0100L); longvalue2 = longvalue2 | (0x0100); longvalue3 = longvalue3 & (~0x0001L); longvalue3 = longvalue3 | (0x0000L); }

                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    { longvalue4 = longvalue4 & ~(0x0001L); longvalue4 = longvalue4 | (0x0000L); }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    { longvalue4 = longvalue4 & ~(0x0001L); longvalue4 = longvalue4 | (0x0001); longvalue4 = longvalue4 & (~0x0100L); longvalue4 = longvalue4 | (0x0100L); }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    { longvalue4 = longvalue4 & ~(0x0001L); longvalue4 = longvalue4 | (0x0001); longvalue4 = longvalue4 & (~0x0100L); longvalue4 = longvalue4 | (0x0000L); }

                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
                }
                catch (Exception exc)
                {
                    string textbox = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(textbox, caption, buttons);
                }
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Runs the same rebuild when the wait time changes. Only bits 8..15 of relaystate take a
        /// new input here, but all three writes are repeated.
        /// </summary>
        private void Cb_Digital_WaitTime_SelectedIndexChanged(object sender, EventArgs e)
       {    
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    longvalue3 = longvalue3 & (~(0x00FFL << 8));
                    longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);

                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    { longvalue2 = longvalue2 & ~(0x0100L); longvalue2 = longvalue2 | (0x0000L); }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    { longvalue2 = longvalue2 & ~(0x0100L); longvalue2 = longvalue2 | (0x0100); longvalue3 = longvalue3 & (~0x0001L); longvalue3 = longvalue3 | (0x0001L); }

                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    { longvalue2 = longvalue2 & ~(0x0100L); longvalue2 = longvalue2 | (0x0100); longvalue3 = longvalue3 & (~0x0001L); longvalue3 = longvalue3 | (0x0000L); }

                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    { longvalue4 = longvalue4 & ~(0x0001L); longvalue4 = longvalue4 | (0x0000L); }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    { longvalue4 = longvalue4 & ~(0x0001L); longvalue4 = longvalue4 | (0x0001); longvalue4 = longvalue4 & (~0x0100L); longvalue4 = longvalue4 | (0x0100L); }

                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    { longvalue4 = longvalue4 & ~(0x0001L); longvalue4 = longvalue4 | (0x0001); longvalue4 = longvalue4 & (~0x0100L); longvalue4 = longvalue4 | (0x0000L); }

                    SetValue(longvalue3, relaystate);
                    SetValue(longvalue4, relaystart);
                    SetMaskValue(0x0100, longvalue2 & 0x0100, latchstate);
                }
                catch (Exception exc)
                {
                    string textbox = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(textbox, caption, buttons);
                }

                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Each show-mode check box owns one bit of showmode, which it passes as the mask. Checked
        /// sends that bit and unchecked sends 0, and nothing is written while allowwrite is false.
        /// </summary>
        private void Chb_Settings_ShowMode_Temperature_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Temperature is bit 0 (0x0001), and the following boxes go up one bit each:
                // Humidity 0x0002, Time 0x0004, DayTemp 0x0008, NightTemp 0x0010, OutsideTemp
                // 0x0020, DHWTemp 0x0040 and HeatingCurve 0x0080.
                if (Chb_Settings_ShowMode_Temperature.Checked)
                { SetMaskValue(0x0001, 0x0001, showmode); }
                else
                { SetMaskValue(0x0001, 0x0000, showmode); }
            }
        }
        private void Chb_Settings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Humidity uses bit 1, so checking it passes 0x0002 and unchecking passes 0 under
                // the same mask.
                if (Chb_Settings_ShowMode_Humidity.Checked)
                { SetMaskValue(0x0002, 0x0002, showmode); }
                else
                { SetMaskValue(0x0002, 0x0000, showmode); }
            }
        }
        private void Chb_Settings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Time uses bit 2 (0x0004).
                if (Chb_Settings_ShowMode_Time.Checked)
                { SetMaskValue(0x0004, 0x0004, showmode); }
                else
                { SetMaskValue(0x0004, 0x0000, showmode); }
            }
        }
        private void Chb_Settings_ShowMode_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // DayTemp uses bit 3 (0x0008).
                if (Chb_Settings_ShowMode_DayTemp.Checked)
                { SetMaskValue(0x0008, 0x0008, showmode); }
                else
                { SetMaskValue(0x0008, 0x0000, showmode); }
            }
        }
        private void Chb_Settings_ShowMode_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // NightTemp uses bit 4 (0x0010).
                if (Chb_Settings_ShowMode_NightTemp.Checked)
                { SetMaskValue(0x0010, 0x0010, showmode); }
                else
                { SetMaskValue(0x0010, 0x0000, showmode); }
            }
        }
        private void Chb_Settings_ShowMode_OutsideTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // OutsideTemp uses bit 5 (0x0020).
                if (Chb_Settings_ShowMode_OutsideTemp.Checked)
                { SetMaskValue(0x0020, 0x0020, showmode); }
                else
                { SetMaskValue(0x0020, 0x0000, showmode); }
            }
        }
        private void Chb_Settings_ShowMode_DHWTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // DHWTemp uses bit 6 (0x0040).
                if (Chb_Settings_ShowMode_DHWTemp.Checked)
                { SetMaskValue(0x0040, 0x0040, showmode); }
                else
                { SetMaskValue(0x0040, 0x0000, showmode); }
            }
        }
        private void Chb_Settings_ShowMode_HeatingCurve_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // HeatingCurve uses bit 7 (0x0080), the last bit of the low byte.
                if (Chb_Settings_ShowMode_HeatingCurve.Checked)
                { SetMaskValue(0x0080, 0x0080, showmode); }
                else
                { SetMaskValue(0x0080, 0x0000, showmode); }
            }
        }
        private void Chb_Settings_ShowMode_Remote0_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Remote0 to Remote3 take the low four bits of the second byte, 0x0100 to 0x0800.
                // Remote0 is 0x0100.
                if (Chb_Settings_ShowMode_Remote0.Checked)
                { SetMaskValue(0x0100, 0x0100, showmode); }
                else
                { SetMaskValue(0x0100, 0x0000, showmode); }
            }
        }
        private void Chb_Settings_ShowMode_Remote1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Remote1 uses bit 9 (0x0200).
                if (Chb_Settings_ShowMode_Remote1.Checked)
                { SetMaskValue(0x0200, 0x0200, showmode); }
                else
                { SetMaskValue(0x0200, 0x0000, showmode); }
            }
        }
        private void Chb_Settings_ShowMode_Remote2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Remote2 uses bit 10 (0x0400).
                if (Chb_Settings_ShowMode_Remote2.Checked)
                { SetMaskValue(0x0400, 0x0400, showmode); }
                else
                { SetMaskValue(0x0400, 0x0000, showmode); }
            }
        }
        private void Chb_Settings_ShowMode_Remote3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Remote3 uses bit 11 (0x0800), the highest show-mode bit set by these handlers.
                if (Chb_Settings_ShowMode_Remote3.Checked)
                { SetMaskValue(0x0800, 0x0800, showmode); }
                else
                { SetMaskValue(0x0800, 0x0000, showmode); }
            }
        }
    }
}
