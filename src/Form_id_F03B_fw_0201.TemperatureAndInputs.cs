/*
 * Checks and writes the form's temperature settings, digital input options, user edit permissions
 * and device clock to device registers through SetMaskValue. Each temperature text box follows one
 * pattern: Enter stores the current text, then Return or leaving the box parses the text, checks a
 * range, scales degrees to hundredths and writes one register index, while bad text shows a
 * message and puts the stored text back. The depression cooling box, the two user setting boxes
 * and SetValueFromControl all restore from lastvalue, while the two relative correction boxes keep
 * their own restore fields. Combo and check box handlers set or clear single bits of register
 * indexes 25 and 44, and TimeSynchronize packs clock fields as BCD into indexes 48 to 51 while the
 * reading timer is paused.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics.CodeAnalysis;

namespace Caldelio
{
    public partial class Form_id_F03B_fw_0201 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles Return in the depression cooling box: parse, range check, scale to hundredths,
        /// write register index 19, then remember the accepted text. Parse errors and out-of-range
        /// values end the same way, with a message box and the box text set back to lastvalue.
        /// </summary>
        private void TbSetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Any other key leaves the method without parsing, so partial text such as "-" or
                // "12," typed on the way to a number triggers no message.
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when the value is above -200 and at most 199.99. Above
                    // 199.99 both sides are false. At -200 or below both sides are true. Text that
                    // cannot be parsed throws, and the catch restores the previous text.
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
                    {
                        // The register write and the update of the restore value happen under a
                        // lock on the form.
                        Monitor.Enter(this);
                        // The value is sent in hundredths of a degree, so 21.5 becomes 2150 and
                        // -5.25 becomes -525. Convert.ToInt64 rounds to the nearest integer, and
                        // exact halves go to the even neighbour.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        SetMaskValue(0xffff, value, 19);
                        // lastvalue is shared by several text boxes. It is valid only because each
                        // box's Enter handler stores that box's text first.
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // The text is put back only after the modal box is closed. With text
                        // "250", both sides of the XOR are false and this branch runs.
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Runs when focus leaves the box and performs the same check, scaling and write to index
        /// 19 as the Return handler, so a value typed without pressing Return is still sent.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // Focus leaving the box sends the value again. Pressing Return and then leaving
                // writes the same value twice.
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    // Same scaling as the Return path: 199.99 * 100 is not exact in double, but
                    // Convert.ToInt64 rounds the product to 19999.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    SetMaskValue(0xffff, value, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Leaving the box with text "-250" makes both sides of the XOR true, so this
                    // message runs and the previous text comes back.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Stores the text on entry so that a rejected entry can be put back.
        /// </summary>
        private void TbSetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }
        /// <summary>
        /// Handles Return in the minimum relative correction box. Accepted values are written to
        /// register index 32 as a positive count of hundredths, and the box's own field
        /// valueminreltempcorr is used for restoring.
        /// </summary>
        private void TbMinRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range is above -200 and at most 0. Zero is accepted. Positive values
                    // make the left side false and are rejected.
                    if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                    {
                        // The lock is held across the write to index 32 and the update of the
                        // restore field.
                        Monitor.Enter(this);
                        // Multiplying by -100 stores the magnitude in hundredths. An entry of -1.5
                        // is written as 150.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
                        // Examples: 0 is written as 0, -0.5 as 50 and -199.99 as 19999.
                        SetMaskValue(0xffff, value, 32);
                        // This box restores to its own variable, valueminreltempcorr, not to the
                        // shared lastvalue.
                        valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Reached for any positive entry such as "0.5", where the left side of the
                        // XOR is false and the right side is false.
                        string message = "Only number (-199,99 -> 0)";
                        string caption = "Only number (-199,99 -> 0)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                    }
                }
            }
            catch
            {
                // Unparsable text restores valueminreltempcorr, which the Enter handler of this
                // box filled.
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        /// <summary>
        /// Leaving the box repeats the Return path: same range, same sign flip and the same write
        /// to index 32.
        /// </summary>
        private void TbMinRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Sample checks: -200 is rejected because both sides are true, -199.99 and 0 are
                // accepted, and 0.01 is rejected.
                if ((Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= 0) ^ (Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) <= -200))
                {
                    Monitor.Enter(this);
                    // -12.34 * -100 gives 1234, which is sent to index 32.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinRelativeTempCorrection.Text) * (-100));
                    SetMaskValue(0xffff, value, 32);
                    valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> 0)";
                    string caption = "Only number (-199,99 -> 0)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // The restore uses the field set on Enter or by the last accepted write in
                    // this box.
                    Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
                }
            }
            catch
            {
                string message = "Only number (-199,99 -> 0)";
                string caption = "Only number (-199,99 -> 0)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinRelativeTempCorrection.Text = valueminreltempcorr;
            }
        }
        /// <summary>
        /// Saves the text on entry into valueminreltempcorr. A rejected entry in this box is
        /// restored from here, independent of the other boxes.
        /// </summary>
        private void TbMinRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
        }
        /// <summary>
        /// Handles Return in the maximum relative correction box. It accepts 0 to 199.99, writes
        /// the value in hundredths to register index 33, and restores from valuemaxreltempcorr.
        /// </summary>
        private void TbMaxRelativeTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The range is 0 to 199.99.
                    if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                    {
                        // The lock covers the write and the update of valuemaxreltempcorr as one
                        // step.
                        Monitor.Enter(this);
                        // 2.5 is written as 250.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                        SetMaskValue(0xffff, value, 33);
                        // This box restores to its own variable, valuemaxreltempcorr.
                        valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // For "200", both comparisons are false; for "-1", both are true. Either
                        // way the XOR is false and this message is shown.
                        string message = "Only number (0 -> 199,99)";
                        string caption = "Only number (0 -> 199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;    
                    }
                }
            }
            catch
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;    
            }
        }
        /// <summary>
        /// Leaving the box writes index 33 again with the same rule as the Return handler.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                // Here the lower bound uses a strict < 0, unlike the <= -200 used elsewhere, so 0
                // is the smallest accepted value and -0.01 is rejected.
                if ((Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) < 0))
                {
                    Monitor.Enter(this);
                    // 199.99 becomes 19999 and 0 becomes 0 after scaling and rounding.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxRelativeTempCorrection.Text) * 100);
                    SetMaskValue(0xffff, value, 33);
                    valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 199,99)";
                    string caption = "Only number (0 -> 199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;    
                }
            }
            catch
            {
                string message = "Only number (0 -> 199,99)";
                string caption = "Only number (0 -> 199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxRelativeTempCorrection.Text = valuemaxreltempcorr;    
            }
        }
        /// <summary>
        /// Saves the text on entry into valuemaxreltempcorr so that a rejected entry in this box
        /// can be restored.
        /// </summary>
        private void TbMaxRelativeTempCorrection_Enter(object sender, System.EventArgs e)
        {
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
        }
        /// <summary>
        /// Handles Return in the minimum user setting box. It uses the same range and scaling as
        /// the depression cooling box, but writes register index 34 and restores from the shared
        /// lastvalue.
        /// </summary>
        private void TbMinUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // -199.99 and 199.99 are accepted; -200 and 200 are rejected.
                    if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                        // Register index 34 holds the lower limit of the user set range and index
                        // 35 holds the upper limit. No check here keeps the minimum below the
                        // maximum.
                        SetMaskValue(0xffff, value, 34);
                        // The accepted text becomes the restore value for the next rejection, as
                        // long as no other box's Enter handler overwrites lastvalue first.
                        lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        // The restored text is whatever lastvalue holds, which is normally this
                        // box's text stored by TbMinUserSettingsTemp_Enter.
                        Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leaving the box writes index 34 with the same checks as the Return path.
        /// </summary>
        private void TbMinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    // -5.25 becomes -525 before the write. How the negative long is fitted into
                    // the 0xffff mask is decided inside SetMaskValue.
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) * 100);
                    SetMaskValue(0xffff, value, 34);
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Stores this box's text in the shared lastvalue. It must run before an edit in this box,
        /// so that a rejection restores this box's own text and not another box's.
        /// </summary>
        private void TbMinUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
        }
        /// <summary>
        /// Handles Return in the maximum user setting box. It writes register index 35 with the
        /// same range and scaling as the minimum box, and no check compares it with index 34.
        /// </summary>
        private void TbMaxUserSettingsTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        // 21.5 is written as 2150.
                        long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                        SetMaskValue(0xffff, value, 35);
                        lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                    }
                }
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leaving the box writes index 35 again with the same rules.
        /// </summary>
        private void TbMaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // The same XOR range test as the other full-range boxes: values from just above
                // -200 to 199.99 pass.
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) * 100);
                    SetMaskValue(0xffff, value, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Stores this box's text in the shared lastvalue when focus arrives.
        /// </summary>
        private void TbMaxUserSettingsTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }
        /// <summary>
        /// Combo and check box handlers write only while allowwrite is set. When it is clear,
        /// changing the control sends nothing.
        /// </summary>
        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // While allowwrite is false, changes to this combo box send nothing.
            if (allowwrite)
            {
                // Register index 25 bit 8 (0x100) carries DI1 regulation. Only the two listed
                // texts write. Any other text leaves the bit unchanged.
                if (CbInputsDI1regulationDI1.Text == "Regulation enable")
                {
                    // Mask 0x100 with value 0x100 sets only bit 8, and value 0 with the same mask
                    // clears it, so the other bits of index 25 are left to SetMaskValue to keep.
                    SetMaskValue(0x100, 0x100, 25);
                }
                // The two tests are separate ifs, not else-if. The texts cannot both match, so at
                // most one write happens per change.
                if (CbInputsDI1regulationDI1.Text == "Regulation disable")
                {
                    SetMaskValue(0x100, 0, 25);
                }
            }
        }
        /// <summary>
        /// Same pattern as the DI1 regulation handler, but on bit 9 of register index 25.
        /// </summary>
        private void CbInputsDI1regulationDI2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsDI1regulationDI2.Text == "Regulation enable")
                {
                    // Bit 9 (0x200) of register index 25 carries DI2 regulation.
                    SetMaskValue(0x200, 0x200, 25);
                }
                if (CbInputsDI1regulationDI2.Text == "Regulation disable")
                {
                    SetMaskValue(0x200, 0, 25);
                }
            }
        }
        /// <summary>
        /// Maps the DI1 normal state text to bit 10 of register index 25. Any other text writes
        /// nothing.
        /// </summary>
        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsNormalStateDI1.Text == "Normally close")
                {
                    // Bit 10 (0x400) of register index 25 is 0 for normally closed and 1 for
                    // normally open on DI1.
                    SetMaskValue(0x400, 0, 25);
                }
                if (CbInputsNormalStateDI1.Text == "Normally open")
                {
                    // "Normally open" sets the bit, giving 0x400 under mask 0x400.
                    SetMaskValue(0x400, 0x400, 25);
                }
            }
        }
        /// <summary>
        /// Same mapping as the DI1 normal state handler, but on bit 11.
        /// </summary>
        private void CbInputsNormalStateDI2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsNormalStateDI2.Text == "Normally close")
                {
                    // Bit 11 (0x800) of register index 25 plays the same role for DI2.
                    SetMaskValue(0x800, 0, 25);
                }
                if (CbInputsNormalStateDI2.Text == "Normally open")
                {
                    SetMaskValue(0x800, 0x800, 25);
                }
            }
        }
        /// <summary>
        /// Register index 44 is a bit field of user edit permissions. These handlers use bits 0 to
        /// 8 and bit 10. Bit 9 (0x200) is never written from this form.
        /// </summary>
        private void ChbEditModesTempCorrection_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checked sets the check box's bit in register index 44 and unchecked clears it.
            // Nothing is sent while allowwrite is false.
            if (allowwrite)
            {
                if (Chb_EditModes_TempCorrection.Checked)
                {
                    SetMaskValue(0x1, 0x1, 44);
                }
                else
                {
                    SetMaskValue(0x1, 0x0, 44);
                }
            }
        }
        /// <summary>
        /// Day temperature permission uses bit 1 (0x2) of index 44.
        /// </summary>
        private void ChbEditModesDayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DayTemp.Checked)
                {
                    SetMaskValue(0x2, 0x2, 44);
                }
                else
                {
                    SetMaskValue(0x2, 0x0, 44);
                }
            }
        }
        /// <summary>
        /// Night temperature permission uses bit 2 (0x4).
        /// </summary>
        private void ChbEditModesNightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_NightTemp.Checked)
                {
                    SetMaskValue(0x4, 0x4, 44);
                }
                else
                {
                    SetMaskValue(0x4, 0x0, 44);
                }
            }
        }
        /// <summary>
        /// Depression temperature permission uses bit 3 (0x8).
        /// </summary>
        private void ChbEditModesDepressTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_DepressTemp.Checked)
                {
                    SetMaskValue(0x8, 0x8, 44);
                }
                else
                {
                    SetMaskValue(0x8, 0x0, 44);
                }
            }
        }
        /// <summary>
        /// Cooling day temperature permission uses bit 4 (0x10).
        /// </summary>
        private void ChbEditModesCoolingDayTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDayTemp.Checked)
                {
                    SetMaskValue(0x10, 0x10, 44);
                }
                else
                {
                    SetMaskValue(0x10, 0x0, 44);
                }
            }
        }
        /// <summary>
        /// Cooling night temperature permission uses bit 5 (0x20).
        /// </summary>
        private void ChbEditModesCoolingNightTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingNightTemp.Checked)
                {
                    SetMaskValue(0x20, 0x20, 44);
                }
                else
                {
                    SetMaskValue(0x20, 0x0, 44);
                }
            }
        }
        /// <summary>
        /// Cooling depression temperature permission uses bit 6 (0x40).
        /// </summary>
        private void ChbEditModesCoolingDepressTemp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_CoolingDepressTemp.Checked)
                {
                    SetMaskValue(0x40, 0x40, 44);
                }
                else
                {
                    SetMaskValue(0x40, 0x0, 44);
                }
            }
        }
        /// <summary>
        /// Time edit permission uses bit 7 (0x80).
        /// </summary>
        private void ChbEditModesTime_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_Time.Checked)
                {
                    SetMaskValue(0x80, 0x80, 44);
                }
                else
                {
                    SetMaskValue(0x80, 0x0, 44);
                }
            }
        }
        /// <summary>
        /// Presence mode permission uses bit 8 (0x100).
        /// </summary>
        private void ChbEditModesPresenceMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_PresenceMode.Checked)
                {
                    SetMaskValue(0x100, 0x100, 44);
                }
                else
                {
                    SetMaskValue(0x100, 0x0, 44);
                }
            }
        }
        /// <summary>
        /// Time program permission uses bit 10 (0x400), so the bits used go from 0 to 8 and then
        /// jump to 10.
        /// </summary>
        private void ChbEditModesTimeProgram_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_EditModes_TimeProgram.Checked)
                {
                    SetMaskValue(0x400, 0x400, 44);
                }
                else
                {
                    SetMaskValue(0x400, 0x0, 44);
                }
            }
        }
        /// <summary>
        /// reg is one-based, so index reg-1 is written. pos selects the byte: "MSB" writes the high
        /// byte, "LSB" the low byte, and any other text writes the whole word. min and max are
        /// inclusive.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max)
        {
            // Unlike the temperature boxes, no scaling by 100 is applied here: the typed number is
            // written as a plain integer.
            try
            {
                // The range test uses the double before rounding. With min 0 and max 59, 58.6
                // passes and is rounded to 59, while 59.2 fails.
                double RX = Convert.ToDouble(control.Text);
                if ((RX >= min) && (RX <= max))
                {
                    // The comparison is case-sensitive, so "msb" or "lsb" fall through to the
                    // whole-word write.
                    if (pos == "MSB")
                    {
                        // For the high byte the value is shifted up, so 5 becomes 0x0500 under
                        // mask 0xFF00.
                        ushortvalue = (ushort)(Convert.ToInt64(RX) << 8);
                        // The cast keeps only the low 16 bits, so for 300 the shift gives 0x12C00,
                        // the cast gives 0x2C00, and 0x2C is what reaches the high byte.
                        SetMaskValue(0xff00, ushortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        // The cast to ushort keeps only the low 16 bits. A negative value wraps,
                        // so -1 becomes 0xFFFF before the mask is applied.
                        ushortvalue = (ushort)Convert.ToInt64(RX);
                        // For 300 the cast gives 0x012C, and under mask 0xFF only 0x2C is kept.
                        SetMaskValue(0xff, ushortvalue, reg - 1);
                    }
                    else
                    {
                        // The whole-word case keeps all 16 bits: 1000 is written as 0x03E8.
                        ushortvalue = (ushort)Convert.ToInt64(RX);
                        SetMaskValue(0xffff, ushortvalue, reg - 1);
                    }
                    // On success the accepted text becomes the value that a later rejection
                    // restores.
                    lastvalue = control.Text;
                }
                else
                {
                    // The message is built from the actual bounds, for example "Only number (0 ->
                    // 59)".
                    string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // The restore uses the shared lastvalue, which the caller's Enter handling
                    // must have filled with this control's text.
                    control.Text = lastvalue;
                }
            }
            catch
            {
                string message = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                control.Text = lastvalue;
            }
        }
        /// <summary>
        /// Sets the device clock, either from the PC clock or from the values typed into the
        /// synchronize fields. Every time field is packed as BCD, with one decimal digit per
        /// nibble. Each data write is preceded by SetMaskValue(1, 1, 2), which sets bit 0 of
        /// register index 2. A pause follows each write. The method runs on the UI thread, so the
        /// form stays unresponsive for 1.2 s in PC mode and 2 s in manual mode. Convert.ToInt16
        /// throws on non-numeric text, caught below with a message. The button and the reading timer
        /// are re-enabled in the finally block, also after an exception.
        /// </summary>
        private void TimeSynchronize()
        {
            // Disable button until synchronization ends
            BtSynchronize.Enabled = false;
            // Disable reading timer
            ReadingTimer.Enabled = false;
            // Reload screen
            this.Refresh();
            // Both modes are inside the try block, so a parse failure in manual mode still reaches
            // the finally block.
            try
            {

            // If selected sync with PC
            if (ChbSynchronizePCTime.Checked)
            {
                //Converting day string format to number
                if (DateTime.Now.DayOfWeek.ToString() == "Monday")
                {
                    // Days are numbered from Monday = 1 to Sunday = 7. DayOfWeek.ToString()
                    // returns the English enum name whatever the culture, so one branch always
                    // matches here.
                    den = 1;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday")
                {
                    den = 2;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday")
                {
                    den = 3;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday")
                {
                    den = 4;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday")
                {
                    den = 5;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday")
                {
                    den = 6;
                }
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday")
                {
                    den = 7;
                }
                //Registers minutes and seconds
                DateTime next = DateTime.Now.AddSeconds(1);
                // Minutes and seconds come from one second after now. At 12:37:04 the fields are
                // 37 and 05, giving (3 << 12) + (7 << 8) + (0 << 4) + 5 = 0x3705.
                long value = ((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + (next.Second % 10);
                // Bit 0 of index 2 is set again before every data register, not once for the whole
                // sequence.
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, value, 48);
                // The pause gives the device time between consecutive register writes.
                Thread.Sleep(300);
                //Registers day and hours
                value = (den << 8) + ((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10);
                // The value just built has den in the high byte and the BCD hour in the low byte.
                // Wednesday at hour 14 gives (3 << 8) + (1 << 4) + 4 = 0x0314.
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, value, 49);
                Thread.Sleep(300);
                //Register year (lsb)
                value = ((DateTime.Now.Year - 2000) / 10 << 4) + (DateTime.Now.Year - 2000) % 10;
                // The year is reduced to its last two digits as BCD: a year of 2000 + 47 gives (4
                // << 4) + 7 = 0x47.
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, value, 51);
                Thread.Sleep(300);
                //Registers month and daynumber
                value = ((DateTime.Now.Month / 10) << 12) + (DateTime.Now.Month % 10 << 8) + ((DateTime.Now.Day / 10 << 4) + DateTime.Now.Day % 10);
                // In PC mode, index 51 (year) is written before index 50 (month and day). Month 11
                // and day 3 give (1 << 12) + (1 << 8) + (0 << 4) + 3 = 0x1103.
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, value, 50);
                Thread.Sleep(300);
            }
            else
            {
                //Registers minutes and seconds
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // The typed seconds get one added, and TimeSpan carries any overflow into minutes:
                // 12 minutes and 59 seconds become 13 minutes 0 seconds and are sent as 0x1300.
                long value = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);
                // In manual mode, minutes and seconds go to index 48 before the day name is read,
                // so they are already written if a later field fails to parse.
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, value, 48);
                Thread.Sleep(300);
                //Converting day string format to number
                if (CbSynchronizeDay.Text == "Monday")
                {
                    // If the combo box text matches none of the seven names, den keeps the value
                    // from the previous call and that day is sent.
                    den = 1;
                }
                else if (CbSynchronizeDay.Text == "Tuesday")
                {
                    den = 2;
                }
                else if (CbSynchronizeDay.Text == "Wednesday")
                {
                    den = 3;
                }
                else if (CbSynchronizeDay.Text == "Thursday")
                {
                    den = 4;
                }
                else if (CbSynchronizeDay.Text == "Friday")
                {
                    den = 5;
                }
                else if (CbSynchronizeDay.Text == "Saturday")
                {
                    den = 6;
                }
                else if (CbSynchronizeDay.Text == "Sunday")
                {
                    den = 7;
                }
                //Registers day and hours
                value = (den << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                // The typed hour is split into tens and units: 9 gives (0 << 4) + 9, and with
                // Friday, (5 << 8) + 9 = 0x0509.
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, value, 49);
                // In manual mode the pauses after indexes 49, 50 and 51 are 500 ms, compared with
                // 300 ms in PC mode.
                Thread.Sleep(500);
                //Registers month and daynumber
                value = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10 << 4) + Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
                // Manual mode writes index 50 before index 51, the reverse of PC mode. The month
                // is packed into the high byte and the day number into the low byte, both as BCD.
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, value, 50);
                Thread.Sleep(500);
                //Register year (lsb)
                value = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + (Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10;
                // A typed year of 2000 + 47 gives 47, packed as (4 << 4) + 7 = 0x47.
                SetMaskValue(1, 1, 2);
                SetMaskValue(0xffff, value, 51);
                Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // Convert.ToInt16 throws a FormatException for empty or non-numeric text.
                // Registers written before the failing field keep their new values.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                // Convert.ToInt16 throws an OverflowException for numbers outside -32768 to 32767,
                // such as "40000". The same message is shown, and earlier writes stay in place.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // The button and the reading timer are turned back on after the four registers,
                // also when a write throws.
                BtSynchronize.Enabled = true;
                // Enable timers
                ReadingTimer.Enabled = true;
            }
        }
    }
}
