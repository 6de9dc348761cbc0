/*
 * Event handlers for this form turn edits on its controls into register writes for a connected
 * device, through SetMaskValue, SetValueFromControl and SetValue, which are defined elsewhere in
 * the class. Most text boxes follow one cycle. Enter copies the text into the shared lastvalue
 * field. Return in KeyDown, or leaving the box, parses the text and checks its range. A passing
 * number is encoded and written, and a failing one shows a message box and puts lastvalue back.
 * The combo box, check box and radio button handlers set or clear single bits, and act only while
 * allowwrite is true. reset() requests a software reset and polls a status bit up to three times
 * while the reading timer is off.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.Graphs.Implementation;
using System.Threading;
using ESG.Graphs.Implementation.Base;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;



namespace Caldelio
{
    public partial class Form_id_050A_fw_0103 : Form
    {
        #region Events
        
        /// <summary>
        /// Sends the ManualOverHeat number when focus leaves the box. The number is rounded and
        /// passed under mask 0xff, so it sits in the low byte of register 10. The ManualOverCool
        /// handlers use mask 0xff00 with the same register number, so both values share one 16-bit
        /// word. Text that is rejected or cannot be parsed triggers a message box and goes back to
        /// lastvalue.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when exactly one comparison holds, so the accepted range is
                // -0.1 < x <= 100. With 150 both comparisons are false and with -5 both are true,
                // so both are rejected. With 42 only the first holds and the value passes.
                if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^
                    Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                {
                    // The form's monitor is held across the write and the lastvalue update.
                    // Monitor is reentrant, so a nested Enter on the same UI thread does not
                    // block.
                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds to the nearest integer and sends halves to the even
                    // neighbour. So 42.6 becomes 43 and 42.5 becomes 42. An accepted -0.05 becomes
                    // 0, so the ushort cast only sees 0 to 100 here.
                    ushort val = (ushort)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                    SetMaskValue(0xff, val, 10);

                    // lastvalue changes only after a successful write, so a later rejected entry
                    // rolls back to the last value actually sent.
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // Restores the text from lastvalue. That is the one field every text box
                    // handler in this form shares, so it holds whatever an Enter handler or a
                    // successful write last stored there.
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch(Exception)
            {
                // Reached when the text is not a number, or when any call inside the try block
                // throws. The user sees the same message and rollback as for an out-of-range
                // value.
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the current text on focus, so a rejected edit in this box can be put back to what
        /// was shown before editing.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Sends the ManualOverCool number when Return is pressed. Other keys pass through the try
        /// block without writing anything.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR window as the heat handler: -0.1 < x <= 100. For example, 100.2 and
                    // -1 are both rejected.
                    if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^
                        Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        // Shifting left by 8 moves the rounded number into the upper byte of a
                        // 16-bit word. For example, 60 (0x3C) becomes 0x3C00, which lines up with
                        // the 0xff00 mask passed next. The largest accepted value, 100, gives
                        // 0x6400 and fits in a ushort.
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        // Register 10 with mask 0xff00. The ManualOverHeat value occupies the low
                        // byte of the same register number under mask 0xff.
                        SetMaskValue(0xff00, val, 10);

                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;

                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and encoding as the KeyDown handler, run on focus loss. A value already
        /// confirmed with Return is therefore written a second time when the box is left.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try 
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^
                    Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    // 25 becomes 0x1900 here, placed in the high byte just as in the KeyDown path.
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xff00, val, 10);

                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        //Rb_ControllerType_FancoilType_2pipe
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            // With allowwrite false nothing is written, so changing the checked state while it is
            // false leaves the device bit alone.
            if (allowwrite)
            {
                // Checked clears bit 0x80 of register 28 and unchecked sets it, so the bit holds
                // the inverse of this radio button.
                if (Rb_ControllerType_FancoilType_2pipe.Checked)
                {
                    SetMaskValue(0x80, 0x0, 28);
                }
                else
                {
                    SetMaskValue(0x80, 0x80, 28);
                }
            }
        }

        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x20 of register 9 follows the check box. It lies in the low byte, so the 0xff00
            // writes of the VAV value to the same register number do not include it.
            if (allowwrite)
            {
                if (ChbOutputsManualSWCO.Checked)
                {
                    SetMaskValue(0x20, 0x20, 9);
                }
                else
                {
                    SetMaskValue(0x20, 0x00, 9);
                }
            }
        }

        /// <summary>
        /// Writes bit 0x1 of register 31 low and then high. This order leaves the bit set after it
        /// has passed through 0. No allowwrite check is made here.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x1, 0x0, 31);
            SetMaskValue(0x1, 0x1, 31);
        }

        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disabled clears bit 0x1 of register 31 and leaves register 30 alone. Log(1) sets it
            // in both registers. Log(0) sets it in 31 and clears it in 30.
            if (allowwrite)
            {
                // The three tests are separate ifs on exact strings. A text matching none of them
                // writes nothing, and at most one can match.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x1, 0x0, 31);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    // The register 31 bit is written before the register 30 bit in both Log
                    // branches.
                    SetMaskValue(0x1, 0x1, 31);
                    SetMaskValue(0x1, 0x1, 30);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x1, 0x1, 31);
                    SetMaskValue(0x1, 0x0, 30);
                }
            }
        }

        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same mapping as the DI1 handler, using bit 0x2 of registers 31 and 30 for DI2.
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x2, 0x0, 31);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x2, 0x2, 31);
                    SetMaskValue(0x2, 0x2, 30);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x2, 0x2, 31);
                    SetMaskValue(0x2, 0x0, 30);
                }
            }
        }

        private void Rb_ControllerSettings_Autocalibration_Enable_CheckedChanged(object sender, EventArgs e)
        {
            // The bit written follows Rb_ControllerSettings_Convector_Enable.Checked: checked sets
            // bit 0x40 of register 28 and unchecked clears it. The 0x80 bit of the same register
            // is written by the 2pipe handler.
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Convector_Enable.Checked)
                {
                    SetMaskValue(0x40, 0x40, 28);
                }
                else
                {
                    SetMaskValue(0x40, 0x0, 28);
                }
            }
        }

        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Disabled clears bit 0x1 of register 30 and greys out Bt_Digital_LatchDI1Clear.
            // Log(1) and Log(0) set that bit, write 1 or 0 to bit 0x1 of register 37, and enable
            // the clear button. Any other text changes nothing, including the button state.
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x1, 0x0, 30);
                    // The clear button is disabled only on the Disabled branch and enabled on both
                    // Log branches, so its state tracks whether bit 0x1 of register 30 was last
                    // set here.
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    // Register 30 is set before register 37 is written, so the enable bit goes out
                    // first.
                    SetMaskValue(0x1, 0x1, 30);
                    SetMaskValue(0x1, 0x1, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x1, 0x1, 30);
                    SetMaskValue(0x1, 0x0, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }

        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // DI2 version of the handler above: bit 0x2 of registers 30 and 37, and
            // Bt_Digital_LatchDI2Clear in place of the DI1 button.
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x2, 0x0, 30);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x2, 0x2, 30);
                    SetMaskValue(0x2, 0x2, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x2, 0x2, 30);
                    SetMaskValue(0x2, 0x0, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
        }

        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            // Drives bit 0x1 of register 30 low and then high. The bit ends set, which is the
            // state the Log branches write for an enabled DI1 latch.
            SetMaskValue(0x1, 0x0, 30);
            SetMaskValue(0x1, 0x1, 30);
        }

        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            // Same low-then-high sequence on bit 0x2 of register 30 for DI2. It ends set, matching
            // the enabled-latch state.
            SetMaskValue(0x2, 0x0, 30);
            SetMaskValue(0x2, 0x2, 30);
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item only forwards to reset(), which runs its polling loop and message
            // boxes on the UI thread.
            reset();
        }

        /// <summary>
        /// Requests a software reset, then polls for a confirmation bit. On confirmation it writes
        /// 1 to address 1001 through SetValue and reports success. After three unconfirmed polls it
        /// reports an error.
        /// </summary>
        private void reset()
        {
            // ReadingTimer is off for the whole sequence and is switched back on after the loop,
            // on both the success and error paths.
            ReadingTimer.Enabled = false;
            // Sets bit 0x2 of register 2 with SetMaskValue. This is the request that the following
            // polls wait to see acknowledged.
            SetMaskValue(0x2, 0x2, 2);

            // At most three passes, with 100 ms sleeps between them, so the UI thread blocks for
            // about 300 ms plus bus time in the worst case.
            for (int i = 0; i < 3; i++)
            {
                // Each pass calls CreateAndRegisterVariables100(2, 1) again before UpdateItem
                // refreshes mStatusItem, and reads m100Variables[0] only after that refresh.
                CreateAndRegisterVariables100(2, 1);

                mDriver.UpdateItem(mStatusItem);
                // attributes here is not a local (SetValue declares its own), so the quality of
                // this read is written to that outer variable and is not tested before the bit
                // check.
                long val = m100Variables[0].GetInt64(ValueSelection.Value, out attributes);

                // Success is bit 0x2000 (bit 13). For example, 0x2004 & 0x2000 is nonzero and
                // passes, while 0x0004 gives 0 and leads to another pass.
                if ((val & 0x2000) > 0)
                {
                    // SetValue may still fail on bad quality and show its own "Set error!" box.
                    // The "Reset OK!" message follows either way.
                    SetValue(1, 1001);

                    string message = "Reset OK!";
                    string caption = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // break stops polling at the first confirmed pass, so the error branch cannot
                    // run after a success.
                    break;
                }
                else if(i==2)
                {
                    System.Threading.Thread.Sleep(100);

                    string message = "Reset error!";
                    string caption = "Reset error!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);                    
                }
                else
                    System.Threading.Thread.Sleep(100);

            }
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Writes one raw integer to a device address. It registers a variable for adresa,
        /// refreshes mStatusItem, and reads mStatus to get its quality. A Bad quality shows "Set
        /// error!" and returns without writing. Otherwise the value is stored as newly written and
        /// sent with WriteItem.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            // UpdateItem has to run before the read so that the attributes tested below come from
            // a fresh poll of the address.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long val = mStatus.GetInt64(ValueSelection.Value, out attributes);

            // Masking with ValueQuality.Bad treats Bad as a flag, so a quality that combines Bad
            // with other flags also counts as an error.
            bool error = (attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad;
            if (error)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                return;
            }

            // The attributes obtained from the read are passed back with the new value.
            // ValueTransformation.Raw hands setvalue over without scaling.
            mStatus.SetInt64Value(ValueSelection.NewlyWritten, setvalue, attributes, ValueTransformation.Raw);
            mDriver.WriteItem(mStatusItem);
        }

        /// <summary>
        /// Saves the VAV text on focus for rollback after a rejected entry.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
        }

        /// <summary>
        /// Same parse, -0.1 &lt; x &lt;= 100 window and left shift by 8 as the ManualOverCool
        /// handlers, but written to register 9 under mask 0xff00.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= 100 ^
                        Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text)) << 8);
                        // Register 9 high byte. Bit 0x20 in the low byte of the same register
                        // number belongs to the ManualSWCO check box.
                        SetMaskValue(0xff00, val, 9);

                        lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;

                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss version of the VAV KeyDown handler. It writes the same encoded byte again if
        /// Return already sent it.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= 100 ^
                    Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    // For example, 75 becomes 0x4B00 before the masked write.
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text)) << 8);
                    SetMaskValue(0xff00, val, 9);

                    lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                System.Windows.Forms.DialogResult result;

                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
            }
        }
        
        /// <summary>
        /// On Return, and only while allowwrite is true, parses TbVAVminimum with commas read as
        /// decimal points. It accepts -0.01 &lt; v &lt;= 10 and writes v times 100 as a full 16-bit
        /// word to register 137. For example, "7,25" becomes 7.25 and is written as 725.
        /// </summary>
        private void TbVAVminimum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                    try
                    {
                        // Replacing commas means "7,25" and "7.25" parse alike. Text with a
                        // thousands separator such as "1,000.5" becomes "1.000.5", fails to parse,
                        // and goes to the catch block.
                        double vv = Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);

                        // The XOR accepts -0.01 < v <= 10. So 10.01 and -1 are rejected, while
                        // -0.005 passes and ends up as 0.
                        if (vv <= 10 ^ vv <= -0.01)
                        {
                            Monitor.Enter(this);
                            // Scaling by 100 keeps two decimal places. -0.005 gives -0.5, which
                            // rounds to the even value 0, and the maximum 10 gives 1000, so the
                            // ushort always receives 0 to 1000.
                            ushort val = (ushort)Convert.ToInt64(Convert.ToDouble(vv) * 100);
                            // Mask 0xffff replaces the whole word of register 137.
                            SetMaskValue(0xffff, val, 137);

                            lastvalue = TbVAVminimum.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            string message = "Only number (0-10)";
                            string caption = "Only number (0-10)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult result;

                            result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                            TbVAVminimum.Text = lastvalue;
                        }

                    }
                    catch (Exception)
                    {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;

                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        TbVAVminimum.Text = lastvalue;
                    }
            }
        }

        /// <summary>
        /// Focus-loss version of the VAV minimum handler, with the same parse, window and scaling.
        /// It is also gated by allowwrite.
        /// </summary>
        private void TbVAVminimum_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
                try
                {
                    double vv = Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);

                    if (vv <= 10 ^ vv <= -0.01)
                    {
                        Monitor.Enter(this);
                        ushort val = (ushort)Convert.ToInt64(Convert.ToDouble(vv) * 100);
                        SetMaskValue(0xffff, val, 137);

                        lastvalue = TbVAVminimum.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-10)";
                        string caption = "Only number (0-10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;

                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        TbVAVminimum.Text = lastvalue;
                    }

                }
                catch (Exception)
                {
                    string message = "Only number (0-10)";
                    string caption = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    TbVAVminimum.Text = lastvalue;
                }
        }

        /// <summary>
        /// Saves the VAV minimum text on focus for rollback.
        /// </summary>
        private void TbVAVminimum_Enter(object sender, EventArgs e)
        {
            lastvalue = TbVAVminimum.Text;
        }

        
        /// <summary>
        /// Saves the AQ band text on focus for rollback.
        /// </summary>
        private void TbAQPband_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAQPband.Text;
        }

        /// <summary>
        /// On Return, while allowwrite is true, accepts -0.01 &lt; v &lt;= 5000 and writes the
        /// rounded number unscaled as a full word to register 138.
        /// </summary>
        private void TbAQPband_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                    try
                    {
                        // Commas are turned into points and parsed invariantly, so the accepted
                        // decimal input does not depend on the machine's culture settings.
                        double vv = Convert.ToDouble(TbAQPband.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);

                        if (vv <= 5000 ^ vv <= -0.01)
                        {
                            Monitor.Enter(this);
                            // Rounding has no scale factor here, so decimals are lost. 1234.5
                            // becomes 1234 (half to even) and 1235.5 becomes 1236, and the largest
                            // accepted value, 5000, fits in a ushort.
                            ushort val = (ushort)Convert.ToInt64(Convert.ToDouble(vv));
                            SetMaskValue(0xffff, val, 138);

                            lastvalue = TbAQPband.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            string message = "Only number (0-5000)";
                            string caption = "Only number (0-5000)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult result;

                            result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                            TbAQPband.Text = lastvalue;
                        }

                    }
                    catch (Exception)
                    {
                        string message = "Only number (0-5000)";
                        string caption = "Only number (0-5000)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;

                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        TbAQPband.Text = lastvalue;
                    }
            }
        }

        /// <summary>
        /// Focus-loss version of the AQ band handler: same window, rounding and register 138.
        /// </summary>
        private void TbAQPband_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
                try
                {
                    double vv = Convert.ToDouble(TbAQPband.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);

                    if (vv <= 5000 ^ vv <= -0.01)
                    {
                        Monitor.Enter(this);
                        ushort val = (ushort)Convert.ToInt64(Convert.ToDouble(vv));
                        SetMaskValue(0xffff, val, 138);

                        lastvalue = TbAQPband.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-5000)";
                        string caption = "Only number (0-5000)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;

                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        TbAQPband.Text = lastvalue;
                    }

                }
                catch (Exception)
                {
                    string message = "Only number (0-5000)";
                    string caption = "Only number (0-5000)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    TbAQPband.Text = lastvalue;
                }
        }

        /// <summary>
        /// Saves the AQ setpoint text on focus for rollback.
        /// </summary>
        private void TbAQsetpoint_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAQsetpoint.Text;
        } 

        /// <summary>
        /// On Return, while allowwrite is true, applies the same -0.01 &lt; v &lt;= 5000 window and
        /// unscaled rounding as the AQ band, but writes to register 139.
        /// </summary>
        private void TbAQsetpoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
                    try
                    {
                        double vv = Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);

                        if (vv <= 5000 ^ vv <= -0.01)
                        {
                            Monitor.Enter(this);
                            ushort val = (ushort)Convert.ToInt64(Convert.ToDouble(vv));
                            SetMaskValue(0xffff, val, 139);

                            lastvalue = TbAQsetpoint.Text;
                            Monitor.Exit(this);
                        }
                        else
                        {
                            string message = "Only number (0-5000)";
                            string caption = "Only number (0-5000)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            System.Windows.Forms.DialogResult result;

                            result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                            TbAQsetpoint.Text = lastvalue;
                        }

                    }
                    catch (Exception)
                    {
                        string message = "Only number (0-5000)";
                        string caption = "Only number (0-5000)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;

                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        TbAQsetpoint.Text = lastvalue;
                    }
            }
        }

        private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bit 0x1 of register 147: index 0 clears it and index 1 sets it. Any other index,
            // including -1 when nothing is selected, writes nothing.
            if (allowwrite)
            {
                if (Cb_Backlight_Mode.SelectedIndex == 0)
                {
                    SetMaskValue(0x1, 0x0, 147);
                }

                if (Cb_Backlight_Mode.SelectedIndex == 1)
                {
                    SetMaskValue(0x1, 0x1, 147);
                }
            }
        }

        private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bit 0x2 of register 147: index 0 clears it, and any other index, including -1, sets
            // it.
            if (allowwrite)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0)
                {
                    SetMaskValue(0x2, 0x0, 147);
                }
                else
                {
                    SetMaskValue(0x2, 0x2, 147);
                }
            }
        }

        private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bit 0x4 of register 147, with the same rule: index 0 clears and every other index
            // sets.
            if (allowwrite)
            {
                if (Cb_Backlight_Knob.SelectedIndex == 0)
                {
                    SetMaskValue(0x4, 0x0, 147);
                }
                else
                {
                    SetMaskValue(0x4, 0x4, 147);
                }
            }
        }

        // Backlight - Burn drop (afterglow):
        private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bit 0x8 of register 147: index 0 clears it, and any other index sets it.
            if (allowwrite)
            {
                if (Cb_Backlight_Afterglow.SelectedIndex == 0)
                {
                    SetMaskValue(0x8, 0x0, 147);
                }
                else
                {
                    SetMaskValue(0x8, 0x8, 147);
                }
            }

        }

        /// <summary>
        /// Saves the text on focus. The lastvalue field may be used by SetValueFromControl for
        /// rollback.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityHight.Text;
        }

        /// <summary>
        /// Return passes register 149, the "LSB" selector, limits 0 to 100 and factor 1 to
        /// SetValueFromControl. The LCDIntensityLow handlers use "MSB" with the same register
        /// number, so the two intensities share register 149. No allowwrite check is made in this
        /// handler.
        /// </summary>
        private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                SetValueFromControl(Tb_Backlight_LCDIntensityHight, 149, "LSB", 0, 100, 1);
        }

        /// <summary>
        /// Focus-loss version of the AQ setpoint handler: same -0.01 &lt; v &lt;= 5000 window,
        /// unscaled rounding and register 139.
        /// </summary>
        private void TbAQsetpoint_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
                try
                {
                    double vv = Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);

                    if (vv <= 5000 ^ vv <= -0.01)
                    {
                        Monitor.Enter(this);
                        ushort val = (ushort)Convert.ToInt64(Convert.ToDouble(vv));
                        SetMaskValue(0xffff, val, 139);

                        lastvalue = TbAQsetpoint.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0-5000)";
                        string caption = "Only number (0-5000)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        System.Windows.Forms.DialogResult result;

                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        TbAQsetpoint.Text = lastvalue;
                    }

                }
                catch (Exception)
                {
                    string message = "Only number (0-5000)";
                    string caption = "Only number (0-5000)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    System.Windows.Forms.DialogResult result;

                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    TbAQsetpoint.Text = lastvalue;
                }
        }

        private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
        {
            // Same call as the KeyDown handler, so a value confirmed with Return is sent again on
            // leave.
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 149, "LSB", 0, 100, 1);
        }

        private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDIntensityLow.Text;
        }

        private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            // "MSB" half of register 149, with the same 0 to 100 limits and factor 1 as the LCD
            // high intensity.
            if (e.KeyCode == Keys.Return)
                SetValueFromControl(Tb_Backlight_LCDIntensityLow, 149, "MSB", 0, 100, 1);
        }

        //Tb_Backlight_LCDIntensityLow
        private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
        {
            // Same call as the KeyDown handler above, made when focus leaves the box.
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 149, "MSB", 0, 100, 1);
        }

        private void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_LCDAfterglow.Text;
        }

        private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            // Register 151 "LSB" with limits 0 to 255 and factor 1. The knob afterglow handlers
            // write the "MSB" selector of the same register number.
            if (e.KeyCode == Keys.Return)
                SetValueFromControl(Tb_Backlight_LCDAfterglow, 151, "LSB", 0, 255, 1);
        }

        //Tb_Backlight_LCDAfterglow
        private void Tb_Backlight_LCDAfterglow_Leave(object sender, EventArgs e)
        {
            // Same call as the KeyDown handler above, made when focus leaves the box.
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 151, "LSB", 0, 255, 1);
        }

        private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
        }

        private void Tb_Backlight_KNOBIntensityHight_KeyDown(object sender, KeyEventArgs e)
        {
            // Register 150 "LSB", 0 to 100, factor 1. The KNOBIntensityLow handlers take the "MSB"
            // selector of register 150, mirroring the LCD pair on 149.
            if (e.KeyCode == Keys.Return)
                SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 150, "LSB", 0, 100, 1);
        }

        //Tb_Backlight_KNOBIntensityHight
        private void Tb_Backlight_KNOBIntensityHight_Leave(object sender, EventArgs e)
        {
            // Same call as the KeyDown handler above, made when focus leaves the box.
            SetValueFromControl(Tb_Backlight_KNOBIntensityHight, 150, "LSB", 0, 100, 1);
        }

        private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
        }

        private void Tb_Backlight_KNOBIntensityLow_KeyDown(object sender, KeyEventArgs e)
        {
            // Register 150 "MSB", 0 to 100, factor 1.
            if (e.KeyCode == Keys.Return)
                SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 150, "MSB", 0, 100, 1);
        }

        //Tb_Backlight_KNOBIntensityLow
        private void Tb_Backlight_KNOBIntensityLow_Leave(object sender, EventArgs e)
        {
            // Same call as the KeyDown handler above, made when focus leaves the box.
            SetValueFromControl(Tb_Backlight_KNOBIntensityLow, 150, "MSB", 0, 100, 1);
        }

        private void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBAfterglow.Text;
        }

        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            // Register 151 "MSB", 0 to 255, factor 1, paired with the LCD afterglow in the "LSB"
            // of the same register.
            if (e.KeyCode == Keys.Return)
                SetValueFromControl(Tb_Backlight_KNOBAfterglow, 151, "MSB", 0, 255, 1);
        }

        //Tb_Backlight_KNOBAfterglow
        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
        {
            // Same call as the KeyDown handler above, made when focus leaves the box.
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 151, "MSB", 0, 255, 1);
        }

        private void TbrHsensorcorr_Enter(object sender, EventArgs e)
        {
            // Saves the humidity correction text on focus.
            lastvalue = TbrHsensorcorr.Text;
        }

        private void TbrHsensorcorr_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the "WORD" selector with limits -100 to 100 and factor 0.01 for register 147.
            // That is the same register number the backlight bit handlers give to SetMaskValue.
            if (e.KeyCode == Keys.Return)
                SetValueFromControl(TbrHsensorcorr, 147, "WORD", -100, 100, 0.01);
        }

        //TbrHsensorcorr
        private void TbrHsensorcorr_Leave(object sender, EventArgs e)
        {
            // Same arguments as the KeyDown handler, so the correction is written again when focus
            // leaves the box.
            SetValueFromControl(TbrHsensorcorr, 147, "WORD", -100, 100,0.01);
        }

        private void Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            // Bit 0x10 of register 40 follows the humidity check box: checked sets it and
            // unchecked clears it. Nothing is written while allowwrite is false.
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Humidity.Checked)
                {
                    SetMaskValue(0x10, 0x10, 40);
                }
                else
                {
                    SetMaskValue(0x10, 0x0, 40);
                }
            }
        }



        #endregion
    }
}
