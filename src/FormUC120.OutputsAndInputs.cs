/*
 * Event handlers for this form that check what the user enters in text boxes, a check box and
 * combo boxes, and pass each accepted value to SetMaskValue as a mask, a value and an index. The
 * numeric text boxes share one pattern: Enter copies the current text into lastvalue, then Return
 * in KeyDown or leaving the box parses the text, checks its range, scales it and writes it.
 * Rejected or unparsable text shows a message box and puts lastvalue back. The check box and combo
 * box handlers write only while allowwrite is true, turning fixed item texts into bit patterns.
 * The form's Dispose override is also here.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUC120 : Form
    {
        /// <summary>
        /// Commits the minimum temperature when focus leaves the box, using the same parse, check,
        /// scale and write steps as the maximum temperature handlers but with index 34.
        /// </summary>
        private void Tb_Temperature_MinUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when the first test holds and the second does not, so the
                // accepted range is above -200 and up to 199.99. For example, 25.5 gives true ^
                // false and is accepted, 250 gives false ^ false and is rejected, and -300 gives
                // true ^ true and is rejected.
                if ((Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text) <= -200))
                {
                    // Holds the form's monitor while the shared fields ushortvalue and lastvalue
                    // are set and SetMaskValue is called.
                    Monitor.Enter(this);
                    // The text is parsed using the current culture and scaled to hundredths.
                    // Convert.ToInt16 then rounds to the nearest whole number, and the unchecked
                    // cast keeps the two's-complement bits. For example, 25.5 becomes 2550, and
                    // -12.5 becomes -1250, which is stored as 64286.
                    ushortvalue = unchecked((ushort) Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MinUserSettingsTemp.Text)*100));
                    // Mask 65535 covers all 16 bits, so the whole value at index 34 is replaced.
                    SetMaskValue(65535L, ushortvalue, 34);
                    // Stores the accepted text, so a later rejected entry is restored to this
                    // value and not to an older one.
                    lastvalue = Tb_Temperature_MinUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // MessageBox.Show takes the message text first and the caption second. Both
                    // constants are the same, so the order makes no difference here.
                    const string Caption = "Only number (-199,99 -> +199,99)";
                    const string Text = "Only number (-199,99 -> +199,99)";
                    var Button = MessageBoxButtons.OK;
                    var Result = MessageBox.Show(Caption, Text, Button);
                    Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string Caption = "Only number (-199,99 -> +199,99)";
                const string Text = "Only number (-199,99 -> +199,99)";
                var Button = MessageBoxButtons.OK;
                var Result = MessageBox.Show(Caption, Text, Button);
                Tb_Temperature_MinUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text shown on entry, so a rejected edit can be undone.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
        }

        private void Tb_Temperature_MaxUserSettingsTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Return key commits the value. Any other key returns and leaves the text
                // as it is.
                if (e.KeyCode != Keys.Return) return;
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort) Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)*100));
                    // The maximum temperature goes to index 35, next to the minimum at 34, with
                    // the same scaling by 100.
                    SetMaskValue(65535L, ushortvalue, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string Caption = "Only number (-199,99 -> +199,99)";
                    const string Text = "Only number (-199,99 -> +199,99)";
                    var Button = MessageBoxButtons.OK;
                    var Result = MessageBox.Show(Caption, Text, Button);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string Caption = "Only number (-199,99 -> +199,99)";
                const string Text = "Only number (-199,99 -> +199,99)";
                var Button = MessageBoxButtons.OK;
                var Result = MessageBox.Show(Caption, Text, Button);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box also commits the value, so pressing Return and then leaving sends the
        /// same value a second time.
        /// </summary>
        private void Tb_Temperature_MaxUserSettingsTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort) Convert.ToInt16(Convert.ToDouble(Tb_Temperature_MaxUserSettingsTemp.Text)*100));
                    SetMaskValue(65535L, ushortvalue, 35);
                    lastvalue = Tb_Temperature_MaxUserSettingsTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string Caption = "Only number (-199,99 -> +199,99)";
                    const string Text = "Only number (-199,99 -> +199,99)";
                    var Button = MessageBoxButtons.OK;
                    var Result = MessageBox.Show(Caption, Text, Button);
                    Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string Caption = "Only number (-199,99 -> +199,99)";
                const string Text = "Only number (-199,99 -> +199,99)";
                var Button = MessageBoxButtons.OK;
                var Result = MessageBox.Show(Caption, Text, Button);
                Tb_Temperature_MaxUserSettingsTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Switches the manual overheat output on or off. Switching it on also resets the level box
        /// to 100 and writes that level.
        /// </summary>
        private void Tb_Outputs_ManualOverheat_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, changes to the check box are not written to SetMaskValue.
            if (allowwrite)
            {
                if (Tb_Outputs_ManualOverheat.Checked)
                {
                    // Mask 2 selects bit 1 at index 9; the value 2 sets that bit.
                    SetMaskValue(2L, 2, 9);
                    // Setting the text first lets the following lines parse it and store it in
                    // lastvalue, just as a typed entry would be.
                    Tb_Outputs_ManualOverheat_Value.Text = "100";
                    Monitor.Enter(this);
                    // "100" becomes 100, which fits in the 255 mask used for index 10.
                    var usvalue = (ushort) Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text));
                    SetMaskValue(255L, usvalue, 10);
                    lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // Only bit 1 at index 9 is cleared here. The level stored at index 10 is left
                    // unchanged.
                    SetMaskValue(2L, 0, 9);
                }
            }
        }

        private void Tb_Outputs_ManualOverheat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
        }

        private void Tb_Outputs_ManualOverheat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode != Keys.Return) return;
                // Accepts values above -0.1 and up to 100. For example, 50 gives true ^ false and
                // is accepted, while -1 gives true ^ true and 150 gives false ^ false, and both
                // are rejected.
                if ((Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) <= 100) ^
                    (Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    // Convert.ToInt64 rounds to the nearest whole number, with halves going to the
                    // even number. So 42.6 gives 43, 0.5 gives 0, and -0.05 gives 0. Every result
                    // from 0 to 100 fits in the low byte selected by mask 255.
                    var usvalue = (ushort) Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text));
                    SetMaskValue(255L, usvalue, 10);
                    lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string Caption = "Only number (0 -> 100)";
                    const string Text = "Only number (0 -> 100)";
                    var Button = MessageBoxButtons.OK;
                    var Result = MessageBox.Show(Caption, Text, Button);
                    Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string Caption = "Only number (0 -> 100)";
                const string Text = "Only number (0 -> 100)";
                var Button = MessageBoxButtons.OK;
                var Result = MessageBox.Show(Caption, Text, Button);
                Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// The Leave version of the level commit, with the same range and rounding as KeyDown.
        /// </summary>
        private void Tb_Outputs_ManualOverheat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) <= 100) ^
                    (Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text) <= -0.1))
                {
                    Monitor.Enter(this);
                    var usvalue = (ushort) Convert.ToInt64(Convert.ToDouble(Tb_Outputs_ManualOverheat_Value.Text));
                    SetMaskValue(255L, usvalue, 10);
                    lastvalue = Tb_Outputs_ManualOverheat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string Caption = "Only number (0 -> 100)";
                    const string Text = "Only number (0 -> 100)";
                    var Button = MessageBoxButtons.OK;
                    var Result = MessageBox.Show(Caption, Text, Button);
                    Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string Caption = "Only number (0 -> 100)";
                const string Text = "Only number (0 -> 100)";
                var Button = MessageBoxButtons.OK;
                var Result = MessageBox.Show(Caption, Text, Button);
                Tb_Outputs_ManualOverheat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Turns the parity choice into the low two bits at index 4: None is 0, Even is 1, Odd is
        /// 2. Any other text writes nothing.
        /// </summary>
        private void CbSerialPortSettingsParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbSerialPortSettingsParity.Text == "None")
                {
                    SetMaskValue(3L, 0, 4);
                }
                if (CbSerialPortSettingsParity.Text == "Even")
                {
                    SetMaskValue(3L, 1, 4);
                }
                if (CbSerialPortSettingsParity.Text == "Odd")
                {
                    SetMaskValue(3L, 2, 4);
                }
            }
        }

        /// <summary>
        /// Stop bits use mask 4, which is bit 2 at index 4. This does not overlap parity's mask 3,
        /// so the two settings use separate bits of the same index. One clears the bit and Two sets
        /// it.
        /// </summary>
        private void CbSerialPortSettingsStopBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbSerialPortSettingsStopBits.Text == "One")
                {
                    SetMaskValue(4L, 0, 4);
                }
                if (CbSerialPortSettingsStopBits.Text == "Two")
                {
                    SetMaskValue(4L, 4, 4);
                }
            }
        }

        /// <summary>
        /// Turns ReadingTimer off while the user is editing this box. Leave turns it back on, so no
        /// timer ticks happen during the edit.
        /// </summary>
        private void TbOutsideTemp_Enter(object sender, EventArgs e)
        {
            ReadingTimer.Enabled = false;
            lastvalue = TbOutsideTemp.Text;
        }

        private void TbOutsideTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Unlike Leave, this handler does not remove a "°C" suffix, so text that still has
                // one fails to parse and is restored to lastvalue.
                if (e.KeyCode != Keys.Return) return;
                if ((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbOutsideTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort) Convert.ToInt16(Convert.ToDouble(TbOutsideTemp.Text)*100));
                    SetMaskValue(65535L, ushortvalue, 21);
                    lastvalue = TbOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string Caption = "Only number (-199,99 -> +199,99)";
                    const string Text = "Only number (-199,99 -> +199,99)";
                    var Button = MessageBoxButtons.OK;
                    var Result = MessageBox.Show(Caption, Text, Button);
                    TbOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string Caption = "Only number (-199,99 -> +199,99)";
                const string Text = "Only number (-199,99 -> +199,99)";
                var Button = MessageBoxButtons.OK;
                var Result = MessageBox.Show(Caption, Text, Button);
                TbOutsideTemp.Text = lastvalue;
            }
        }

        private void TbOutsideTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                TbOutsideTemp.Text = TbOutsideTemp.Text.Replace("°C", "");
                if ((Convert.ToDouble(TbOutsideTemp.Text) <= 199.99) ^ (Convert.ToDouble(TbOutsideTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    ushortvalue = unchecked((ushort) Convert.ToInt16(Convert.ToDouble(TbOutsideTemp.Text)*100));
                    // The outside temperature is written to index 21 with the same scaling by 100
                    // and the same 16-bit mask as the user temperature limits.
                    SetMaskValue(65535L, ushortvalue, 21);
                    lastvalue = TbOutsideTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string Caption = "Only number (-199,99 -> +199,99)";
                    const string Text = "Only number (-199,99 -> +199,99)";
                    var Button = MessageBoxButtons.OK;
                    var Result = MessageBox.Show(Caption, Text, Button);
                    TbOutsideTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                const string Caption = "Only number (-199,99 -> +199,99)";
                const string Text = "Only number (-199,99 -> +199,99)";
                var Button = MessageBoxButtons.OK;
                var Result = MessageBox.Show(Caption, Text, Button);
                TbOutsideTemp.Text = lastvalue;
            }
            // This line comes after the try/catch, so the timer starts again after an accepted
            // value, a rejected value or a parse failure.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Passes the click straight to writealltoeeprom without any checks of its own.
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Sets bit 8 (mask 256) at index 25 for "Regulation enable" and clears it for "Regulation
        /// disable".
        /// </summary>
        private void CbInputsDI1regulationDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsDI1regulationDI1.Text == "Regulation enable")
                {
                    SetMaskValue(256L, 256, 25);
                }
                if (CbInputsDI1regulationDI1.Text == "Regulation disable")
                {
                    SetMaskValue(256L, 0, 25);
                }
            }
        }


        /// <summary>
        /// Uses bit 10 (mask 1024) at index 25, which is separate from the regulation bit 8.
        /// "Normally close" clears the bit and "Normally open" sets it.
        /// </summary>
        private void CbInputsNormalStateDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbInputsNormalStateDI1.Text == "Normally close")
                {
                    SetMaskValue(1024L, 0, 25);
                }
                if (CbInputsNormalStateDI1.Text == "Normally open")
                {
                    SetMaskValue(1024L, 1024, 25);
                }
            }
        }

        /// <summary>
        /// Disposes the designer's components container only when called with disposing true and
        /// the container exists, then lets the base Form release its own resources.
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
