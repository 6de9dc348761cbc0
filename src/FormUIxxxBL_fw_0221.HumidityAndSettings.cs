/*
 * Turns edits on this form's humidity, digital I/O and settings controls into register writes.
 * Text boxes are parsed as numbers, range-checked, and scaled or packed into bit fields. They are
 * sent through SetValue, through SetMaskValue, or, for the step value, through a read-modify-write
 * on mStatus via mDriver. Combo boxes, check boxes and radio buttons map each choice to fixed bits
 * under a mask. Enter handlers save a box's text in the shared lastvalue field, and a rejected or
 * unparsable entry shows a message and puts that text back. Selection and check handlers write
 * only while allowwrite is true, and the text box handlers and several selection handlers hold a
 * lock on the form instance while they write.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;


using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    /// <summary>
    /// FormUIxxxBL_fw_0221
    ///</summary>
    public partial class FormUIxxxBL_fw_0221 : Form
    {

        #region --- Humidity ---
        /// <summary>
        /// Humidity Max RH - Value changed
        /// </summary>
        private void Tb_Humidity_MaxRH_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR accepts x only when x <= 100 and x > -0.01. For 50 the test is
                // true^false, so it is accepted; for 150 it is false^false and for -5 it is
                // true^true, so both are rejected. A value such as -0.005 still passes and scales
                // to -0.5, which Convert.ToInt64 rounds to 0.
                if ((Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_MaxRH.Text) <= -0.01))
                {
                    // Locks on the form instance so this write does not interleave with other code
                    // holding the same lock.
                    Monitor.Enter(this);
                    // Stores hundredths, so 45.67 becomes 4567. Convert.ToInt64 rounds to the
                    // nearest integer with halves going to even, so floating-point error below
                    // half a unit disappears.
                    Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_MaxRH.Text) * 100);
                    SetValue(value, maxrh);
                    // The accepted text becomes the restore point only after the write has
                    // returned.
                    lastvalue = Tb_Humidity_MaxRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Numbers outside the window reach this branch. The dialog blocks until OK,
                    // and then the box goes back to lastvalue so no rejected text stays on screen.
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultservice;
                    resultservice = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_MaxRH.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                // Parse failures, such as empty text or letters, land here, as does any exception
                // thrown by SetValue; both get the same message and restore.
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultservice;
                resultservice = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_MaxRH.Text = lastvalue;
            }
        }
        #endregion

        #region --- Humidity ---
        /// <summary>
        /// Humidity Corr RH - Value entered
        /// </summary>
        private void Tb_Humidity_CorrRH_Enter(object sender, EventArgs e)
        {
            // Saves the text on focus so a rejected Corr RH entry can be restored. lastvalue is
            // one field shared by the inputs in this file, so it holds whatever box was entered
            // most recently.
            lastvalue = Tb_Humidity_CorrRH.Text;
        }
        /// <summary>
        /// Humidity Corr RH - Value changed
        /// </summary>
        private void Tb_Humidity_CorrRH_KeyDown(object sender, KeyEventArgs e)
        {
            // Return commits the Corr RH value with the same range check and hundredths scaling as
            // Max RH. Any other key passes through without reading the text.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR window as Max RH: the value is accepted when it is above -0.01 and
                    // at most 100.
                    if ((Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= 100) ^ (Convert.ToDouble(Tb_Humidity_CorrRH.Text) <= -0.01))
                    {
                        Monitor.Enter(this);
                        // Writes hundredths to corrh, so 3.5 becomes 350.
                        Int64 value = Convert.ToInt64(Convert.ToDouble(Tb_Humidity_CorrRH.Text) * 100);
                        SetValue(value, corrh);
                        lastvalue = Tb_Humidity_CorrRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult resultservice;
                        resultservice = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_CorrRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // This catch sees parse failures only after Return, since no other key reaches
                // Convert.
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultservice;
                resultservice = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }
        /// <summary>
        /// Humidity Corr RH - Value changed
        /// </summary>
        private void Tb_Humidity_CorrRH_Leave(object sender, EventArgs e)
        {
            // Leaving the box repeats the Return logic, so a value committed with Return is
            // written a second time when focus moves on.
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
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultservice;
                    resultservice = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_CorrRH.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultservice;
                resultservice = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_CorrRH.Text = lastvalue;
            }
        }
        #endregion

        #region --- Humidity ---
        /// <summary>
        /// Humidity Dec Show - Value entered
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Enter(object sender, EventArgs e)
        {
            // Saves the Dec Show text so it can be restored on rejection.
            lastvalue = Tb_Humidity_DecShowPlace.Text;
        }
        /// <summary>
        /// Humidity Dec Show - Value changed
        /// </summary>
        private void Tb_Humidity_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            // On Return, the show value and the set value from the other box are packed into one
            // word and written to decplaces2.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both bounds, 0 and 2, are tested here.
                    if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0)
                    {
                        // The lock sits in try/finally, so it is released even when reading or
                        // converting the other box throws.
                        Monitor.Enter(this);
                        try
                        {
                        Int16 offset;
                        Int16 setpoints;

                        // A fractional entry passes the 0..2 check and is rounded here. 1.5
                        // becomes 2 and 0.5 becomes 0, because Convert.ToInt64 rounds halves to
                        // even.
                        offset = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        // The set-places box is read without a range check. If its text fails to
                        // parse or convert, the exception goes to the outer catch, which restores
                        // this box rather than that one.
                        setpoints = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));

                        // Set places go in the high byte and show places in the low byte. For set
                        // 2 and show 1 the word is 2<<8 + 1 = 513 (0x0201).
                        Int64 value = (Int64)((Convert.ToInt16(setpoints << 8)) + Convert.ToInt16(offset));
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
                        // Numbers below 0 or above 2 land here.
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult resultservice;
                        resultservice = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_DecShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultservice;
                resultservice = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }
        /// <summary>
        /// Humidity Dec Show - Value changed
        /// </summary>
        private void Tb_Humidity_DecShowPlace_Leave(object sender, EventArgs e)
        {
            // Leaving the box commits the same packed word as the Return handler.
            try
            {
                if (Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecShowPlace.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 offset;
                    Int16 setpoints;

                    offset = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                    setpoints = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));

                    // Same packing: set 1 and show 2 give 256 + 2 = 258.
                    Int64 value = (Int64)((Convert.ToInt16(setpoints << 8)) + Convert.ToInt16(offset));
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
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultservice;
                    resultservice = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_DecShowPlace.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultservice;
                resultservice = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_DecShowPlace.Text = lastvalue;
            }
        }
        #endregion

        #region --- Humidity ---
        /// <summary>
        /// Humidity Dec Place - Value entered
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Enter(object sender, EventArgs e)
        {
            // Saves the Dec Set text so it can be restored on rejection.
            lastvalue = Tb_Humidity_DecSetPlaces.Text;
        }
        /// <summary>
        /// Humidity Dec Place - Value changed
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            // Mirror of the Dec Show handler. Here the edited box supplies the high byte, and the
            // current text of the Dec Show box supplies the low byte.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        Int16 offset;
                        Int16 setpoints;

                        // The show-places text is read unchecked. A bad value there throws into
                        // the outer catch, which restores the Dec Set box.
                        offset = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                        setpoints = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));

                        // Set 0 and show 2 give 2; set 2 and show 2 give 514 (0x0202).
                        Int64 value = (Int64)((Convert.ToInt16(setpoints << 8)) + Convert.ToInt16(offset));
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
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult resultservice;
                        resultservice = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_DecSetPlaces.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultservice;
                resultservice = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }
        /// <summary>
        /// Humidity Dec Place - Value changed
        /// </summary>
        private void Tb_Humidity_DecSetPlaces_Leave(object sender, EventArgs e)
        {
            // Leaving the box writes the same packed word; lastvalue is left as it was.
            try
            {
                if (Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) <= 2 && Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text) >= 0)
                {
                    Monitor.Enter(this);
                    try
                    {
                    Int16 offset;
                    Int16 setpoints;

                    // The Dec Show text is read here too, so both boxes must hold convertible
                    // numbers for the write to happen.
                    offset = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecShowPlace.Text));
                    setpoints = (Int16)Convert.ToInt64(Convert.ToDouble(Tb_Humidity_DecSetPlaces.Text));

                    Int64 value = (Int64)((Convert.ToInt16(setpoints << 8)) + Convert.ToInt16(offset));
                    SetValue(value, decplaces2);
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
                    DialogResult resultservice;
                    resultservice = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_DecSetPlaces.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultservice;
                resultservice = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_DecSetPlaces.Text = lastvalue;
            }
        }
        #endregion

        #region --- Humidity ---
        /// <summary>
        /// Humidity Step - Value entered
        /// </summary>
        private void Tb_Humidity_Step1_Enter(object sender, EventArgs e)
        {
            // Saves the step text so it can be restored on rejection.
            lastvalue = Tb_Humidity_Step1.Text;
        }
        /// <summary>
        /// Humidity Step - Value changed
        /// </summary>
        private void Tb_Humidity_Step1_KeyDown(object sender, KeyEventArgs e)
        {
            // Return writes the step into bits 8..15 of the status word and keeps its other bits.
            // It reads the cached word, replaces the high byte and writes the word back.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range rule is above -0.01 and up to 2.55, one byte of hundredths.
                    if ((Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01))
                    {
                        Monitor.Enter(this);

                        // The item is registered and updated before mStatus is read, so the
                        // read-modify-write below starts from what the driver holds for it.
                        CreateAndRegisterVariables(step1);
                        mDriver.UpdateItem(mStatusItem);
                        RuntimeValueAttributes retVA;
                        // The retVA attributes returned by this read are passed back unchanged to
                        // the write.
                        Int64 value = mStatus.GetInt64(ValueSelection.Cached, out retVA);

                        // Clears only bits 8..15; the low byte and any bits above 15 are kept.
                        value = value & ~0XFF00L;
                        double value1 = Convert.ToDouble(Tb_Humidity_Step1.Text);
                        value1 *= 100;
                        // Example: a cached 0x1234 becomes 0x0034 after the clear. An entry of
                        // 1.25 gives 125, which shifts to 0x7D00, so the word written is 0x7D34.
                        // The largest entry, 2.55, gives 255, a full byte.
                        value = value | (Convert.ToInt64(value1) << 8);

                        // The new word is set as the requested value, and WriteItem then sends it.
                        mStatus.SetInt64Value(ValueSelection.Requested, value, retVA);
                        mDriver.WriteItem(mStatusItem);
                        lastvalue = Tb_Humidity_Step1.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult resultservice;
                        resultservice = MessageBox.Show(message, caption, buttons);
                        Tb_Humidity_Step1.Text = lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse failures and exceptions from the driver calls land here.
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultservice;
                resultservice = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_Step1.Text = lastvalue;
            }
        }
        /// <summary>
        /// Humidity Step  - Value changed
        /// </summary>
        private void Tb_Humidity_Step1_Leave(object sender, EventArgs e)
        {
            // Leaving the box repeats the read-modify-write of the Return handler and does not
            // change lastvalue.
            try
            {
                if ((Convert.ToDouble(Tb_Humidity_Step1.Text) <= 2.55) ^ (Convert.ToDouble(Tb_Humidity_Step1.Text) <= -0.01))
                {
                    Monitor.Enter(this);
                    CreateAndRegisterVariables(step1);
                    mDriver.UpdateItem(mStatusItem);
                    RuntimeValueAttributes retVA;
                    Int64 value = mStatus.GetInt64(ValueSelection.Cached, out retVA);
                    // Same high-byte replacement: an entry of 0.5 gives 50, so bits 8..15 become
                    // 0x32.
                    value = value & ~0XFF00L;
                    double value1 = Convert.ToDouble(Tb_Humidity_Step1.Text);
                    value1 *= 100;
                    value = value | (Convert.ToInt64(value1) << 8);

                    mStatus.SetInt64Value(ValueSelection.Requested, value, retVA);
                    mDriver.WriteItem(mStatusItem);
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultservice;
                    resultservice = MessageBox.Show(message, caption, buttons);
                    Tb_Humidity_Step1.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultservice;
                resultservice = MessageBox.Show(message, caption, buttons);
                Tb_Humidity_Step1.Text = lastvalue;
            }
        }
        #endregion

        #region --- Digital ---
        /// <summary>
        /// Digital Clear latch DI1 - Button down
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            // Clears the DI1 latch by pulsing bit 8 of latchenable low, holding it for 100 ms on
            // the UI thread, then setting it high again.
            SetMaskValue(256, 0, latchenable);      // 256 = 2^8 - BIT 8 in LOW
            System.Threading.Thread.Sleep(100);
            SetMaskValue(256, 256, latchenable);
        }
        /// <summary>
        /// Digital Clear latch PUSH - Button down
        /// </summary>
        private void Bt_Digital_LatchPUSHClear_Click(object sender, EventArgs e)
        {
            // The PUSH latch is cleared with the same low-then-high pulse on bit 10, with no pause
            // between the two writes.
            SetMaskValue(1024, 0, latchenable);      // 1024 = 2^10 - BIT 10 in LOW
            SetMaskValue(1024, 1024, latchenable);    // 1024 = 2^10 - BIT 10 in HIGH
        }
        /// <summary>
        /// Digital Latch DI1 - Value changed
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When allowwrite is false, the selection change reaches no register.
            if (allowwrite)
            {
                // The three ifs test distinct strings, so at most one branch runs. Any other text
                // writes nothing and leaves the clear button as it was.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(256, 0, 6);     // 256 = 2^8 - BIT 8 in LOW - Disable latchs
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    // Log(1) and Log(0) both set the enable bit first and then choose the trigger
                    // level with bit 0 of latchstate; only that level bit differs between them.
                    SetMaskValue(256, 256, 6);    // 256 = 2^8 - BIT 8 in HIGH - Enable latchs

                    SetMaskValue(1, 1, latchstate);        // 1 - BIT 0 in HIGH - Set "Trigger at logical 1" on Pin1
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(256, 256, 6);    // 256 = 2^8 - BIT 8 in HIGH - Enable latchs

                    SetMaskValue(1, 0, latchstate);        // 1 - BIT 0 LOW - Set "Trigger at logical 0" on Pin1
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Digital Latch PUSH - Value changed
        /// </summary>
        private void Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern as DI1, using bit 10 for enable and bit 2 of latchstate for the trigger
            // level.
            if (allowwrite)
            {
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Disabled")
                {
                    SetMaskValue(1024, 0, 6);     // 1024 = 2^10 - BIT 10 in LOW - Disable latchs
                    Bt_Digital_PUSHClear.Enabled = false;
                }
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(1)")
                {
                    SetMaskValue(1024, 1024, 6);    // 1024 = 2^10 - BIT 10 in HIGH - Enable latchs
                    SetMaskValue(4, 4, latchstate);        // 4 - BIT 2 in HIGH - Set "Trigger at logical 1" on PUSH
                    Bt_Digital_PUSHClear.Enabled = true;
                }
                if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(0)")
                {
                    SetMaskValue(1024, 1024, 6);
                    SetMaskValue(4, 0, latchstate);
                    Bt_Digital_PUSHClear.Enabled = true;
                }
            }
        }
        #endregion

        #region --- Digital ---
        /// <summary>
        /// Digital DO1 OfflineAction - Value changed
        /// </summary>
        private void Cb_Digital_DO1_OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the offline action to two bits: bit 8 of latchstate says whether an action
            // applies, and bit 0 of relaystate gives the relay level. None writes 0 and 0, Relay
            // On writes 1 and 1, and Relay Off writes 1 and 0.
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    if (Cb_Digital_DO1_OfflineAction.Text == "None")
                    {
                        SetMaskValue(256, 0, latchstate);      // 256 = 2^8 - BIT 8 in LOW
                        SetMaskValue(1, 0, relaystate);      // 1 = 2^0 - BIT 0 in LOW
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay On")
                    {
                        SetMaskValue(256, 256, latchstate);      // 256 = 2^8 - BIT 8 in HIGH
                        SetMaskValue(1, 1, relaystate);      // 1 = 2^0 - BIT 0 in HIGH
                    }
                    if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off")
                    {
                        SetMaskValue(256, 256, latchstate);      // 256 = 2^8 - BIT 8 in HIGH
                        SetMaskValue(1, 0, relaystate);      // 1 = 2^0 - BIT 0 in LOW
                    }
                }
                catch (Exception ex)
                {
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultservice;
                    resultservice = MessageBox.Show(message, caption, buttons);
                }
                // Exit comes after the catch, so the lock is released whether or not a write
                // threw.
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Digital DO1 StartAction - Value changed
        /// </summary>
        private void Cb_Digital_DO1_StartAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The start action uses the single register relaystartenable with the roles swapped:
            // bit 0 says whether an action applies and bit 8 gives the level. None writes bit0=0
            // and bit8=0, Relay On writes bit0=1 and bit8=1, and Relay Off writes bit0=1 and
            // bit8=0.
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    // Each option makes two separate SetMaskValue calls on the same register, so
                    // its bits change in two writes rather than one.
                    if (Cb_Digital_DO1_StartAction.Text == "None")
                    {
                        SetMaskValue(1, 0, relaystartenable);    // 1 = 2^0 - BIT 0 in LOW
                        SetMaskValue(256, 0, relaystartenable);    // 256 = 2^8 - BIT 8 in LOW
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay On")
                    {
                        SetMaskValue(256, 256, relaystartenable);    // 256 = 2^8 - BIT 8 in HIGH
                        SetMaskValue(1, 1, relaystartenable);    // 1 = 2^0 - BIT 0 in HIGH
                    }
                    if (Cb_Digital_DO1_StartAction.Text == "Relay Off")
                    {
                        SetMaskValue(256, 0, relaystartenable);    // 256 = 2^8 - BIT 8 in LOW
                        SetMaskValue(1, 1, relaystartenable);    // 1 = 2^0 - BIT 0 in HIGH
                    }
                }
                catch (Exception ex)
                {
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultservice;
                    resultservice = MessageBox.Show(message, caption, buttons);
                }
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Digital WaitTime - Value changed
        /// </summary>
        private void Cb_Digital_WaitTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Places the chosen wait time in bits 8..15 of target 24 under mask 0xFF00. For
            // example, 30 becomes 30<<8 = 7680 (0x1E00).
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    // Text that is not a whole number within Int16 range throws here and is caught
                    // below.
                    int value = (Convert.ToInt16(Cb_Digital_WaitTime.Text)) << 8;
                    SetMaskValue(65280, value, 24);    // 65280 = (2^8 + 2^9 + 2^10 + 2^11 + 2^12 + 2^13 + 2^14 + 2^15)
                }
                catch (Exception ex)
                {
                    string message = "Only number 0 -> 255";
                    string caption = "Only number 0 -> 255";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultservice;
                    resultservice = MessageBox.Show(message, caption, buttons);
                    // Restores lastvalue, which holds whatever text the most recent Enter handler
                    // saved.
                    Cb_Digital_WaitTime.Text = lastvalue;
                }
                Monitor.Exit(this);
            }
        }
        #endregion

        #region --- Settings ---
        /// <summary>
        /// Settings ShowMode Temperature - Value changed
        /// </summary>
        private void Chb_Settings_ShowMode_Temperature_CheckedChanged(object sender, EventArgs e)
        {
            // Each ShowMode check box owns one bit of showmode, from Temperature at bit 0 (1) up
            // to SetTemp at bit 15 (32768), so the sixteen boxes cover the low 16 bits. Checking a
            // box passes its bit as the value and unchecking passes 0, and only that bit is ever
            // in the mask.
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Temperature.Checked)
                {
                    SetMaskValue(1, 1, showmode);
                }
                else
                {
                    SetMaskValue(1, 0, showmode);
                }
            }
        }
        /// <summary>
        /// Settings ShowMode Humidity - Value changed
        /// </summary>
        private void Chb_Settings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            // Humidity is bit 1 (value 2).
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Humidity.Checked)
                {
                    SetMaskValue(2, 2, showmode);
                }
                else
                {
                    SetMaskValue(2, 0, showmode);
                }
            }
        }
        /// <summary>
        /// Settings ShowMode Time - Value changed
        /// </summary>
        private void Chb_Settings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
        {
            // Time is bit 2 (value 4).
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Time.Checked)
                {
                    SetMaskValue(4, 4, showmode);
                }
                else
                {
                    SetMaskValue(4, 0, showmode);
                }
            }
        }
        /// <summary>
        /// Settings ShowMode DayTemp - Value changed
        /// </summary>
        private void Chb_Settings_ShowMode_DayTemp_CheckedChanged(object sender, EventArgs e)
        {
            // DayTemp is bit 3 (value 8).
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_DayTemp.Checked)
                {
                    SetMaskValue(8, 8, showmode);
                }
                else
                {
                    SetMaskValue(8, 0, showmode);
                }
            }
        }
        /// <summary>
        /// Settings ShowMode NightTemp - Value changed
        /// </summary>
        private void Chb_Settings_ShowMode_NightTemp_CheckedChanged(object sender, EventArgs e)
        {
            // NightTemp is bit 4 (value 16).
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_NightTemp.Checked)
                {
                    SetMaskValue(16, 16, showmode);
                }
                else
                {
                    SetMaskValue(16, 0, showmode);
                }
            }
        }
        /// <summary>
        /// Settings ShowMode OutsideTemp - Value changed
        /// </summary>
        private void Chb_Settings_ShowMode_OutsideTemp_CheckedChanged(object sender, EventArgs e)
        {
            // OutsideTemp is bit 5 (value 32).
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_OutsideTemp.Checked)
                {
                    SetMaskValue(32, 32, showmode);
                }
                else
                {
                    SetMaskValue(32, 0, showmode);
                }
            }
        }
        /// <summary>
        /// Settings ShowMode DHWTemp - Value changed
        /// </summary>
        private void Chb_Settings_ShowMode_DHWTemp_CheckedChanged(object sender, EventArgs e)
        {
            // DHWTemp is bit 6 (value 64).
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_DHWTemp.Checked)
                {
                    SetMaskValue(64, 64, showmode);
                }
                else
                {
                    SetMaskValue(64, 0, showmode);
                }
            }
        }
        /// <summary>
        /// Settings ShowMode HeatingCurve - Value changed
        /// </summary>
        private void Chb_Settings_ShowMode_HeatingCurve_CheckedChanged(object sender, EventArgs e)
        {
            // HeatingCurve is bit 7 (value 128), the top of the low byte.
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_HeatingCurve.Checked)
                {
                    SetMaskValue(128, 128, showmode);
                }
                else
                {
                    SetMaskValue(128, 0, showmode);
                }
            }
        }
        /// <summary>
        /// Settings ShowMode Remote0 - Value changed
        /// </summary>
        private void Chb_Settings_ShowMode_Remote0_CheckedChanged(object sender, EventArgs e)
        {
            // Remote0 through Remote4 take bits 8 to 12; Remote0 is bit 8 (value 256).
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote0.Checked)
                {
                    SetMaskValue(256, 256, showmode);
                }
                else
                {
                    SetMaskValue(256, 0, showmode);
                }
            }
        }
        /// <summary>
        /// Settings ShowMode Remote1 - Value changed
        /// </summary>
        private void Chb_Settings_ShowMode_Remote1_CheckedChanged(object sender, EventArgs e)
        {
            // Remote1 is bit 9 (value 512).
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote1.Checked)
                {
                    SetMaskValue(512, 512, showmode);
                }
                else
                {
                    SetMaskValue(512, 0, showmode);
                }
            }
        }
        /// <summary>
        /// Settings ShowMode Remote2 - Value changed
        /// </summary>
        private void Chb_Settings_ShowMode_Remote2_CheckedChanged(object sender, EventArgs e)
        {
            // Remote2 is bit 10 (value 1024).
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote2.Checked)
                {
                    SetMaskValue(1024, 1024, showmode);
                }
                else
                {
                    SetMaskValue(1024, 0, showmode);
                }
            }
        }
        /// <summary>
        /// Settings ShowMode Remote3 - Value changed
        /// </summary>
        private void Chb_Settings_ShowMode_Remote3_CheckedChanged(object sender, EventArgs e)
        {
            // Remote3 is bit 11 (value 2048).
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote3.Checked)
                {
                    SetMaskValue(2048, 2048, showmode);
                }
                else
                {
                    SetMaskValue(2048, 0, showmode);
                }
            }
        }
        /// <summary>
        /// Settings ShowMode Remote4 - Value changed
        /// </summary>
        private void Chb_Settings_ShowMode_Remote4_CheckedChanged(object sender, EventArgs e)
        {
            // Remote4 is bit 12 (value 4096).
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_Remote4.Checked)
                {
                    SetMaskValue(4096, 4096, showmode);
                }
                else
                {
                    SetMaskValue(4096, 0, showmode);
                }
            }
        }
        /// <summary>
        /// Settings ShowMode TPO - Value changed
        /// </summary>
        private void Chb_Settings_ShowMode_TPO_CheckedChanged(object sender, EventArgs e)
        {
            // TPO is bit 13 (value 8192).
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_TPO.Checked)
                {
                    SetMaskValue(8192, 8192, showmode);
                }
                else
                {
                    SetMaskValue(8192, 0, showmode);
                }
            }
        }
        /// <summary>
        /// Settings ShowMode CO2 - Value changed
        /// </summary>
        private void Chb_Settings_ShowMode_CO2_CheckedChanged(object sender, EventArgs e)
        {
            // CO2 is bit 14 (value 16384).
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_CO2.Checked)
                {
                    SetMaskValue(16384, 16384, showmode);
                }
                else
                {
                    SetMaskValue(16384, 0, showmode);
                }
            }
        }
        /// <summary>
        /// Settings ShowMode SetTemp - Value changed
        /// </summary>
        private void Chb_Settings_ShowMode_SetTemp_CheckedChanged(object sender, EventArgs e)
        {
            // SetTemp is bit 15 (value 32768), the top bit of the word.
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_SetTemp.Checked)
                {
                    SetMaskValue(32768, 32768, showmode);
                }
                else
                {
                    SetMaskValue(32768, 0, showmode);
                }
            }
        }
        /// <summary>
        /// Settings KnobSettings InstantEdit - Value changed
        /// </summary>
        private void Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Instant edit sits in bits 8..11 of target 22 under mask 0xF00. Selecting 5 gives
            // 5<<8 = 1280 (0x500).
            if (allowwrite)
            {
                // Text that fails to parse, or whose shifted value falls outside 0..65535, makes
                // Convert throw, and this handler has no catch. shortvalue is a form field that is
                // also assigned in the LongEdit and UserPatternMode handlers.
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_InstantEdit.Text) << 8);      // 8 bits

                SetMaskValue(0xF00, shortvalue, 22);
            }
        }
        /// <summary>
        /// Settings KnobSettings LongEdit - Value changed
        /// </summary>
        private void Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Long edit sits in bits 12..15 of target 22. Selecting 3 gives 3<<12 = 12288
            // (0x3000), while 16 would give 65536 and make Convert.ToUInt16 throw.
            if (allowwrite)
            {
                shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_LongEdit.Text) << 12);      // 12 bits

                SetMaskValue(0xF000, shortvalue, 22);   // 61440 = (2^12 + 2^13 + 2^14 + 2^15)
            }
        }
        #endregion

        #region --- Settings ---
        /// <summary>
        /// Settings QuickEdit None - Value changed
        /// </summary>
        private void Rb_Settings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
        {
            // The QuickEdit radios write a mode number into the high byte of quckeditmodenumber
            // under mask 0xFF00. The numbers are None 0, PresenceMode 1, DayNightMode 2, Fan 3,
            // HeatCoolMode 4, ChangeShowMode 5 and UserPatternMode 6, each written as the number
            // times 256.
            if (allowwrite)
            {
                SetMaskValue(65280, 0, quckeditmodenumber);
            }
        }
        /// <summary>
        /// Settings QuickEdit PresenceMode - Value changed
        /// </summary>
        private void Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // 0x100 is mode 1 in the high byte.
                SetMaskValue(0xff00, 0x100, quckeditmodenumber);
            }
        }
        /// <summary>
        /// Settings QuickEdit DayNightMode - Value changed
        /// </summary>
        private void Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // 512 is 2 << 8.
                SetMaskValue(65280, 512, quckeditmodenumber);
            }
        }
        /// <summary>
        /// Settings QuickEdit Fan - Value changed
        /// </summary>
        private void Rb_Settings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // 768 is 3 << 8.
                SetMaskValue(65280, 768, quckeditmodenumber);
            }
        }
        /// <summary>
        /// Settings QuickEdit HeatCool - Value changed
        /// </summary>
        private void Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // 1024 is 4 << 8.
                SetMaskValue(65280, 1024, quckeditmodenumber);
            }
        }
        /// <summary>
        /// Settings QuickEdit ChangeShowMode - Value changed
        /// </summary>
        private void Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // 1280 is 5 << 8.
                SetMaskValue(65280, 1280, quckeditmodenumber);
            }
        }
        /// <summary>
        /// Settings QuickEdit UserPatternMode - Value changed
        /// </summary>
        private void Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // 1536 is 6 << 8, passed through the shortvalue field.
                shortvalue = 1536;
                SetMaskValue(65280, shortvalue, quckeditmodenumber);
            }
        }
        #endregion

        #region --- Settings ---
        /// <summary>
        /// Settings SerialPort Parity - Value changed
        /// </summary>
        private void Cb_Settings_SerialPort_Parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parity takes bits 0..1 of serialportsettings: None is 0, Even 1 and Odd 2. Text
            // matching none of the three writes nothing.
            if (allowwrite)
            {
                if (Cb_Settings_SerialPort_Parity.Text == "None")
                {
                    SetMaskValue(3, 0, serialportsettings);      // Set BIT 0,1 in LOW
                }
                if (Cb_Settings_SerialPort_Parity.Text == "Even")
                {
                    SetMaskValue(3, 1, serialportsettings);      // Set BIT 0,1 in LOW and hight BIT 0
                }
                if (Cb_Settings_SerialPort_Parity.Text == "Odd")
                {
                    SetMaskValue(3, 2, serialportsettings);      // Set BIT 0,1 in LOW and hight BIT 1
                }
            }
        }
        /// <summary>
        /// Settings SerialPort StopBits - Value changed
        /// </summary>
        private void Cb_Settings_SerialPort__StopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stop bits use bit 2 of the same serialportsettings register that parity uses, so the
            // two handlers touch different bits of one word. One clears the bit and Two sets it
            // (value 4).
            if (allowwrite)
            {
                if (Cb_Settings_SerialPort__StopBits.Text == "One")
                {
                    SetMaskValue(4, 0, serialportsettings);      // Set 1 Bit to Stop
                }
                if (Cb_Settings_SerialPort__StopBits.Text == "Two")
                {
                    SetMaskValue(4, 4, serialportsettings);      // Set 2 Bitss to Stop
                }
            }
        }
        #endregion

        
        /// <summary>
        /// Settings ShowTime - Value entered
        /// </summary>
        private void Tb_Settings_ShowTime_Enter(object sender, EventArgs e)
        {
            // Saves the show-time text so a rejected entry can be restored from lastvalue.
            lastvalue = Tb_Settings_ShowTime.Text;
        }
    }
}
