/*
 * Turns operator input on a Windows Forms control panel into masked register writes through
 * SetMaskValue, which always takes a bit mask, a value and a register number. Checkbox handlers
 * set or clear single flag bits in registers 153 and 154, and only while allowwrite is true. Text
 * box handlers first save the current text in the shared lastvalue field on Enter. On the Enter
 * key or on Leave they range-check the text, scale or shift it into a byte or word, write it, and
 * restore lastvalue if the check or the parse fails. Two buttons read a status value and use it to
 * pick whether a bit in register 9 is set or cleared.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Drivers;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using ESG.Graphs.Implementation.Base;
    using System;
    using System.Data;
    using System.Media;
    using System.Threading;
    using System.Windows.Forms;




    /// <summary>
    /// PM 50A control form
    /// </summary>
    public partial class Form_id_050A_fw_0104 : Form
    {
        
        /// <summary>
        /// Close form and free resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer-owned components container is disposed only on an explicit Dispose
            // call, not from the finalizer path where disposing is false, and only if it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form release runs in both cases, so native window resources are freed even
            // when components is null.
            base.Dispose(disposing);
        }
        #region AnalogOutputs
        /// <summary>
        /// Each checkbox owns one bit: AO1 flags use the low byte of register 153 (1, 2, 4, 8, 16,
        /// 128), AO2 flags use the high byte of 153 (256 to 32768), and AO3 flags repeat the
        /// low-byte bits in register 154.
        /// </summary>
        private void CbAO1Heating_CheckedChanged(object sender, EventArgs e)
        {
            // When allowwrite is false the change is only shown in the checkbox and nothing is
            // written.
            if (allowwrite == true)
            {
                // The bit value serves as both mask and value to set the bit, and 0 as value with
                // the same mask clears it, so the other bits under the mask are untouched.
                if (CbAO1Heating.Checked == true)
                {
                    SetMaskValue(1, 1, 153);
                }
                else
                {
                    SetMaskValue(1, 0, 153);
                }
            }
        }

        /// <summary>
        /// Same pattern as heating, with bit value 2 in register 153.
        /// </summary>
        private void CbAO1Cooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAO1Cooling.Checked == true)
                {
                    SetMaskValue(2, 2, 153);
                }
                else
                {
                    SetMaskValue(2, 0, 153);
                }
            }
        }

        /// <summary>
        /// Bit value 4 in register 153, written only while allowwrite is true.
        /// </summary>
        private void CbAO1DIDHeating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAO1DIDHeating.Checked == true)
                {
                    SetMaskValue(4, 4, 153);
                }
                else
                {
                    SetMaskValue(4, 0, 153);
                }
            }
        }

        private void CbAO1DIDCooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAO1DIDCooling.Checked == true)
                {
                    SetMaskValue(8, 8, 153);
                }
                else
                {
                    SetMaskValue(8, 0, 153);
                }
            }
        }

        /// <summary>
        /// Bit value 16 in register 153; values 32 and 64 of the low byte are not handled in this
        /// handler set.
        /// </summary>
        private void CbAO1CO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAO1CO2.Checked == true)
                {
                    SetMaskValue(16, 16, 153);
                }
                else
                {
                    SetMaskValue(16, 0, 153);
                }
            }
        }

        /// <summary>
        /// Bit value 128, the top bit of the low byte of register 153.
        /// </summary>
        private void CbAO1Manual_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAO1Manual.Checked == true)
                {
                    SetMaskValue(128, 128, 153);
                }
                else
                {
                    SetMaskValue(128, 0, 153);
                }
            }
        }

        /// <summary>
        /// AO2 uses the high byte of register 153, so its bits are the AO1 bit values shifted left
        /// by 8, for example 1 &lt;&lt; 8 = 256.
        /// </summary>
        private void CbAO2Heating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAO2Heating.Checked == true)
                {
                    SetMaskValue(256, 256, 153);
                }
                else
                {
                    SetMaskValue(256, 0, 153);
                }
            }
        }

        private void CbAO2Cooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAO2Cooling.Checked == true)
                {
                    SetMaskValue(512, 512, 153);
                }
                else
                {
                    SetMaskValue(512, 0, 153);
                }
            }
        }

        private void CbAO2DIDHeating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAO2DIDHeating.Checked == true)
                {
                    SetMaskValue(1024, 1024, 153);
                }
                else
                {
                    SetMaskValue(1024, 0, 153);
                }
            }
        }

        private void CbAO2DIDCooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAO2DIDCooling.Checked == true)
                {
                    SetMaskValue(2048, 2048, 153);
                }
                else
                {
                    SetMaskValue(2048, 0, 153);
                }
            }
        }

        private void CbAO2CO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAO2CO2.Checked == true)
                {
                    SetMaskValue(4096, 4096, 153);
                }
                else
                {
                    SetMaskValue(4096, 0, 153);
                }
            }
        }

        /// <summary>
        /// 32768 is 128 &lt;&lt; 8, the top bit of the 16-bit register 153.
        /// </summary>
        private void CbAO2Manual_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAO2Manual.Checked == true)
                {
                    SetMaskValue(32768, 32768, 153);
                }
                else
                {
                    SetMaskValue(32768, 0, 153);
                }
            }
        }

        /// <summary>
        /// AO3 reuses the AO1 low-byte bit values but targets register 154, whose high byte holds
        /// the DID volume setpoint written below.
        /// </summary>
        private void CbAO3Heating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAO3Heating.Checked == true)
                {
                    SetMaskValue(1, 1, 154);
                }
                else
                {
                    SetMaskValue(1, 0, 154);
                }
            }
        }

        private void CbAO3Cooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAO3Cooling.Checked == true)
                {
                    SetMaskValue(2, 2, 154);
                }
                else
                {
                    SetMaskValue(2, 0, 154);
                }
            }
        }

        private void CbAO3DIDHeating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAO3DIDHeating.Checked == true)
                {
                    SetMaskValue(4, 4, 154);
                }
                else
                {
                    SetMaskValue(4, 0, 154);
                }
            }
        }

        private void CbAO3DIDCooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAO3DIDCooling.Checked == true)
                {
                    SetMaskValue(8, 8, 154);
                }
                else
                {
                    SetMaskValue(8, 0, 154);
                }
            }
        }

        private void CbAO3CO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAO3CO2.Checked == true)
                {
                    SetMaskValue(16, 16, 154);
                }
                else
                {
                    SetMaskValue(16, 0, 154);
                }
            }
        }

        private void CbAO3Manual_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbAO3Manual.Checked == true)
                {
                    SetMaskValue(128, 128, 154);
                }
                else
                {
                    SetMaskValue(128, 0, 154);
                }
            }
        }
        #endregion AnalogOutputs

        #region Textboxes        
        /// <summary>
        /// Captures the text before editing so that the KeyDown and Leave handlers can put it back
        /// when the new entry is rejected.
        /// </summary>
        private void Cb_Outputs_DIDVolumeSetpoint_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text; // Store value to local variable
        }

        /// <summary>
        /// Any other key is ignored here; the same value is validated and written again on Leave,
        /// so pressing Enter and then leaving sends it twice.
        /// </summary>
        private void Cb_Outputs_DIDVolumeSetpoint_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR accepts a value only when it is at most 100 and not at most -0.1,
                    // that is -0.1 < x <= 100; for example 50 gives true ^ false = true, and -5
                    // gives true ^ true = false.
                    if (Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= -0.1)
                    {
                        // Convert.ToInt64 rounds the double to the nearest integer with ties to
                        // even, and the shift moves it into the high byte: 50 becomes 50 << 8 =
                        // 12800, written under mask 65280 (0xFF00) into register 154 so the AO3
                        // flag bits in the low byte stay unchanged.
                        Monitor.Enter(this);
                        ushort shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text)) << 8);
                        SetMaskValue(65280, shortvalue, 154);
                        lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range number restores the text saved on Enter, so the box
                        // keeps showing the last accepted value.
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                        Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the KeyDown validation and write, so a value takes effect when focus moves
        /// away even if Enter was never pressed.
        /// </summary>
        private void Cb_Outputs_DIDVolumeSetpoint_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    ushort shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text)) << 8);
                    SetMaskValue(65280, shortvalue, 154);
                    lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                    Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", System.Windows.Forms.MessageBoxButtons.OK);
                Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
            }
        }

        /// <summary>
        /// All these Enter handlers share the single lastvalue field; it always holds the text of
        /// the box that most recently gained focus, and each Leave or rejected entry restores from
        /// it.
        /// </summary>
        private void TbAO1OutputsMin_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAO1OutputsMin.Text; // Store value to local variable
        }

        private void TbAO1OutputsMax_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAO1OutputsMax.Text; // Store value to local variable
        }

        private void TbAO2OutputsMin_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAO2OutputsMin.Text; // Store value to local variable
        }

        private void TbAO2OutputsMax_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAO2OutputsMax.Text; // Store value to local variable
        }

        private void TbAO3OutputsMin_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAO3OutputsMin.Text; // Store value to local variable
        }

        private void TbAO3OutputsMax_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAO3OutputsMax.Text; // Store value to local variable
        }

        #region KeyDown

        /// <summary>
        /// Only the Enter key triggers the write; the arguments select register 158, the low byte,
        /// an accepted range of 0 to 10 and a scale factor of 0.1.
        /// </summary>
        private void TbAO1OutputsMin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Min and Max of one output share one register: Min goes to the low byte and Max
                // to the high byte, so they can be written independently.
                SetValueFromControl(TbAO1OutputsMin, 158, "LSB", 0, 10, 0.1);
            }
        }

        private void TbAO1OutputsMax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // MSB places the scaled Max value in the high byte of the same register that holds
                // the Min value.
                SetValueFromControl(TbAO1OutputsMax, 158, "MSB", 0, 10, 0.1);
            }
        }

        private void TbAO2OutputsMin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(TbAO2OutputsMin, 159, "LSB", 0, 10, 0.1);
            }
        }

        private void TbAO2OutputsMax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(TbAO2OutputsMax, 159, "MSB", 0, 10, 0.1);
            }
        }

        private void TbAO3OutputsMin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(TbAO3OutputsMin, 160, "LSB", 0, 10, 0.1);
            }
        }

        private void TbAO3OutputsMax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetValueFromControl(TbAO3OutputsMax, 160, "MSB", 0, 10, 0.1);
            }
        }
        #endregion KeyDown

        #region Leave

        /// <summary>
        /// The Leave handlers pass the same arguments as the matching KeyDown handlers, so both
        /// paths produce identical writes.
        /// </summary>
        private void TbAO1OutputsMin_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(TbAO1OutputsMin, 158, "LSB", 0, 10, 0.1);
        }

        private void TbAO1OutputsMax_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(TbAO1OutputsMax, 158, "MSB", 0, 10, 0.1);
        }

        private void TbAO2OutputsMin_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(TbAO2OutputsMin, 159, "LSB", 0, 10, 0.1);
        }

        private void TbAO2OutputsMax_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(TbAO2OutputsMax, 159, "MSB", 0, 10, 0.1);
        }

        private void TbAO3OutputsMin_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(TbAO3OutputsMin, 160, "LSB", 0, 10, 0.1);
        }

        private void TbAO3OutputsMax_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(TbAO3OutputsMax, 160, "MSB", 0, 10, 0.1);
        }
        #endregion Leave

        /// <summary>
        /// Saves the text for restoring after a rejected time-delay entry.
        /// </summary>
        private void TbTimedelayswitch_Enter(object sender, EventArgs e)
        {
            lastvalue = TbTimedelayswitch.Text; // Store value to local variable
        }

        private void TbTimedelayswitch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Here both bounds are inclusive and combined with &, so 0 and 255 are
                    // accepted; 255 is the largest value that fits in one byte after rounding.
                    if (Convert.ToDouble(TbTimedelayswitch.Text) <= 255 & Convert.ToDouble(TbTimedelayswitch.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The rounded value is shifted into the high byte and written under mask
                        // 0xFF00 to register 42, for example 10 becomes 2560, leaving the low byte
                        // of register 42 as it was.
                        ushort shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(TbTimedelayswitch.Text)) << 8);
                        SetMaskValue(65280, shortvalue, 42);
                        lastvalue = TbTimedelayswitch.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The rejected text is replaced with lastvalue, which was saved when this
                        // box gained focus.
                        System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", System.Windows.Forms.MessageBoxButtons.OK);
                        TbTimedelayswitch.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", System.Windows.Forms.MessageBoxButtons.OK);
                TbTimedelayswitch.Text = lastvalue;
            }
        }

        private void TbTimedelayswitch_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbTimedelayswitch.Text) <= 255 & Convert.ToDouble(TbTimedelayswitch.Text) >= 0)
                {
                    Monitor.Enter(this);
                    ushort shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(TbTimedelayswitch.Text)) << 8);
                    SetMaskValue(65280, shortvalue, 42);
                    lastvalue = TbTimedelayswitch.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", System.Windows.Forms.MessageBoxButtons.OK);
                    TbTimedelayswitch.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", System.Windows.Forms.MessageBoxButtons.OK);
                TbTimedelayswitch.Text = lastvalue;
            }
        }

        /// <summary>
        /// Keeps the pre-edit CO2 correction text for restoring after a rejected entry.
        /// </summary>
        private void TbCO2sensorcorr_Enter(object sender, EventArgs e)
        {
            lastvalue = TbCO2sensorcorr.Text; // Store value to local variable
        }

        private void TbCO2sensorcorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR accepts -5000 < x <= 5000: 100 gives true ^ false, while -6000 gives
                    // true ^ true and is rejected.
                    if (Convert.ToDouble(TbCO2sensorcorr.Text) <= 5000 ^ Convert.ToDouble(TbCO2sensorcorr.Text) <= -5000)
                    {
                        Monitor.Enter(this);
                        // Unlike the byte fields, the correction is not shifted; the rounded
                        // value, which can be negative, is passed as a long with the full-word
                        // mask 65535 to register 39.
                        long tempValue = Convert.ToInt64(Convert.ToDouble(TbCO2sensorcorr.Text));
                        SetMaskValue(65535, tempValue, 39);
                        lastvalue = TbCO2sensorcorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Only number (-5000 -> +5000)", "Only number (-5000 -> +5000)", System.Windows.Forms.MessageBoxButtons.OK);
                        TbCO2sensorcorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-5000 -> +5000)", "Only number (-5000 -> +5000)", System.Windows.Forms.MessageBoxButtons.OK);
                TbCO2sensorcorr.Text = lastvalue;
            }
        }

        private void TbCO2sensorcorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbCO2sensorcorr.Text) <= 5000 ^ Convert.ToDouble(TbCO2sensorcorr.Text) <= -5000)
                {
                    Monitor.Enter(this);
                    long tempValue = Convert.ToInt64(Convert.ToDouble(TbCO2sensorcorr.Text));
                    SetMaskValue(65535, tempValue, 39);
                    lastvalue = TbCO2sensorcorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Only number (-5000 -> +5000)", "Only number (-5000 -> +5000)", System.Windows.Forms.MessageBoxButtons.OK);
                    TbCO2sensorcorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Only number (-5000 -> +5000)", "Only number (-5000 -> +5000)", System.Windows.Forms.MessageBoxButtons.OK);
                TbCO2sensorcorr.Text = lastvalue;
            }
        }
        #endregion Textboxes

        #region Buttons
        /// <summary>
        /// The button chooses its write from a freshly read status value instead of from a stored
        /// form state.
        /// </summary>
        private void btoutheat_Click(object sender, EventArgs e)
        {
            // The helper is called with argument 6 before the status item is refreshed through
            // mDriver, and the value is read only after that refresh.
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Default, out attributes);
            // Bit value 1 of the status decides the direction: when it is set, bit value 8 in
            // register 9 is cleared, otherwise it is set, so each click inverts the current state.
            if ((value & 1) > 0)
            {
                SetMaskValue(8, 0, 9);
            }
            else
            {
                SetMaskValue(8, 8, 9);
            }
        }

        /// <summary>
        /// Same read-and-invert pattern as btoutheat_Click, driven by status bit value 2 and
        /// writing bit value 16 of register 9.
        /// </summary>
        private void btoutcool_Click(object sender, EventArgs e)
        {
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ValueSelection.Default, out attributes);
            if ((value & 2) > 0)
            {
                SetMaskValue(16, 0, 9);
            }
            else
            {
                SetMaskValue(16, 16, 9);
            }
        }
        #endregion Buttons

        #region Functions
        /// <summary>
        /// Shared validator and writer for the scaled output limits: it checks min &lt;= x &lt;=
        /// max inclusive, divides by koef, places the result by pos and writes it to register reg -
        /// 1, for example reg 158 goes to 157.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max, double koef)
        {
            try
            {
                // Both comparisons parse the text again; a parse failure throws, skips the write
                // and goes to the catch below.
                if (Convert.ToDouble(control.Text) >= min & Convert.ToDouble(control.Text) <= max)
                {
                    // pos must match "MSB" or "LSB" exactly, including case; any other string
                    // falls through to a full 16-bit write.
                    if (pos == "MSB")
                    {
                        // With koef 0.1 the value is multiplied by ten and rounded: 5 becomes 50,
                        // then 50 << 8 = 12800, written under mask 0xFF00 so the low byte of the
                        // register keeps the other limit.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(control.Text) / koef) << 8);
                        SetMaskValue(65280, shortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        // No shift is applied, and the mask 255 limits the write to the low byte;
                        // the largest accepted input, 10, becomes 100 and fits.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(control.Text) / koef));
                        SetMaskValue(255, shortvalue, reg - 1);
                    }
                    else
                    {
                        // This branch writes all 16 bits, replacing whatever either byte of the
                        // register held.
                        shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(control.Text) / koef));
                        SetMaskValue(65535, shortvalue, reg - 1);
                    }
                    // Only a successful write updates lastvalue, so a later rejection restores the
                    // last value that was actually sent.
                    lastvalue = control.Text;
                }
                else
                {
                    // The message is built from the min and max arguments, so it always matches
                    // the range used in the check.
                    System.Windows.Forms.MessageBox.Show("Only number (" + min.ToString() + " -> " + max.ToString() + ")", "Only number (" + min.ToString() + " -> " + max.ToString() + ")", System.Windows.Forms.MessageBoxButtons.OK);
                    control.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // A parse failure shows the same range message as an out-of-range number and
                // restores the text saved when the box gained focus.
                System.Windows.Forms.MessageBox.Show("Only number (" + min.ToString() + " -> " + max.ToString() + ")", "Only number (" + min.ToString() + " -> " + max.ToString() + ")", System.Windows.Forms.MessageBoxButtons.OK); ;
                control.Text = lastvalue;
            }
        }
        #endregion Functions
    }
}
