/*
 * Turns edits in the form's temperature, digital-input and manual-output controls into
 * SetMaskValue calls, each given a bit pattern, a value and a target number. Text-box handlers
 * parse the entry as a double in the current culture, check its range, then scale or shift it into
 * a 16-bit value. On bad input they show a message and put back the text held in the shared
 * lastvalue field, which the Enter handlers record on focus and each accepted write updates.
 * Combo-box and check-box handlers write only while allowwrite is true. Numeric writes run between
 * Monitor.Enter and Monitor.Exit on the form instance.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUC250 : Form
    {
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when the first test holds and the second fails, so it
                // accepts -200 < x <= 199.99: 150 passes, 250 fails both tests, -200 passes both.
                // Text that is not a number throws and lands in the catch below.
                if (((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                {

                    Monitor.Enter(this);
                    // The value is scaled by 100 and rounded to a short, then its bits are read as
                    // unsigned: 25.5 gives 2550, and -1.5 gives -150, which becomes 65386.
                    ushortvalue = unchecked((ushort)Convert.ToInt16(((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100.0))));
                    // 65535 spans all 16 bits, so the whole scaled value goes to target 35.
                    SetMaskValue(65535, ushortvalue, 35);
                    // Records the accepted text so a later invalid entry can revert to it.
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception) { MessageBox.Show("Only number (-199,99 -> +199,99)", "Only number (-199,99 -> +199,99)", MessageBoxButtons.OK); Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue; }
        }

        private void Cb_Inputs_DI1_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is written unless allowwrite is true, and text other than the two listed
            // options also writes nothing.
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_regulation.Text == "Regulation enable")
                {
                    // 256 is bit 8 of target 25. DI2 regulation uses bit 9 (512), and the DI1 and
                    // DI2 normal-state settings use bits 10 (1024) and 11 (2048) of the same
                    // target.
                    SetMaskValue(256, 256, 25);
                }

                if (Cb_Inputs_DI1_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(256, 0, 25);
                }
            }
        }

        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close")
                {
                    // Here "Normally close" passes 0 and "Normally open" passes the bit itself.
                    SetMaskValue(1024, 0, 25);
                }

                if (Cb_Inputs_DI1_NormalState.Text == "Normally open")
                {
                    SetMaskValue(1024, 1024, 25);
                }
            }
        }

        private void Cb_Inputs_DI2_regulation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_regulation.Text == "Regulation enable")
                {
                    SetMaskValue(512, 512, 25);
                }

                if (Cb_Inputs_DI2_regulation.Text == "Regulation disable")
                {
                    SetMaskValue(512, 0, 25);
                }
            }
        }

        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close")
                {
                    SetMaskValue(2048, 0, 25);
                }

                if (Cb_Inputs_DI2_NormalState.Text == "Normally open")
                {
                    SetMaskValue(2048, 2048, 25);
                }
            }
        }

        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverHeat.Checked)
                {
                    // Bit 1 (value 2) of target 9 is set, and the text box is forced to 100 so the
                    // low byte (mask 255) of target 10 gets 100 at once.
                    SetMaskValue(2, 2, 9);
                    Tb_Outputs_ManualOverHeat_Value.Text = "100";
                    Monitor.Enter(this);
                    ushort newvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
                    SetMaskValue(255, newvalue, 10);
                    lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Only the bit in target 9 is cleared; the byte last written to target 10
                    // stays as it was.
                    SetMaskValue(2, 0, 9);
                    
                }
            }
        }

        private void Tb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            // Saves the text on focus, giving the KeyDown and Leave handlers a value to restore on
            // invalid input.
            lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
            
        }

        private void Tb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return commits the entry; other keys pass through untouched.
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts -0.1 < x <= 100, so 100 passes and 101 fails; -0.05 passes and
                    // rounds to 0 below.
                    if (((Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text)) <= 100) ^ (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest integer and halves go to the even
                        // one: 42.6 gives 43 and 2.5 gives 2. The result fits in the low byte
                        // because of the range check.
                        ushort newvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
                        SetMaskValue(255, newvalue, 10);
                        lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception) { MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK); Tb_Outputs_ManualOverHeat_Value.Text = lastvalue; }
        }

        /// <summary>
        /// Repeats the Return path when focus leaves, so a value already confirmed with Return is
        /// written a second time.
        /// </summary>
        private void Tb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text)) <= 100) ^ (Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    ushort newvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverHeat_Value.Text));
                    SetMaskValue(255, newvalue, 10);
                    lastvalue = Tb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Tb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception) { MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK); Tb_Outputs_ManualOverHeat_Value.Text = lastvalue; }
        }

        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverCool.Checked)
                {
                    // Cooling uses bit 2 (value 4) of target 9, next to heating's bit 1.
                    SetMaskValue(4, 4, 9);
                    Tb_Outputs_ManualOverCool_Value.Text = "100";
                    Monitor.Enter(this);
                    // Shifting by 8 puts the value in the high byte: 100 << 8 = 25600 (0x6400).
                    // With mask 65280 (0xFF00), cooling and heating share target 10 without
                    // touching each other's byte.
                    ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(65280, newvalue, 10);
                    lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Clears only the cooling bit; the high byte of target 10 keeps its last
                    // value.
                    SetMaskValue(4, 0, 9);
                    

                }
            }
        }

        private void Tb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Outputs_ManualOverCool_Value.Text;

        }

        private void Tb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same -0.1 < x <= 100 range as the heating value, checked before the shift.
                    if (((Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text)) <= 100) ^ (Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                    {
                        Monitor.Enter(this);
                        ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                        SetMaskValue(65280, newvalue, 10);
                        lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception) { MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK); Tb_Outputs_ManualOverCool_Value.Text = lastvalue; }
        }

        private void Tb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                // On focus loss the same range check, shift and high-byte write run as on Return.
                if (((Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text)) <= 100) ^ (Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    ushort newvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(65280, newvalue, 10);
                    lastvalue = Tb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Tb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception) { MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK); Tb_Outputs_ManualOverCool_Value.Text = lastvalue; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components. base.Dispose runs in
            // every case, so the form's own handles are still released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
