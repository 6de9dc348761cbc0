/*
 * Handles edits on a controller settings form and turns each accepted entry into a masked register
 * write through SetMaskValue. Text boxes are parsed as doubles when Enter is pressed or focus
 * leaves, range-checked, and then shifted or scaled into a 16-bit word. Each write uses a mask
 * that picks the high byte, the low byte or the whole word. Rejected or unparsable text shows a
 * message box and puts back lastvalue, which the Enter handlers fill with the pre-edit text. Check
 * boxes and the radio button set or clear single bits, but only while allowwrite is true.
 */
using System;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Shared;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace Caldelio
{
    public partial class Form_id_0509_fw_0113 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Scratch word filled by SetValueFromControl just before each write; no other shown method
        /// reads it.
        /// </summary>
        private ushort ushortvalue;
        /// <summary>
        /// Text to put back when an entry is rejected. One field serves every box on the form, so
        /// it holds whatever the most recent Enter handler or accepted write stored, from whichever
        /// box that was.
        /// </summary>
        private string lastvalue;

        /// <summary>
        /// Controls driven by the handlers below: each check box and the radio button maps to one
        /// register bit, and each text box to one register part.
        /// </summary>
        private System.Windows.Forms.TextBox TbRHCorr;
        private System.Windows.Forms.TextBox Tb_Temperature_SetExternalTemp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Regulation_ExternalTemp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Regulation_SplitAO2;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Regulation_SplitAO1;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValvePolarityDO2_NO;


        /// <summary>
        /// AO2 maximum: an accepted value goes to the high byte of register 155.
        /// </summary>
        private void Cb_Outputs_AO2_Max_Value_Leave(object sender, EventArgs e)
        {
            System.Windows.Forms.Control theSender = (System.Windows.Forms.TextBox)Cb_Outputs_AO2_Max_Value;
            long mask = 0xFF00;
            int reg = 155;
            int posbits = 8;

            try
            {
                // The XOR accepts a value only when it is at most 100 and not at most -0.1. For
                // example, 50 gives true^false and is accepted, -5 gives true^true and is
                // rejected, and 150 gives false^false and is rejected. A value such as -0.05
                // passes and rounds to 0.
                if (Convert.ToDouble(theSender.Text) <= 100 ^ Convert.ToDouble(theSender.Text) <= -0.1)
                {
                    // Rounds to the nearest whole number and shifts it into the high byte: 75
                    // becomes 75 << 8 = 0x4B00, and the 0xFF00 mask marks bits 8 to 15 as the part
                    // being written.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(theSender.Text)) << posbits);
                    SetMaskValue(mask, value, reg);
                    // Only a value that was written becomes the new restore point.
                    lastvalue = theSender.Text;
                }
                else
                {
                    String sText = "Only number (0 -> 100)";
                    String sCtion = "Only number (0 -> 100)";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    // The DialogResult is not used; the box only blocks until the user dismisses
                    // it.
                    DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                    // Putting back lastvalue discards the typed text; nothing is written on this
                    // path.
                    theSender.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String sText = "Only number (0 -> 100)";
                String sCtion = "Only number (0 -> 100)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                theSender.Text = lastvalue;
            }
        }

        /// <summary>
        /// AO3 minimum shares register 156 with AO3 maximum but uses the low byte with no shift. So
        /// 40 is sent as 0x0028 under mask 0x00FF, and the maximum's byte is not part of the mask.
        /// </summary>
        private void Cb_Outputs_AO3_Min_Value_Leave(object sender, EventArgs e)
        {
            System.Windows.Forms.Control theSender = (System.Windows.Forms.TextBox)Cb_Outputs_AO3_Min_Value;
            long mask = 0x00FF;
            int reg = 156;
            int posbits = 0;

            try
            {
                if (Convert.ToDouble(theSender.Text) <= 100 ^ Convert.ToDouble(theSender.Text) <= -0.1)
                {
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(theSender.Text)) << posbits);
                    SetMaskValue(mask, value, reg);
                    lastvalue = theSender.Text;
                }
                else
                {
                    String sText = "Only number (0 -> 100)";
                    String sCtion = "Only number (0 -> 100)";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                    theSender.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String sText = "Only number (0 -> 100)";
                String sCtion = "Only number (0 -> 100)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                theSender.Text = lastvalue;
            }
        }

        /// <summary>
        /// AO3 maximum: high byte of register 156, shift 8, the mirror of the minimum handler
        /// above.
        /// </summary>
        private void Cb_Outputs_AO3_Max_Value_Leave(object sender, EventArgs e)
        {
            System.Windows.Forms.Control theSender = (System.Windows.Forms.TextBox)Cb_Outputs_AO3_Max_Value;
            long mask = 0xFF00;
            int reg = 156;
            int posbits = 8;

            try
            {
                if (Convert.ToDouble(theSender.Text) <= 100 ^ Convert.ToDouble(theSender.Text) <= -0.1)
                {
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(theSender.Text)) << posbits);
                    SetMaskValue(mask, value, reg);
                    lastvalue = theSender.Text;
                }
                else
                {
                    String sText = "Only number (0 -> 100)";
                    String sCtion = "Only number (0 -> 100)";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                    theSender.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String sText = "Only number (0 -> 100)";
                String sCtion = "Only number (0 -> 100)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                theSender.Text = lastvalue;
            }
        }

        /// <summary>
        /// On leaving the box, the fan value is written to the high byte of register 9, the same
        /// place Enter and the checkbox write it.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_Leave(object sender, EventArgs e)
        {
            System.Windows.Forms.Control theSender = (System.Windows.Forms.TextBox)Cb_Outputs_ManualOverFan_Value;
            long mask = 0xFF00;
            int reg = 9;
            int posbits = 8;

            try
            {
                if (Convert.ToDouble(theSender.Text) <= 100 ^ Convert.ToDouble(theSender.Text) <= -0.1)
                {
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(theSender.Text)) << posbits);
                    SetMaskValue(mask, value, reg);
                    lastvalue = theSender.Text;
                }
                else
                {
                    String sText = "Only number (0 -> 100)";
                    String sCtion = "Only number (0 -> 100)";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                    theSender.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String sText = "Only number (0 -> 100)";
                String sCtion = "Only number (0 -> 100)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                theSender.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the pre-edit text so a rejected entry in Leave or KeyDown can restore it.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
        }

        /// <summary>
        /// Checking sets bit 0 of register 9, then forces the fan value to 100 and writes 100
        /// &lt;&lt; 8 = 0x6400 under the high-byte mask. Unchecking clears only bit 0 and leaves
        /// the high byte as it was. With allowwrite false, nothing is written.
        /// </summary>
        private void Chb_Outputs_ManualFan_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverFan.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 9);
                    // Assigning Text does not raise Leave, so the forced value is written
                    // explicitly below.
                    Cb_Outputs_ManualOverFan_Value.Text = "100";
                    // Holds the form's monitor across the conversion, write and lastvalue update,
                    // so any other code that locks on this form object waits until all three are
                    // done.
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) << 8);
                    SetMaskValue(0xFF00, value, 9);
                    lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 9);
                }
            }
        }

        /// <summary>
        /// Only the Enter key triggers validation and a write; other keys do nothing here. The
        /// range rule and the high-byte write to register 9 match the Leave handler.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Value_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text) <= -0.1)
                    {
                        Monitor.Enter(this);
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverFan_Value.Text)) << 8);
                        SetMaskValue(0xFF00, value, 9);
                        lastvalue = Cb_Outputs_ManualOverFan_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String sText = "Only number (0 -> 100)";
                        String sCtion = "Only number (0 -> 100)";
                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                        Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String sText = "Only number (0 -> 100)";
                String sCtion = "Only number (0 -> 100)";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                Cb_Outputs_ManualOverFan_Value.Text = lastvalue;
            }
        }

        private void TbRHCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = TbRHCorr.Text;
        }

        /// <summary>
        /// The Enter key commits the correction. The range is ±327.67 inclusive, and both
        /// comparisons are evaluated because &amp; does not short-circuit.
        /// </summary>
        private void TbRHCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(TbRHCorr.Text) <= 327.67 & Convert.ToDouble(TbRHCorr.Text) >= -327.67)
                    {
                        Monitor.Enter(this);
                        // Scales to hundredths: -1.25 becomes -125 and 327.67 becomes 32767, so
                        // the accepted range fits a signed 16-bit word. The 0xFFFF mask covers all
                        // of register 141.
                        long SuhrnaValue = Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100);
                        SetMaskValue(0xFFFF, SuhrnaValue, 141);
                        lastvalue = TbRHCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String sText = "Only number (-327.67 ->327.67)";
                        String sCtion = "Value out of range";
                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                        TbRHCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String sText = "Only number (-327.67 ->327.67)";
                String sCtion = "Value out of range";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                TbRHCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and write as the Enter-key path, run when focus leaves. A value typed without
        /// pressing Enter is therefore still committed or reverted.
        /// </summary>
        private void TbRHCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbRHCorr.Text) <= 327.67 & Convert.ToDouble(TbRHCorr.Text) >= -327.67)
                {
                    Monitor.Enter(this);
                    long SuhrnaValue = Convert.ToInt64(Convert.ToDouble(TbRHCorr.Text) * 100);
                    SetMaskValue(0xFFFF, SuhrnaValue, 141);
                    lastvalue = TbRHCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String sText = "Only number (-327.67 ->327.67)";
                    String sCtion = "Value out of range";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                    TbRHCorr.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String sText = "Only number (-327.67 ->327.67)";
                String sCtion = "Value out of range";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                TbRHCorr.Text = lastvalue;
            }
        }

        // Vytvoří ushortvalue z hodnoty controlu podle nastavení a ukládá ji do zadané registru, bitů
        private void SetValueFromControl(System.Windows.Forms.TextBox control, int reg, string pos, int min, int max)
        {
            // Callers pass a register number one higher than the one written, so reg 10 writes
            // register 9. pos picks the part: "MSB" shifts into the high byte under 0xFF00, "LSB"
            // uses the low byte under 0x00FF, and any other string writes the whole word. Both
            // bounds are inclusive.
            try
            {
                double katboxVal = Convert.ToDouble(control.Text);
                //zda je vstup uvnitř mezí nebo ne
                if (katboxVal >= min && katboxVal <= max)
                {
                    if (pos == "MSB")
                    {
                        // For example, 30 with pos "MSB" gives 30 << 8 = 0x1E00.
                        ushortvalue = (ushort)(Convert.ToInt64(katboxVal) << 8);
                        SetMaskValue(0xFF00, ushortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        ushortvalue = (ushort)Convert.ToInt64(katboxVal);
                        SetMaskValue(0x00FF, ushortvalue, reg - 1);
                    }
                    else
                    {
                        ushortvalue = (ushort)Convert.ToInt64(katboxVal);
                        SetMaskValue(0xFFFF, ushortvalue, reg - 1);
                    }
                    lastvalue = control.Text;
                }
                //když je zadaná hodnota mimo nastavené meze
                else
                {
                    // The text and caption are built from the caller's bounds, so min 0 and max
                    // 100 read the same as the fixed messages used by the handlers above.
                    String errText = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    String errCaption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult dr = MessageBox.Show(errText, errCaption, btn);
                    control.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String sText = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                String sCtion = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                control.Text = lastvalue;
            }
        }

        //******** CONTROLLERSETTINGS ********
        private void Chb_ControllerSettings_Regulation_SplitAO1_CheckedChanged(object sender, System.EventArgs e)
        {
            // Bit 0x0001 of register 147. SplitAO2 and ExternalTemp use bits 0x0002 and 0x0004 of
            // the same register, and each handler's mask names only its own bit.
            if (allowwrite)
            {
                if (Chb_ControllerSettings_Regulation_SplitAO1.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 147);
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 147);
                }
            }
        }

        private void Chb_ControllerSettings_Regulation_SplitAO2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_Regulation_SplitAO2.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 147);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 147);
                }
            }
        }

        private void Chb_ControllerSettings_Regulation_ExternalTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_ControllerSettings_Regulation_ExternalTemp.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 147);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 147);
                }
            }
        }

        private void Tb_Temperature_SetExternalTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The XOR accepts values above -200.00 up to 199.99. 21.5 gives true^false and
                    // is written. -200.00 itself, and anything lower, gives true^true and is
                    // rejected. Anything above 199.99 makes both comparisons false.
                    if (Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        // Hundredths again: 21.5 becomes 2150 and -12.34 becomes -1234, sent with
                        // the full-word mask for register 21.
                        long SuhrnaValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) * 100);
                        SetMaskValue(0xFFFF, SuhrnaValue, 21);
                        lastvalue = Tb_Temperature_SetExternalTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String sText = "Only number (-200.00 -> 199.99)";
                        String sCtion = "Value out of range";
                        MessageBoxButtons btn = MessageBoxButtons.OK;
                        DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                        Tb_Temperature_SetExternalTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String sText = "Only number (-200.00 -> 199.99)";
                String sCtion = "Value out of range";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                Tb_Temperature_SetExternalTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss counterpart of the KeyDown handler, with the identical range check and write.
        /// </summary>
        private void Tb_Temperature_SetExternalTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    long SuhrnaValue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetExternalTemp.Text) * 100);
                    SetMaskValue(0xFFFF, SuhrnaValue, 21);
                    lastvalue = Tb_Temperature_SetExternalTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String sText = "Only number (-200.00 -> 199.99)";
                    String sCtion = "Value out of range";
                    MessageBoxButtons btn = MessageBoxButtons.OK;
                    DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                    Tb_Temperature_SetExternalTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String sText = "Only number (-200.00 -> 199.99)";
                String sCtion = "Value out of range";
                MessageBoxButtons btn = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(sText, sCtion, btn);
                Tb_Temperature_SetExternalTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the pre-edit text for the restore done by KeyDown and Leave.
        /// </summary>
        private void Tb_Temperature_SetExternalTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetExternalTemp.Text;
        }

        /// <summary>
        /// Bit 0x0020 of register 28 follows this radio button. CheckedChanged fires both when the
        /// button becomes checked and when it becomes unchecked, so selecting a sibling button
        /// clears the bit while allowwrite is true.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarityDO2_NO_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarityDO2_NO.Checked)
                {
                    SetMaskValue(0x0020, 0x0020, 28);
                }
                else
                {
                    SetMaskValue(0x0020, 0x0000, 28);
                }
            }
        }

        /// <summary>
        /// Disposes the components container only when called through Dispose rather than from a
        /// finalizer, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
