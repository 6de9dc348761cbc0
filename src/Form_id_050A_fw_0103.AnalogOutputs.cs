/*
 * Turns edits on the device form's output page into bit-masked register writes through
 * SetMaskValue. Checkbox handlers set or clear single bits in registers 153 and 154, and
 * radio-button handlers write bit patterns into register 140. Text boxes record their text in the
 * shared lastvalue field on entry. On Return or on leaving, they range-check and write the text,
 * or show a message and restore lastvalue. Two buttons refresh the status item and flip one bit of
 * register 9 based on a status bit.
 */
#region Using directives

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace Caldelio {
    public partial class Form_id_050A_fw_0103 : Form {
		
        #region Manual heat output

        /// <summary>
        /// The AO1 checkboxes each own one low bit of register 153 (1, 2, 4, 8, 16 and 128), and
        /// each handler writes either that bit or 0 under a mask of just that bit. No handler in
        /// this file writes bits 32 or 64.
        /// </summary>
        private void CbAO1Heating_CheckedChanged(object sender, EventArgs e) {
            // Nothing is written while allowwrite is false, so setting Checked from code at such a
            // time changes only the checkbox.
            if (allowwrite) {
                if (CbAO1Heating.Checked) {
                    SetMaskValue(1, 1, 153);
                }
                else {
                    SetMaskValue(1, 0, 153); // Vypnute
                }
            }
        }

        private void CbAO1Cooling_CheckedChanged(object sender, EventArgs e) {
            if(allowwrite){
                if (CbAO1Cooling.Checked) {
                    SetMaskValue(2, 2, 153);
                }
                else {
                    SetMaskValue(2, 0, 153); // Vypnute
                }
            }
        }
        
        private void CbAO1DIDHeating_CheckedChanged(object sender, EventArgs e) {
            if(allowwrite){
                if (CbAO1DIDHeating.Checked) {
                    SetMaskValue(4, 4, 153);
                }
                else {
                    SetMaskValue(4, 0, 153); // Vypnute
                }
            }
        }

        private void CbAO1DIDCooling_CheckedChanged(object sender, EventArgs e) {
            if(allowwrite){
                if (CbAO1DIDCooling.Checked) {
                    SetMaskValue(8, 8, 153);
                }
                else {
                    SetMaskValue(8, 0, 153); // Vypnute                 
                }
            }
        }
        
        private void CbAO1CO2_CheckedChanged(object sender, EventArgs e) {
            if(allowwrite){
                if (CbAO1CO2.Checked) {
                    SetMaskValue(16, 16, 153);
                }
                else {
                    SetMaskValue(16, 0, 153); // Vypnute
                }
            }
        }
        
        private void CbAO1Manual_CheckedChanged(object sender, EventArgs e) {
            if(allowwrite){
                if (CbAO1Manual.Checked) {
                    SetMaskValue(128, 128, 153);
                }
                else {
                    SetMaskValue(128, 0, 153); // Vypnute
                }
            }
        }

        /// <summary>
        /// The AO2 checkboxes use the AO1 bit layout moved up eight places in the same register
        /// 153. For example, 1 &lt;&lt; 8 = 256 for heating and 128 &lt;&lt; 8 = 32768 for manual.
        /// </summary>
        private void CbAO2Heating_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (CbAO2Heating.Checked) {
                    SetMaskValue(256, 256, 153);
                }
                else {
                    SetMaskValue(256, 0, 153); // Vypnute
                }
            }
        }

        private void CbAO2Cooling_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (CbAO2Cooling.Checked) {
                    SetMaskValue(512, 512, 153);
                }
                else {
                    SetMaskValue(512, 0, 153); // Vypnute
                }
            }
        }

        private void CbAO2DIDHeating_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (CbAO2DIDHeating.Checked) {
                    SetMaskValue(1024, 1024, 153);
                }
                else {
                    SetMaskValue(1024, 0, 153); // Vypnute
                }
            }
        }

        private void CbAO2DIDCooling_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (CbAO2DIDCooling.Checked) {
                    SetMaskValue(2048, 2048, 153);
                }
                else {
                    SetMaskValue(2048, 0, 153); // Vypnute                 
                }
            }
        }

        private void CbAO2CO2_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (CbAO2CO2.Checked) {
                    SetMaskValue(4096, 4096, 153);
                }
                else {
                    SetMaskValue(4096, 0, 153); // Vypnute
                }
            }
        }

        private void CbAO2Manual_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (CbAO2Manual.Checked) {
                    SetMaskValue(32768, 32768, 153);
                }
                else {
                    SetMaskValue(32768, 0, 153); // Vypnute
                }
            }
        }

        /// <summary>
        /// The AO3 checkboxes reuse the AO1 masks (1 to 128) but on register 154. Its high byte is
        /// left to the volume setpoint below.
        /// </summary>
        private void CbAO3Heating_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (CbAO3Heating.Checked) {
                    SetMaskValue(1, 1, 154);
                }
                else {
                    SetMaskValue(1, 0, 154); // Vypnute
                }
            }
        }

        private void CbAO3Cooling_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (CbAO3Cooling.Checked) {
                    SetMaskValue(2, 2, 154);
                }
                else {
                    SetMaskValue(2, 0, 154); // Vypnute
                }
            }
        }

        private void CbAO3DIDHeating_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (CbAO3DIDHeating.Checked) {
                    SetMaskValue(4, 4, 154);
                }
                else {
                    SetMaskValue(4, 0, 154); // Vypnute
                }
            }
        }

        private void CbAO3DIDCooling_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (CbAO3DIDCooling.Checked) {
                    SetMaskValue(8, 8, 154);
                }
                else {
                    SetMaskValue(8, 0, 154); // Vypnute                 
                }
            }
        }

        private void CbAO3CO2_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (CbAO3CO2.Checked) {
                    SetMaskValue(16, 16, 154);
                }
                else {
                    SetMaskValue(16, 0, 154); // Vypnute
                }
            }
        }

        private void CbAO3Manual_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite) {
                if (CbAO3Manual.Checked) {
                    SetMaskValue(128, 128, 154);
                }
                else {
                    SetMaskValue(128, 0, 154); // Vypnute
                }
            }
        }


        /// <summary>
        /// Saves the text on entry so a rejected edit can be put back. lastvalue is one field
        /// shared by every text box on the form.
        /// </summary>
        private void Cb_Outputs_DIDVolumeSetpoint_Enter(object sender, EventArgs e) {
            lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
        }

        /// <summary>
        /// Only the Return key triggers validation and a write; other keys pass through untouched.
        /// </summary>
        private void Cb_Outputs_DIDVolumeSetpoint_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // The XOR is true only when the first test holds and the second fails, so the
                    // accepted range is above -0.1 up to 100. For example, 50 gives true ^ false =
                    // true, -1 gives true ^ true = false, and 150 gives false ^ false = false.
                    if ((Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= -0.1)) {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest whole number, with halves going to
                        // even. For example, 42.6 becomes 43, and 43 << 8 = 11008 lands in the
                        // high byte selected by mask 65280.
                        ushort shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text)) << 8);
                        SetMaskValue(65280, shortvalue, 154);

						// The saved value is updated only after a successful write, so later
						// rejections restore this accepted text.
						lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the last accepted text so the box does not show a value that
                        // was never written.
                        Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;

                    }
                }
            }
            catch (Exception) {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return-key check every time focus leaves, so pressing Return and then
        /// tabbing away writes the same value a second time.
        /// </summary>
        private void Cb_Outputs_DIDVolumeSetpoint_Leave(object sender, EventArgs e) {
            try {
                if ((Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= 100) ^ (Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= -0.1)) {
                    Monitor.Enter(this);
                    ushort shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text)) << 8);
                    SetMaskValue(65280, shortvalue, 154);

					lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
                    Monitor.Exit(this);
                }
                else {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
                }
            }
            catch (Exception) {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
            }
        }

        /// <summary>
        /// Register 140 holds the DO1 mode in bits 0 and 2 and the DO2 mode in bits 1 and 3. A
        /// radio group fires CheckedChanged on both the button losing the check and the one gaining
        /// it, so the Checked test lets only the newly selected button write.
        /// </summary>
        private void Rb_ControllerSettings_DO1control_Manual_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite){
                if (Rb_ControllerSettings_DO1control_Manual.Checked) {
                    // Mask 1 with value 0 clears bit 0 and leaves bit 2 as it was.
                    SetMaskValue(1, 0, 140); // Vypnute
                }
            }
        }

        private void Rb_ControllerSettings_DO1control_HeatOutput_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite){
                if (Rb_ControllerSettings_DO1control_HeatOutput.Checked) {
                    // Mask 5 covers bits 0 and 2, and value 1 sets bit 0 while clearing bit 2.
                    SetMaskValue(5, 1, 140); // Na renu
                }
            }
        }

        private void Rb_ControllerSettings_DO1control_ManualHeatOutput_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite){
                if (Rb_ControllerSettings_DO1control_ManualHeatOutput.Checked) {
                    // Value 5 under mask 5 sets both bit 0 and bit 2.
                    SetMaskValue(5, 5, 140); // Na renu man
                }
            }
        }

        private void Rb_ControllerSettings_DO2control_Manual_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite){
                if (Rb_ControllerSettings_DO2control_Manual.Checked) {
                    SetMaskValue(2, 0, 140); // Vypnute
                }
            }
        }

        /// <summary>
        /// This handler acts on the state of the cool output button. Mask 10 covers bits 1 and 3,
        /// and value 2 sets bit 1 while clearing bit 3.
        /// </summary>
        private void Rb_ControllerSettings_DO2control_HeatOutput_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite){
                if (Rb_ControllerSettings_DO2control_CoolOutput.Checked) {
                    SetMaskValue(10, 2, 140); // Na chlazeni
                }
            }
        }

        /// <summary>
        /// This handler acts on the state of the manual cool output button, writing 10 under mask
        /// 10 so that bits 1 and 3 are both set.
        /// </summary>
        private void Rb_ControllerSettings_DO2control_ManualHeatOutput_CheckedChanged(object sender, EventArgs e) {
            if (allowwrite){
                if (Rb_ControllerSettings_DO2control_ManualCoolOutput.Checked) {
                    SetMaskValue(10, 10, 140); // Na chlazeni
                }
            }
        }

        /// <summary>
        /// Saves the current delay text as the value to restore on a rejected edit.
        /// </summary>
        private void TbTimedelayswitch_Enter(object sender, EventArgs e) {
            lastvalue = TbTimedelayswitch.Text;
        }

        private void TbTimedelayswitch_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // Both ends are inclusive, so 0 through 255 pass. The non-short-circuit &
                    // still parses twice, and a parse failure goes to the catch.
                    if ((Convert.ToDouble(TbTimedelayswitch.Text) <= 255) & Convert.ToDouble(TbTimedelayswitch.Text) >= 0) {
                        Monitor.Enter(this);
                        // The rounded delay fills the high byte of register 42, for example 10 <<
                        // 8 = 2560 under mask 65280. The low byte is left untouched.
                        ushort shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(TbTimedelayswitch.Text)) << 8);
                        SetMaskValue(65280, shortvalue, 42);

						lastvalue = TbTimedelayswitch.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        string message = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        TbTimedelayswitch.Text = lastvalue;
                    }
                }
            }
            catch (Exception) {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                TbTimedelayswitch.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and write as the Return key path, run whenever focus leaves the box.
        /// </summary>
        private void TbTimedelayswitch_Leave(object sender, EventArgs e) {
            try {
                if ((Convert.ToDouble(TbTimedelayswitch.Text) <= 255) & Convert.ToDouble(TbTimedelayswitch.Text) >= 0) {
                    Monitor.Enter(this);
                    ushort shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(TbTimedelayswitch.Text)) << 8);
                    SetMaskValue(65280, shortvalue, 42);

					lastvalue = TbTimedelayswitch.Text;
                    Monitor.Exit(this);
                }
                else {
                    string message = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    TbTimedelayswitch.Text = lastvalue;
                }
            }
            catch (Exception) {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                TbTimedelayswitch.Text = lastvalue;
            }
        }

		/// <summary>
		/// Saves the current correction text so it can be restored after a rejected edit.
		/// </summary>
		private void TbCO2sensorcorr_Enter(object sender, EventArgs e) {
            lastvalue = TbCO2sensorcorr.Text;
        }

        private void TbCO2sensorcorr_KeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Return) {
                    // By the same XOR pattern, values above -5000 up to 5000 pass. For example,
                    // 100 gives true ^ false, while -5000 itself gives true ^ true and is
                    // rejected.
                    if ((Convert.ToDouble(TbCO2sensorcorr.Text) <= 5000) ^ Convert.ToDouble(TbCO2sensorcorr.Text) <= -5000) {
                        Monitor.Enter(this);
                        // The correction is not shifted and may be negative. It is passed as a
                        // long with mask 65535, covering the whole of register 39.
                        long shortvalue = Convert.ToInt64(Convert.ToDouble(TbCO2sensorcorr.Text));
                        SetMaskValue(65535, shortvalue, 39);

						lastvalue = TbCO2sensorcorr.Text;
                        Monitor.Exit(this);
                    }
                    else {
                        string message = "Only number (-5000 -> +5000)";
                        string caption = "Only number (-5000 -> +5000)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        TbCO2sensorcorr.Text = lastvalue;

                    }
                }
            }
            catch (Exception) {
                string message = "Only number (-5000 -> +5000)";
                string caption = "Only number (-5000 -> +5000)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                TbCO2sensorcorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return-key validation and write each time focus leaves the correction box.
        /// </summary>
        private void TbCO2sensorcorr_Leave(object sender, EventArgs e) {
            try {
                if ((Convert.ToDouble(TbCO2sensorcorr.Text) <= 5000) ^ Convert.ToDouble(TbCO2sensorcorr.Text) <= -5000) {
                    Monitor.Enter(this);
                    long shortvalue = Convert.ToInt64(Convert.ToDouble(TbCO2sensorcorr.Text));
                    SetMaskValue(65535, shortvalue, 39);

					lastvalue = TbCO2sensorcorr.Text;
                    Monitor.Exit(this);
                }
                else {
                    string message = "Only number (-5000 -> +5000)";
                    string caption = "Only number (-5000 -> +5000)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    TbCO2sensorcorr.Text = lastvalue;
                }
            }
            catch (Exception) {
                string message = "Only number (-5000 -> +5000)";
                string caption = "Only number (-5000 -> +5000)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                TbCO2sensorcorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Refreshes the status item first, so the decision below uses the status value read just
        /// now rather than an older one.
        /// </summary>
        private void btoutheat_Click(object sender, EventArgs e) {
            CreateAndRegisterVariables(6);

            mDriver.UpdateItem(mStatusItem);             
            // Stores the read value in the form's value field, and attributes receives the item's
            // attributes from GetInt64.
            value = mStatus.GetInt64(0, out attributes); //Read value int

            // If status bit 0 (value 1) is set, bit 3 (mask 8) of register 9 is cleared; otherwise
            // it is set.
            if ((value & (long)1) > 0) {
                SetMaskValue(8, 0, 9); // Vypnute
            } else {
                SetMaskValue(8, 8, 9); // Zapnute
            }
        }

        /// <summary>
        /// Works the same way as the heat button, but tests status bit 1 (value 2) and writes bit 4
        /// (mask 16) of register 9.
        /// </summary>
        private void btoutcool_Click(object sender, EventArgs e) {
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);             
            value = mStatus.GetInt64(0, out attributes); //Read value int

            if ((value & (long)2) > 0) {
                SetMaskValue(16, 0, 9); // Vypnute
            } else {
                SetMaskValue(16, 16, 9); // Zapnute
            }
        }

        #endregion
		
	    /// <summary>
	    /// Shared helper that checks a text box against min and max, scales it by koef, and writes
	    /// it into one byte or the whole word of register reg - 1. pos selects the byte. "MSB" and
	    /// "LSB" are matched exactly, and any other string means the full word.
	    /// </summary>
	    private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max, double koef) {
        try {
            double value2 = Convert.ToDouble(control.Text);

            // Both limits are inclusive and are compared before dividing by koef, so they refer to
            // the value as typed, not the scaled one.
            if (value2 >= min && value2 <= max) {
                if (pos == "MSB") {
                    // For example, text 21.5 with koef 0.5 gives 43, and 43 << 8 = 11008 goes
                    // under mask 65280.
                    shortvalue = (ushort)(Convert.ToInt64(value2 / koef) << 8);
                    SetMaskValue(65280, shortvalue, reg - 1);
                }
                else if (pos == "LSB") {
                    // With the same input, 43 goes under mask 255 into the low byte, and the high
                    // byte is left as it was.
                    shortvalue = (ushort)Convert.ToInt64(value2 / koef);
                    SetMaskValue(255, shortvalue, reg - 1);
                }
                else {
                    // Used for any pos other than "MSB" or "LSB"; the scaled value covers all 16
                    // bits.
                    shortvalue = (ushort)Convert.ToInt64(value2 / koef);
                    SetMaskValue(65535, shortvalue, reg - 1);
                }
                // Records the accepted text so a later rejection in any box restores to it.
                this.lastvalue = control.Text;
            }
            else {
                string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Out-of-range text is replaced by the last accepted text, and nothing is written.
                control.Text = this.lastvalue;
            }
        }
        catch (Exception) {
            // Parse failures end up here too, so non-numeric text gets the same range message
            // instead of an error.
            string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
            string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;

            result = MessageBox.Show(message, caption, buttons);
            control.Text = this.lastvalue;
        }
       }

        /// <summary>
        /// Disposes the designer's components container when disposing is true and it exists, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	
    }
}
