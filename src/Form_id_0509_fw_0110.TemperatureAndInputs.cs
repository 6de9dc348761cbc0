/*
 * Turns user edits on this form's temperature, digital-input, latch and output controls into
 * masked writes to numbered device registers through SetMaskValue. Numeric text boxes share one
 * pattern: an Enter handler saves the current text, and the KeyDown (Enter key) and Leave handlers
 * parse the text, check its range, scale it to an integer and write it, or else show a message and
 * put the saved text back. Selection and check handlers write single bits, and only while
 * allowwrite is true. The reset routine pauses ReadingTimer, requests a reset bit, then polls a
 * status register up to three times before reporting success or failure.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using System;
    using System.Data;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form_id_0509_fw_0110 : Form
    {
        /// <summary>
        /// Commits the night cooling temperature when the Enter key is pressed. The value is scaled
        /// by 100 and written to register 18, and lastvalue keeps it as the new text to fall back
        /// to.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Only the Enter key commits, so other keystrokes pass through and typing works
                // normally.
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // The XOR is true only when the first test holds and the second fails, so it
                    // accepts values greater than -200 and at most 199.99. For example, 150 gives
                    // true ^ false and passes, -250 gives true ^ true and is rejected, and 250
                    // gives false ^ false and is rejected.
                    if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^
                     Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= (-200))
                    {
                        // Holds the form's monitor across the write and the lastvalue update, so
                        // other code that locks on this form cannot run between them.
                        Monitor.Enter(this);
                        // Scaling by 100 keeps two decimals as an integer, so 21.57 becomes 2157.
                        // Convert.ToInt64 rounds to the nearest integer (ties to even) rather than
                        // truncating, so a tiny floating error in the product is rounded away.
                        long lvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        SetMaskValue(0xffff, lvalue, 18);
                        // lastvalue is one field shared by several text boxes. It is updated only
                        // after SetMaskValue returns, so the restore paths fall back to the last
                        // accepted text.
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        Monitor.Exit(this);

                    }
                    else
                    {
                        // For an out-of-range number the edit is discarded and the box shows
                        // lastvalue again.
                        DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception excep)
            {
                DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }


        }

        /// <summary>
        /// Runs when focus leaves the box and does the same check and write as the KeyDown handler.
        /// Pressing Enter and then leaving therefore writes register 18 a second time with the same
        /// value.
        /// </summary>
        private void Tb_Temperature_SetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= (-200))
                {
                    Monitor.Enter(this);
                    long lvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    SetMaskValue(0xffff, lvalue, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception excep)
            {
                DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }

        }

        /// <summary>
        /// Saves the depression cooling text into the shared lastvalue before editing, so a
        /// rejected entry can be reverted.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }     

        /// <summary>
        /// Same flow as the night cooling handler, but for register 19, with the range greater than
        /// -200 up to 199.99.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= (-200))
                    {
                        Monitor.Enter(this);
                        long lvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);   
                        SetMaskValue(0xffff, lvalue, 19);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception excep)
            {
                DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
           

        }

        /// <summary>
        /// Focus-loss counterpart for register 19, with the same check, scaling and restore.
        /// </summary>
        private void Tb_Temperature_SetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99 ^
                Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= (-200))
                {
                    Monitor.Enter(this);
                    long lvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    SetMaskValue(0xffff, lvalue, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (System.Exception excep)
            {
                DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Uses its own fallback field, valueminreltempcorr, rather than lastvalue, so its restore
        /// text is not affected by edits in other boxes.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Enter(object sender, EventArgs e)
        {           
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;            
        }      

        /// <summary>
        /// Commits the minimum relative correction on Enter, accepting only zero or negative
        /// values.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // With bounds 0 and -200 the XOR accepts values above -200 and at most 0. For
                    // example, -5 passes, 3 fails the first test and is rejected, and -200 passes
                    // both tests and is rejected.
                    if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^
                        Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= (-200))
                    {
                        Monitor.Enter(this);
                        // Multiplying by -100 stores the magnitude as a non-negative integer, so
                        // -12.5 is written as 1250 to register 32 and 0 is written as 0.
                        long lvalue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)) * (-100));
                        SetMaskValue(0xffff, lvalue, 32);
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch (System.Exception excep)
            {
                DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }       
        }

        /// <summary>
        /// Focus-loss counterpart for register 32, using the same sign flip and the
        /// valueminreltempcorr fallback.
        /// </summary>
        private void Tb_Temperature_MinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0 ^
                    Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= (-200))
                {
                    Monitor.Enter(this);
                    long lvalue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text)) * (-100));
                    SetMaskValue(0xffff, lvalue, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch (System.Exception excep)
            {
                DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> 0)", "Only number (-199,99 -> 0)", MessageBoxButtons.OK);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
       
        /// <summary>
        /// Saves the text into valuemaxreltempcorr, a fallback kept separate from lastvalue.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Enter(object sender, EventArgs e)
        {            
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }     

        /// <summary>
        /// Commits the maximum relative correction on Enter, writing register 33.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // The XOR accepts values from 0 up to 199.99, as the message says.
                    if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^
                      Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < (0))
                    {
                        Monitor.Enter(this);
                        // Scales by a positive 100, so 7.25 is written as 725. No negative value
                        // reaches this line because the check rejects anything below 0.
                        long lvalue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)) * (100));
                        SetMaskValue(0xffff, lvalue, 33);
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dlgresult = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                    }
                }
            }
            catch (System.Exception excep)
            {
                DialogResult dlgresult = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }

        }

        /// <summary>
        /// Focus-loss counterpart of the Enter-key handler for register 33, with the same fallback
        /// field.
        /// </summary>
        private void Tb_Temperature_MaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // This applies the same range as the Enter handler, 0 up to 199.99.
                if (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99 ^
                  Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < (0))
                {
                    Monitor.Enter(this);
                    long lvalue = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text)) * (100));
                    SetMaskValue(0xffff, lvalue, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dlgresult = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
                }
            }
            catch (System.Exception excep)
            {
                DialogResult dlgresult = MessageBox.Show("Only number (0 -> 199,99)", "Only number (0 -> 199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;
            }

        }     

        /// <summary>
        /// The minimum user setting shares lastvalue with the other full-range temperature boxes.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }     

        /// <summary>
        /// Same full-range check and scaling by 100 as the cooling temperatures, writing register
        /// 34; for example, -15.5 becomes -1550.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= (-200))
                    {
                        Monitor.Enter(this);
                        long lvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                        SetMaskValue(0xffff, lvalue, 34);
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception excep)
            {
                DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }   

        /// <summary>
        /// Focus-loss counterpart for register 34.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99 ^
                Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= (-200))
                {
                    Monitor.Enter(this);
                    long lvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    SetMaskValue(0xffff, lvalue, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (System.Exception excep)
            {
                DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// The maximum user setting also saves its text into the shared lastvalue.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }     

        /// <summary>
        /// Same check and scaling by 100, writing register 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^
                    Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= (-200))
                    {
                        Monitor.Enter(this);
                        long lvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                        SetMaskValue(0xffff, lvalue, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception excep)
            {
                DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart for register 35.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99 ^
                Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= (-200))
                {
                    Monitor.Enter(this);
                    long lvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    SetMaskValue(0xffff, lvalue, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (System.Exception excep)
            {
                DialogResult dlgresult = MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Maps the DI1 regulation selection to bit 8 (mask 0x100) of register 25: enable sets the
        /// bit and disable clears it. The text is compared exactly, so any other text writes
        /// nothing, and nothing is written while allowwrite is false.
        /// </summary>
        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(0x100, 0x100, 25);
                }

                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(0x100, 0x0, 25);
                }
            }
        }

        /// <summary>
        /// DI2 regulation uses bit 9 (0x200) of the same register 25. The DI1 and DI2 settings
        /// share one register, and each write covers only its own masked bit.
        /// </summary>
        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(0x200, 0x200, 25);
                }

                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(0x200, 0x0, 25);
                }
            }
        }

        /// <summary>
        /// DI1 normal state is bit 10 (0x400) of register 25. Normally close clears the bit and
        /// normally open sets it, the opposite of the enable/set pattern above.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    SetMaskValue(0x400, 0x0, 25);
                }

                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    SetMaskValue(0x400, 0x400, 25);
                }
            }
        }

        /// <summary>
        /// DI2 normal state is bit 11 (0x800) of register 25, with the same polarity as DI1.
        /// </summary>
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    SetMaskValue(0x800, 0x0, 25);
                }

                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    SetMaskValue(0x800, 0x800, 25);
                }
            }
        }       

        /// <summary>
        /// A radio button's CheckedChanged fires both when it becomes checked and when it becomes
        /// unchecked, so this writes on either change. Checked clears bit 7 (0x80) and unchecked
        /// sets it, in the register indexed by RegistersToBeWritten.HighLoWByte.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerType_FancoilType_2pipe.Checked)
                {
                    SetMaskValue(0x0080, 0x0, (int)RegistersToBeWritten.HighLoWByte);
                }
                else
                {
                    SetMaskValue(0x0080, 0x0080, (int)RegistersToBeWritten.HighLoWByte);
                }
            }
        }

        /// <summary>
        /// The manual SWCO check box mirrors bit 5 (0x20) of register 9: checked sets it and
        /// unchecked clears it.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsManualSWCO.Checked)
                {
                    SetMaskValue(0x0020, 0x0020, 9);
                }
                else
                {
                    SetMaskValue(0x0020, 0x0000, 9);
                }
            }
        }      

        /// <summary>
        /// Writes bit 0 of register 31 low and then high, so the bit ends set with a cleared write
        /// sent first. Unlike the selection handlers, this does not check allowwrite.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x1, 0x0, 31);
            SetMaskValue(0x1, 0x1, 31);
        }

        /// <summary>
        /// DI1 latch mode uses bit 0 in two registers. Disabled clears the bit in register 31 only
        /// and leaves register 30 unchanged. Log(1) and Log(0) both set the register 31 bit, then
        /// set or clear the register 30 bit.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x1, 0x0, 31);
                }

                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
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

        /// <summary>
        /// Same scheme for DI2 on bit 1 (0x2) of registers 31 and 30.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// A second DI1 latch handler that uses registers 30 and 37 instead. Disabled clears bit 0
        /// of register 30. Log(1) and Log(0) set that bit and write bit 0 of register 37 as 1 or 0.
        /// The clear button is enabled only for the two Log modes.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    SetMaskValue(0x1, 0x0, 30);
                    // Keeps the DI1 latch-clear button unavailable while the mode is Disabled.
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }

                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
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

        /// <summary>
        /// DI2 version of the same handler on bit 1 (0x2) of registers 30 and 37, toggling
        /// Bt_Digital_LatchDI2Clear.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Clears and then re-sets bit 0 of register 30, ending with the bit set. Reversing the two
        /// calls would leave it cleared.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue(0x1, 0x0, 30);
            SetMaskValue(0x1, 0x1, 30);
        }

        /// <summary>
        /// Same low-then-high sequence for DI2 on bit 1 (0x2) of register 30.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x2, 0x0, 30);
            SetMaskValue(0x2, 0x2, 30);
        }

        /// <summary>
        /// The menu item only delegates to reset, which does all the work on the UI thread.
        /// </summary>
        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        /// <summary>
        /// Requests a device reset and confirms it by polling, blocking the caller until it
        /// succeeds or the attempts run out.
        /// </summary>
        private void reset()
        {
            // Stops the timer so its ticks cannot interleave with the status polling below. It is
            // turned back on at the end whatever the outcome.
            ReadingTimer.Enabled = false;

            // Sets bit 1 (0x2) of register 2 to request the reset.
            SetMaskValue(0x2, 0x2, 2);

            bool resetok = false;

            // At most three attempts, with a 100 ms sleep after each failed one, so a failing
            // reset blocks the form for roughly 300 ms plus the read time.
            for (int i = 0; i < 3; i++)
            {
                // Each attempt rebuilds the variable set (arguments 2 and 1) and has the driver
                // refresh mStatusItem, so m100Variables[0] holds a fresh value before it is read.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);

                // Reads the unscaled value of the first variable. The attributes field receives
                // its attributes, which are not inspected here.
                long diReg1 = m100Variables[0].GetInt64((ValueSelection)0, out attributes, ValueTransformation.Unscaled);

                // Success is bit 13 (0x2000) of that value: for example, 0x2001 passes and 0x0001
                // does not.
                if ((diReg1 & 0x2000) > 0)
                {
                    // On success, writes 1001 through SetValue at index 1 before showing the
                    // confirmation and leaving the loop.
                    SetValue(1, 1001);

                    DialogResult dlgresult = MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK);
                    resetok = true;
                    break;
                }

                // Waits only after a failed check; a success breaks out first.
                System.Threading.Thread.Sleep(100);
            }

            // Reached after three reads without bit 13. The reset request bit set earlier is not
            // cleared here.
            if (!resetok)
            {
                DialogResult result = MessageBox.Show("Reset error!", "Reset error!", MessageBoxButtons.OK);
            }

            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Saves the manual overheat text into the shared lastvalue for restoring on bad input.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Commits the manual overheat value on Enter. Unlike the temperature boxes, the number is
        /// written without scaling.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Accepts values above -0.1 and at most 100. For example, -0.05 passes and
                    // rounds to 0, 100 passes, and -0.1 and 100.5 are rejected.
                    if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^
                    Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= (-0.1))
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to nearest with ties to even, so 42.5 becomes 42
                        // and 43.5 becomes 44. The result, at most 100, fits within mask 0xFF of
                        // register 10.
                        UInt16 lvalue = (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text));
                        SetMaskValue(0xFF, lvalue, 10);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        DialogResult dlgresult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (System.Exception excep)
            {
                DialogResult dlgresult = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }
    }
}
