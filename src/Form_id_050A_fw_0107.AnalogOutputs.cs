/*
 * Turns edits on this form's text boxes, checkboxes, combo boxes and two buttons into SetMaskValue
 * calls, each of which takes a bit mask, a value and a register index. Text boxes share one
 * pattern. Enter stores the current text in the shared lastvalue field. A Return key press or
 * Leave then parses the text, checks its range, scales and packs it, and writes it. On bad input a
 * message box appears and the old text is put back. Many settings are one byte wide and share a
 * 16-bit register: mask 255 selects the low byte, and mask 65280 (0xFF00) selects the high byte
 * after the value is shifted left by 8. SetValueFromControl subtracts 1 from its register number,
 * while direct SetMaskValue calls pass their index unchanged.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Threading;
using System.Windows.Forms;
namespace Caldelio
{
    public partial class Form_id_050A_fw_0107 : Form
    {

        /// <summary>
        /// Saves the text as it was when focus arrived so that SetValueFromControl can put it back.
        /// All boxes share the single lastvalue field, so the restore only shows this box's old
        /// text if this Enter ran after any other box was last entered.
        /// </summary>
        private void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Backlight_KNOBAfterglow.Text;
        }

        /// <summary>
        /// Only Return triggers a write here; other keys just edit the text. Pressing Return and
        /// then leaving the box writes the same value a second time through Leave.
        /// </summary>
        private void Tb_Backlight_KNOBAfterglow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // With koef 1 and MSB, a backlight value of 200 becomes 200 << 8 = 51200 and lands
                // in the high byte of index 150, because SetValueFromControl subtracts 1 from 151.
                SetValueFromControl(Tb_Backlight_KNOBAfterglow, 151, "MSB", 0, 255, 1);
            }
        }

        /// <summary>
        /// Leave writes whatever the box holds when focus moves away, so an edit is committed even
        /// if Return is never pressed.
        /// </summary>
        private void Tb_Backlight_KNOBAfterglow_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(Tb_Backlight_KNOBAfterglow, 151, "MSB", 0, 255, 1);
        }

        /// <summary>
        /// Records the correction text before editing so that a rejected entry can be undone.
        /// </summary>
        private void TbrHsensorcorr_Enter(object sender, EventArgs e)
        {
            lastvalue = TbrHsensorcorr.Text;
        }

        private void TbrHsensorcorr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // WORD selects the full 16-bit mask 65535. The input is divided by 0.01, so 12.34
                // is stored as 1234 at index 146. A negative entry such as -5 gives -500, and the
                // ushort cast wraps it to 65036.
                SetValueFromControl(TbrHsensorcorr, 147, "WORD", -100, 100, 0.01);
            }
        }

        private void TbrHsensorcorr_Leave(object sender, EventArgs e)
        {
            // Same conversion as the Return path: range -100 to 100, scale 0.01, register number
            // 147.
            SetValueFromControl(TbrHsensorcorr, 147, "WORD", -100, 100, 0.01);
        }

        /// <summary>
        /// Writes only while allowwrite is true. When it is false the checkbox can change state
        /// without anything being written. Bit 16 of index 40 follows the checked state.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_Humidity.Checked)
                {
                    // The mask and the value are both 16, which sets that bit. The else branch
                    // passes 0 with the same mask, which clears it, and leaves the other bits of
                    // index 40 out of the mask.
                    SetMaskValue(16, 16, 40);
                }
                else
                {
                    SetMaskValue(16, 0, 40);
                }
            }
        }

        /// <summary>
        /// Same gate as the humidity box, but for bit 32 of index 40, so the two display options
        /// are independent bits of one register.
        /// </summary>
        private void Chb_ControllerSettings_ShowMode_CO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_ShowMode_CO2.Checked)
                {
                    SetMaskValue(32, 32, 40);
                }
                else
                {
                    SetMaskValue(32, 0, 40);
                }
            }
        }

        /// <summary>
        /// Index 153 holds the option flags of two outputs. AO1 uses bits 1, 2, 4, 8, 16 and 128 in
        /// the low byte. AO2 uses the same positions shifted up by 8 (256, 512, 1024, 2048, 4096,
        /// 32768).
        /// </summary>
        private void CbAO1Heating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO1Heating.Checked)
                {
                    // A value equal to the mask sets the bit. Unchecking sends 0 under the same
                    // mask, so the other AO1 and AO2 flags stay as they are.
                    SetMaskValue(1, 1, 153);
                }
                else
                {
                    SetMaskValue(1, 0, 153);
                }
            }
        }

        private void CbAO1Cooling_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO1Cooling.Checked)
                {
                    SetMaskValue(2, 2, 153);
                }
                else
                {
                    SetMaskValue(2, 0, 153);
                }
            }
        }

        private void CbAO1DIDHeating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO1DIDHeating.Checked)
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
            if (allowwrite)
            {
                if (CbAO1DIDCooling.Checked)
                {
                    SetMaskValue(8, 8, 153);
                }
                else
                {
                    SetMaskValue(8, 0, 153);
                }
            }
        }

        private void CbAO1CO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO1CO2.Checked)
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
        /// The manual flag is bit 128, the top bit of AO1's byte. Bits 32 and 64 are not touched by
        /// any handler here.
        /// </summary>
        private void CbAO1Manual_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO1Manual.Checked)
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
        /// AO2's heating flag is bit 256, the same position as AO1's bit 1 moved into the high byte
        /// of index 153.
        /// </summary>
        private void CbAO2Heating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO2Heating.Checked)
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
            if (allowwrite)
            {
                if (CbAO2Cooling.Checked)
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
            if (allowwrite)
            {
                if (CbAO2DIDHeating.Checked)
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
            if (allowwrite)
            {
                if (CbAO2DIDCooling.Checked)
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
            if (allowwrite)
            {
                if (CbAO2CO2.Checked)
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
        /// 32768 is the top bit of the 16-bit register and matches AO1's 128 moved up by 8.
        /// </summary>
        private void CbAO2Manual_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO2Manual.Checked)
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
        /// AO3 uses the low byte of index 154 with the same bit layout as AO1. The high byte of
        /// that register is taken by the DID volume setpoint, which writes with mask 65280.
        /// </summary>
        private void CbAO3Heating_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbAO3Heating.Checked)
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
            if (allowwrite)
            {
                if (CbAO3Cooling.Checked)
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
            if (allowwrite)
            {
                if (CbAO3DIDHeating.Checked)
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
            if (allowwrite)
            {
                if (CbAO3DIDCooling.Checked)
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
            if (allowwrite)
            {
                if (CbAO3CO2.Checked)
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
            if (allowwrite)
            {
                if (CbAO3Manual.Checked)
                {
                    SetMaskValue(128, 128, 154);
                }
                else
                {
                    SetMaskValue(128, 0, 154);
                }
            }
        }

        /// <summary>
        /// Stores the volume text for the restore paths in the KeyDown and Leave handlers below.
        /// </summary>
        private void Cb_Outputs_DIDVolumeSetpoint_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
        }

        /// <summary>
        /// The try wraps the key check, so a parse failure shows the message only on Return. Other
        /// keys never parse the text.
        /// </summary>
        private void Cb_Outputs_DIDVolumeSetpoint_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts text only when exactly one comparison is true. Above 100
                    // both are false and the text is rejected. At -0.1 or below both are true and
                    // it is rejected. Anything above -0.1 up to 100 is accepted.
                    if (Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= 100d ^ Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= -0.1)
                    {
                        // Holds the form's monitor across the write and the lastvalue update.
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest whole number rather than
                        // truncating, so 42.6 becomes 43 and then 43 << 8 = 11008. An accepted
                        // -0.05 rounds to 0.
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text)) << 8);
                        // Mask 65280 confines the write to the high byte of index 154, so AO3's
                        // flags in the low byte are kept.
                        SetMaskValue(65280, val, 154);
                        // Updating lastvalue after a good write means a later rejection restores
                        // this accepted value, not the text from when focus arrived.
                        lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // An out-of-range number is reverted here. The catch below handles text
                        // that cannot be parsed, and shows the same message.
                        string text = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return path on focus loss, with the same XOR range test, rounding and
        /// high-byte write to index 154.
        /// </summary>
        private void Cb_Outputs_DIDVolumeSetpoint_Leave(object sender, EventArgs e)
        {
            try
            {
                // Example: 100 is accepted (true ^ false), 100.5 is rejected (false ^ false), and
                // -1 is rejected (true ^ true).
                if (Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= 100d ^ Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text) <= -0.1)
                {
                    Monitor.Enter(this);
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_DIDVolumeSetpoint.Text)) << 8);
                    SetMaskValue(65280, val, 154);
                    lastvalue = Cb_Outputs_DIDVolumeSetpoint.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                Cb_Outputs_DIDVolumeSetpoint.Text = lastvalue;
            }
        }

        /// <summary>
        /// The six min and max Enter handlers each copy their own box into the shared lastvalue.
        /// </summary>
        private void TbAO1OutputsMin_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAO1OutputsMin.Text;
        }

        private void TbAO1OutputsMax_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAO1OutputsMax.Text;
        }

        private void TbAO2OutputsMin_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAO2OutputsMin.Text;
        }

        private void TbAO2OutputsMax_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAO2OutputsMax.Text;
        }

        private void TbAO3OutputsMin_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAO3OutputsMin.Text;
        }

        private void TbAO3OutputsMax_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAO3OutputsMax.Text;
        }

        /// <summary>
        /// Min goes into the low byte and max into the high byte of one register, so each output's
        /// pair shares one 16-bit word.
        /// </summary>
        private void TbAO1OutputsMin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The range is 0 to 10 with scale 0.1, so 7.5 becomes 75 in the low byte of index
                // 157. Division with Convert.ToInt64 rounding also turns 0.3 / 0.1 =
                // 2.9999999999999996 into 3.
                SetValueFromControl(TbAO1OutputsMin, 158, "LSB", 0, 10, 0.1);
            }
        }

        private void TbAO1OutputsMax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Max for AO1 is shifted into the high byte of the same index 157, so 10 becomes
                // 100 << 8 = 25600 under mask 65280.
                SetValueFromControl(TbAO1OutputsMax, 158, "MSB", 0, 10, 0.1);
            }
        }

        private void TbAO2OutputsMin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // AO2's pair uses register number 159, which becomes index 158. AO3's pair below
                // uses 160, which becomes index 159.
                SetValueFromControl(TbAO2OutputsMin, 159, "LSB", 0, 10, 0.1);
            }
        }

        private void TbAO2OutputsMax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(TbAO2OutputsMax, 159, "MSB", 0, 10, 0.1);
            }
        }

        private void TbAO3OutputsMin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(TbAO3OutputsMin, 160, "LSB", 0, 10, 0.1);
            }
        }

        private void TbAO3OutputsMax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(TbAO3OutputsMax, 160, "MSB", 0, 10, 0.1);
            }
        }

        /// <summary>
        /// Leave repeats each KeyDown call with the same register, byte position, range and scale,
        /// so both ways of committing give the same write.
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

        /// <summary>
        /// Short and long press counts for Up share index 170: short presses in the low byte, long
        /// presses in the high byte.
        /// </summary>
        private void TbUpShortPushes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Convert.ToByte parses an integer 0 to 255. Text such as "3.5", "256", "-1"
                    // or an empty box throws and falls into the catch, so no explicit range check
                    // is needed.
                    ushort val = Convert.ToByte(TbUpShortPushes.Text);
                    // Mask 255 writes only the low byte, leaving the long-press count in the high
                    // byte untouched.
                    SetMaskValue(255, val, 170);
                    // The new count becomes the value that later rejections revert to.
                    lastvalue = TbUpShortPushes.Text;
                }
                catch
                {
                    // The catch has no filter, so any exception from parsing or from SetMaskValue
                    // shows the same 0-255 message and restores the text.
                    string text = "Only value 0-255";
                    string caption = "Only value 0-255";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    TbUpShortPushes.Text = lastvalue;
                }
            }
        }

        private void TbUpShortPushes_Enter(object sender, EventArgs e)
        {
            lastvalue = TbUpShortPushes.Text;
        }

        /// <summary>
        /// Commits the short-press count on focus loss using the same byte parse and low-byte mask
        /// on index 170.
        /// </summary>
        private void TbUpShortPushes_Leave(object sender, EventArgs e)
        {
            try
            {
                ushort val = Convert.ToByte(TbUpShortPushes.Text);
                SetMaskValue(255, val, 170);
                lastvalue = TbUpShortPushes.Text;
            }
            catch
            {
                string text = "Only value 0-255";
                string caption = "Only value 0-255";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                TbUpShortPushes.Text = lastvalue;
            }
        }

        /// <summary>
        /// Handles the long-press count, which occupies the high byte of index 170.
        /// </summary>
        private void TbUpLongPushes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // The byte is shifted into bits 8 to 15. For example, 5 becomes 1280, and mask
                    // 65280 keeps the short count below it.
                    ushort val = (ushort)(Convert.ToByte(TbUpLongPushes.Text) << 8);
                    SetMaskValue(65280, val, 170);
                    lastvalue = TbUpLongPushes.Text;
                }
                catch
                {
                    string text = "Only value 0-255";
                    string caption = "Only value 0-255";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    TbUpLongPushes.Text = lastvalue;
                }
            }
        }

        private void TbUpLongPushes_Enter(object sender, EventArgs e)
        {
            lastvalue = TbUpLongPushes.Text;
        }

        /// <summary>
        /// Commits the long-press count on focus loss, with the same shift and high-byte mask as
        /// the Return path.
        /// </summary>
        private void TbUpLongPushes_Leave(object sender, EventArgs e)
        {
            try
            {
                ushort val = (ushort)(Convert.ToByte(TbUpLongPushes.Text) << 8);
                SetMaskValue(65280, val, 170);
                lastvalue = TbUpLongPushes.Text;
            }
            catch
            {
                string text = "Only value 0-255";
                string caption = "Only value 0-255";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                TbUpLongPushes.Text = lastvalue;
            }
        }

        /// <summary>
        /// Down buttons mirror the Up layout on index 171: short presses in the low byte here, long
        /// presses in the high byte below.
        /// </summary>
        private void TbDownShortPushes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    ushort val = Convert.ToByte(TbDownShortPushes.Text);
                    SetMaskValue(255, val, 171);
                    lastvalue = TbDownShortPushes.Text;
                }
                catch
                {
                    string text = "Only value 0-255";
                    string caption = "Only value 0-255";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    TbDownShortPushes.Text = lastvalue;
                }
            }
        }

        private void TbDownShortPushes_Enter(object sender, EventArgs e)
        {
            lastvalue = TbDownShortPushes.Text;
        }

        private void TbDownShortPushes_Leave(object sender, EventArgs e)
        {
            try
            {
                ushort val = Convert.ToByte(TbDownShortPushes.Text);
                SetMaskValue(255, val, 171);
                lastvalue = TbDownShortPushes.Text;
            }
            catch
            {
                string text = "Only value 0-255";
                string caption = "Only value 0-255";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                TbDownShortPushes.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes the Down long-press count into the high byte of index 171 with the same
        /// shift-by-8 packing as TbUpLongPushes.
        /// </summary>
        private void TbDownLongPushes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    ushort val = (ushort)(Convert.ToByte(TbDownLongPushes.Text) << 8);
                    SetMaskValue(65280, val, 171);
                    lastvalue = TbDownLongPushes.Text;
                }
                catch
                {
                    string text = "Only value 0-255";
                    string caption = "Only value 0-255";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    TbDownLongPushes.Text = lastvalue;
                }
            }
        }

        private void TbDownLongPushes_Enter(object sender, EventArgs e)
        {
            lastvalue = TbDownLongPushes.Text;
        }

        /// <summary>
        /// Commits the Down long-press count on focus loss, with the same high-byte write to index
        /// 171.
        /// </summary>
        private void TbDownLongPushes_Leave(object sender, EventArgs e)
        {
            try
            {
                ushort val = (ushort)(Convert.ToByte(TbDownLongPushes.Text) << 8);
                SetMaskValue(65280, val, 171);
                lastvalue = TbDownLongPushes.Text;
            }
            catch
            {
                string text = "Only value 0-255";
                string caption = "Only value 0-255";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                TbDownLongPushes.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the delay text so that a rejected entry can be reverted.
        /// </summary>
        private void TbTimedelayswitch_Enter(object sender, EventArgs e)
        {
            lastvalue = TbTimedelayswitch.Text;
        }

        private void TbTimedelayswitch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Unlike the XOR tests elsewhere, this is a plain inclusive range of 0 to 255.
                    // The non-short-circuit & parses the text twice, but a parse failure is caught
                    // either way.
                    if (Convert.ToDouble(TbTimedelayswitch.Text) <= 255d & Convert.ToDouble(TbTimedelayswitch.Text) >= 0d)
                    {
                        Monitor.Enter(this);
                        // Rounding happens before the shift. 254.5 rounds to even and gives 254,
                        // then 254 << 8 = 65024. 255.4 rounds to 255, which still fits in the high
                        // byte.
                        ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(TbTimedelayswitch.Text)) << 8);
                        // The delay occupies the high byte of index 41. The low byte is outside
                        // the mask and is left unchanged.
                        SetMaskValue(65280, val, 41);
                        lastvalue = TbTimedelayswitch.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        TbTimedelayswitch.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                TbTimedelayswitch.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the delay on focus loss with the same 0 to 255 check and high-byte write to
        /// index 41.
        /// </summary>
        private void TbTimedelayswitch_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbTimedelayswitch.Text) <= 255d & Convert.ToDouble(TbTimedelayswitch.Text) >= 0d)
                {
                    Monitor.Enter(this);
                    ushort val = (ushort)(Convert.ToInt64(Convert.ToDouble(TbTimedelayswitch.Text)) << 8);
                    SetMaskValue(65280, val, 41);
                    lastvalue = TbTimedelayswitch.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    TbTimedelayswitch.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                TbTimedelayswitch.Text = lastvalue;
            }
        }

        private void TbCO2sensorcorr_Enter(object sender, EventArgs e)
        {
            lastvalue = TbCO2sensorcorr.Text;
        }

        /// <summary>
        /// The CO2 correction is written as a full 16-bit word at index 39. This index is passed
        /// directly, without the subtract-1 step in SetValueFromControl.
        /// </summary>
        private void TbCO2sensorcorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR accepts values above -5000 up to and including 5000. Exactly -5000
                    // makes both comparisons true and is rejected, while 5000 is accepted.
                    if (Convert.ToDouble(TbCO2sensorcorr.Text) <= 5000d ^ Convert.ToDouble(TbCO2sensorcorr.Text) <= -5000d)
                    {
                        Monitor.Enter(this);
                        // The rounded value stays a signed long, for example -1234, and is passed
                        // to SetMaskValue without a ushort cast, unlike the other word writes
                        // here.
                        long val = Convert.ToInt64(Convert.ToDouble(TbCO2sensorcorr.Text));
                        SetMaskValue(65535, val, 39);
                        lastvalue = TbCO2sensorcorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-5000 -> +5000)";
                        string caption = "Only number (-5000 -> +5000)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                        TbCO2sensorcorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (-5000 -> +5000)";
                string caption = "Only number (-5000 -> +5000)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                TbCO2sensorcorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the CO2 correction on focus loss with the same XOR range test and full-word
        /// write to index 39.
        /// </summary>
        private void TbCO2sensorcorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbCO2sensorcorr.Text) <= 5000d ^ Convert.ToDouble(TbCO2sensorcorr.Text) <= -5000d)
                {
                    Monitor.Enter(this);
                    long val = Convert.ToInt64(Convert.ToDouble(TbCO2sensorcorr.Text));
                    SetMaskValue(65535, val, 39);
                    lastvalue = TbCO2sensorcorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-5000 -> +5000)";
                    string caption = "Only number (-5000 -> +5000)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    TbCO2sensorcorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (-5000 -> +5000)";
                string caption = "Only number (-5000 -> +5000)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                TbCO2sensorcorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Reads the status and then writes the opposite of status bit 1 into bit 8 of index 9.
        /// When the status bit is set the output bit is cleared, and otherwise it is set.
        /// </summary>
        private void btoutheat_Click(object sender, EventArgs e)
        {
            // These three calls run in order so that GetInt64 reads mStatus after UpdateItem has
            // run on mStatusItem. The result goes into the form fields value and attributes.
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(0, out attributes, (ValueTransformation)2);
            // Masking with 1 tests only the lowest status bit. Other set bits, such as 2 for
            // cooling, do not affect the heating decision.
            if ((value & 1) > 0L)
            {
                SetMaskValue(8, 0, 9);
            }
            else
            {
                SetMaskValue(8, 8, 9);
            }
        }

        /// <summary>
        /// Same read-then-write sequence as btoutheat, but it tests status bit 2 and drives bit 16
        /// of index 9.
        /// </summary>
        private void btoutcool_Click(object sender, EventArgs e)
        {
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(0, out attributes, (ValueTransformation)2);
            // If value is 3, both bits are set: this test passes and bit 16 is cleared, whatever
            // the heating bit holds.
            if ((value & 2) > 0L)
            {
                SetMaskValue(16, 0, 9);
            }
            else
            {
                SetMaskValue(16, 16, 9);
            }
        }

        /// <summary>
        /// Shared parser for byte and word text boxes. pos selects the high byte (MSB), the low
        /// byte (LSB) or any other string as the full word. koef is the step size that the entered
        /// number is divided by. Out-of-range or unparsable text shows a message built from min and
        /// max and restores lastvalue.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max, double koef)
        {
            try
            {
                // This local value shadows the form's value field used by the status buttons, so
                // this method leaves that field unchanged.
                double value = Convert.ToDouble(control.Text);
                // min and max are compared against the unscaled number the user typed, before
                // dividing by koef.
                if (value >= min && value <= max)
                {
                    if (pos == "MSB")
                    {
                        // Example: 2.5 with koef 0.1 becomes 25, and 25 << 8 = 6400 under mask
                        // 65280. The register number is reduced by 1 for the SetMaskValue index.
                        shortvalue = (ushort)(Convert.ToInt64(value / koef) << 8);
                        SetMaskValue(65280, shortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        // The value is not masked before the cast. The 0 to 255 range of the low
                        // byte relies on min, max and koef matching it, as in 0 to 10 with step
                        // 0.1.
                        shortvalue = (ushort)Convert.ToInt64(value / koef);
                        SetMaskValue(255, shortvalue, reg - 1);
                    }
                    else
                    {
                        // Any pos other than MSB or LSB writes all 16 bits. With TbrHsensorcorr's
                        // "WORD", negative results wrap through the ushort cast.
                        shortvalue = (ushort)Convert.ToInt64(value / koef);
                        SetMaskValue(65535, shortvalue, reg - 1);
                    }
                    // Stored only after a write, so the revert target tracks the last accepted
                    // text for whichever box used this method last.
                    lastvalue = control.Text;
                }
                else
                {
                    // The message shows the integer limits, for example "Only number (-100 ->
                    // 100)", and the box reverts to lastvalue.
                    string text = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                    control.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                // Parse errors show the same range text as an out-of-range value.
                string text = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dialogResult = MessageBox.Show(text, caption, buttons);
                control.Text = lastvalue;
            }
        }

        /// <summary>
        /// Unlike the checkbox handlers, these combo box handlers write on every selection change
        /// without checking allowwrite.
        /// </summary>
        private void CbManualControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the exact text "User" clears bit 1 of index 167. Any other text, including an
            // empty one, sets it.
            if (CbManualControl.Text == "User")
            {
                SetMaskValue(1, 0, 167);
            }
            else
            {
                SetMaskValue(1, 1, 167);
            }
        }

        /// <summary>
        /// The start action is a two-bit field selected by mask 3 at index 163: None is 0, Up is 1
        /// and Down is 2.
        /// </summary>
        private void CbStartAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CbStartAction.Text == "None")
            {
                SetMaskValue(3, 0, 163);
            }
            else if (CbStartAction.Text == "Up")
            {
                SetMaskValue(3, 1, 163);
            }
            else if (CbStartAction.Text == "Down")
            {
                SetMaskValue(3, 2, 163);
            }
        }

        /// <summary>
        /// Post-rotation is bit 4 of index 163, outside the start-action mask 3, so the two
        /// settings share the register without overlapping.
        /// </summary>
        private void CbPostrotation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first entry sets the bit. Every other index, including -1 when nothing is
            // selected, clears it.
            if (CbPostrotation.SelectedIndex == 0)
            {
                SetMaskValue(4, 4, 163);
            }
            else
            {
                SetMaskValue(4, 0, 163);
            }
        }
    }
}
