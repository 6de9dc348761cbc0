/*
 * Turns what the user types or picks on a device settings form into masked register writes through
 * SetMaskValue. Each call names a bit mask, a value and a register index. Numeric boxes are parsed
 * when Enter is pressed in KeyDown and again on Leave, checked against a range, scaled where
 * needed, and written while holding a lock on the form. An out-of-range or unparsable entry shows
 * a message box and puts back the text saved in lastvalue, which the Enter handlers and each
 * accepted write refresh. Check boxes and combo boxes write only while allowwrite is true, and
 * several controls share one register by each touching its own bits.
 */
using System;
using System.Threading;
using System.Data.OleDb;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

using System.Runtime.Remoting.Messaging;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;




namespace Caldelio
{
    public partial class Form_id_F04B_fw_0134 : Form
    {

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and is released only on an explicit
            // Dispose (disposing true); on the finalizer path it is skipped and only the base
            // class runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 && (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > -200))
                {

                    // Monitor.Enter(this) serialises the write with any other code that locks the
                    // form, and the shared ushortvalue field is only assigned inside it.
                    Monitor.Enter(this);
                    // Scaling by 100 keeps two decimals as a whole number; Convert.ToInt16 rounds
                    // to the nearest integer, then the unchecked cast keeps the 16-bit pattern.
                    // Example: -12.34 gives -1234, sent as 64302 (0xFB2E); 199.99 gives 19999
                    // (0x4E1F).
                    ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    // Mask 0xffff covers the whole word at register index 34; the maximum setting
                    // uses the same scaling on index 35.
                    SetMaskValue(0xffff, ushortvalue, 34);
                    // Saved only after the write, so a later rejected entry rolls back to the last
                    // text that was actually sent.
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Out of range: nothing is written, the message is shown and the box gets its
                    // previous text back.
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;

                    DialogResult result;

                    result = MessageBox.Show(messageBoxText, caption, button);
                    // Restores the text saved at Enter or at the last accepted write, so the box
                    // never shows a value that was not sent.
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                // Reached mainly when the text does not parse as a number, for example an empty
                // box or letters; it gives the same message and rollback as the range failure.
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;

                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
            
           

        }

        /// <summary>
        /// Saves the current text before editing starts, so a rejected entry can be undone.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Only the Enter key triggers parsing and a write; other keys pass through untouched. The
        /// check and write match the Leave handler, so pressing Enter and then leaving the box
        /// sends the same value to register 35 twice.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 && (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) > -200))
                    {

                        Monitor.Enter(this);
                        // Same scaling as the minimum setting: 25.5 becomes 2550, and a negative
                        // entry such as -0.5 becomes -50, sent as 65486.
                        ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                        SetMaskValue(0xffff, ushortvalue, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;

                        DialogResult result;

                        result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }



                }

            }

            catch (Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;

                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
          
            

        }

        /// <summary>
        /// Repeats the KeyDown validation so that tabbing or clicking away also commits the maximum
        /// setting to register 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {

            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 && (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) > -200))
                {

                    Monitor.Enter(this);
                    ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    SetMaskValue(0xffff, ushortvalue, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }

                else
                {
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;

                    DialogResult result;

                    result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;

                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }

            
        }
        /// <summary>
        /// Runs only while allowwrite is true, so setting Checked from code with allowwrite false
        /// changes the box without any write. Checking sets bit 0x0002 of register 9 and sends a
        /// value; unchecking clears only that bit and leaves register 10 as it was.
        /// </summary>
        private void Tb_Outputs_ManualOverheat_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (Tb_Outputs_ManualOverheat.Checked == true)
                {
                    SetMaskValue(0x0002,0x0002,9);
                    // The value box is reset to 100 on every check, replacing any earlier manual
                    // value, so the parse below always reads 100.
                    Tb_Outputs_ManualOverheat_Value.Text = "100";
                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds to the nearest integer; mask 0x00ff names the low
                    // byte of register 10, while the overcool handlers use 0xff00 on the same
                    // register.
                    ushort outputvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text));
                    SetMaskValue(0x00ff, outputvalue, 10);
                    lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 9);
                }
            }

        }

        /// <summary>
        /// Saves the value box's text so a rejected edit can be restored.
        /// </summary>
        private void Tb_Outputs_ManualOverheat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
        }

        /// <summary>
        /// Accepts values above -0.1 up to 100. Rounding by Convert.ToInt64 maps -0.05 to 0 and
        /// 99.6 to 100, so each accepted entry becomes 0 to 100 and fits in the low byte.
        /// </summary>
        private void Tb_Outputs_ManualOverheat_Value_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) <= 100 && (Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) > -0.1))
                    {
                        Monitor.Enter(this);
                        ushort outputvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text));
                        SetMaskValue(0x00ff, outputvalue, 10);
                        lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons button = MessageBoxButtons.OK;

                        DialogResult result;

                        result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
                    }
                }

            }

            catch (Exception)
            {
                string messageBoxText = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons button = MessageBoxButtons.OK;

                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
            }
           

        }

        /// <summary>
        /// Same 0–100 check and low-byte write to register 10 as the KeyDown handler, run when
        /// focus leaves the box.
        /// </summary>
        private void Tb_Outputs_ManualOverheat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) <= 100 && (Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) > -0.1))
                {
                    Monitor.Enter(this);
                    ushort outputvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text));
                    SetMaskValue(0x00ff, outputvalue, 10);
                    lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons button = MessageBoxButtons.OK;

                    DialogResult result;

                    result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string messageBoxText = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons button = MessageBoxButtons.OK;

                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
            }

            
        }



        /// <summary>
        /// Parity occupies the two low bits (mask 0x0003) of register 4: None 0, Even 1, Odd 2.
        /// Text matching none of the three writes nothing; the tests are separate ifs, but at most
        /// one can match.
        /// </summary>
        private void CbSerialPortSettingsParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbSerialPortSettingsParity.Text == "None")
                {
                    SetMaskValue(0x0003, 0x0000, 4);
                }

                if (CbSerialPortSettingsParity.Text == "Even")
                {
                    SetMaskValue(0x0003, 0x0001, 4);
                }

                if (CbSerialPortSettingsParity.Text == "Odd")
                {
                    SetMaskValue(0x0003, 0x0002, 4);
                }
            }

        }

        /// <summary>
        /// Stop bits share register 4 with parity but use bit 0x0004, so each combo changes only
        /// its own bits: One clears the bit, Two sets it; any other text writes nothing.
        /// </summary>
        private void CbSerialPortSettingsStopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbSerialPortSettingsStopBits.Text == "One")
                {
                    SetMaskValue(0x0004, 0x0000, 4);
                }

                if (CbSerialPortSettingsStopBits.Text == "Two")
                {
                    SetMaskValue(0x0004, 0x0004, 4);
                }

            }

        }
        /// <summary>
        /// Disabling ReadingTimer stops its Tick events from focus entry until the Leave handler
        /// turns it back on at its end.
        /// </summary>
        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            // Like the other Enter handlers, this one saves the box's text so a rejected edit can
            // be undone.
            lastvalue = TbOutsideTemp.Text;
        }

        /// <summary>
        /// On Enter, writes the outside temperature scaled by 100 as a full word to register 21,
        /// with the same range, rounding and rollback as the user setting boxes.
        /// </summary>
        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(TbOutsideTemp.Text) <= 199.99 && (Convert.ToDouble(TbOutsideTemp.Text) > -200))
                    {
                        Monitor.Enter(this);
                        // Example: 21.5 becomes 2150 (0x0866); -5.25 becomes -525, sent as 65011.
                        ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(TbOutsideTemp.Text) * 100);
                        SetMaskValue(0xffff, ushortvalue, 21);
                        lastvalue = TbOutsideTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;

                        DialogResult result;

                        result = MessageBox.Show(messageBoxText, caption, button);
                        TbOutsideTemp.Text = lastvalue;
                    }
                }

            }


            catch (Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;

                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);
                TbOutsideTemp.Text = lastvalue;
            }


        }

        /// <summary>
        /// Commits the outside temperature on focus loss, then re-enables the reading timer
        /// whatever the outcome.
        /// </summary>
        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // The "°C" suffix is removed and written back before parsing, so the box keeps the
                // bare number and lastvalue stores it without the unit.
                TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°C", "");
                if (Convert.ToDouble(TbOutsideTemp.Text) <= 199.99 && (Convert.ToDouble(TbOutsideTemp.Text) > -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = (ushort)Convert.ToInt16(Convert.ToDouble(TbOutsideTemp.Text) * 100);
                    SetMaskValue(0xffff, ushortvalue, 21);
                    lastvalue = TbOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;

                    DialogResult result;

                    result = MessageBox.Show(messageBoxText, caption, button);
                    TbOutsideTemp.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;

                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);
                TbOutsideTemp.Text = lastvalue;
            }
            // Reached after the accepted branch, the rejected branch or the catch, so the timer
            // comes back on whether or not the entry was written.
            ReadingTimer.Enabled = true;

        }

       

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            // The button only delegates to writealltoeeprom and keeps no state of its own.
            writealltoeeprom();                  
           
        }
        /// <summary>
        /// Mirrors the overheat check box on the other half of the shared words: bit 0x0004 of
        /// register 9 and the high byte of register 10. Only runs while allowwrite is true.
        /// </summary>
        private void ChbManualOverCool_CheckedChanged(object sender, EventArgs e)
        {

            if (allowwrite)
            {
                if (ChbManualOverCool.Checked == true)
                {
                    SetMaskValue(0x0004, 0x0004, 9);
                    Tb_Outputs_ManualOverCool_Value.Text = "100";
                    Monitor.Enter(this);
                    // Shifting left by 8 puts the percentage into the high byte to match mask
                    // 0xff00: 100 becomes 25600 (0x6400).
                    ushort outputvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xff00, outputvalue, 10);
                    lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Unchecking clears only bit 0x0004 of register 9; the high byte of register
                    // 10 keeps its last value.
                    SetMaskValue(0x0004, 0x0000, 9);
                } 
            }

        }

        /// <summary>
        /// The handler names differ from the control name, but this handler and the next two all
        /// act on Tb_Outputs_ManualOverCool_Value.
        /// </summary>
        private void TbManualovercool_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Same 0–100 check and rounding as the overheat box, then the result is shifted into the
        /// high byte; 37.4 rounds to 37 and is sent as 9472 (0x2500).
        /// </summary>
        private void TbManualovercool_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= 100 && (Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) > -0.1))
                    {
                        Monitor.Enter(this);
                        ushort outputvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                        SetMaskValue(0xff00, outputvalue, 10);
                        lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons button = MessageBoxButtons.OK;

                        DialogResult result;

                        result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }

            }

            catch (Exception)
            {
                string messageBoxText = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons button = MessageBoxButtons.OK;

                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
            
           
        }

        /// <summary>
        /// Leave-time counterpart of the KeyDown handler, committing the same high-byte write to
        /// register 10.
        /// </summary>
        private void TbManualovercool_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= 100 && (Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) > -0.1))
                {
                    Monitor.Enter(this);
                    ushort outputvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xff00, outputvalue, 10);
                    lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons button = MessageBoxButtons.OK;

                    DialogResult result;

                    result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }

            catch (Exception)
            {
                string messageBoxText = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons button = MessageBoxButtons.OK;

                DialogResult result;

                result = MessageBox.Show(messageBoxText, caption, button);
                Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
            
           
        }

        /// <summary>
        /// Register 25 holds the digital input settings driven by these four combos: bits 0x0100
        /// and 0x0200 for the DI1 and DI2 regulation choice, 0x0400 and 0x0800 for their normal
        /// state. "Regulation enable" sets the DI1 bit and "Regulation disable" clears it.
        /// </summary>
        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsDI1regulationDI1.Text == "Regulation enable")
                {
                    SetMaskValue(0x0100, 0x0100, 25);
                }

                if (CbInputsDI1regulationDI1.Text == "Regulation disable")
                {
                    SetMaskValue(0x0100, 0x0000, 25);
                }
            }

        }

        /// <summary>
        /// A set bit 0x0400 means "Normally open" and a cleared bit "Normally close"; any other
        /// text writes nothing.
        /// </summary>
        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsNormalStateDI1.Text == "Normally close")
                {
                    SetMaskValue(0x0400, 0x0000, 25);
                }

                if (CbInputsNormalStateDI1.Text == "Normally open")
                {
                    SetMaskValue(0x0400, 0x0400, 25);
                }

            }

        }

        /// <summary>
        /// Despite the DI1 in its name, this combo drives bit 0x0200, the second input's regulation
        /// bit: set for enable, cleared for disable.
        /// </summary>
        private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsDI1regulationDI2.Text == "Regulation enable")
                {
                    SetMaskValue(0x0200, 0x0200, 25);
                }

                if (CbInputsDI1regulationDI2.Text == "Regulation disable")
                {
                    SetMaskValue(0x0200, 0x0000, 25);
                }
            }

        }

        /// <summary>
        /// Second input's normal state on bit 0x0800: set for "Normally open", cleared for
        /// "Normally close".
        /// </summary>
        private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsNormalStateDI2.Text == "Normally close")
                {
                    SetMaskValue(0x0800, 0x0000, 25);
                }

                if (CbInputsNormalStateDI2.Text == "Normally open")
                {
                    SetMaskValue(0x0800, 0x0800, 25);
                }

            }

        }
              
        
        private void Tb_Temperature_SetTempCorrection_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
