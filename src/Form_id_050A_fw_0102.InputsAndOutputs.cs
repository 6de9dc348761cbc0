using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Data.OleDb;

namespace Caldelio
{
    public partial class Form_id_050A_fw_0102 : Form
    {
        #region PlovakSW
        
        /// <summary>
        /// Validates the relative temperature correction when focus leaves the box and writes it as
        /// hundredths to target 33; valuemaxreltempcorr keeps the last accepted text for restoring
        /// on bad input.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {                
                    if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0)
                    {
                        // The form instance is the lock object here, the same one every other
                        // handler in this file locks on around its write and lastvalue update.
                        System.Threading.Monitor.Enter(this);
                        // Scales to hundredths before writing, e.g. 12.34 becomes 1234 and 199.99
                        // becomes 19999; Convert.ToInt64 rounds the product rather than truncating
                        // it.
                        Int64 val = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        // Mask 0xFFFF spans the whole 16-bit word, so the scaled number is passed
                        // as one full word.
                        SetMaskValue((UInt32)0xFFFF, val, (ushort)33);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessageBoxText = "Only number (0 -> 199,99)";
                        string sCaption = "Only number (0 -> 199,99)";
                        MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                        DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                                                
                        // Rejected text is replaced with the last text that passed this check.
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
              }

            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (0 -> 199,99)";
                string sCaption = "Only number (0 -> 199,99)";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }
        }
        

        /// <summary>
        /// Remembers the text on focus so a rejected edit can be rolled back; lastvalue is shared
        /// by the fields in this file, so it holds the text of the field entered or written most
        /// recently.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }

        /// <summary>
        /// Commits the minimum user temperature on Enter; other keys do nothing here. The Leave
        /// handler repeats the same check and write, so pressing Enter and then leaving the box
        /// writes twice.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            {
                try
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        // The XOR accepts values above -200 up to 199.99: for 25 the first
                        // comparison is true and the second false; for -200 or less both are true;
                        // above 199.99 both are false.
                        if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                        {
                            System.Threading.Monitor.Enter(this);
                            // Stored as signed hundredths at target 34, e.g. -12.5 becomes -1250.
                            Int64 registerValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                            SetMaskValue((UInt32)0xFFFF, registerValue, (ushort)34);
                            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                            System.Threading.Monitor.Exit(this);
                        }
                        else
                        {
                            string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                            string sCaption = "Only number (-199,99 -> +199,99)";
                            MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                            DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                            Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                        }
                    }
                }

                catch (Exception ex)
                {
                    string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                    string sCaption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                    DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Same check, scaling and write as the Enter-key path, run when focus leaves the box.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 registerValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    SetMaskValue((UInt32)0xFFFF, registerValue, (ushort)34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                    string sCaption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                    DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }

            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for rolling back the maximum user temperature.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        /// <summary>
        /// Commits the maximum user temperature on Enter with the same range and scaling as the
        /// minimum, but to target 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                    {
                        System.Threading.Monitor.Enter(this);
                        Int64 registerValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                        SetMaskValue((UInt32)0xFFFF, registerValue, (ushort)35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                        string sCaption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                        DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }

            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss twin of the KeyDown handler for target 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200)
                {
                    System.Threading.Monitor.Enter(this);
                    Int64 registerValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    SetMaskValue((UInt32)0xFFFF, registerValue, (ushort)35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                    string sCaption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                    DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }

            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (-199,99 -> +199,99)";
                string sCaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Maps the DI1 regulation choice to bit 0x100 of target 25: enable passes 0x100, disable
        /// passes 0, and any other text writes nothing.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, changing the selection only changes the control.
            if (allowwrite == true)
            {
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    SetMaskValue((UInt32)0x100, (UInt16)0x100, (ushort)25);
                }
                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    SetMaskValue((UInt32)0x100, (UInt16)0x0, (ushort)25);
                }
            }
        }

        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {
                    SetMaskValue((UInt32)0x200, (UInt16)0x200, (ushort)25);
                }
                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    SetMaskValue((UInt32)0x200, (UInt16)0x0, (ushort)25);
                }
            }
        }

        /// <summary>
        /// Normal state of DI1 uses bit 0x400 of target 25, 0 for normally closed and 0x400 for
        /// normally open; DI2 below uses bit 0x800 the same way.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Texts other than the two compared ones leave the device untouched.
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    SetMaskValue((UInt32)0x400, (UInt16)0x0, (ushort)25);
                }
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    SetMaskValue((UInt32)0x400, (UInt16)0x400, (ushort)25);
                }
            }
        }

        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    SetMaskValue((UInt32)0x800, (UInt16)0x0, (ushort)25);
                }
                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    SetMaskValue((UInt32)0x800, (UInt16)0x800, (ushort)25);
                }

            }
        }
       

        /// <summary>
        /// Reads Chb_Outputs_ManualOverVAV, not the sender, to set or clear flag bit 0x0001 of
        /// target 9 and to drive the VAV value byte.
        /// </summary>
        private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverVAV.Checked == true)
                {
                    SetMaskValue((UInt32)0x0001, (UInt16)0x0001, (ushort)9);
                    // Turning the override on forces the value box to 100 and writes that value at
                    // once, so the override starts at 100 whatever was typed before.
                    Cb_Outputs_ManualOverVAV_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // The percentage goes in the high byte: 100 shifted left by 8 is 0x6400,
                    // passed with mask 0xFF00 to target 9.
                    UInt16 vals = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text)) << 8);
                    SetMaskValue((UInt32)0xff00, (UInt16)vals, (ushort)9);
                    lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    // Unchecking only writes the flag bit; nothing is written to the value byte.
                    SetMaskValue((UInt32)0x0001, (UInt16)0x0000, (ushort)9);
                }
            }
        }

        /// <summary>
        /// Heating override: flag bit 0x0002 of target 9, value in the low byte of target 10 with
        /// no shift and mask 0x00FF.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverHeat.Checked == true)
                {
                    SetMaskValue((UInt32)0x0002, (UInt16)0x0002, (ushort)9);
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // Parses the "100" assigned just above, so valh is 100 and goes unshifted into
                    // the low byte of target 10.
                    UInt16 valh = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue((UInt32)0x00ff, (UInt16)valh, (ushort)10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue((UInt32)0x0002, (UInt16)0x0000, (ushort)9);
                }
            }
        }

        /// <summary>
        /// Cooling override: flag bit 0x0004 of target 9, value shifted into the high byte of
        /// target 10 with mask 0xFF00, so heating and cooling share that word one byte each.
        /// </summary>
        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Chb_Outputs_ManualOverCool.Checked == true)
                {
                    SetMaskValue((UInt32)0x0004, (UInt16)0x0004, (ushort)9);
                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    System.Threading.Monitor.Enter(this);
                    // 100 shifted left by 8 gives 0x6400 for the high byte of target 10.
                    UInt16 valh = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue((UInt32)0xff00, (UInt16)valh, (ushort)10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue((UInt32)0x0004, (UInt16)0x0000, (ushort)9);
                }
            }
        }

        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Commits the heating percentage on Enter into the low byte of target 10.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Accepts values above -0.1 up to 100 by the same XOR pattern: 50 passes,
                    // 100.5 fails both comparisons and -1 passes both, so both are rejected.
                    if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                    {
                        System.Threading.Monitor.Enter(this);
                        // Convert.ToInt64 rounds to a whole percent with ties to even, so 42.5
                        // becomes 42 and 43.5 becomes 44; -0.05 rounds to 0, so no negative value
                        // reaches the cast.
                        UInt16 valh = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                        SetMaskValue((UInt32)0x00ff, (UInt16)valh, (ushort)10);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessageBoxText = "Only number (0 -> 100)";
                        string sCaption = "Only number (0 -> 100)";
                        MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                        DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }

            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (0 -> 100)";
                string sCaption = "Only number (0 -> 100)";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss twin of the heating KeyDown handler.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= -0.1)
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 valh = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue((UInt32)0x00ff, (UInt16)valh, (ushort)10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (0 -> 100)";
                    string sCaption = "Only number (0 -> 100)";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                    DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }

            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (0 -> 100)";
                string sCaption = "Only number (0 -> 100)";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Snapshot for rolling back the cooling override value.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Commits the cooling percentage on Enter into the high byte of target 10, e.g. 30 becomes
        /// 0x1E00.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                    {
                        System.Threading.Monitor.Enter(this);
                        UInt16 valh = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        SetMaskValue((UInt32)0xff00, (UInt16)valh, (ushort)10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessageBoxText = "Only number (0 -> 100)";
                        string sCaption = "Only number (0 -> 100)";
                        MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                        DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }

            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (0 -> 100)";
                string sCaption = "Only number (0 -> 100)";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss twin of the cooling KeyDown handler.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= -0.1)
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 valh = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue((UInt32)0xff00, (UInt16)valh, (ushort)10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (0 -> 100)";
                    string sCaption = "Only number (0 -> 100)";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                    DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }

            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (0 -> 100)";
                string sCaption = "Only number (0 -> 100)";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }
        
               

        /// <summary>
        /// When two-pipe is checked, bit 0x80 of target 28 gets 0; otherwise it gets 0x80.
        /// CheckedChanged also fires on the radio button that loses its check, so picking another
        /// option in the group runs this too and writes 0x80.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerType_FancoilType_2pipe.Checked == true)
                {
                    SetMaskValue((UInt32)0x80, (UInt16)0x0, (ushort)28);
                }
                else
                {
                    SetMaskValue((UInt32)0x80, (UInt16)0x80, (ushort)28);
                }
            }
        }

        /// <summary>
        /// Flag bit 0x0020 of target 9 follows the check box directly.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (ChbOutputsManualSWCO.Checked == true)
                {
                    SetMaskValue((UInt32)0x0020, (UInt16)0x0020, (ushort)9);
                }
                else
                {
                    SetMaskValue((UInt32)0x0020, (UInt16)0x0000, (ushort)9);
                }
            }
        }

        /// <summary>
        /// Pulses bit 0x01 of target 31 by writing 0 then 1; the order matters, since ending on 0
        /// would leave the bit at 0.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue((UInt32)0x01, (UInt16)0x00, (ushort)31);
            SetMaskValue((UInt32)0x01, (UInt16)0x01, (ushort)31);
           
        }

        /// <summary>
        /// Latch mode for DI1 on bit 0x01: target 31 carries the enable and target 30 the logic
        /// level; Disabled writes only the enable bit and leaves target 30 as it was.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue((UInt32)0x01, (UInt16)0x00, (ushort)31);
                }
                // Log(1) enables the latch and writes 1 to the level bit; Log(0) enables it and
                // writes 0. Texts other than the three known ones write nothing.
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue((UInt32)0x01, (UInt16)0x01, (ushort)31);
                    SetMaskValue((UInt32)0x01, (UInt16)0x01, (ushort)30);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue((UInt32)0x01, (UInt16)0x01, (ushort)31);
                    SetMaskValue((UInt32)0x01, (UInt16)0x00, (ushort)30);
                }
            }
        }

        /// <summary>
        /// DI2 counterpart of the latch-mode handler, using bit 0x02 in the same targets.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue((UInt32)0x02, (UInt16)0x00, (ushort)31);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue((UInt32)0x02, (UInt16)0x02, (ushort)31);
                    SetMaskValue((UInt32)0x02, (UInt16)0x02, (ushort)30);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue((UInt32)0x02, (UInt16)0x02, (ushort)31);
                    SetMaskValue((UInt32)0x02, (UInt16)0x00, (ushort)30);
                }
            }
        }

        /// <summary>
        /// Reads Rb_ControllerSettings_Convector_Enable rather than a control named after this
        /// handler, writing 0x40 to bit 0x40 of target 28 when it is checked and 0 otherwise.
        /// </summary>
        private void Rb_ControllerSettings_Autocalibration_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Rb_ControllerSettings_Convector_Enable.Checked == true)
                {
                    SetMaskValue((UInt32)0x40, (UInt16)0x40, (ushort)28);
                }
                else
                {
                    SetMaskValue((UInt32)0x40, (UInt16)0x0, (ushort)28);
                }
            }
        }

        /// <summary>
        /// Second latch-mode handler for the DI1 box with different targets: bit 0x01 of target 30
        /// is the enable and target 37 the level, and the clear button is enabled only while
        /// latching is on.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue((UInt32)0x01, (UInt16)0x00, (ushort)30);
                    // The clear button is disabled together with latching, so the pulse below
                    // cannot be sent from it while the latch is off.
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    SetMaskValue((UInt32)0x01, (UInt16)0x01, (ushort)30);
                    SetMaskValue((UInt32)0x01, (UInt16)0x01, (ushort)37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    SetMaskValue((UInt32)0x01, (UInt16)0x01, (ushort)30);
                    SetMaskValue((UInt32)0x01, (UInt16)0x00, (ushort)37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// DI2 counterpart using bit 0x02 in targets 30 and 37, toggling the DI2 clear button.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    SetMaskValue((UInt32)0x02, (UInt16)0x00, (ushort)30);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    SetMaskValue((UInt32)0x02, (UInt16)0x02, (ushort)30);
                    SetMaskValue((UInt32)0x02, (UInt16)0x02, (ushort)37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    SetMaskValue((UInt32)0x02, (UInt16)0x02, (ushort)30);
                    SetMaskValue((UInt32)0x02, (UInt16)0x00, (ushort)37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Pulses bit 0x01 of target 30, the enable bit used by the handler above, to 0 and back to
        /// 1.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue((UInt32)0x01, (UInt16)0x00, (ushort)30);
            SetMaskValue((UInt32)0x01, (UInt16)0x01, (ushort)30);
        }

        /// <summary>
        /// Same pulse for DI2 on bit 0x02 of target 30.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue((UInt32)0x02, (UInt16)0x00, (ushort)30);
            SetMaskValue((UInt32)0x02, (UInt16)0x02, (ushort)30);
        }
        #endregion

        #region SW
        /// <summary>
        /// Menu entry that runs the reset sequence.
        /// </summary>
        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// Runs on the UI thread and blocks it while requesting a reset and polling for
        /// confirmation: at most three polls with 100 ms pauses, so a failed reset takes about 300
        /// ms plus driver time before the error message.
        /// </summary>
        private void reset()
        {
            // Periodic reading is paused between the request and the polls; it is turned back on
            // after both the success and error paths.
            ReadingTimer.Enabled = false;

            // Requests the reset by writing 0x0002 to bit 0x0002 at target 2.
            SetMaskValue((UInt32)0x0002, (UInt16)0x0002, (ushort)2);
            for (Int32 i = 0; i < 3; i++)
            {
                // Each attempt re-creates the variable set with arguments 2 and 1 and refreshes
                // mStatusItem before reading the first entry of m100Variables.
                CreateAndRegisterVariables100(2, 1);

                mDriver.UpdateItem(mStatusItem);
                // The out parameter is the attributes field, not a local, so each poll overwrites
                // that class-level value.
                Int64 c = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.ScaledIfAvailable);

                // Bit 0x2000 in the polled word counts as confirmation; for example 0x2001 passes
                // and 0x1FFF does not.
                if ((c & 0x2000) > 0)
                {
                    // On confirmation writes 1 through SetValue with 0x3e9 as its adresa argument,
                    // then reports success and leaves the loop, skipping the pause.
                    SetValue(1, 0x3e9);
                    string sMessageBoxText = "Reset OK!";
                    string sCaption = "Reset";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                    DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                    break;
                }
                // The pause runs only after a read without the confirmation bit.
                System.Threading.Thread.Sleep(100);
                // The error message appears only after the third attempt fails, and the loop then
                // ends on its own.
                if (i == 2)
                {
                    string sMessageBoxText = "Reset error!";
                    string sCaption = "Reset error!";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                    DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                }
            }
            // Restores periodic reading once the polling loop has ended.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Writes one value: registers the item for adresa, reads it to get current runtime
        /// attributes, and writes only when that read's quality lacks the Bad flag.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes mRuntimeAttributes;

            // The value read is not used; the read is there to fill mRuntimeAttributes, which the
            // write then reuses.
            Int64 get = mStatus.GetInt64(ValueSelection.Value, out mRuntimeAttributes, ValueTransformation.ScaledIfAvailable);
            // quality is true when the Bad flag is present, which selects the error branch.
            bool quality = (mRuntimeAttributes.Quality & ValueQuality.Bad) == ValueQuality.Bad;
            if (quality)
            {
                string sMessageBoxText = "Set error!";
                string sCaption = "Set error!";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
            }
            else
            {
                // The new value is set on the Input selection with the attributes from the read,
                // then WriteItem sends the item.
                mStatus.SetInt64Value(ValueSelection.Input, setvalue, mRuntimeAttributes, ValueTransformation.ScaledIfAvailable);
                mDriver.WriteItem(mStatusItem);
            }
        }
        #endregion

        /// <summary>
        /// Snapshot for rolling back the VAV override value.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
        }

        /// <summary>
        /// Commits the VAV percentage on Enter into the high byte of target 9, the same place the
        /// VAV check box writes its forced 100.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= -0.1)
                    {
                        System.Threading.Monitor.Enter(this);
                        // e.g. 75 shifted left by 8 gives 0x4B00, passed with mask 0xFF00.
                        UInt16 vals = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text)) << 8);
                        SetMaskValue((UInt32)0xff00, (UInt16)vals, (ushort)9);
                        lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string sMessageBoxText = "Only number (0 -> 100)";
                        string sCaption = "Only number (0 -> 100)";
                        MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                        DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                        Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
                    }
                }
            }

            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (0 -> 100)";
                string sCaption = "Only number (0 -> 100)";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss twin of the VAV KeyDown handler.
        /// </summary>
        private void Cb_Outputs_ManualOverVAV_Value_Leave(object sender, EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text) <= -0.1)
                {
                    System.Threading.Monitor.Enter(this);
                    UInt16 vals = (UInt16)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverVAV_Value.Text)) << 8);
                    SetMaskValue((UInt32)0xff00, (UInt16)vals, (ushort)9);
                    lastvalue = Cb_Outputs_ManualOverVAV_Value.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string sMessageBoxText = "Only number (0 -> 100)";
                    string sCaption = "Only number (0 -> 100)";
                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                    DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                    Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
                }
            }

            catch (Exception ex)
            {
                string sMessageBoxText = "Only number (0 -> 100)";
                string sCaption = "Only number (0 -> 100)";
                MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;
                DialogResult rsltMessageBox = MessageBox.Show(sMessageBoxText, sCaption, btnMessageBox);
                Cb_Outputs_ManualOverVAV_Value.Text = lastvalue;
            }
        }
    }
}
