/*
 * Event handlers of the form turn edits in its check boxes, radio buttons, combo boxes and text
 * boxes into writes to numbered device registers, mostly through SetMaskValue with a mask, a value
 * and a register address. Numeric boxes share one lastvalue field. Entering a box saves its text
 * there. Return or leaving the box parses the text, range-checks it, scales it and writes it, and
 * on bad input shows a message and puts the saved text back. Flag controls set or clear one bit
 * when allowwrite is true. The reset sequence stops ReadingTimer, requests a reset, polls a status
 * bit up to three times and confirms through SetValue.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_F04F_fw_0106 : Form
    {
        /// <summary>
        /// Writes the typed percentage into the high byte of register 10 when the box loses focus.
        /// There is no allowwrite test here, so the write happens whenever the text passes the
        /// range check.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    // The value is rounded to a whole number and shifted into the upper eight
                    // bits, matching the 0xFF00 mask. For example, 75 becomes 75 << 8 = 19200
                    // (0x4B00). Convert.ToInt64 rounds halves to even, so 42.5 gives 42 and 43.5
                    // gives 44. A value such as -0.05 passes the check and rounds to 0.
                    ushort regvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xFF00, regvalue, 10);
                    // The accepted text becomes the restore point for the next rejected entry.
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string mess = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, mess, buttons);
                    // Rejected text is replaced by the last accepted or entered value, so the box
                    // never keeps a value that was not written.
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception) 
            {
                // The catch shows the same message and restore as the range failure, so a
                // non-numeric entry and an out-of-range entry look the same to the user.
                string message = "Only number (0 -> 100)";
                string mess = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, mess, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Bit 0x80 of register 28 is inverted relative to the radio button. Checking 2-pipe clears
        /// the bit, and any other state sets it.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            // The allowwrite test has no braces, so it governs the whole if/else below. When
            // allowwrite is false, neither branch writes.
            if(allowwrite)
            if (Rb_ControllerType_FancoilType_2pipe.Checked)
            {
                SetMaskValue(0x80, 0x00, 28);
            }
            else
            {
                SetMaskValue(0x80, 0x80, 28);
            }
        }

        /// <summary>
        /// Bit 0x20 of register 9 follows the check box directly. The high byte of the same
        /// register carries the VAV manual value written further down.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (ChbOutputsManualSWCO.Checked)
            {
                SetMaskValue(0x20, 0x20, 9);
            }
            else
            {
                SetMaskValue(0x20, 0x00, 9);
            }
        }



        /// <summary>
        /// Pulses bit 0x01 of register 31 by writing it to 0 and then to 1, in that order. Swapping
        /// the two calls would leave the bit cleared.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x01, 0x00, 31);
            SetMaskValue(0x01, 0x01, 31);
        }

        /// <summary>
        /// Maps the three combo texts onto bit 0x01 of registers 31 and 30. Disabled clears the bit
        /// in 31. Log(1) sets it in both registers. Log(0) sets it in 31 and clears it in 30. The
        /// comparisons are exact strings, so any other text writes nothing. At most one branch can
        /// match.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            { 
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x01, 0x00, 31);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x01, 0x01, 31);
                    SetMaskValue(0x01, 0x01, 30);
                }
                // For Log(0), register 31 is written before register 30, the same order as for
                // Log(1).
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x01, 0x01, 31);
                    SetMaskValue(0x01, 0x00, 30);
            }
          }  
        }

        /// <summary>
        /// Same mapping as the DI1 handler, but for bit 0x02 of registers 31 and 30.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            { 
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x02, 0x00, 31);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x02, 0x02, 31);
                    SetMaskValue(0x02, 0x02, 30);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x02, 0x02, 31);
                    SetMaskValue(0x02, 0x00, 30);
            }
        }        }

        /// <summary>
        /// Toggles bit 0x40 of register 28. The bit follows
        /// Rb_ControllerSettings_Convector_Enable.Checked, not the button whose event this is.
        /// </summary>
        private void Rb_ControllerSettings_Autocalibration_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (Rb_ControllerSettings_Convector_Enable.Checked)
            {
                SetMaskValue(0x0040, 0x0040, 28);
            }
            else
            {
                SetMaskValue(0x0040, 0x0000, 28);
            }
        }

        /// <summary>
        /// Same three-way mapping as the earlier DI1 handler, but with the enable bit in register
        /// 30 and the level bit in register 37. It also switches the DI1 clear button on or off.
        /// For Disabled, only register 30 is written and register 37 keeps its previous bit.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            { 
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x01, 0x00, 30);
                    // With the latch disabled the clear button is greyed out, so the clear pulse
                    // on register 30 cannot be sent.
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x01, 0x01, 30);
                    SetMaskValue(0x01, 0x01, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x01, 0x01, 30);
                    SetMaskValue(0x01, 0x00, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
            }
          }  
        }

        /// <summary>
        /// DI2 counterpart of the handler above. It uses bit 0x02 of registers 30 and 37 and the
        /// DI2 clear button.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            { 
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x02, 0x00, 30);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue(0x02, 0x02, 30);
                    SetMaskValue(0x02, 0x02, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue(0x02, 0x02, 30);
                    SetMaskValue(0x02, 0x00, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
        }        }

        /// <summary>
        /// Pulses bit 0x01 of register 30, first low and then high. The same bit is set by the
        /// Log(1) and Log(0) choices of the DI1 combo, so it ends in that set state.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue(0x01, 0x00, 30);
            SetMaskValue(0x01, 0x01, 30);
        }

        /// <summary>
        /// DI2 version of the clear pulse, on bit 0x02 of register 30.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x02, 0x00, 30);
            SetMaskValue(0x02, 0x02, 30);
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }
        /// <summary>
        /// Runs the reset sequence synchronously on the calling thread. With three failed polls it
        /// blocks for about 300 ms of sleep, plus the time of each driver call.
        /// </summary>
        private void reset()
        {
            // Stopping ReadingTimer keeps its ticks out of the reads and writes below. It is
            // turned back on after the loop, whichever way the loop ends.
            ReadingTimer.Enabled = false;
            // Sets bit 0x02 of register 2, which starts the sequence. The loop then polls for the
            // answer.
            SetMaskValue(0x02, 0x02, 2);
            for (int i = 0; i < 3; i++)
            {
                // Each attempt registers the variables again, refreshes mStatusItem through the
                // driver and reads the first entry of m100Variables as a raw 64-bit value.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                long fire = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.Raw);
                // Bit 0x2000 in the value read is the success test. When it is set, SetValue
                // writes 1 to address 1001, the OK box is shown and the loop exits. Otherwise the
                // loop waits 100 ms before the next try.
                if ((fire & (long)0x2000) > 0)
                {
                    SetValue(1, 1001);
                    string message = "Reset OK!";
                    string mess = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, mess, buttons);
                    break;
                }
                else Thread.Sleep(100);
                // This check comes after the break, so it only runs on the third failed poll. A
                // success on the last try therefore shows no error.
                if (i == 2)
                {
                    string message = "Reset error!";
                    string mess = "Reset error!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, mess, buttons);
                }
            }
            ReadingTimer.Enabled = true;

        }
        /// <summary>
        /// Writes one whole value to the given address through the driver. It first reads the
        /// current value to get its quality attributes.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // The value read is not used in the write. The call matters for the attributes it
            // fills, and these decide whether the write happens and are passed back with it.
            long error = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ReadValue, out attributes, ValueTransformation.Raw);
            // Quality is treated as a set of flags. The read counts as failed only when every bit
            // of Quality.Bad is present. In that case the user is told and nothing is written.
            bool write_err = (attributes.Quality & Quality.Bad) == Quality.Bad;
            if (write_err)
            {
                string message = "Set error!";
                string mess = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, mess, buttons);
            }
            else
            {
                ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)mStatus).SetInt64Value(ValueSelection.WriteValue, (long)setvalue, attributes, ValueTransformation.Raw);
                mDriver.WriteItem(mStatusItem);
            }

        }

        /// <summary>
        /// Saves the current text so that a rejected entry in this box can be undone.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
        }

        /// <summary>
        /// Return commits the VAV manual value into the high byte of register 9. Any other key is
        /// ignored here, and the try wraps the key test so that a parse failure still restores the
        /// box.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same accepted range as the ManualOverCool box: above -0.1 and at most 100.
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        ushort regvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text)) << 8);
                        // The mask 0xFF00 covers only the high byte of register 9. Bit 0x20 of the
                        // same register is written by the ManualSWCO check box.
                        SetMaskValue(0xFF00, regvalue, 9);
                        lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string mess = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, mess, buttons);
                        Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception) 
            {
                string message = "Only number (0 -> 100)";
                string mess = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, mess, buttons);
                Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box repeats the Return path. Pressing Return and then moving away sends the
        /// same value twice.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    ushort regvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text)) << 8);
                    SetMaskValue(0xFF00, regvalue, 9);
                    lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string mess = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, mess, buttons);
                    Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
                }
            }
            catch (Exception) 
            {
                string message = "Only number (0 -> 100)";
                string mess = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, mess, buttons);
                Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Return commits the VAV minimum to register 137 with two decimals, but only when
        /// allowwrite is true. Other keys and a false allowwrite do nothing.
        /// </summary>
        private void TbVAVminimum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
            {
            try
            {
                // Commas become dots before the invariant-culture parse, so "7,25" and "7.25" both
                // read as 7.25.
                double write = Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                // Accepts values above -0.01 and at most 10. Both 10.5 and -1 are rejected.
                if ((write <= 10) ^ (write <= -0.01))
                {
                    ushort write100;
                    Monitor.Enter(this);
                    // The value is stored in hundredths and covers all 16 bits of register 137.
                    // For example, 7.25 becomes 725 and 10 becomes 1000. A tiny accepted negative
                    // such as -0.005 gives -0.5, which rounds to 0.
                    write100 = (ushort)Convert.ToInt64((Convert.ToDouble(write) * 100));
                    SetMaskValue(0xFFFF, write100, 137);
                    lastvalue = TbVAVminimum.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0-10)";
                    string mess = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, mess, buttons);
                    TbVAVminimum.Text = lastvalue;
                }
            }
            catch (Exception) 
            {
                string message = "Only number (0-10)";
                string mess = "Only number (0-10)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, mess, buttons);
                TbVAVminimum.Text = lastvalue;
            }
        }
            }
        }

        /// <summary>
        /// Focus-loss twin of the Return handler. It applies the same parse, range, scale and
        /// register.
        /// </summary>
        private void TbVAVminimum_Leave(object sender, EventArgs e)
        {
            // The unbraced allowwrite test covers the whole try/catch that follows. With
            // allowwrite false, no message is shown and the text is left as typed.
            if (allowwrite)
            try
            {
                double write = Convert.ToDouble(TbVAVminimum.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                if ((write <= 10) ^ (write <= -0.01))
                {
                    ushort write100;
                    Monitor.Enter(this);
                    write100 = (ushort)Convert.ToInt64((Convert.ToDouble(write) * 100));
                    SetMaskValue(0xFFFF, write100, 137);
                    lastvalue = TbVAVminimum.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0-10)";
                    string mess = "Only number (0-10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, mess, buttons);
                    TbVAVminimum.Text = lastvalue;
                }
            }
            catch (Exception) 
            {
                string message = "Only number (0-10)";
                string mess = "Only number (0-10)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, mess, buttons);
                TbVAVminimum.Text = lastvalue;
            }
        }

        private void TbVAVminimum_Enter(object sender, EventArgs e)
        {
            lastvalue = TbVAVminimum.Text;
        }

        private void TbAQPband_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAQPband.Text;
        }

        /// <summary>
        /// Return writes the AQ proportional band to register 138 as a whole number, after the same
        /// comma handling and allowwrite gate as the VAV minimum.
        /// </summary>
        private void TbAQPband_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
            {
            try
            {
                // Commas are turned into dots and the text is parsed with the invariant culture. The
                // accepted spelling of a decimal therefore does not depend on the machine's regional
                // settings.
                double write = Convert.ToDouble(TbAQPband.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);            
                // Accepts values above -0.01 and at most 5000.
                if ((write <= 5000) ^ (write <= -0.01))
                {
                    ushort write100;
                    Monitor.Enter(this);
                    // There is no scaling, only rounding to a whole number: 1200.4 becomes 1200
                    // and 4999.5 becomes 5000, which rounds to even. The largest result, 5000,
                    // fits in the ushort.
                    write100 = (ushort)Convert.ToInt64(Convert.ToDouble(write));
                    SetMaskValue(0xFFFF, write100, 138);
                    lastvalue = TbAQPband.Text;
                    Monitor.Exit(this); ;
                }
                else
                {
                    string message = "Only number (0-5000)";
                    string mess = "Only number (0-5000)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, mess, buttons);
                    TbAQPband.Text = lastvalue;
                }
            }
            catch (Exception) 
            {
                string message = "Only number (0-5000)";
                string mess = "Only number (0-5000)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, mess, buttons);
                TbAQPband.Text = lastvalue;
            }
            }
            }
        }

        /// <summary>
        /// Focus-loss twin of TbAQPband_KeyDown, using register 138 and the same 0 to 5000 range.
        /// </summary>
        private void TbAQPband_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            try
            {
                double write = Convert.ToDouble(TbAQPband.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                if ((write <= 5000) ^ (write <= -0.01))
                {
                    ushort write100;
                    Monitor.Enter(this);
                    write100 = (ushort)Convert.ToInt64(Convert.ToDouble(write));
                    SetMaskValue(0xFFFF, write100, 138);
                    lastvalue = TbAQPband.Text;
                    Monitor.Exit(this); ;
                }
                else
                {
                    string message = "Only number (0-5000)";
                    string mess = "Only number (0-5000)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, mess, buttons);
                    TbAQPband.Text = lastvalue;
                }
            }
            catch (Exception) 
            {
                string message = "Only number (0-5000)";
                string mess = "Only number (0-5000)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, mess, buttons);
                TbAQPband.Text = lastvalue;
            }
        }

        private void TbAQsetpoint_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAQsetpoint.Text;
        }

        /// <summary>
        /// Return writes the air quality setpoint to register 139. The parse, the 0 to 5000 range
        /// and the whole-number rounding are the same as for the band in register 138.
        /// </summary>
        private void TbAQsetpoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (allowwrite)
            {
            try
            {
                double write = Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                if ((write <= 5000) ^ (write <= -0.01))
                {
                    ushort write100;
                    Monitor.Enter(this);
                    write100 = (ushort)Convert.ToInt64(Convert.ToDouble(write));
                    SetMaskValue(0xFFFF, write100, 139);
                    lastvalue = TbAQsetpoint.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0-5000)";
                    string mess = "Only number (0-5000)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, mess, buttons);
                    TbAQsetpoint.Text = lastvalue;
                }
            }
            catch (Exception) 
            {
                string message = "Only number (0-5000)";
                string mess = "Only number (0-5000)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, mess, buttons);
                TbAQsetpoint.Text = lastvalue;
            }
            }
            }
        }

        /// <summary>
        /// Focus-loss twin of TbAQsetpoint_KeyDown, writing to register 139.
        /// </summary>
        private void TbAQsetpoint_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            try
            {
                double write = Convert.ToDouble(TbAQsetpoint.Text.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                if ((write <= 5000) ^ (write <= -0.01))
                {
                    ushort write100;
                    Monitor.Enter(this);
                    write100 = (ushort)Convert.ToInt64(Convert.ToDouble(write));
                    SetMaskValue(0xFFFF, write100, 139);
                    lastvalue = TbAQsetpoint.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0-5000)";
                    string mess = "Only number (0-5000)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, mess, buttons);
                    TbAQsetpoint.Text = lastvalue;
                }
            }
            catch (Exception) 
            {
                string message = "Only number (0-5000)";
                string mess = "Only number (0-5000)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, mess, buttons);
                TbAQsetpoint.Text = lastvalue;
            }
        }

        private void TbrHsensorcorr_Enter(object sender, EventArgs e)
        {
            lastvalue = TbrHsensorcorr.Text;
        }

        /// <summary>
        /// Return and Leave both pass the same arguments to SetValueFromControl: register 147, the
        /// type text "WORD" and the numbers -100, 100 and 0.01. Parsing, checking and writing all
        /// happen inside that call, so the two paths write alike.
        /// </summary>
        private void TbrHsensorcorr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(TbrHsensorcorr, 147, "WORD", -100, 100, 0.01);
            }
        }

        private void TbrHsensorcorr_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(TbrHsensorcorr, 147, "WORD", -100, 100, 0.01);
        }

        /// <summary>
        /// Bit 0x0010 of register 40 follows the humidity display check box.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (Chb_ControllerSettings_ShowMode_Humidity.Checked)
            {
                SetMaskValue(0x0010, 0x0010, 40);
            }
            else
            {
                SetMaskValue(0x0010, 0x0000, 40);
            }
        }

        /// <summary>
        /// Register 153 holds AO1 flags in its low byte: 0x01, 0x02, 0x04, 0x08, 0x10 and 0x80.
        /// Each check box sets or clears only its own bit.
        /// </summary>
        private void CbAO1Heating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (CbAO1Heating.Checked)
            {
                SetMaskValue(0x0001, 0x0001, 153);
            }
            else
            {
                SetMaskValue(0x0001, 0x0000, 153);
            }
        }

        private void CbAO1Cooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (CbAO1Cooling.Checked)
            {
                SetMaskValue(0x0002, 0x0002, 153);
            }
            else
            {
                SetMaskValue(0x0002, 0x0000, 153);
            }
        }

        private void CbAO1DIDHeating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (CbAO1DIDHeating.Checked)
            {
                SetMaskValue(0x0004, 0x0004, 153);
            }
            else
            {
                SetMaskValue(0x0004, 0x0000, 153);
            }
        }

        private void CbAO1DIDCooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (CbAO1DIDCooling.Checked)
            {
                SetMaskValue(0x0008, 0x0008, 153);
            }
            else
            {
                SetMaskValue(0x0008, 0x0000, 153);
            }
        }

        private void CbAO1CO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (CbAO1CO2.Checked)
            {
                SetMaskValue(0x0010, 0x0010, 153);
            }
            else
            {
                SetMaskValue(0x0010, 0x0000, 153);
            }
        }

        private void CbAO1Manual_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (CbAO1Manual.Checked)
            {
                SetMaskValue(0x0080, 0x0080, 153);
            }
            else
            {
                SetMaskValue(0x0080, 0x0000, 153);
            }
        }

        /// <summary>
        /// AO2 flags sit in the high byte of register 153, in the same order as AO1's low byte
        /// shifted left by 8. For example, AO1 CO2 at 0x0010 matches AO2 CO2 at 0x1000, and AO1
        /// Manual at 0x0080 matches AO2 Manual at 0x8000.
        /// </summary>
        private void CbAO2Heating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (CbAO2Heating.Checked)
            {
                SetMaskValue(0x0100, 0x0100, 153);
            }
            else
            {
                SetMaskValue(0x0100, 0x0000, 153);
            }
        }

        private void CbAO2Cooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (CbAO2Cooling.Checked)
            {
                SetMaskValue(0x0200, 0x0200, 153);
            }
            else
            {
                SetMaskValue(0x0200, 0x0000, 153);
            }
        }

        private void CbAO2DIDHeating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (CbAO2DIDHeating.Checked)
            {
                SetMaskValue(0x0400, 0x0400, 153);
            }
            else
            {
                SetMaskValue(0x0400, 0x0000, 153);
            }
        }

        private void CbAO2DIDCooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (CbAO2DIDCooling.Checked)
            {
                SetMaskValue(0x0800, 0x0800, 153);
            }
            else
            {
                SetMaskValue(0x0800, 0x0000, 153);
            }
        }

        private void CbAO2CO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (CbAO2CO2.Checked)
            {
                SetMaskValue(0x1000, 0x1000, 153);
            }
            else
            {
                SetMaskValue(0x1000, 0x0000, 153);
            }
        }

        private void CbAO2Manual_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (CbAO2Manual.Checked)
            {
                SetMaskValue(0x8000, 0x8000, 153);
            }
            else
            {
                SetMaskValue(0x8000, 0x0000, 153);
            }
        }

        /// <summary>
        /// AO3 flags use the same low-byte layout as AO1, but in register 154.
        /// </summary>
        private void CbAO3Heating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (CbAO3Heating.Checked)
            {
                SetMaskValue(0x0001, 0x0001, 154);
            }
            else
            {
                SetMaskValue(0x0001, 0x0000, 154);
            }
        }

        private void CbAO3Cooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (CbAO3Cooling.Checked)
            {
                SetMaskValue(0x0002, 0x0002, 154);
            }
            else
            {
                SetMaskValue(0x0002, 0x0000, 154);
            }
        }

        private void CbAO3DIDHeating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (CbAO3DIDHeating.Checked)
            {
                SetMaskValue(0x0004, 0x0004, 154);
            }
            else
            {
                SetMaskValue(0x0004, 0x0000, 154);
            }
        }

        private void CbAO3DIDCooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (CbAO3DIDCooling.Checked)
            {
                SetMaskValue(0x0008, 0x0008, 154);
            }
            else
            {
                SetMaskValue(0x0008, 0x0000, 154);
            }
        }

        private void CbAO3CO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (CbAO3CO2.Checked)
            {
                SetMaskValue(0x0010, 0x0010, 154);
            }
            else
            {
                SetMaskValue(0x0010, 0x0000, 154);
            }
        }

        private void CbAO3Manual_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            if (CbAO3Manual.Checked)
            {
                SetMaskValue(0x0080, 0x0080, 154);
            }
            else
            {
                SetMaskValue(0x0080, 0x0000, 154);
            }
        }

        /// <summary>
        /// Saves the current text as the restore point for the DID volume setpoint box.
        /// </summary>
        private void Cb_Outputs_DIDVolumeSetpoint_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
        }

        /// <summary>
        /// Return writes the DID volume setpoint, from 0 to 100, into the high byte of register
        /// 154. The value is rounded and shifted left by 8 as in the other percentage boxes, so 60
        /// becomes 15360 (0x3C00).
        /// </summary>
        private void Cb_Outputs_DIDVolumeSetpoint_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        ushort regvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text)) << 8);
                        // The 0xFF00 mask covers only the high byte of register 154. The AO3 check
                        // boxes use bits of the low byte of the same register.
                        SetMaskValue(0xFF00, regvalue, 154);
                        lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string mess = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, mess, buttons);
                        Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
                    }
                }
            }
            catch (Exception) 
            {
                string message = "Only number (0 -> 100)";
                string mess = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, mess, buttons);
                Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss twin of the Return handler. It writes the same high byte of register 154.
        /// </summary>
        private void Cb_Outputs_DIDVolumeSetpoint_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    ushort regvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text)) << 8);
                    SetMaskValue(0xFF00, regvalue, 154);
                    lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string mess = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, mess, buttons);
                    Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
                }
            }
            catch (Exception) 
            {
                string message = "Only number (0 -> 100)";
                string mess = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, mess, buttons);
                Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the AO1 minimum text into the shared lastvalue. The next box that restores from
        /// lastvalue gets this text.
        /// </summary>
        private void TbAO1OutputsMin_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAO1OutputsMin.Text;
        }

        /// <summary>
        /// Saves the AO1 maximum text into the shared lastvalue, which every numeric box in the
        /// form shares.
        /// </summary>
        private void TbAO1OutputsMax_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAO1OutputsMax.Text;
        }
    }
}
