/*
 * Turns user edits on a device settings form into writes: selection, check box and radio button
 * handlers set bit fields through SetMaskValue, while text box handlers parse a number, scale it,
 * and write it through SetValue, SetMaskValue or SetValueFromControl to a numbered target. The
 * selection handlers write only while allowwrite is set. Most text boxes follow one pattern: the
 * Enter handler saves the current text in the shared lastvalue field, then the Return key or the
 * Leave event parses and range-tests the text and writes it under a lock on the form, and bad
 * input brings up a message box and puts lastvalue back. Several targets hold more than one
 * setting, so masked writes touch only their own bits.
 */
#pragma warning disable 1591

namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
   
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormUIxxxBL_fw_0216 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Maps the chosen text to a two-bit field in bits 8 and 9 (mask 768 = 0x0300) of target 5:
        /// Remote 0, CO2stat 1, Thermostat 2 and Hygrostat 3.
        /// </summary>
        void Cb_CO2_DO1settings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Text is compared, not SelectedIndex, so the mapping follows the displayed
                // strings exactly, including case. Text matching none of the four writes nothing.
                if (Cb_CO2_DO1settings.Text == "Remote") { SetMaskValue(768, 0x0000, 5); }
                else if (Cb_CO2_DO1settings.Text == "CO2stat") { SetMaskValue(768, 0x0100, 5); }
                else if (Cb_CO2_DO1settings.Text == "Thermostat") { SetMaskValue(768, 0x0200, 5); }
                else if (Cb_CO2_DO1settings.Text == "Hygrostat") { SetMaskValue(768, 0x0300, 5); }
            }
        }
        /// <summary>
        /// The four TPG radio buttons share bits 2 (0x0004) and 3 (0x0008) of target 22: Off clears
        /// both, Presence sets only bit 2, DayNight sets only bit 3, and Analog sets both. Each
        /// handler acts only for the button that became checked, so the event raised for the button
        /// being unchecked writes nothing.
        /// </summary>
        void Rb_TPG_Off_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Two separate masked writes are made, one per bit, so both bits end up in the
                // state chosen for Off.
                if (Rb_TPG_Off.Checked) { SetMaskValue(0x0004, 0x0000, 22); SetMaskValue(0x008, 0x0000, 22); }
            }
        }
        void Rb_TPG_Presence_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_Presence.Checked) { SetMaskValue(0x0004, (ushort)0x0004, 22); SetMaskValue(0x008, 0x0000, 22); }
            }
        }
        void Rb_TPG_DayNight_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_TPG_DayNight.Checked) { SetMaskValue(0x0004, 0x0000, 22); SetMaskValue(0x008, (ushort)0x0008, 22); }
            }
        }
        void Rb_TPG_Analog_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // A single write with mask 0x000C sets both bits at once.
                if (Rb_TPG_Analog.Checked) { SetMaskValue(0x000C, (ushort)0x000C, 22); }
            }
        }
        /// <summary>
        /// On Return, parses the text as a double, accepts it only when it is above 0 and at most
        /// 655, and writes it times 100 as a whole number to target 46, so 12.34 becomes 1234. The
        /// Leave handler repeats the same steps, so pressing Return and then leaving the box writes
        /// the value twice.
        /// </summary>
        void TbTPGMinTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_TPG_MinTime.Text) <= 655) ^ (Convert.ToDouble(Tb_TPG_MinTime.Text) <= 0))//check if value in correct range
                    {
                        // The form itself is the lock object. lastvalue is updated inside the
                        // lock, so a later rejected entry restores the value just written.
                        Monitor.Enter(this);
                        SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text) * 100), 46);
                        lastvalue = Tb_TPG_MinTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 655)";
                        string caption = "Only number (0 -> 655)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Restores the text saved by the most recent Enter handler. lastvalue is
                        // one field shared by every box, so this relies on Enter having run for
                        // this box first.
                        Tb_TPG_MinTime.Text = lastvalue;
                    }
                }
            }
            catch
            {
                // Parse failures, such as empty or non-numeric text, land here and get the same
                // message and restore as an out-of-range value.
                string message = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_TPG_MinTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Applies the same validation and write as the Return path, triggered when focus leaves
        /// the box, so the value is checked even if Return was never pressed.
        /// </summary>
        void TbTPGMinTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_TPG_MinTime.Text) <= 655) ^ (Convert.ToDouble(Tb_TPG_MinTime.Text) <= 0))//check if value in correct range
                {
                    Monitor.Enter(this);
                    SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text) * 100), 46);
                    lastvalue = Tb_TPG_MinTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 655)";
                    string caption = "Only number (0 -> 655)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_TPG_MinTime.Text = lastvalue;
                }
            }
            catch
            {
                string message = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_TPG_MinTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the text on entry so that a rejected edit can restore it.
        /// </summary>
        void TbTPGMinTime_Enter(object sender, EventArgs e) { lastvalue = Tb_TPG_MinTime.Text; }
        /// <summary>
        /// Uses the same scheme and range as the minimum time box, with the scaled value written to
        /// target 47.
        /// </summary>
        void TbTPGMaxTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655) ^ (Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 0))//check if value in correct range
                    {
                        Monitor.Enter(this);
                        SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text) * 100), 47);
                        lastvalue = Tb_TPG_MaxTime.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 655)";
                        string caption = "Only number (0 -> 655)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_TPG_MaxTime.Text = lastvalue;
                    }
                }
            }
            catch
            {
                string message = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_TPG_MaxTime.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart of the Return handler above, writing the value times 100 to target 47.
        /// </summary>
        void TbTPGMaxTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655) ^ (Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 0))//check if value in correct range
                {
                    Monitor.Enter(this);
                    SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text) * 100), 47);
                    lastvalue = Tb_TPG_MinTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 655)";
                    string caption = "Only number (0 -> 655)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_TPG_MaxTime.Text = lastvalue;
                }
            }
            catch
            {
                string message = "Only number (0 -> 655)";
                string caption = "Only number (0 -> 655)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_TPG_MaxTime.Text = lastvalue;
            }
        }
        void TbTPGMaxTime_Enter(object sender, EventArgs e) { lastvalue = Tb_TPG_MaxTime.Text; }
        /// <summary>
        /// Accepts 0 &lt; v &lt;= 2.55, scales it by 100 and shifts it into the high byte of target
        /// 59 through mask 0xff00, leaving the low byte to other settings. For example, 1.5 gives
        /// 150, and shifted left by 8 this is 38400 (0x9600).
        /// </summary>
        void TbTPGTimeStep_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55) ^ (Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 0))//check if value in correct range
                    {
                        Monitor.Enter(this);
                        // The upper bound of 2.55 keeps the scaled value within 255, so it fits
                        // the single byte it is shifted into.
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text) * 100) << 8);
                        SetMaskValue(0xff00, value, 59);
                        lastvalue = Tb_TPG_TimeStep.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2,55)";
                        string caption = "Only number (0 -> 2,55)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_TPG_TimeStep.Text = lastvalue;
                    }
                }
            }
            catch
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_TPG_TimeStep.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart of the Return handler, with the same range and the same high-byte
        /// write to target 59.
        /// </summary>
        void TbTPGTimeStep_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55) ^ (Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 0))//check if value in correct range
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text) * 100) << 8);
                    SetMaskValue(0xff00, value, 59);
                    lastvalue = Tb_TPG_TimeStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2,55)";
                    string caption = "Only number (0 -> 2,55)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_TPG_TimeStep.Text = lastvalue;
                }
            }
            catch
            {
                string message = "Only number (0 -> 2,55)";
                string caption = "Only number (0 -> 2,55)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_TPG_TimeStep.Text = lastvalue;
            }
        }
        void TbTPGTimeStep_Enter(object sender, EventArgs e) { lastvalue = Tb_TPG_TimeStep.Text; }
        void TbTPGTimeDecPlaces_Leave(object sender, EventArgs e)
        {
            try
            {
                // Both bounds, 0 and 2, are tested here. The value is truncated toward a whole
                // number and written to the low byte of register 55.
                if ((Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0))//check if value in correct range
                {
                    Monitor.Enter(this);
                    short value = (short)Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));
                    // Mask 0x00ff limits the write to the low byte. The accepted value is at most
                    // 2, so nothing reaches the high byte that the step minutes boxes use.
                    SetMaskValue(0x00ff, value, 55);
                    lastvalue = Tb_TPG_TimeDecPlaces.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 2)";
                    string caption = "Only number (0 -> 2)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_TPG_TimeDecPlaces.Text = lastvalue;
                }
            }
            catch
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_TPG_TimeDecPlaces.Text = lastvalue;
            }
        }
        /// <summary>
        /// Return-key counterpart of the Leave handler above, with the same 0 to 2 range and the
        /// same low-byte write to target 55.
        /// </summary>
        void TbTPGTimeDecPlaces_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0)//check if value in correct range
                    {
                        Monitor.Enter(this);
                        short value = (short)Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));
                        SetMaskValue(0x00ff, value, 55);
                        lastvalue = Tb_TPG_TimeDecPlaces.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_TPG_TimeDecPlaces.Text = lastvalue;
                    }
                }
            }
            catch
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_TPG_TimeDecPlaces.Text = lastvalue;
            }
        }
        void TbTPGTimeDecPlaces_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_TPG_TimeDecPlaces.Text;
        }
        void TPG_Step_Minutes_Enter(object sender, EventArgs e)
        {
            lastvalue = TPG_Step_Minutes.Text;
        }
        /// <summary>
        /// Accepts 0 &lt; v &lt;= 255 and shifts the whole-number value into the high byte of
        /// target 55, so 30 becomes 7680 (0x1E00). Convert.ToInt64 rounds fractional input to a
        /// whole number before the shift.
        /// </summary>
        void TPG_Step_Minutes_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(TPG_Step_Minutes.Text) <= 255) ^ (Convert.ToDouble(TPG_Step_Minutes.Text) <= 0))//check if value in correct range
                    {
                        Monitor.Enter(this);
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) << 8);
                        // The masked write sets only the high byte of register 55. The decimal
                        // places box sets only the low byte.
                        SetMaskValue(0xff00, value, 55);
                        lastvalue = TPG_Step_Minutes.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        TPG_Step_Minutes.Text = lastvalue;
                    }
                }
            }
            catch
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TPG_Step_Minutes.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart with the same range and the same high-byte write.
        /// </summary>
        void TPG_Step_Minutes_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TPG_Step_Minutes.Text) <= 255) ^ (Convert.ToDouble(TPG_Step_Minutes.Text) <= 0))//check if value in correct range
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) << 8);
                    SetMaskValue(0xff00, value, 55);
                    lastvalue = TPG_Step_Minutes.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TPG_Step_Minutes.Text = lastvalue;
                }
            }
            catch
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TPG_Step_Minutes.Text = lastvalue;
            }
        }
        void BtTimeSchedule_Click(object sender, EventArgs e)
        {
            TimeSchedule();
        }
        /// <summary>
        /// The backlight selectors each own one bit of target 208: mode bit 0, LCD bit 1, knob bit
        /// 2 and afterglow bit 3. Mode writes only for index 0 or 1, so any other index, including
        /// -1 when nothing is selected, leaves the bit alone.
        /// </summary>
        void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Mode.SelectedIndex == 0) { SetMaskValue(0x0001, 0x0000, 208); }
                if (Cb_Backlight_Mode.SelectedIndex == 1) { SetMaskValue(0x0001, 0x0001, 208); }
            }
        }
        /// <summary>
        /// Index 0 clears bit 1, and every other index sets it, including -1 when the selection is
        /// cleared.
        /// </summary>
        void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_LCD.SelectedIndex == 0) { SetMaskValue(0x0002, 0x0000, 208); }
                else { SetMaskValue(0x0002, (ushort)0x0002, 208); }
            }
        }
        /// <summary>
        /// Follows the same rule as the LCD selector, applied to bit 2.
        /// </summary>
        void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Knob.SelectedIndex == 0) { SetMaskValue(0x0004, 0x0000, 208); }
                else { SetMaskValue(0x0004, (ushort)0x0004, 208); }
            }
        }
        /// <summary>
        /// These Enter handlers save text into lastvalue like the others. The writes for the
        /// intensity and afterglow boxes go through SetValueFromControl.
        /// </summary>
        void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e) { lastvalue = Tb_Backlight_LCDIntensityHight.Text; }
        void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e) { lastvalue = Tb_Backlight_LCDIntensityLow.Text; }
        void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e) { lastvalue = Tb_Backlight_LCDAfterglow.Text; }
        void Tb_Backlight_KNOBIntensityHight_Enter(object sender, EventArgs e) { lastvalue = Tb_Backlight_KNOBIntensityHight.Text; }
        void Tb_Backlight_KNOBIntensityLow_Enter(object sender, EventArgs e) { lastvalue = Tb_Backlight_KNOBIntensityLow.Text; }
        void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e) { lastvalue = Tb_Backlight_KNOBAfterglow.Text; }
        /// <summary>
        /// LCD high and low intensity share target 210 and are told apart by the "LSB" and "MSB"
        /// arguments. Each call passes 0 and 100 as its last two arguments.
        /// </summary>
        void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Return) { SetValueFromControl(Tb_Backlight_LCDIntensityHight, 210, "LSB", 0, 100); } }
        void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Pulses the DI2 bit (512 = 0x0200) of target latchenable: it clears the bit, waits 100
        /// ms, then sets it again. Thread.Sleep runs on the UI thread, so the form does not respond
        /// during the pause.
        /// </summary>
        void Bt_Digital_DI2Clear_Click_1(object sender, EventArgs e)
        {
            SetMaskValue(512, 0x0000, latchenable);
            System.Threading.Thread.Sleep(100);
            SetMaskValue(512, (ushort)512, latchenable);
        }

        /// <summary>
        /// Each relay button passes its relay number, 1 or 2, to SetRelayValue.
        /// </summary>
        void BTRelay1_Click_1(object sender, EventArgs e)
        {
            SetRelayValue(1);
        }
        void BtRelay2_Click_1(object sender, EventArgs e)
        {
            SetRelayValue(2);
        }
        /// <summary>
        /// Encodes the DO2 offline action across two targets. Bit 9 (0x0200) of target 23 is
        /// cleared for None and set otherwise, and bit 1 (0x0002) of target 24 is set only for
        /// Relay On. The writes run under a lock on the form, a failure brings up a message box,
        /// and the lock is released after the catch.
        /// </summary>
        void Cb_Digital_DO2_OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    // Text matching none of the three choices writes nothing. The two writes are
                    // separate calls, so if the second one throws, the first has already been
                    // made.
                    if (Cb_Digital_DO2_OfflineAction.Text == "None") { SetMaskValue(0x0200, 0x0000, 23); SetMaskValue(0x0002, 0x0000, 24); }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay On") { SetMaskValue(0x0200, 0x0200, 23); SetMaskValue(0x0002, 0x0002, 24); }
                    if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off") { SetMaskValue(0x0200, 0x0200, 23); SetMaskValue(0x0002, 0x0000, 24); }
                }
                catch
                {
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// The start action keeps both bits in target 25: None clears 0x0200 and 0x0002, Relay On
        /// sets both, and Relay Off clears 0x0200 and sets 0x0002. This mapping differs from the
        /// offline action, where 0x0002 is set only for Relay On.
        /// </summary>
        void Cb_Digital_DO2_StartAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                Monitor.Enter(this);
                try
                {
                    if (Cb_Digital_DO2_StartAction.Text == "None") { SetMaskValue(0x0200, 0x0000, 25); SetMaskValue(0x0002, 0x0000, 25); }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay On") { SetMaskValue(0x0200, 0x0200, 25); SetMaskValue(0x0002, 0x0002, 25); }
                    if (Cb_Digital_DO2_StartAction.Text == "Relay Off") { SetMaskValue(0x0200, 0x0000, 25); SetMaskValue(0x0002, 0x0002, 25); }
                }
                catch
                {
                    string message = "Only numbers";
                    string caption = "Only numbers";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Index 0 clears bit 3 of target 208, and any other index sets it.
        /// </summary>
        void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Backlight_Afterglow.SelectedIndex == 0) { SetMaskValue(0x0008, 0x0000, 208); }
                else { SetMaskValue(0x0008, 0x0008, 208); }
            }

        }
        void BtSynchronize_Click(object sender, EventArgs e)
        {
            TimeSynchronize();
        }

        /// <summary>
        /// Computes a CO2 correction from a reference value. It refreshes the status item, reads
        /// its raw 64-bit value into the longvalue and attributes fields, and subtracts that
        /// reading from the number typed in the calibration box. The difference is shown in the
        /// correction box; for example, a calibration of 800 against a reading of 760 gives 40.
        /// </summary>
        void Bt_CO2_Corr_calc_Click(object sender, EventArgs e)
        {
        
            CreateAndRegisterVariables(199);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.PrimaryMasterValue, out attributes, ValueTransformation.Raw);
            double value = Convert.ToDouble(longvalue);

            // Text that will not parse shows a message and nothing is written.
            double calib;
            if (!double.TryParse(Tb_CO2_CO2calib.Text, out calib))
            {
                MessageBox.Show("Only numbers", "Only numbers", MessageBoxButtons.OK);
                return;
            }
            double newcorr = calib - value;
            // The {0:F0} format rounds to a whole number, so 40.6 is shown as 41.
            Tb_CO2_CO2corr.Text = string.Format("{0:F0}", newcorr);

            // Calls the correction box's Leave handler directly, so the new text goes through that
            // box's own validation and write. sender and e are passed through unchanged.
            Tb_CO2_CO2corr_Leave(sender, e);
        }

        void TbAIExternalTempCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = TbAIExternalTempCorr.Text;
        }
        /// <summary>
        /// Accepts -200 &lt; v &lt;= 199.99 and writes the value times 100 to target extcorrtemp,
        /// so -12.5 becomes -1250. A value of -200 makes both sides of the XOR true and is
        /// rejected.
        /// </summary>
        void TbAIExternalTempCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(TbAIExternalTempCorr.Text) <= 199.99) ^ (Convert.ToDouble(TbAIExternalTempCorr.Text) <= -200))//check if value in correct range
                    {
                        Monitor.Enter(this);
                        long value = Convert.ToInt64(Convert.ToDouble(TbAIExternalTempCorr.Text) * 100);
                        SetValue(value, extcorrtemp);
                        lastvalue = TbAIExternalTempCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        TbAIExternalTempCorr.Text = lastvalue;
                    }
                }
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbAIExternalTempCorr.Text = lastvalue;
            }
        }
        /// <summary>
        /// Leave counterpart with the same range and the same scaled write to extcorrtemp.
        /// </summary>
        void TbAIExternalTempCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbAIExternalTempCorr.Text) <= 199.99) ^ (Convert.ToDouble(TbAIExternalTempCorr.Text) <= -200))//check if value in correct range
                {
                    Monitor.Enter(this);
                    long value = Convert.ToInt64(Convert.ToDouble(TbAIExternalTempCorr.Text) * 100);
                    SetValue(value, extcorrtemp);
                    lastvalue = TbAIExternalTempCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbAIExternalTempCorr.Text = lastvalue;
                }
            }
            catch
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbAIExternalTempCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Checked sets bit 0 of target showmode2, and unchecked clears it.
        /// </summary>
        void Chb_Settings_ShowMode_AItemp_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Settings_ShowMode_AItemp.Checked) { SetMaskValue(0x0001, 0x0001, showmode2); }
                else { SetMaskValue(0x0001, 0x0000, showmode2); }
            }
        }
        /// <summary>
        /// Bit 9 (0x200) of target 6 enables the DI2 latch, and bit 1 (0x0002) of target 23 chooses
        /// the logged level. Disabled clears only the enable bit, Log(1) sets both bits, and Log(0)
        /// sets the enable bit and clears the level. The clear button is enabled only while
        /// latching is on.
        /// </summary>
        void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled") { SetMaskValue(0x200, 0x0000, 6); Bt_Digital_LatchDI2Clear.Enabled = false; }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)") { SetMaskValue(0x200, (ushort)0x200, 6); SetMaskValue(0x0002, (ushort)0x0002, 23); Bt_Digital_LatchDI2Clear.Enabled = true; }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)") { SetMaskValue(0x200, (ushort)0x200, 6); SetMaskValue(0x0002, 0x0000, 23); Bt_Digital_LatchDI2Clear.Enabled = true;}
            }
        }
        /// <summary>
        /// Writes the whole-number text into the high byte of target 24, so 10 becomes 2560
        /// (0x0A00). Only parse failures are caught: text that Convert.ToInt16 rejects, including
        /// decimals such as 1.5 and numbers outside -32768 to 32767, brings up the message box and
        /// restores lastvalue.
        /// </summary>
        void Cb_Digital_WaitTime_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    int value = (Convert.ToInt16(Cb_Digital_WaitTime.Text) << 8);
                    SetMaskValue(0xff00, value, 24);
                }
            }
            catch
            {
                string message = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Digital_WaitTime.Text = lastvalue;
            }
        }
        void Cb_Digital_WaitTime_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Digital_WaitTime.Text;
        }
        void BtDI1_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The Leave handlers make the same SetValueFromControl call as the matching Return
        /// handlers, so leaving the box also writes.
        /// </summary>
        void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e) { SetValueFromControl(Tb_Backlight_LCDIntensityHight, 210, "LSB", 0, 100); }
        void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Return) { SetValueFromControl(Tb_Backlight_LCDIntensityLow, 210, "MSB", 0, 100);} }
        void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e) { SetValueFromControl(Tb_Backlight_LCDIntensityLow, 210, "MSB", 0, 100); }
        /// <summary>
        /// Afterglow goes to target 212, with 0 and 255 as the last two arguments.
        /// </summary>
        void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Return) { SetValueFromControl(Tb_Backlight_LCDAfterglow, 212, "LSB", 0, 255);} }
        
        /// <summary>
        /// Applies the same pulse as the DI2 clear to the PIR bit 0x0800 of target latchenable,
        /// with a 200 ms pause that blocks the UI thread.
        /// </summary>
        void Bt_Digital_LatchPIRClear_Click(object sender, EventArgs e)
        {
            SetMaskValue(0x0800, 0x0000, latchenable);
            System.Threading.Thread.Sleep(200);
            SetMaskValue(0x0800, (ushort)0x0800, latchenable);
        }
        /// <summary>
        /// Bit 11 (0x800) of target 6 enables the PIR latch, and bit 3 (0x008) of target 23 holds
        /// the logged level. Only Disabled and Log(1) are handled, so any other text writes nothing
        /// and leaves the clear button as it was.
        /// </summary>
        void Cb_Digital_LatchStatePIREnabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStatePIREnabled.Text == "Disabled") { SetMaskValue(0x800, 0x0000, 6); Bt_Digital_LatchPIRClear.Enabled = false; }
                if (Cb_Digital_LatchStatePIREnabled.Text == "Log(1)") { SetMaskValue(0x800, (ushort)0x800, 6); SetMaskValue(0x008, (ushort)0x008, 23); Bt_Digital_LatchPIRClear.Enabled = true; }
            }
        }
    }
}
