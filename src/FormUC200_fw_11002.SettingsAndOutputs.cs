/*
 * Handles edits on the form's controller settings, temperature offset and manual output controls,
 * turning each accepted value into an integer and passing it to SetMaskValue or SetValue. Each
 * numeric text box runs the same cycle: Enter stores its text in the shared lastvalue field, and
 * both KeyDown on Return and Leave parse the text, check its range, scale or shift the number,
 * pass it on while holding the form's monitor, and then make it the new lastvalue. A failed parse,
 * an out-of-range number or any exception during the write shows a message box and puts lastvalue
 * back into the box. Several controls share one index: 38 takes the time schedule step through
 * mask 0xFF00 and the temperature step through 0x00FF, and 10 takes manual overcool through 0xFF00
 * and manual overheat through 0xFF. The checkbox handlers change single bits of index 9, but only
 * while allowwrite is set.
 */
#pragma warning disable 0108

namespace Caldelio
{
    using System;
    using System.Windows.Forms;
    
    using System.Threading;


    using System.Data.SqlClient;
    
    using ESG.WinControls;
    using ESG.Graphs.Implementation.Base;
    using ESG.Graphs.Implementation;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

	public partial class FormUC200_fw_11002 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Commits the time schedule step only when Return is pressed, so ordinary typing never
        /// reaches SetMaskValue.
        /// </summary>
        private void TbTimeSchedStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if ((Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255) && (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                    {
                        // The try/finally releases the monitor even if SetMaskValue throws; the
                        // exception then reaches the outer catch, which reverts the box.
                        Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64 rounds to the nearest integer, with halves going to the
                        // even neighbour (12.5 becomes 12). The shift moves the byte up, so "10"
                        // becomes 10 << 8 = 2560 = 0x0A00.
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                        // Mask 0xFF00 selects the high byte of index 38. The temperature step
                        // handlers use the low byte of the same index with mask 0x00FF.
                        SetMaskValue(0xFF00, val, 38);
                        // lastvalue changes only after SetMaskValue returns, so if the write
                        // throws, the revert restores the text from before this edit.
                        this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                        
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Time sched. step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the text captured on Enter or at the last accepted commit, so
                        // the box never keeps a value that was rejected.
                        this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                    }

                }

            }

            catch (Exception)
            {
                // Reached on a FormatException from empty or non-numeric text, or on anything
                // thrown by SetMaskValue; both cases get the same range message and the same
                // revert.
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }

        }

        /// <summary>
        /// Repeats the KeyDown validation and write when focus moves away, so a value already
        /// confirmed with Return is passed to SetMaskValue a second time. Invalid text left in the
        /// box is reported and reverted here.
        /// </summary>
        private void TbTimeSchedStep_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) <= 255) && (Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text) >= 0))
                {
                    Monitor.Enter(this);
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TimeSchedStep.Text)) << 8);
                    SetMaskValue(0xFF00, val, 38);
                    this.lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
                    Monitor.Exit(this);
                    
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Time sched. step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Time sched. step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_TimeSchedStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Takes a snapshot for reverting. lastvalue is one field shared by every box on the form,
        /// so the revert only restores the right text because Enter fires for a box before its
        /// KeyDown or Leave.
        /// </summary>
        private void TbTimeSchedStep_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_ControllerSettings_TimeSchedStep.Text;
        }
        //end

        //change Editreturntime
        private void TbEditReturnTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The lower bound of > -0.01 accepts tiny negatives such as -0.005, which
                    // Convert.ToInt64 rounds to 0, so the byte written is never negative. The
                    // upper bound is 255 inclusive.
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255) && (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) > -0.01))
                    {
                        Monitor.Enter(this);
                        // Example: "30" becomes 30 << 8 = 7680 = 0x1E00, placed in the high byte
                        // of index 41 by mask 0xFF00.
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                        SetMaskValue(0xFF00, val, 41);
                        this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                        Monitor.Exit(this);
                    

                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to the snapshot taken on Enter or at the last successful commit.
                        this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
                    }

                }

            }

            catch (Exception)
            {
                // Catches parse errors from non-numeric or empty text, as well as any exception
                // from the write, and handles them the same way as a range failure.
                string message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
            }

        }

        /// <summary>
        /// Same validation and write as the Return path, run again when focus leaves the box.
        /// </summary>
        private void TbEditReturnTime_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) <= 255) && (Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text) > -0.01))
                {
                    Monitor.Enter(this);
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_EditReturnTime.Text)) << 8);
                    SetMaskValue(0xFF00, val, 41);
                    this.lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
                    Monitor.Exit(this);
                  

                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Edit return time";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_EditReturnTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Snapshot used by the edit return time handlers to undo a rejected entry.
        /// </summary>
        private void TbEditReturnTime_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_ControllerSettings_EditReturnTime.Text;
        }
        // END
        
        //change temperature step
        private void TbTempStep_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range 0 to 2.55 becomes 0 to 255 after the value is scaled by 100, which
                    // is what fits in the single byte this value occupies.
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_TempStep.Text) <= 2.55) && (Convert.ToDouble(this.Tb_ControllerSettings_TempStep.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        // The value is scaled to hundredths and not shifted, because it belongs in
                        // the low byte. Example: 0.5 becomes 50 = 0x32. 2.55 * 100 is
                        // 254.99999999999997 in binary floating point, and Convert.ToInt64 rounds
                        // it to 255.
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TempStep.Text) * 100));
                        // Mask 0x00FF limits this write to the low byte of index 38. The time
                        // schedule step uses the high byte of the same index.
                        SetMaskValue(0x00FF, val, 38);
                        this.lastvalue = this.Tb_ControllerSettings_TempStep.Text;
                        Monitor.Exit(this);
                        

                    }
                    else
                    {
                        // The message shows a comma as the decimal separator, while the actual
                        // parse follows the current culture.
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Temperature step";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        this.Tb_ControllerSettings_TempStep.Text = this.lastvalue;
                    }

                }

            }

            catch (Exception)
            {
                // Handles text that cannot be parsed, or a failed write, by reporting it and
                // restoring lastvalue.
                string message = "Only number (0 -> 2,55)";
                string caption = "Temperature step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_TempStep.Text = this.lastvalue;
            }


        }

        /// <summary>
        /// Runs the temperature step check and write again when focus leaves, whether or not Return
        /// was pressed first.
        /// </summary>
        private void TbTempStep_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_TempStep.Text) <= 2.55) && (Convert.ToDouble(this.Tb_ControllerSettings_TempStep.Text) >= 0))
                {
                    Monitor.Enter(this);
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TempStep.Text) * 100));
                    SetMaskValue(0x00FF, val, 38);
                    this.lastvalue = this.Tb_ControllerSettings_TempStep.Text;
                    Monitor.Exit(this);
                   

                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Temperature step";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_ControllerSettings_TempStep.Text = this.lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Temperature step";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_TempStep.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Stores the text so that a rejected temperature step can be put back.
        /// </summary>
        private void TbTempStep_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_ControllerSettings_TempStep.Text;
        }
        //END

        //change temperature sensor correction
        private void TbTempSensCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -200 up to 199.99 inclusive: -199.99 is accepted and
                    // -200 is rejected.
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_TempSensCorr.Text) <= 199.99) && (Convert.ToDouble(this.Tb_ControllerSettings_TempSensCorr.Text) > -200))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // The value is kept as a signed long in hundredths. Examples: 12.34
                        // becomes 1234 and -1.5 becomes -150. 0.125 * 100 is exactly 12.5, which
                        // rounds to the even 12.
                        long  val = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TempSensCorr.Text) * 100);
                        // Mask 65535 (0xFFFF) covers all 16 bits of index 36, so this write is not
                        // shared with any other field. The value is passed as a long, so negative
                        // corrections reach SetMaskValue as negative numbers.
                        SetMaskValue(65535, val, 36);
                        this.lastvalue = this.Tb_ControllerSettings_TempSensCorr.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                        

                    }
                    else
                    {
                        // The range message covers both a value outside the bounds and, in the
                        // catch, text that could not be parsed.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Temp sensor corr.";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        this.Tb_ControllerSettings_TempSensCorr.Text = this.lastvalue;
                    }

                }

            }

            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Temp sensor corr.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_TempSensCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the sensor correction commit when focus moves away, under the same bounds and
        /// scaling as the Return path.
        /// </summary>
        private void TbTempSensCorr_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_TempSensCorr.Text) <= 199.99) && (Convert.ToDouble(this.Tb_ControllerSettings_TempSensCorr.Text) > -200))
                {
                    Monitor.Enter(this);
                    long val = Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_TempSensCorr.Text) * 100);
                    SetMaskValue(65535, val, 36);
                    this.lastvalue = this.Tb_ControllerSettings_TempSensCorr.Text;
                    Monitor.Exit(this);
                    

                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Temp sensor corr.";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_ControllerSettings_TempSensCorr.Text = this.lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Temp sensor corr.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_TempSensCorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for reverting the sensor correction box.
        /// </summary>
        private void TbTempSensCorr_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_ControllerSettings_TempSensCorr.Text;
        }
        //END

        //Change Set Temperature Offset
        private void Tb_Temperature_SetTempOffset_Enter(object sender, System.EventArgs e)
        {
            // Captures the offset text before editing so that a rejected value can be restored.
            lastvalue = this.Tb_Temperature_SetTempOffset.Text;
        }

        private void Tb_Temperature_SetTempOffset_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same open-below, closed-above bounds as the sensor correction: -200 is
                    // rejected and 199.99 is accepted.
                    if ((Convert.ToDouble(this.Tb_Temperature_SetTempOffset.Text) <= 199.99) && (Convert.ToDouble(this.Tb_Temperature_SetTempOffset.Text) > -200))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Stores the result in the shortvalue field rather than a local. After
                        // scaling, the bounds keep the value between about -19999 and 19999, well
                        // inside Int16, so Convert.ToInt16 cannot overflow here. Example: -5.25
                        // becomes -525.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetTempOffset.Text) * 100);
                        // Uses SetValue with no mask, so the whole of index 31 is written rather
                        // than one byte of it.
                        SetValue(shortvalue, 31);
                        this.lastvalue = this.Tb_Temperature_SetTempOffset.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                        

                    }
                    else
                    {
                        string message = "Only number (-200.00 -> 199.99)";
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the offset text saved on Enter or at the last accepted commit.
                        this.Tb_Temperature_SetTempOffset.Text = this.lastvalue;
                    }

                }

            }

            catch (Exception)
            {
                // Parse failures and write failures share this path and its revert.
                string message = "Only number (-200.00 -> 199.99)";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_SetTempOffset.Text = this.lastvalue;
            }


        }

        /// <summary>
        /// Commits the offset again when the box loses focus, using the same range, scaling and
        /// SetValue call.
        /// </summary>
        private void Tb_Temperature_SetTempOffset_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Temperature_SetTempOffset.Text) <= 199.99) && (Convert.ToDouble(this.Tb_Temperature_SetTempOffset.Text) > -200))
                {
                    Monitor.Enter(this);
                    shortvalue = Convert.ToInt16(Convert.ToDouble(this.Tb_Temperature_SetTempOffset.Text) * 100);
                    SetValue(shortvalue, 31);
                    this.lastvalue = this.Tb_Temperature_SetTempOffset.Text;
                    Monitor.Exit(this);
                    

                }
                else
                {
                    string message = "Only number (-200.00 -> 199.99)";
                    string caption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Temperature_SetTempOffset.Text = this.lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (-200.00 -> 199.99)";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Temperature_SetTempOffset.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Writes only while allowwrite is true, so changes to Checked made while it is false are
        /// not passed to SetMaskValue.
        /// </summary>
        private void ChBCO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (this.ChBCO.Checked)
                {
                    // Mask and value 0x20 set bit 5 of index 9. The 0x20 mask tells SetMaskValue
                    // which bit this write concerns.
                    SetMaskValue(0x20, 0x20, 9);
                }
                else
                {
                    // The same 0x20 mask with a value of zero clears bit 5 of index 9.
                    SetMaskValue(0x20, 0x0000, 9);
                }
            }
        }

        /// <summary>
        /// Snapshot for reverting the change over period box.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_ControllerSettings_ChangeOverPeriod.Text;
        }

        private void Tb_ControllerSettings_ChangeOverPeriod_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Unlike the other byte fields, the lower bound is 1, so 0 is rejected. 0.5 is
                    // also rejected, even though it would round to 0.
                    if ((Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255) && (Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1))
                    {
                        Monitor.Enter(this);
                        // Example: "60" becomes 60 << 8 = 15360 = 0x3C00, placed in the high byte
                        // of index 42 by mask 0xFF00.
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
                        SetMaskValue(0xFF00, val, 42);
                        this.lastvalue = this.Tb_ControllerSettings_ChangeOverPeriod.Text;
                        Monitor.Exit(this);
                        

                    }
                    else
                    {
                        string message = "Only number (1 -> 255)";
                        string caption = "Change over period";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts to the last accepted or entered text.
                        this.Tb_ControllerSettings_ChangeOverPeriod.Text = this.lastvalue;
                    }

                }

            }

            catch (Exception)
            {
                // Catches non-numeric text and write failures and reports them with the same range
                // message.
                string message = "Only number (1 -> 255)";
                string caption = "Change over period";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_ChangeOverPeriod.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the change over period commit on focus loss, so the range check also applies
        /// when the user tabs away without pressing Return.
        /// </summary>
        private void Tb_ControllerSettings_ChangeOverPeriod_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text) <= 255) && (Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text) >= 1))
                {
                    Monitor.Enter(this);
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_ChangeOverPeriod.Text)) << 8);
                    SetMaskValue(0xFF00, val, 42);
                    this.lastvalue = this.Tb_ControllerSettings_ChangeOverPeriod.Text;
                    Monitor.Exit(this);
                    

                }
                else
                {
                    string message = "Only number (1 -> 255)";
                    string caption = "Change over period";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_ControllerSettings_ChangeOverPeriod.Text = this.lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (1 -> 255)";
                string caption = "Change over period";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_ControllerSettings_ChangeOverPeriod.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for the manual overheat box.
        /// </summary>
        private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_Outputs_ManualOverHeat_Value.Text;
        }

        private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts values above -0.1 up to 100. A value such as -0.05 passes and rounds
                    // to 0, so the byte written stays between 0 and 100.
                    if ((Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text) <= 100) && (Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text) > -0.1))
                    {
                        Monitor.Enter(this);
                        // No shift, because overheat sits in the low byte. Example: 100 becomes
                        // 0x64, and 37.6 rounds to 38 = 0x26.
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text)));
                        // Mask 0xFF limits the write to the low byte of index 10. Manual overcool
                        // uses the high byte of the same index.
                        SetMaskValue(0xFF, val, 10);
                        this.lastvalue = this.Tb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                      

                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the overheat text saved on Enter or at the last commit.
                        this.Tb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
                    }

                }

            }

            catch (Exception)
            {
                // Parse and write failures end up here and are reported with the range text.
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the overheat commit when focus leaves the box.
        /// </summary>
        private void Tb_Outputs_ManualOverHeat_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text) <= 100) && (Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text) > -0.1))
                {
                    Monitor.Enter(this);
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(0xFF, val, 10);
                    this.lastvalue = this.Tb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                 

                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Outputs_ManualOverHeat_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Same range as overheat, but the value is placed in the high byte of index 10.
        /// </summary>
        private void TbManualovercool_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text) <= 100) && (Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text) > -0.1))
                    {
                        Monitor.Enter(this);
                        // Example: 100 becomes 100 << 8 = 25600 = 0x6400, and 37.6 rounds to 38,
                        // giving 0x2600.
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                        // Mask 0xFF00 keeps this write to the high byte, which is shared with the
                        // overheat value in the low byte.
                        SetMaskValue(0xFF00, val, 10);
                        this.lastvalue = this.Tb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                       

                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        // Displays the MessageBox.
                        result = MessageBox.Show(message, caption, buttons);
                        // Reverts the overcool box to its last accepted or entered text.
                        this.Tb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
                    }

                }

            }

            catch (Exception)
            {
                // Reports unparsable text or a failed write, then restores lastvalue.
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
            }


        }

        /// <summary>
        /// Repeats the overcool commit when focus moves away.
        /// </summary>
        private void TbManualovercool_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text) <= 100) && (Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text) > -0.1))
                {
                    Monitor.Enter(this);
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xFF00, val, 10);
                    this.lastvalue = this.Tb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                   

                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // Displays the MessageBox.
                    result = MessageBox.Show(message, caption, buttons);
                    this.Tb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
                }
            }

            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons);
                this.Tb_Outputs_ManualOverCool_Value.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for the overcool box.
        /// </summary>
        private void TbManualovercool_Enter(object sender, System.EventArgs e)
        {
            lastvalue = this.Tb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Only acts while allowwrite is true. Checking the box sets a bit and also forces the
        /// overheat value to 100; unchecking only clears the bit.
        /// </summary>
        private void ChbManualOverheat_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (this.ChbManualOverheat.Checked)
                {
                    // Sets bit 0x02 of index 9 first, before the overheat value itself is written.
                    SetMaskValue(0x02, 0x02, 9);
                    // Setting Text does not raise Enter or Leave, so the box's own validation
                    // handlers do not run for this "100"; the block below writes it directly
                    // instead.
                    this.Tb_Outputs_ManualOverHeat_Value.Text = "100";
                    //change manual oheat value(10) if enable manual overheat 
                    {
                        Monitor.Enter(this);
                        // Parses the "100" just placed in the box, which gives 0x64 for the low
                        // byte of index 10.
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverHeat_Value.Text)));
                        SetMaskValue(0xFF, val, 10);
                        // Makes "100" the revert target, so a later rejected entry in the overheat
                        // box restores 100 rather than older text.
                        this.lastvalue = this.Tb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);

                    }
                    //end change
                }
                else
                {
                    // Clears only bit 0x02. The low byte of index 10 and the box text keep
                    // whatever value they last had.
                    SetMaskValue(0x02, 0x0000, 9);
                }
            }
        }

        /// <summary>
        /// Mirrors the overheat checkbox, but uses bit 0x04 of index 9 and the high byte of index
        /// 10, and only acts while allowwrite is true.
        /// </summary>
        private void ChbManualOverCool_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (this.ChbManualOverCool.Checked)
                {
                    // Sets bit 0x04 of index 9 before the overcool value is forced to 100.
                    SetMaskValue(0x04, 0x04, 9);
                    // Like the overheat case, setting Text here does not trigger the box's Enter
                    // or Leave handlers, so the value is written by the block below.
                    this.Tb_Outputs_ManualOverCool_Value.Text = "100";
                    //change value(10) if enable manual overcool
                    {
                        Monitor.Enter(this);
                        // "100" parses to 100, which shifted becomes 0x6400 for the high byte of
                        // index 10.
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(this.Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                        SetMaskValue(0xFF00, val, 10);
                        // Makes "100" the revert target for the overcool box.
                        this.lastvalue = this.Tb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);

                    }//END change
                }
                else
                {

                    // Clears only bit 0x04. The overcool byte in index 10 is left unchanged.
                    SetMaskValue(0x04, 0x0000, 9);

                }
            }
        }
        /// <summary>
        /// On an explicit dispose, releases the designer component container if one exists; when
        /// disposing is false, only the base class cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always called last, so the Form's own resources are released in both the disposing
            // and non-disposing cases.
            base.Dispose(disposing);
        }

        
    }
}
