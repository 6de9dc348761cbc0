/*
 * Event handlers for a Windows Forms settings screen that turn user edits into SetMaskValue calls,
 * each a mask, a value and an index. Temperature boxes accept -199.99 to 199.99, scale by 100 into
 * a 16-bit word, and pass it with the full mask 65535. The overheat percentage box accepts 0 to
 * 100 and passes it under mask 255. Combo boxes map fixed texts to bit patterns. The shared
 * lastvalue field is filled when a box is entered and written back when its input is rejected or
 * fails to parse. The scaled ushortvalue is set and passed while holding a lock on the form.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
    /// <summary>
    /// Summary description for Form_id_F04A_fw_0134.
    /// </summary>
    public partial class Form_id_F04A_fw_0134 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs when focus leaves the minimum temperature box. The value is scaled by 100 and
        /// rounded, and Convert.ToInt16 rounds halves to even. For example "12.34" gives 1234, and
        /// "-5.5" gives -550, which the ushort cast stores as 64986 (two's complement) in the
        /// default unchecked context. Because of the range check the scaled value stays within
        /// -19999 to 19999, which fits Int16. Text that does not parse in the current culture
        /// throws, and the catch restores lastvalue.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) > -200))
                {
                    System.Threading.Monitor.Enter(this);
                    // The lock keeps the shared ushortvalue and lastvalue fields from changing
                    // between the conversion and the SetMaskValue call.
                    ushortvalue = (ushort)System.Convert.ToInt16((System.Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)) * 100);
                    SetMaskValue(65535, ushortvalue, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
        
        /// <summary>
        /// Saves the current text so a rejected edit can be put back.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }
        
        /// <summary>
        /// Checks and sends the value only when the key is Enter. Other keys do nothing. Leave
        /// repeats the same work, so pressing Enter and then leaving the box makes the same call
        /// with index 35 twice.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Both bounds are compared on the parsed double. So 199.99 passes and 200
                    // fails, and -199.999 passes but -200 fails.
                    if ((System.Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) > -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        ushortvalue = (ushort)System.Convert.ToInt16((System.Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)) * 100);
                        SetMaskValue(65535, ushortvalue, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }
        
        /// <summary>
        /// Same conversion as the Enter-key path, with index 35. For example "-0.5" becomes -50 and
        /// is passed as 65486.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) && (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) > -200))
                {
                    System.Threading.Monitor.Enter(this);
                    ushortvalue = (ushort)System.Convert.ToInt16((System.Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)) * 100);
                    SetMaskValue(65535, ushortvalue, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }
        
        /// <summary>
        /// Does something only when allowwrite is true. Otherwise ticking the box changes the
        /// control and nothing is passed to SetMaskValue.
        /// </summary>
        private void Tb_Outputs_ManualOverheat_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Tb_Outputs_ManualOverheat.Checked)
                {
                    // Passes value 2 under mask 2 for index 9. The untick branch passes 0 under
                    // the same mask.
                    SetMaskValue(2, 2, 9);
                    // Ticking the box also resets the percentage to 100, which the next lines pass
                    // under mask 255 for index 10.
                    Tb_Outputs_ManualOverheat_Value.Text = "100";
                    
                    
                    System.Threading.Monitor.Enter(this);
                    ushort ushortfirsttext;
                    // Parses the text as a double, rounds it to Int64 with halves to even, then
                    // narrows it to UInt16. For example 99.6 becomes 100 and 0.5 becomes 0.
                    ushortfirsttext = System.Convert.ToUInt16((System.Convert.ToInt64((System.Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text)))));
                    SetMaskValue(255, ushortfirsttext, 10);
                    lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                    
                    
                }
                else
                {
                    SetMaskValue(2, 0, 9);
                }
               
            }
        }

        private void Tb_Outputs_ManualOverheat_Value_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
        }
        
        /// <summary>
        /// Acts only on Enter. Accepts values above -0.1 and at most 100, so -0.05 passes the check
        /// and rounds to 0.
        /// </summary>
        private void Tb_Outputs_ManualOverheat_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Inside this range the rounded result is 0 to 100, so the UInt16 conversion
                    // below cannot overflow.
                    if ((System.Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) <= 100) && (Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) > -0.1))
                    {
                        System.Threading.Monitor.Enter(this);
                        ushort ushortfirsttext;
                        ushortfirsttext = System.Convert.ToUInt16((System.Convert.ToInt64((System.Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text)))));
                        SetMaskValue(255, ushortfirsttext, 10);
                        lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
            }
        }
        
        /// <summary>
        /// Same check and conversion as the Enter-key path, run when focus leaves the box. Failed
        /// parsing or an out-of-range value restores lastvalue.
        /// </summary>
        private void Tb_Outputs_ManualOverheat_Value_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) <= 100) && (Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) > -0.1))
                {
                    System.Threading.Monitor.Enter(this);
                    ushort ushortfirsttext;
                    ushortfirsttext = System.Convert.ToUInt16((System.Convert.ToInt64((System.Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text)))));
                    SetMaskValue(255, ushortfirsttext, 10);
                    lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs only when allowwrite is true. Maps the selected text to a two-bit value under mask
        /// 3 for index 4: None gives 0, Even gives 1 and Odd gives 2. Any other text makes no call.
        /// </summary>
        private void CbSerialPortSettingsParity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                //VOLBA PARITY
                if (CbSerialPortSettingsParity.Text == "None")
                {
                    SetMaskValue(3, 0, 4);
                }
                if (CbSerialPortSettingsParity.Text == "Even")
                {
                    SetMaskValue(3, 1, 4);
                }
                if (CbSerialPortSettingsParity.Text == "Odd")
                {
                    SetMaskValue(3, 2, 4);
                }
            }
        }

        /// <summary>
        /// Uses mask 4 (bit 2) for the same index 4 as parity. Parity uses mask 3 (bits 0 and 1),
        /// so the two settings occupy separate bits. One clears the bit and Two sets it. Other
        /// texts make no call.
        /// </summary>
        private void CbSerialPortSettingsStopBits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbSerialPortSettingsStopBits.Text == "One")
                {
                    SetMaskValue(4, 0, 4);
                }
                if (CbSerialPortSettingsStopBits.Text == "Two")
                {
                    SetMaskValue(4, 4, 4);
                }
            }
        }

        /// <summary>
        /// Stops ReadingTimer while the box has focus, so edits are not disturbed while typing.
        /// Leave always turns the timer back on.
        /// </summary>
        private void TbOutsideTemp_Enter(object sender, System.EventArgs e)
        {
            ReadingTimer.Enabled = false;
            lastvalue = TbOutsideTemp.Text;
        }

        /// <summary>
        /// Parses the text as it stands, without removing a "°C" suffix the way Leave does. A
        /// suffixed value makes the conversion throw, and the catch then restores lastvalue.
        /// </summary>
        private void TbOutsideTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if ((System.Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) && (Convert.ToDouble(TbOutsideTemp.Text) > -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        ushortvalue = (ushort)System.Convert.ToInt16((System.Convert.ToDouble(TbOutsideTemp.Text)) * 100);
                        // Scaled by 100 like the other temperatures. For example 21.5 becomes
                        // 2150, passed with mask 65535 for index 21.
                        SetMaskValue(65535, ushortvalue, 21);
                        lastvalue = TbOutsideTemp.Text;
                        System.Threading.Monitor.Exit(this);

                    }
                    else
                    {
                        MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        TbOutsideTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                TbOutsideTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Removes any "°C" unit and writes the stripped text back to the box before checking it.
        /// On success lastvalue holds the unitless text.
        /// </summary>
        private void TbOutsideTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°C", "");
                if ((System.Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) && (Convert.ToDouble(TbOutsideTemp.Text) > -200))
                {
                    System.Threading.Monitor.Enter(this);
                    ushortvalue = (ushort)System.Convert.ToInt16((System.Convert.ToDouble(TbOutsideTemp.Text)) * 100);
                    SetMaskValue(65535, ushortvalue, 21);
                    lastvalue = TbOutsideTemp.Text;
                    System.Threading.Monitor.Exit(this);

                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    TbOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                TbOutsideTemp.Text = lastvalue;
            }
            // Placed after the try/catch, so the timer restarts whether the value was accepted,
            // rejected or failed to parse.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Hands the work to writealltoeeprom and adds nothing of its own.
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, System.EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Runs only when allowwrite is true. Sets or clears bit 8 (mask 256) for index 25 from the
        /// two known texts. Other texts make no call.
        /// </summary>
        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbInputsDI1regulationDI1.Text == "Regulation enable")
                {
                    SetMaskValue(256, 256, 25);
                }
                if (CbInputsDI1regulationDI1.Text == "Regulation disable")
                {
                    SetMaskValue(256, 0, 25);
                }
            }
        }

        /// <summary>
        /// Uses bit 10 (mask 1024) for the same index 25, which does not overlap the bit-8 setting
        /// above. "Normally close" clears the bit and "Normally open" sets it.
        /// </summary>
        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbInputsNormalStateDI1.Text == "Normally close")
                {
                    SetMaskValue(1024, 0, 25);
                }
                if (CbInputsNormalStateDI1.Text == "Normally open")
                {
                    SetMaskValue(1024, 1024, 25);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called from Dispose(), not from a
            // finalizer. The base class still runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
