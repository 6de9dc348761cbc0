/*
 * Reads controller settings through the driver and shows them on the form, and also sets the
 * controller clock. Each read method picks a start and count with CreateAndRegisterVariables100,
 * or a single item with CreateAndRegisterVariables. It then calls mDriver.UpdateItem(mStatusItem),
 * takes the most recent raw value of m100Variables or mStatus as a long, and maps single bits, bit
 * fields or bytes onto checkboxes, radio buttons, enabled states and text boxes. The tab-change
 * handlers choose which read methods run, and around most of them they hold the shared allowwrite
 * flag false. TimeSynchronize packs the PC clock or the entered date and time into BCD words,
 * sends them with SetMaskValue and pauses the UI thread between writes.
 */
using System;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
public partial class Form_id_0506_fw_0113 : System.Windows.Forms.Form
{
    
/// <summary>
/// Runs two reads in order. The word at 45 decides which presence-mode radio buttons and their
/// pictures are enabled, then the word at 22 decides which are checked. Bits 0-2 each drive a pair
/// (Comfort with Day, Precomfort with Night, Economy with Depression), bits 3 and 4 drive Auto and
/// Party, and higher bits are ignored. For 45 = 11 (bits 0, 1, 3), Day, Comfort, Night, Precomfort
/// and Auto are enabled, while Depression, Economy and Party are greyed out.
/// </summary>
private void setmodes()
{
// Every read method keeps the same order: choose the start, call UpdateItem on mStatusItem, then
// read with ValueSelection.MostRecent and the raw-to-value transformation.
CreateAndRegisterVariables100( 45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes e;
            long result = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
        if ((result & 1) > 0)
        {
Rb_PresenceMode_SET_Day.Enabled = true;
this.pictureBox29.Enabled = true;
this.pictureBox28.Enabled = true;
this.pictureBox30.Enabled = true;
Rb_PresenceMode_SET_Comfort.Enabled = true;
this.pictureBox4.Enabled = true;
this.pictureBox1.Enabled = true;
        }
        else
        {
Rb_PresenceMode_SET_Day.Enabled = false;
this.pictureBox29.Enabled = false;
this.pictureBox28.Enabled = false;
this.pictureBox30.Enabled = false;
Rb_PresenceMode_SET_Comfort.Enabled = false;
this.pictureBox4.Enabled = false;
this.pictureBox1.Enabled = false;
        }
        if ((result & 2) > 0)
        {
Rb_PresenceMode_SET_Night.Enabled = true;
this.pictureBox27.Enabled = true;
this.pictureBox26.Enabled = true;
this.pictureBox20.Enabled = true;
Rb_PresenceMode_SET_Precomfort.Enabled = true;
this.pictureBox3.Enabled = true;
        }
        else
        {
Rb_PresenceMode_SET_Night.Enabled = false;
this.pictureBox27.Enabled = false;
this.pictureBox26.Enabled = false;
this.pictureBox20.Enabled = false;
Rb_PresenceMode_SET_Precomfort.Enabled = false;
this.pictureBox3.Enabled = false;
        }
        if ((result & 4) > 0)
        {
Rb_PresenceMode_SET_Depression.Enabled = true;
this.pictureBox9.Enabled = true;
Rb_PresenceMode_SET_Economy.Enabled = true;
this.pictureBox2.Enabled = true;
        }
        else
        {
Rb_PresenceMode_SET_Depression.Enabled = false;
this.pictureBox9.Enabled = false;
Rb_PresenceMode_SET_Economy.Enabled = false;
this.pictureBox2.Enabled = false;
        }
        if ((result & 8) > 0)
        {
Rb_PresenceMode_SET_Auto.Enabled = true;
this.pictureBox8.Enabled = true;
        }
        else
        {
Rb_PresenceMode_SET_Auto.Enabled = false;
this.pictureBox8.Enabled = false;
        }
        if ((result & 16) > 0)
        {
Rb_PresenceMode_SET_Party.Enabled = true;
this.pictureBox7.Enabled = true;
this.pictureBox6.Enabled = true;
this.pictureBox5.Enabled = true;
        }
        else
        {
Rb_PresenceMode_SET_Party.Enabled = false;
this.pictureBox7.Enabled = false;
this.pictureBox6.Enabled = false;
this.pictureBox5.Enabled = false;
        }
        // The second read reuses index 0, which now refers to the value at 22. The checked state
        // does not depend on 45, so a mode can end up checked while its button is disabled.
        CreateAndRegisterVariables100( 22, 1);
            mDriver.UpdateItem(mStatusItem);
            result = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
        // Checked is set true or false for each pair on every call. With several bits set, the
        // later tests are applied last: for 22 = 0b10001, Comfort, Day and Party are set checked
        // in that order.
        if ((result & 1) > 0)
        {
Rb_PresenceMode_SET_Comfort.Checked = true;
Rb_PresenceMode_SET_Day.Checked = true;
        }
        else
        {
Rb_PresenceMode_SET_Comfort.Checked = false;
Rb_PresenceMode_SET_Day.Checked = false;
        }
        if ((result & 2) > 0)
        {
Rb_PresenceMode_SET_Precomfort.Checked = true;
Rb_PresenceMode_SET_Night.Checked = true;
        }
        else
        {
Rb_PresenceMode_SET_Precomfort.Checked = false;
Rb_PresenceMode_SET_Night.Checked = false;
        }
        if ((result & 4) > 0)
        {
Rb_PresenceMode_SET_Economy.Checked = true;
Rb_PresenceMode_SET_Depression.Checked = true;
        }
        else
        {
Rb_PresenceMode_SET_Economy.Checked = false;
Rb_PresenceMode_SET_Depression.Checked = false;
        }
        if ((result & 8) > 0)
        {
Rb_PresenceMode_SET_Auto.Checked = true;
        }
        else
        {
Rb_PresenceMode_SET_Auto.Checked = false;
        }
        if ((result & 16) > 0)
        {
Rb_PresenceMode_SET_Party.Checked = true;
        }
        else
        {
Rb_PresenceMode_SET_Party.Checked = false;
        }
}

/// <summary>
/// Shows the same word at 45 that setmodes uses for enabling, this time as checkboxes, with the
/// same bit pairing: bit 0 Comfort/Day, bit 1 Night/Precomfort, bit 2 Depression/Economy, bit 3
/// Auto, bit 4 Party. Higher bits are ignored, and a value of 0 clears all nine boxes.
/// </summary>
private void allowedmodes()
{
CreateAndRegisterVariables100( 45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes e;
            long result = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
        if ((result & 1) > 0)
        {
Chb_PresenceMode_Allowed_Comfort.Checked = true;
Chb_PresenceMode_Allowed_Day.Checked = true;
        }
        else
        {
Chb_PresenceMode_Allowed_Comfort.Checked = false;
Chb_PresenceMode_Allowed_Day.Checked = false;
        }
        if ((result & 2) > 0)
        {
Chb_PresenceMode_Allowed_Night.Checked = true;
Chb_PresenceMode_Allowed_Precomfort.Checked = true;
        }
        else
        {
Chb_PresenceMode_Allowed_Night.Checked = false;
Chb_PresenceMode_Allowed_Precomfort.Checked = false;
        }
        if ((result & 4) > 0)
        {
Chb_PresenceMode_Allowed_Depression.Checked = true;
Chb_PresenceMode_Allowed_Economy.Checked = true;
        }
        else
        {
Chb_PresenceMode_Allowed_Depression.Checked = false;
Chb_PresenceMode_Allowed_Economy.Checked = false;
        }
        if ((result & 8) > 0)
        {
Chb_PresenceMode_Allowed_Auto.Checked = true;
        }
        else
        {
Chb_PresenceMode_Allowed_Auto.Checked = false;
        }
        if ((result & 16) > 0)
        {
Chb_PresenceMode_Allowed_Party.Checked = true;
        }
        else
        {
Chb_PresenceMode_Allowed_Party.Checked = false;
        }
}

/// <summary>
/// Maps bits 0-10 of the word at 44 one to one onto the edit-permission checkboxes, from
/// TempCorrection at bit 0 (1) up to TimeProgram at bit 10 (1024); bits above 10 have no box. For
/// 262 (0x0106), DayTemp (2), NightTemp (4) and PresenceMode (256) are checked and all others are
/// cleared.
/// </summary>
private void allowedoperationsmodes()
{
CreateAndRegisterVariables100( 44, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes e;
            long result = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
        if ((result & 1) > 0)
        {
Chb_EditModes_TempCorrection.Checked = true;
        }
        else
        {
Chb_EditModes_TempCorrection.Checked = false;
        }
        if ((result & 2) > 0)
        {
Chb_EditModes_DayTemp.Checked = true;
        }
        else
        {
Chb_EditModes_DayTemp.Checked = false;
        }
        if ((result & 4) > 0)
        {
Chb_EditModes_NightTemp.Checked = true;
        }
        else
        {
Chb_EditModes_NightTemp.Checked = false;
        }
        if ((result & 8) > 0)
        {
Chb_EditModes_DepressTemp.Checked = true;
        }
        else
        {
Chb_EditModes_DepressTemp.Checked = false;
        }
        if ((result & 16) > 0)
        {
Chb_EditModes_CoolingDayTemp.Checked = true;
        }
        else
        {
Chb_EditModes_CoolingDayTemp.Checked = false;
        }
        if ((result & 32) > 0)
        {
Chb_EditModes_CoolingNightTemp.Checked = true;
        }
        else
        {
Chb_EditModes_CoolingNightTemp.Checked = false;
        }
        if ((result & 64) > 0)
        {
Chb_EditModes_CoolingDepressTemp.Checked = true;
        }
        else
        {
Chb_EditModes_CoolingDepressTemp.Checked = false;
        }
        if ((result & 128) > 0)
        {
Chb_EditModes_Time.Checked = true;
        }
        else
        {
Chb_EditModes_Time.Checked = false;
        }
        if ((result & 256) > 0)
        {
Chb_EditModes_PresenceMode.Checked = true;
        }
        else
        {
Chb_EditModes_PresenceMode.Checked = false;
        }
        if ((result & 512) > 0)
        {
Chb_EditModes_FanMode.Checked = true;
        }
        else
        {
Chb_EditModes_FanMode.Checked = false;
        }
        if ((result & 1024) > 0)
        {
Chb_EditModes_TimeProgram.Checked = true;
        }
        else
        {
Chb_EditModes_TimeProgram.Checked = false;
        }
}

/// <summary>
/// Bit 0 of the word at 25 chooses which pair of group boxes is usable. When it is set, 10 and 13
/// are enabled and 9 and 12 disabled; when it is clear, the reverse holds, so exactly one pair is
/// enabled. regulatorsett shows the same bit as the Residential or Hotel choice.
/// </summary>
private void presencemode()
{
// Unlike the other read methods, this one saves and restores allowwrite itself. When tabControl1
// has already cleared the flag before calling it, the flag stays cleared for the allowedmodes and
// setmodes calls that follow.
bool previousAllowWrite = allowwrite;
allowwrite = false;
CreateAndRegisterVariables100( 25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes e;
            long result = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
        if ((result & 1) > 0)
        {
groupBox10.Enabled = true;
groupBox9.Enabled = false;
groupBox13.Enabled = true;
groupBox12.Enabled = false;
        }
        else
        {
groupBox9.Enabled = true;
groupBox10.Enabled = false;
groupBox12.Enabled = true;
groupBox13.Enabled = false;
        }
        allowwrite = previousAllowWrite;
}

/// <summary>
/// Fills the digital-input page from three reads that each replace result: bits 8-11 of the word at
/// 25, then bits 0 and 1 of the single item 37, then bits 0 and 1 of the item 30.
/// </summary>
private void inputss()
{
CreateAndRegisterVariables100( 25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes e;
            long result = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
        // Bits 8 and 9 give regulation enable for DI1 and DI2, and bits 10 and 11 give their
        // normal state. For 25 = 0x0500, DI1 shows "Regulation enable" and "Normally open", and
        // DI2 shows "Regulation disable" and "Normally close".
        if ((result & 256) > 0)
        {
Cb_Inputs_DI1_regulation.Text = "Regulation enable";
        }
        else
        {
Cb_Inputs_DI1_regulation.Text = "Regulation disable";
        }
        if ((result & 512) > 0)
        {
Cb_Inputs_DI2_regulation.Text = "Regulation enable";
        }
        else
        {
Cb_Inputs_DI2_regulation.Text = "Regulation disable";
        }
        if ((result & 1024) > 0)
        {
Cb_Inputs_DI1_NormalState.Text = "Normally open";
        }
        else
        {
Cb_Inputs_DI1_NormalState.Text = "Normally close";
        }
        if ((result & 2048) > 0)
        {
Cb_Inputs_DI2_NormalState.Text = "Normally open";
        }
        else
        {
Cb_Inputs_DI2_NormalState.Text = "Normally close";
        }
// From here the value is read through mStatus rather than m100Variables, still after UpdateItem on
// mStatusItem.
CreateAndRegisterVariables(37);
            mDriver.UpdateItem(mStatusItem);
            result = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
        // The paired == 0 and > 0 tests on the same bit cover both states, so exactly one latch
        // text is written for each input.
        if ((result & 0x1) == 0)
        {
Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
        }

        if ((result & 0x1) > 0)
        {
Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
        }

        if ((result & 0x2) == 0)
        {
Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
        }

        if ((result & 0x2) > 0)
        {
Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
        }

// This read runs after the one at 37, so a clear bit here replaces the Log(0)/Log(1) text just
// written with "Disabled" and turns the clear button off. A set bit keeps the text from 37 and
// turns the button on. For example, 37 = 0b01 and 30 = 0b10 give DI1 "Disabled" with its button
// off, and DI2 "Log(0)" with its button on.
CreateAndRegisterVariables(30);
            mDriver.UpdateItem(mStatusItem);
            result = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
        if ((result & 0x1) == 0)
        {
Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
Bt_Digital_LatchDI1Clear.Enabled = false;
        }
        else
        {
Bt_Digital_LatchDI1Clear.Enabled = true;
        }
        if ((result & 0x2) == 0)
        {
Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
Bt_Digital_LatchDI2Clear.Enabled = false;
        }
        else
        {
Bt_Digital_LatchDI2Clear.Enabled = true;
        }
}

/// <summary>
/// Fills the controller-settings page from three blocks: four values from 25, eight from 36 and one
/// from 147. Single bits pick one radio button of an either/or pair. Byte fields are taken as
/// result &amp; 0xff for the low byte and (result &amp; 0xff00) &gt;&gt; 8 for the high byte, then
/// scaled into text.
/// </summary>
private void regulatorsett()
{
CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes e;
            long result = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
            // This is the only quality test in the document, and it looks at index 0 of the first
            // block alone. On a bad read the method shows a message and returns before any control
            // changes.
            if ((e.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
        // Each pair only sets the chosen button checked; the code never sets the other button
        // false.
        if ((result & 1) > 0)
        {
Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
        }
        else
        {
Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
        }
        if ((result & 2) > 0)
        {
Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
        }
        else
        {
Rb_ControllerSettings_TempCorr_Relative.Checked = true;
        }
        if ((result & 4) > 0)
        {
Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
        }
        else
        {
Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
        }
        if ((result & 8) > 0)
        {
Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
        }
        else
        {
Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
        }
        // Bits 4 and 5 together code the number of fan stages: 0 gives 3, 16 gives 2 and 32 gives
        // 1. If both are set (48), the 3-stage test is false, and the stage 2 and stage 1 lines
        // both run, with stage 1 set last.
        if ((result & 48) ==  0)
        {
Rb_ControllerSettings_NumberFanStage_3.Checked = true;
        }
        if ((result & 16) > 0)
        {
Rb_ControllerSettings_NumberFanStage_2.Checked = true;
        }
        if ((result & 32) > 0)
        {
Rb_ControllerSettings_NumberFanStage_1.Checked = true;
        }
        if ((result & 64) > 0)
        {
Rb_ControllerSettings_ValveExercise_On.Checked = true;
        }
        else
        {
Rb_ControllerSettings_ValveExercise_Off.Checked = true;
        }
        if ((result & 128) > 0)
        {
Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
        }
        else
        {
Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
        }
        // Indices 1-3 come from the same update as index 0. Index 1 is in tenths, so 35 shows as
        // "3.5"; index 2 is shown as a whole number.
        result = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
        double resultd = Convert.ToDouble(result) / 10;
Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", resultd);
        result = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", result);
        result = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
        // The low byte of index 3 holds eight flags, bit 0 through bit 7, each choosing one button
        // of a pair.
        if ((result & 1) > 0)
        {
Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
        }
        else
        {
Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
        }
        // A set bit 1 checks Slave Enable and disables the slave-count box; a clear bit checks
        // Slave Disable and enables the box.
        if ((result & 2) > 0)
        {
Rb_ControllerSettings_Slave_Enable.Checked = true;
Tb_ControllerSettings_NumberOfSlave.Enabled = false;
        }
        else
        {
Rb_ControllerSettings_Slave_Disable.Checked = true;
Tb_ControllerSettings_NumberOfSlave.Enabled = true;
        }
        if ((result & 4) > 0)
        {
Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
        }
        else
        {
Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
        }
        if ((result & 8) > 0)
        {
Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
        }
        else
        {
Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
        }
        if ((result & 16) > 0)
        {
Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
        }
        else
        {
Rb_ControllerSettings_RegulationType_PI.Checked = true;
        }
        if ((result & 32) > 0)
        {
Rb_ControllerSettings_ValvePolarityDO2_NO.Checked = true;
        }
        else
        {
Rb_ControllerSettings_ValvePolarityDO2_NC.Checked = true;
        }
        if ((result & 64) > 0)
        {
Rb_SettingsStates_InputLevel_Physical.Checked = true;
        }
        else
        {
Rb_SettingsStates_InputLevel_Logical.Checked = true;
        }
        if ((result & 128) > 0)
        {
Rb_ControllerType_FancoilType_4pipe.Checked = true;
        }
        else
        {
Rb_ControllerType_FancoilType_2pipe.Checked = true;
        }
// The high byte of the same word is the slave count. For 0x0302 it shows "3", and bit 1 of that
// word has already checked Slave Enable.
Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((result & 0xff00) >> 8);
// Second block: eight values starting at 36, read after a fresh UpdateItem. Indices 0-2 and 4-7
// are used below.
CreateAndRegisterVariables100( 36, 8);
            mDriver.UpdateItem(mStatusItem);
            result = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
        // Casting to Int16 reads the low 16 bits as signed two's complement, so negative
        // corrections come through. 65486 (0xFFCE) becomes -50 and shows as "-0.50"; without the
        // cast it would show "654.86".
        Int16 result_2 = (Int16)result;
        Double resultd_2 = Convert.ToDouble(result_2) / 100;
Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", resultd_2);
        result = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
// Only the high byte is taken for the presence-off delay; the low byte of this word is not shown.
Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((result & 0xff00) >> 8);
        result = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
        // One word holds two fields: the low byte in hundredths for the temperature step (50 gives
        // "0.50") and the high byte as a whole number for the schedule step.
        Int64 result_4 = result & 0xff;
        Double resultd_4 = Convert.ToDouble(result_4) / 100;
Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", resultd_4);
        Int64 result_4_1 = result;
        Double resultd_4_1 = Convert.ToDouble((result_4_1 & 0xff00) >> 8);
Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", resultd_4_1);

        result = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
// All five show-mode boxes are cleared first, then bits 0-4 check the selected ones, so a box ends
// up checked only when its bit is set.
Chb_ControllerSettings_ShowMode_Temp.Checked = false;
Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
Chb_ControllerSettings_ShowMode_Time.Checked = false;
Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
Chb_ControllerSettings_ShowMode_Humidity.Checked = false;

        {
            if ((result & 1) > 0)
            {
Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }
            if ((result & 2) > 0)
            {
Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }
            if ((result & 4) > 0)
            {
Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }
            if ((result & 8) > 0)
            {
Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
            }
            if ((result & 16) > 0)
            {
Chb_ControllerSettings_ShowMode_Humidity.Checked = true;
            }
        }

        // The high byte of index 4 is in units of ten, so 0x0600 gives 6 × 10 = "60".
        Int64 result_4_2 = result;
        Double resultd_4_2 = Convert.ToDouble((result_4_2 & 0xff00) >> 8) * 10;
Tb_ControllerSettings_FanStartDelay.Text = string.Format("{0:F0}", resultd_4_2);
        result = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
        Int64 result_5 = result;
        // Dividing by 10 and formatting with F1 keeps the fraction, so 25 shows as "2.5".
        Double resultd_5 = Convert.ToDouble(result_5 & 0xff) / 10;
Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", resultd_5);
        Int64 result_5_1 = result;
        // The high byte of index 5 is the edit return time, shown as a whole number.
        Double resultd_5_1 = Convert.ToDouble((result_5_1 & 0xff00) >> 8);
Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", resultd_5_1);
        result = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
        // Low-byte values 0, 1 and 2 select None, Presence or Fan. Any other value leaves all
        // three buttons as they were.
        if ((result & 0xff) == 0)
        {
Rb_ControllerSettings_QuickEditMode_None.Checked = true;
        }

        if ((result & 0xff) == 1)
        {
Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
        }

        if ((result & 0xff) == 2)
        {
Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
        }

        Int64 result_6_1 = result;
        // The high byte of index 6 is the change-over period, shown as a whole number.
        Double resultd_6_1 = Convert.ToDouble((result_6_1 & 0xff00) >> 8);
Tb_ControllerSettings_ChangeOverPeriod.Text = string.Format("{0:F0}", resultd_6_1);
        result = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
        Int64 result_7 = result;
        // Both bytes of index 7 are in tenths. 0x1E0A gives a long push of "1.0" from the low byte
        // 10 and a super-long push of "3.0" from the high byte 30.
        Double resultd_7 = Convert.ToDouble(result_7 & 0xff) / 10;
Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", resultd_7);
        Int64 result_7_1 = result;
        Double resultd_7_1 = Convert.ToDouble((result_7_1 & 0xff00) >> 8) / 10;
Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", resultd_7_1);
// Third block: one value at 147. Bits 0-2 are assigned as booleans, so these three boxes are both
// set and cleared on every read.
CreateAndRegisterVariables100(147, 1);
            mDriver.UpdateItem(mStatusItem);
            result = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.MostRecent, out e, ValueTransformation.FromRaw);
Chb_ControllerSettings_Regulation_SplitAO1.Checked = (result & 1) > 0;
Chb_ControllerSettings_Regulation_SplitAO2.Checked = (result & 2) > 0;
Chb_ControllerSettings_Regulation_ExternalTemp.Checked = (result & 4) > 0;
}

/// <summary>
/// Refreshes the page just selected by running its read method; each index is tested on its own and
/// only one can match. allowwrite is false during each read and true afterwards, whatever it was
/// before. Index 2 is the exception: temperature() runs without the flag being touched. Indices 7
/// and 8 both run regulatorsett.
/// </summary>
private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
{
if (tabControl1.SelectedIndex == 0) 
{
    allowwrite = false; 
 // Page 0 runs presencemode first, which restores the already cleared flag, then allowedmodes and
 // setmodes, which together read the word at 45 twice.
 presencemode();
allowedmodes();
 setmodes();
            allowwrite = true; 
}
if (tabControl1.SelectedIndex == 1) 
{
    allowwrite = false; 
 allowedoperationsmodes();
            allowwrite = true; 
}
if (tabControl1.SelectedIndex == 2) 
{
 temperature();
}
if (tabControl1.SelectedIndex == 3) 
{
    allowwrite = false; 
 inputss();
            allowwrite = true; 
}
if (tabControl1.SelectedIndex == 4) 
{
    allowwrite = false; 
 outputs();
            allowwrite = true; 
}
if (tabControl1.SelectedIndex == 5) 
{
    allowwrite = false; 
 serialport();
            allowwrite = true; 
}
if (tabControl1.SelectedIndex == 6) 
{
    allowwrite = false; 
 fanmode();
            allowwrite = true; 
}
if (tabControl1.SelectedIndex == 7) 
{
    allowwrite = false; 
 regulatorsett();
            allowwrite = true; 
}
if (tabControl1.SelectedIndex == 8) 
{
    allowwrite = false; 
 regulatorsett();
            allowwrite = true; 
}
}

/// <summary>
/// Index 0 refreshes the allowed-mode checkboxes and index 1 the set-mode radio buttons. Both read
/// the word at 45, and any other index does nothing.
/// </summary>
private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
{
if (tabControl2.SelectedIndex == 0) 
{
    allowwrite = false; 
 allowedmodes();
            allowwrite = true; 
}
if (tabControl2.SelectedIndex == 1) 
{
    allowwrite = false; 
 setmodes();
            allowwrite = true; 
}
}
/// <summary>
/// Both sub-pages run the same fanmode read; any other index does nothing.
/// </summary>
private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
{
if (tabControl3.SelectedIndex == 0) 
{
    allowwrite = false; 
 fanmode();
            allowwrite = true; 
}
if (tabControl3.SelectedIndex == 1) 
{
    allowwrite = false; 
 fanmode();
            allowwrite = true; 
}
}
/// <summary>
/// Writes the controller clock as four BCD-coded 16-bit words: 48 (minutes, seconds), 49 (weekday,
/// hour), 50 (month, day) and 51 (year), taken from the PC clock or from the text boxes. Each word
/// is sent with SetMaskValue(65535, value, address), preceded by the same write of 1 under mask 1
/// to 2. After each word the UI thread sleeps 300 ms in the PC branch or 500 ms in the manual
/// branch. The PC branch sends 51 before 50, while the manual branch sends 50 before 51.
/// </summary>
private void TimeSynchronize()
{
// The button and ReadingTimer stay off for the whole sequence. Refresh repaints the form right
// away, so the disabled button shows while the thread blocks in the sleeps below.
BtSynchronize.Enabled = false;
ReadingTimer.Enabled = false;
this.Refresh();
    try
    {

    if (ChbSynchronizePCTime.Checked == true)
    {
        // Weekdays are numbered 1 for Monday through 7 for Sunday. DayOfWeek.ToString returns the
        // English enum name whatever the culture, so exactly one branch matches.
        if (DateTime.Now.DayOfWeek.ToString() == "Monday")
        {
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
        {
            // Packs minutes and seconds as BCD digits: minute tens in bits 12-15, minute units in
            // 8-11, second tens in 4-7, second units in 0-3, one second ahead. For 37 min 42 s the
            // value is 0x3743.
            DateTime next = DateTime.Now.AddSeconds(1);
            Int64 munmum = ((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + (next.Second % 10);
            SetMaskValue(1, 0x1, 2);
            SetMaskValue(65535, munmum, 48);
            System.Threading.Thread.Sleep(300);
        }

        {
            // The high byte is the weekday and the low byte the hour in BCD, so Wednesday at 14 h
            // gives (3 << 8) + 0x14 = 0x0314.
            Int64 dayandhours1 =  (den << 8) + (((DateTime.Now.Hour / 10) << 4) + DateTime.Now.Hour % 10);
            SetMaskValue(1, 0x1, 2);
            SetMaskValue(65535, dayandhours1, 49);
            System.Threading.Thread.Sleep(300);


        }

        {
            // Year is written as two BCD digits of the offset from 2000, taken from the PC
            // clock when the PC clock is chosen. For 2024 the value is (2<<4)+4 = 0x24.
            Int64 year = (((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10);
            SetMaskValue(1, 0x1, 2);
            SetMaskValue(65535, year, 51);
            System.Threading.Thread.Sleep(300);
        }

        {
            // The month goes in BCD in the high byte and the day of month in the low byte, so 7
            // March gives 0x0307.
            Int64 daynumberandmonth = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + DateTime.Now.Day % 10);
            SetMaskValue(1, 0x1, 2);
            SetMaskValue(65535, daynumberandmonth, 50);
            System.Threading.Thread.Sleep(300);
        }
    }
    else
    {
        {
            // Same BCD layout as the PC-time branch, with the added second.
            // Convert.ToInt16 throws on empty or non-numeric text, which aborts the method.
            TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
            // TimeSpan carries the added second over, so an entry of 12 min 59 s becomes 13 min 0
            // s and is sent as 0x1300.
            Int64 munmum = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);
            SetMaskValue(1, 0x1, 2);
            SetMaskValue(65535, munmum, 48);
            System.Threading.Thread.Sleep(300);
        }  
        {
            // If the combo text matches none of the seven names, den keeps whatever value it held
            // before.
            if (CbSynchronizeDay.Text == "Monday")
            {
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
            // The hour text is converted twice, once for the tens digit and once for the units; an
            // entry of 9 gives 0x09 in the low byte.
            Int64 dayandhours1 = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + Convert.ToInt16(TbSynchronizeHour.Text) % 10);
            SetMaskValue(1, 0x1, 2);
            SetMaskValue(65535, dayandhours1, 49);
            System.Threading.Thread.Sleep(500);
        }
        {
            Int64 daynumberandmonth = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
            SetMaskValue(1, 0x1, 2);
            SetMaskValue(65535, daynumberandmonth, 50);
            System.Threading.Thread.Sleep(500);
        }
        {
            // Year text 2031 gives (3 << 4) + 1 = 0x31.
            Int64 year = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
            SetMaskValue(1, 0x1, 2);
            SetMaskValue(65535, year, 51);
            System.Threading.Thread.Sleep(500);
        }
    }
    
    }
    catch (FormatException)
    {
        // Both conversion errors give the same message. Words sent before the failing field stay
        // written: a bad hour text leaves the new minutes and seconds at 48 but sends nothing to
        // 49-51.
        MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
    }
    catch (OverflowException)
    {
        MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
    }
    finally
    {
        // Reached also when a conversion above threw.
        BtSynchronize.Enabled = true;
        // Exceptions other than these two pass on to the caller after this block has run.
        ReadingTimer.Enabled = true;
    }
}

}
}
