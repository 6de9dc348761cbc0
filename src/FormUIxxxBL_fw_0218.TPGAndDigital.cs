/*
 * Turns edits on a device settings form into writes of device values. Selection handlers map each
 * choice to a bit pattern for SetMaskValue and write only while allowwrite is true; text entry and
 * button handlers do not check that flag. Text boxes parse a number and range-check it. They scale
 * it, usually to hundredths and sometimes shifted into a high byte, and pass it to SetValue,
 * SetMaskValue or SetValueFromControl. On focus the text boxes record their text in the single
 * shared lastvalue field, and they put it back when an entry is rejected or cannot be parsed. The
 * CO2 button refreshes a reading through mDriver and then hands the result to the correction box's
 * Leave handler.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
// ReSharper disable once CheckNamespace
public partial class FormUIxxxBL_fw_0218 : Form
{
    /// <summary>
    /// Maps the four DO1 choices onto a two-bit field inside mask 768 (bits 256 and 512) for target
    /// 5: Remote 0, CO2stat 256, Thermostat 512, Hygrostat 768. Text matching none of these writes
    /// nothing.
    /// </summary>
    private void Cb_CO2_DO1settings_SelectedIndexChanged(object sender, EventArgs e)
    {
        // While allowwrite is false the new selection shows on screen only and nothing is sent.
        if (allowwrite)
        {
            if (Cb_CO2_DO1settings.Text == "Remote")
            {
                SetMaskValue(768, 0, 5);
            }
            else if (Cb_CO2_DO1settings.Text == "CO2stat")
            {
                SetMaskValue(768, 256, 5);
            }
            else if (Cb_CO2_DO1settings.Text == "Thermostat")
            {
                SetMaskValue(768, 512, 5);
            }
            else if (Cb_CO2_DO1settings.Text == "Hygrostat")
            {
                SetMaskValue(768, 768, 5);
            }
        }
    }

    /// <summary>
    /// The four TPG radio buttons share bits 4 and 8 of target 22: Off clears both, Presence sets
    /// only 4, DayNight sets only 8, Analog sets both. Unchecking a button also raises
    /// CheckedChanged, so each handler acts only on the button that became checked.
    /// </summary>
    private void Rb_TPG_Off_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Rb_TPG_Off.Checked)
            {
                // Both bits are written so that whichever bit the previous mode set is cleared;
                // each call touches one bit.
                SetMaskValue(4, 0, 22);
                SetMaskValue(8, 0, 22);
            }
        }
    }

    private void Rb_TPG_Presence_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Rb_TPG_Presence.Checked)
            {
                SetMaskValue(4, 4, 22);
                SetMaskValue(8, 0, 22);
            }
        }
    }

    private void Rb_TPG_DayNight_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Rb_TPG_DayNight.Checked)
            {
                SetMaskValue(4, 0, 22);
                SetMaskValue(8, 8, 22);
            }
        }
    }

    private void Rb_TPG_Analog_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Rb_TPG_Analog.Checked)
            {
                // One write with mask 12 (4 | 8) sets both bits together.
                SetMaskValue(12, 12, 22);
            }
        }
    }

    /// <summary>
    /// Only Return triggers parsing and writing; any other key passes through untouched.
    /// </summary>
    private void TbTPGMinTime_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.Return)
            {
                if ((Convert.ToDouble(Tb_TPG_MinTime.Text) <= 655.0) ^ Convert.ToDouble(Tb_TPG_MinTime.Text) <= 0)
                {
                    // The form's lock is held across the write and the lastvalue update.
                    Monitor.Enter(this);
                    // The entry is scaled to hundredths before conversion, e.g. 12.34 becomes
                    // 1234, which is passed to SetValue with 46; Convert.ToInt64 rounds any
                    // fraction left after scaling.
                    SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text)*100), 46);
                    // The accepted text becomes the value that a later rejected entry falls back
                    // to.
                    lastvalue = Tb_TPG_MinTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string messageBoxText = "Only number (0 -> 655)";
                    const string caption = "Only number (0 -> 655)";
                    const MessageBoxButtons button = MessageBoxButtons.OK;
                    MessageBox.Show(messageBoxText, caption, button);

                    // Discards the rejected entry by restoring the text captured on Enter or the
                    // last accepted text.
                    Tb_TPG_MinTime.Text = lastvalue;
                }
            }
        }
        catch (Exception)
        {
            const string messageBoxText = "Only number (0 -> 655)";
            const string caption = "Only number (0 -> 655)";
            const MessageBoxButtons button = MessageBoxButtons.OK;
            MessageBox.Show(messageBoxText, caption, button);
            
            Tb_TPG_MinTime.Text = lastvalue;
        }
    }


    /// <summary>
    /// Runs the same check and write as the Return handler whenever focus leaves the box, so an
    /// edit is sent without Return; after Return, leaving writes the value again.
    /// </summary>
    private void TbTPGMinTime_Leave(object sender, EventArgs e)
    {
        try
        {
            if ((Convert.ToDouble(Tb_TPG_MinTime.Text) <= 655.0) ^ Convert.ToDouble(Tb_TPG_MinTime.Text) <= 0)
            {
                Monitor.Enter(this);
                SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MinTime.Text)*100), 46);
                lastvalue = Tb_TPG_MinTime.Text;
                Monitor.Exit(this);
            }
            else
            {
                const string messageBoxText = "Only number (0 -> 655)";
                const string caption = "Only number (0 -> 655)";
                const MessageBoxButtons button = MessageBoxButtons.OK;
                MessageBox.Show(messageBoxText, caption, button);

                Tb_TPG_MinTime.Text = lastvalue;
            }
        }
        catch (Exception)
        {
            const string messageBoxText = "Only number (0 -> 655)";
            const string caption = "Only number (0 -> 655)";
            const MessageBoxButtons button = MessageBoxButtons.OK;
            MessageBox.Show(messageBoxText, caption, button);

            Tb_TPG_MinTime.Text = lastvalue;
        }
    }

    /// <summary>
    /// lastvalue is one field shared by all the text boxes here, so it holds the text of whichever
    /// box was entered most recently.
    /// </summary>
    private void TbTPGMinTime_Enter(object sender, EventArgs e)
    {
        lastvalue = Tb_TPG_MinTime.Text;
    }

    /// <summary>
    /// Same parsing, scaling and messages as the MinTime handlers, but the value goes to 47.
    /// </summary>
    private void TbTPGMaxTime_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.Return)
            {
                if ((Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655.0) ^ Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 0)
                {
                    Monitor.Enter(this);
                    SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text)*100), 47);
                    lastvalue = Tb_TPG_MaxTime.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string messageBoxText = "Only number (0 -> 655)";
                    const string caption = "Only number (0 -> 655)";
                    const MessageBoxButtons button = MessageBoxButtons.OK;
                    MessageBox.Show(messageBoxText, caption, button);
                    
                    Tb_TPG_MaxTime.Text = lastvalue;
                }
            }
        }
        catch (Exception)
        {
            const string messageBoxText = "Only number (0 -> 655)";
            const string caption = "Only number (0 -> 655)";
            const MessageBoxButtons button = MessageBoxButtons.OK;
            MessageBox.Show(messageBoxText, caption, button);
            
            Tb_TPG_MaxTime.Text = lastvalue;
        }
    }

    private void TbTPGMaxTime_Leave(object sender, EventArgs e)
    {
        try
        {
            if ((Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 655.0) ^ Convert.ToDouble(Tb_TPG_MaxTime.Text) <= 0)
            {
                Monitor.Enter(this);
                SetValue(Convert.ToInt64(Convert.ToDouble(Tb_TPG_MaxTime.Text)*100), 47);
                lastvalue = Tb_TPG_MinTime.Text;
                Monitor.Exit(this);
            }
            else
            {
                const string messageBoxText = "Only number (0 -> 655)";
                const string caption = "Only number (0 -> 655)";
                const MessageBoxButtons button = MessageBoxButtons.OK;
                MessageBox.Show(messageBoxText, caption, button);
                
                Tb_TPG_MaxTime.Text = lastvalue;
            }
        }
        catch (Exception)
        {
            const string messageBoxText = "Only number (0 -> 655)";
            const string caption = "Only number (0 -> 655)";
            const MessageBoxButtons button = MessageBoxButtons.OK;
            MessageBox.Show(messageBoxText, caption, button);
            
            Tb_TPG_MaxTime.Text = lastvalue;
        }
    }

    private void TbTPGMaxTime_Enter(object sender, EventArgs e)
    {
        lastvalue = Tb_TPG_MaxTime.Text;
    }

    private void TbTPGTimeStep_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.Return)
            {
                if ((Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55) ^ Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 0)
                {
                    Monitor.Enter(this);
                    // Hundredths shifted into the high byte: 1.5 gives 150, then 150 << 8 = 38400
                    // (0x9600); the top of the range, 2.55, gives 255 << 8 = 0xFF00.
                    var temp = (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text)*100) << 8);
                    // The 0xff00 mask confines the write to the high byte of 59.
                    SetMaskValue(0xff00, temp, 59);
                    lastvalue = Tb_TPG_TimeStep.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string messageBoxText = "Only number (0 -> 2,55)";
                    const string caption = "Only number (0 -> 2,55)";
                    const MessageBoxButtons button = MessageBoxButtons.OK;
                    MessageBox.Show(messageBoxText, caption, button);

                    Tb_TPG_TimeStep.Text = lastvalue;
                }
            }
        }
        catch (Exception)
        {
            const string messageBoxText = "Only number (0 -> 2,55)";
            const string caption = "Only number (0 -> 2,55)";
            const MessageBoxButtons button = MessageBoxButtons.OK;
            MessageBox.Show(messageBoxText, caption, button);
            
            Tb_TPG_TimeStep.Text = lastvalue;
        }
    }

    /// <summary>
    /// Leave counterpart of the Return handler above, with the same shift and mask.
    /// </summary>
    private void TbTPGTimeStep_Leave(object sender, EventArgs e)
    {
        try
        {
            if ((Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 2.55) ^ Convert.ToDouble(Tb_TPG_TimeStep.Text) <= 0)
            {
                Monitor.Enter(this);
                var temp = (ushort) (Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeStep.Text)*100) << 8);
                SetMaskValue(0xff00, temp, 59);
                lastvalue = Tb_TPG_TimeStep.Text;
                Monitor.Exit(this);
            }
            else
            {
                const string messageBoxText = "Only number (0 -> 2,55)";
                const string caption = "Only number (0 -> 2,55)";
                const MessageBoxButtons button = MessageBoxButtons.OK;
                MessageBox.Show(messageBoxText, caption, button);

                Tb_TPG_TimeStep.Text = lastvalue;
            }
        }
        catch (Exception)
        {
            const string messageBoxText = "Only number (0 -> 2,55)";
            const string caption = "Only number (0 -> 2,55)";
            const MessageBoxButtons button = MessageBoxButtons.OK;
            MessageBox.Show(messageBoxText, caption, button);
            
            Tb_TPG_TimeStep.Text = lastvalue;
        }
    }

    private void TbTPGTimeStep_Enter(object sender, EventArgs e)
    {
        lastvalue = Tb_TPG_TimeStep.Text;
    }

    private void TbTPGTimeDecPlaces_Leave(object sender, EventArgs e)
    {
        try
        {
            // Values from 0 to 2 pass this check. The low byte of register 55 is then written
            // with the truncated number.
            if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0)
            {
                Monitor.Enter(this);
                // The low byte selected by 0xff shares target 55 with the step minutes, which
                // TPG_Step_Minutes writes into the high byte with mask 0xff00.
                var temp = (short) Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));
                SetMaskValue(0xff, temp, 55);
                lastvalue = Tb_TPG_TimeDecPlaces.Text;
                Monitor.Exit(this);
            }
            else
            {
                const string messageBoxText = "Only number (0 -> 2)";
                const string caption = "Only number (0 -> 2)";
                const MessageBoxButtons button = MessageBoxButtons.OK;
                MessageBox.Show(messageBoxText, caption, button);

                Tb_TPG_TimeDecPlaces.Text = lastvalue;
            }
        }
        catch (Exception)
        {
            const string messageBoxText = "Only number (0 -> 2)";
            const string caption = "Only number (0 -> 2)";
            const MessageBoxButtons button = MessageBoxButtons.OK;
            MessageBox.Show(messageBoxText, caption, button);

            Tb_TPG_TimeDecPlaces.Text = lastvalue;
        }
    }

    private void TbTPGTimeDecPlaces_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.Return)
            {
                // Unlike the XOR checks elsewhere, this is a plain inclusive range test with both
                // bounds.
                if (Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) <= 2 && Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text) >= 0)
                {
                    Monitor.Enter(this);
                    var temp = (short) Convert.ToInt64(Convert.ToDouble(Tb_TPG_TimeDecPlaces.Text));
                    SetMaskValue(0xff, temp, 55);
                    lastvalue = Tb_TPG_TimeDecPlaces.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string messageBoxText = "Only number (0 -> 2)";
                    const string caption = "Only number (0 -> 2)";
                    const MessageBoxButtons button = MessageBoxButtons.OK;
                    MessageBox.Show(messageBoxText, caption, button);
                    
                    Tb_TPG_TimeDecPlaces.Text = lastvalue;
                }
            }
        }
        catch (Exception)
        {
            const string messageBoxText = "Only number (0 -> 2)";
            const string caption = "Only number (0 -> 2)";
            const MessageBoxButtons button = MessageBoxButtons.OK;
            MessageBox.Show(messageBoxText, caption, button);
            
            Tb_TPG_TimeDecPlaces.Text = lastvalue;
        }
    }

    private void TbTPGTimeDecPlaces_Enter(object sender, EventArgs e)
    {
        lastvalue = Tb_TPG_TimeDecPlaces.Text;
    }

    private void TPG_Step_Minutes_Enter(object sender, EventArgs e)
    {
        lastvalue = TPG_Step_Minutes.Text;
    }

    /// <summary>
    /// Whole minutes go into the high byte of 55, next to the decimal places kept in its low byte.
    /// </summary>
    private void TPG_Step_Minutes_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.Return)
            {
                if ((Convert.ToDouble(TPG_Step_Minutes.Text) <= 255.0) ^ Convert.ToDouble(TPG_Step_Minutes.Text) <= 0)
                {
                    Monitor.Enter(this);
                    // For example 30 gives 30 << 8 = 7680 (0x1E00), a value up to 255 fills the
                    // byte with no scaling to hundredths.
                    var temp = (ushort) (Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) << 8);
                    SetMaskValue(0xff00, temp, 55);
                    lastvalue = TPG_Step_Minutes.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string messageBoxText = "Only number (0 -> 255)";
                    const string caption = "Only number (0 -> 255)";
                    const MessageBoxButtons button = MessageBoxButtons.OK;
                    MessageBox.Show(messageBoxText, caption, button);

                    TPG_Step_Minutes.Text = lastvalue;
                }
            }
        }
        catch (Exception)
        {
            const string messageBoxText = "Only number (0 -> 255)";
            const string caption = "Only number (0 -> 255)";
            const MessageBoxButtons button = MessageBoxButtons.OK;
            MessageBox.Show(messageBoxText, caption, button);

            TPG_Step_Minutes.Text = lastvalue;
        }
    }

    private void TPG_Step_Minutes_Leave(object sender, EventArgs e)
    {
        try
        {
            // Leave counterpart of the Return handler, with the same shift and mask.
            if ((Convert.ToDouble(TPG_Step_Minutes.Text) <= 255.0) ^ Convert.ToDouble(TPG_Step_Minutes.Text) <= 0)
            {
                Monitor.Enter(this);
                var temp = (ushort) (Convert.ToInt64(Convert.ToDouble(TPG_Step_Minutes.Text)) << 8);
                SetMaskValue(0xff00, temp, 55);
                lastvalue = TPG_Step_Minutes.Text;
                Monitor.Exit(this);
            }
            else
            {
                const string messageBoxText = "Only number (0 -> 255)";
                const string caption = "Only number (0 -> 255)";
                const MessageBoxButtons button = MessageBoxButtons.OK;
                MessageBox.Show(messageBoxText, caption, button);

                TPG_Step_Minutes.Text = lastvalue;
            }
        }
        catch (Exception)
        {
            const string messageBoxText = "Only number (0 -> 255)";
            const string caption = "Only number (0 -> 255)";
            const MessageBoxButtons button = MessageBoxButtons.OK;
            MessageBox.Show(messageBoxText, caption, button);

            TPG_Step_Minutes.Text = lastvalue;
        }
    }
/// <summary>
/// Hands the work to TimeSchedule; nothing is read from the form here.
/// </summary>
private void BtTimeSchedule_Click(object sender, EventArgs e)
{
    TimeSchedule();
}
    /// <summary>
    /// Bit 1 of target 208 follows the mode: index 0 clears it, index 1 sets it, and any other
    /// index writes nothing.
    /// </summary>
    private void Cb_Backlight_Mode_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Backlight_Mode.SelectedIndex == 0)
            {
                SetMaskValue(1, 0, 208);
            }
            if (Cb_Backlight_Mode.SelectedIndex == 1)
            {
                SetMaskValue(1, 1, 208);
            }
        }
    }

    /// <summary>
    /// Bit 2 of 208: index 0 clears it and any other index sets it.
    /// </summary>
    private void Cb_Backlight_LCD_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Backlight_LCD.SelectedIndex == 0)
            {
                SetMaskValue(2, 0, 208);
            }
            else
            {
                SetMaskValue(2, 2, 208);
            }
        }
    }

    /// <summary>
    /// Bit 4 of 208, with the same rule: index 0 clears, any other index sets.
    /// </summary>
    private void Cb_Backlight_Knob_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Backlight_Knob.SelectedIndex == 0)
            {
                SetMaskValue(4, 0, 208);
            }
            else
            {
                SetMaskValue(4, 4, 208);
            }
        }
    }

    /// <summary>
    /// The backlight boxes capture lastvalue like the others, but their writes go through
    /// SetValueFromControl.
    /// </summary>
    private void Tb_Backlight_LCDIntensityHight_Enter(object sender, EventArgs e)
    {
        lastvalue = Tb_Backlight_LCDIntensityHight.Text;
    }

    private void Tb_Backlight_LCDIntensityLow_Enter(object sender, EventArgs e)
    {
        lastvalue = Tb_Backlight_LCDIntensityLow.Text;
    }

    private void Tb_Backlight_LCDAfterglow_Enter(object sender, EventArgs e)
    {
        lastvalue = Tb_Backlight_LCDAfterglow.Text;
    }

    private void Tb_Backlight_KNOBIntensityHight_Enter(object sender, EventArgs e)
    {
        lastvalue = Tb_Backlight_KNOBIntensityHight.Text;
    }

    private void Tb_Backlight_KNOBIntensityLow_Enter(object sender, EventArgs e)
    {
        lastvalue = Tb_Backlight_KNOBIntensityLow.Text;
    }

    private void Tb_Backlight_KNOBAfterglow_Enter(object sender, EventArgs e)
    {
        lastvalue = Tb_Backlight_KNOBAfterglow.Text;
    }

    /// <summary>
    /// Passes the box, target 0xd2, the selector "LSB" and the bounds 0 and 100 to
    /// SetValueFromControl. The low-intensity box passes the same target with "MSB", so the two
    /// intensities share 0xd2.
    /// </summary>
    private void Tb_Backlight_LCDIntensityHight_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SetValueFromControl(Tb_Backlight_LCDIntensityHight, 0xd2, "LSB", 0, 100);
        }
    }

    private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Pulses bit 512 of latchenable by clearing it, waiting 100 ms and setting it again.
    /// Thread.Sleep runs on the UI thread, so the form does not respond during the pause between
    /// the two writes.
    /// </summary>
    private void Bt_Digital_DI2Clear_Click_1(object sender, EventArgs e)
    {
        SetMaskValue(512, 0, latchenable);
        System.Threading.Thread.Sleep(100);
        SetMaskValue(512, 512, latchenable);
    }

    private void BTRelay1_Click_1(object sender, EventArgs e)
    {
        // SetRelayValue receives the relay number; the handler below passes 2 instead.
        SetRelayValue(1);
    }

    private void BtRelay2_Click_1(object sender, EventArgs e)
    {
        SetRelayValue(2);
    }

    /// <summary>
    /// Offline action table: None clears bit 512 of latchstate and bit 2 of relaystate; Relay On
    /// sets both; Relay Off sets 512 and clears 2. The texts are tested separately, and unmatched
    /// text writes nothing.
    /// </summary>
    private void Cb_Digital_DO2_OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            // The lock is taken before the try and released after the catch, so an exception from
            // SetMaskValue is caught and Monitor.Exit is still reached.
            Monitor.Enter(this);

            try
            {
                if (Cb_Digital_DO2_OfflineAction.Text == "None")
                {
                    SetMaskValue(512, 0, latchstate);
                    SetMaskValue(2, 0, relaystate);
                }
                if (Cb_Digital_DO2_OfflineAction.Text == "Relay On")
                {
                    SetMaskValue(512, 512, latchstate);
                    SetMaskValue(2, 2, relaystate);
                }
                if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off")
                {
                    SetMaskValue(512, 512, latchstate);
                    SetMaskValue(2, 0, relaystate);
                }
            }
            catch (Exception)
            {
                const string messageBoxText = "Only numbers";
                const string caption = "Only numbers";
                const MessageBoxButtons button = MessageBoxButtons.OK;
                MessageBox.Show(messageBoxText, caption, button);
            }

            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Both bits go to relaystartenable: None clears 512 and 2, Relay On sets both, Relay Off
    /// clears 512 and sets 2.
    /// </summary>
    private void Cb_Digital_DO2_StartAction_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            Monitor.Enter(this);

            try
            {
                if (Cb_Digital_DO2_StartAction.Text == "None")
                {
                    SetMaskValue(512, 0, relaystartenable);
                    SetMaskValue(2, 0, relaystartenable);
                }
                if (Cb_Digital_DO2_StartAction.Text == "Relay On")
                {
                    SetMaskValue(512, 512, relaystartenable);
                    SetMaskValue(2, 2, relaystartenable);
                }
                if (Cb_Digital_DO2_StartAction.Text == "Relay Off")
                {
                    SetMaskValue(512, 0, relaystartenable);
                    SetMaskValue(2, 2, relaystartenable);
                }
            }
            catch (Exception)
            {
                const string messageBoxText = "Only numbers";
                const string caption = "Only numbers";
                const MessageBoxButtons button = MessageBoxButtons.OK;
                MessageBox.Show(messageBoxText, caption, button);
            }

            Monitor.Exit(this);
        }
    }

    /// <summary>
    /// Bit 8 of 208 follows the afterglow choice: index 0 clears it and any other index sets it.
    /// </summary>
    private void Cb_Backlight_Afterglow_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Backlight_Afterglow.SelectedIndex == 0)
            {
                SetMaskValue(8, 0, 208);
            }
            else
            {
                SetMaskValue(8, 8, 208);
            }
        }
    }

/// <summary>
/// Hands the work to TimeSynchronize without reading any control.
/// </summary>
private void BtSynchronize_Click(object sender, EventArgs e)
{
    TimeSynchronize();
}

    private void Bt_CO2_Corr_calc_Click(object sender, EventArgs e)
    {
        // Registers the variables for 199 and asks mDriver to update mStatusItem, both before
        // mStatus is read below.
        CreateAndRegisterVariables(199);
        mDriver.UpdateItem(mStatusItem);
        // Reads the untransformed Int64 into the shared longvalue field, and attributes receives
        // the reading's attributes.
        longvalue = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);

        var co2 = Convert.ToDouble(longvalue);
        double gasmeter;
        // TryParse avoids an exception; on bad input a message is shown and the correction box is
        // left unchanged.
        if (!double.TryParse(Tb_CO2_CO2calib.Text, out gasmeter))
        {
            MessageBox.Show("Only numbers", "Only numbers", MessageBoxButtons.OK);
            return;
        }
        // The correction is the reference reading minus the device reading, e.g. 850 − 800 = 50.
        var correction = gasmeter - co2;
        // F0 rounds to a whole number, e.g. a correction of 49.6 is shown as 50.
        Tb_CO2_CO2corr.Text = string.Format("{0:F0}", correction);

        // Reuses the correction box's Leave handler, so the calculated value takes the same path
        // as a typed one.
        Tb_CO2_CO2corr_Leave(sender, e);
    }

    private void TbAIExternalTempCorr_Enter(object sender, EventArgs e)
    {
        lastvalue = TbAIExternalTempCorr.Text;
    }

    private void TbAIExternalTempCorr_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.Return)
            {
                // The XOR is true only when the first comparison holds and the second fails, so it
                // accepts values above -200 up to 199.99. At -200 or below both comparisons are
                // true and the check fails.
                if (Convert.ToDouble(TbAIExternalTempCorr.Text) <= 199.99 ^
                    Convert.ToDouble(TbAIExternalTempCorr.Text) <= -200)
                {
                    Monitor.Enter(this);
                    // Hundredths again: -12.5 becomes -1250, passed to SetValue with extcorrtemp.
                    var value = Convert.ToInt64(Convert.ToDouble(TbAIExternalTempCorr.Text)*100);
                    SetValue(value, extcorrtemp);
                    lastvalue = TbAIExternalTempCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    const string messageBoxText = "Only number (-199,99 -> +199,99)";
                    const string caption = "Only number (-199,99 -> +199,99)";
                    const MessageBoxButtons button = MessageBoxButtons.OK;
                    MessageBox.Show(messageBoxText, caption, button);

                    TbAIExternalTempCorr.Text = lastvalue;
                }
            }
        }
        catch (Exception)
        {
            const string messageBoxText = "Only number (-199,99 -> +199,99)";
            const string caption = "Only number (-199,99 -> +199,99)";
            const MessageBoxButtons button = MessageBoxButtons.OK;
            MessageBox.Show(messageBoxText, caption, button);

            TbAIExternalTempCorr.Text = lastvalue;
        }
    }

    private void TbAIExternalTempCorr_Leave(object sender, EventArgs e)
    {
        try
        {
            // Leave counterpart of the Return handler, with the same check and scaling.
            if (Convert.ToDouble(TbAIExternalTempCorr.Text) <= 199.99 ^
                Convert.ToDouble(TbAIExternalTempCorr.Text) <= -200)
            {
                Monitor.Enter(this);
                var value = Convert.ToInt64(Convert.ToDouble(TbAIExternalTempCorr.Text)*100);
                SetValue(value, extcorrtemp);
                lastvalue = TbAIExternalTempCorr.Text;
                Monitor.Exit(this);
            }
            else
            {
                const string messageBoxText = "Only number (-199,99 -> +199,99)";
                const string caption = "Only number (-199,99 -> +199,99)";
                const MessageBoxButtons button = MessageBoxButtons.OK;
                MessageBox.Show(messageBoxText, caption, button);

                TbAIExternalTempCorr.Text = lastvalue;
            }
        }
        catch (Exception)
        {
            const string messageBoxText = "Only number (-199,99 -> +199,99)";
            const string caption = "Only number (-199,99 -> +199,99)";
            const MessageBoxButtons button = MessageBoxButtons.OK;
            MessageBox.Show(messageBoxText, caption, button);

            TbAIExternalTempCorr.Text = lastvalue;
        }
    }

    /// <summary>
    /// Bit 1 of showmode2 mirrors the check box: set when checked, cleared when not.
    /// </summary>
    private void Chb_Settings_ShowMode_AItemp_CheckedChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Chb_Settings_ShowMode_AItemp.Checked)
            {
                SetMaskValue(1, 1, showmode2);
            }
            else
            {
                SetMaskValue(1, 0, showmode2);
            }
        }
    }

    /// <summary>
    /// Bit 512 of 6 turns the DI2 latch on or off. For Log(1) and Log(0) it is set, and bit 2 of
    /// latchstate is set for Log(1) and cleared for Log(0). The clear button is enabled only while
    /// one of those two modes is chosen.
    /// </summary>
    private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
            {
                SetMaskValue(512, 0, 6);
                Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
            {
                SetMaskValue(512, 512, 6);
                SetMaskValue(2, 2, latchstate);
                Bt_Digital_LatchDI2Clear.Enabled = true;
            }
            if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
            {
                SetMaskValue(512, 512, 6);
                SetMaskValue(2, 0, latchstate);
                Bt_Digital_LatchDI2Clear.Enabled = true;
            }
        }
    }

    private void Cb_Digital_WaitTime_KeyDown(object sender, KeyEventArgs e)
    {
        try
        {
            if (e.KeyCode == Keys.Return)
            {
                // Convert.ToInt16 accepts whole numbers only, so text like 2.5 throws and the
                // catch restores lastvalue. A value such as 10 becomes 10 << 8 = 2560 (0x0A00),
                // written with mask 0xff00 to 24.
                var temp = Convert.ToInt16(Cb_Digital_WaitTime.Text) << 8;
                SetMaskValue(0xff00, temp, 24);
            }
        }
        catch (Exception)
        {
            const string messageBoxText = "Only number (0 -> 255)";
            const string caption = "Only number (0 -> 255)";
            const MessageBoxButtons button = MessageBoxButtons.OK;
            MessageBox.Show(messageBoxText, caption, button);
            
            Cb_Digital_WaitTime.Text = lastvalue;
        }
    }

    private void Cb_Digital_WaitTime_Enter(object sender, EventArgs e)
    {
        lastvalue = Cb_Digital_WaitTime.Text;
    }

    private void BtDI1_Click(object sender, EventArgs e)
    {
    }


 
    /// <summary>
    /// Same call as on Return, so leaving the box also writes.
    /// </summary>
    private void Tb_Backlight_LCDIntensityHight_Leave(object sender, EventArgs e)
    {
        SetValueFromControl(Tb_Backlight_LCDIntensityHight, 0xd2, "LSB", 0, 100);
    }

    private void Tb_Backlight_LCDIntensityLow_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            // Low intensity shares target 0xd2 with high intensity, selected by "MSB" instead of
            // "LSB", with the same 0–100 bounds.
            SetValueFromControl(Tb_Backlight_LCDIntensityLow, 0xd2, "MSB", 0, 100);
        }
    }

    private void Tb_Backlight_LCDIntensityLow_Leave(object sender, EventArgs e)
    {
        SetValueFromControl(Tb_Backlight_LCDIntensityLow, 0xd2, "MSB", 0, 100);
    }

    private void Tb_Backlight_LCDAfterglow_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            // Afterglow goes to 0xd4 with "LSB" and allows 0–255, a wider range than the
            // intensities.
            SetValueFromControl(Tb_Backlight_LCDAfterglow, 0xd4, "LSB", 0, 255);
        }
    }

    private void Bt_Digital_LatchPIRClear_Click(object sender, EventArgs e)
    {
        // Same pulse as the DI2 clear, but on bit 2048 of latchenable and with a 200 ms pause
        // between the writes.
        SetMaskValue(2048, 0, latchenable);
        System.Threading.Thread.Sleep(200);
        SetMaskValue(2048, 2048, latchenable);
    }

    /// <summary>
    /// Disabled clears bit 2048 of 6 and disables the PIR clear button. Log(1) sets that bit, sets
    /// bit 8 of latchstate and enables the button.
    /// </summary>
    private void Cb_Digital_LatchStatePIREnabled_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (allowwrite)
        {
            if (Cb_Digital_LatchStatePIREnabled.Text == "Disabled")
            {
                SetMaskValue(2048, 0, 6);
                Bt_Digital_LatchPIRClear.Enabled = false;
            }
            if (Cb_Digital_LatchStatePIREnabled.Text == "Log(1)")
            {
                SetMaskValue(2048, 2048, 6);
                SetMaskValue(8, 8, latchstate);
                Bt_Digital_LatchPIRClear.Enabled = true;
            }
        }
    }
}
}
