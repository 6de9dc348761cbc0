/*
 * Reads configuration values from the connected device when a tab is selected, shows them in the
 * form's controls, and writes the date and time back to the device. Each loader follows the same
 * steps: it calls CreateAndRegisterVariables100 (or CreateAndRegisterVariables) with an address
 * and a count, then mDriver.UpdateItem(mStatusItem), then takes the values from m100Variables (or
 * mStatus) as Int64 and splits them into bit flags, bytes or scaled numbers. The tab handlers set
 * the shared allowwrite flag to false around most loaders and back to true afterwards.
 * TimeSynchronize packs BCD words and sends them through SetMaskValue while the reading timer is
 * off.
 */
using System;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using CommunicationVariable = ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable;

namespace Caldelio
{
	public partial class Form_id_F020_fw_0113 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Enables or disables the presence-mode radio buttons and their picture boxes from the
		/// value read at 45, then checks or unchecks them from the value read at 22. Bits 1, 2, 4,
		/// 8 and 16 map to the same control groups in both passes. Each of the first three bits
		/// drives two radio buttons at once: Comfort with Day, Precomfort with Night, and Economy
		/// with Depression. For example, 45 reading 9 enables the Comfort/Day and Auto groups and
		/// disables the rest.
		/// </summary>
		private void setmodes()
		{
			// allowedmodes reads the same address and count, so the enable state here follows the
			// same bits that tick the Allowed check boxes.
			CreateAndRegisterVariables100(45, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes errDt;
			var valSet = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);

			if ((valSet & 1) > 0)
			{
				Rb_PresenceMode_SET_Day.Enabled = true;
				pictureBox29.Enabled = true;
				pictureBox28.Enabled = true;
				pictureBox30.Enabled = true;
				Rb_PresenceMode_SET_Comfort.Enabled = true;
				pictureBox4.Enabled = true;
				pictureBox1.Enabled = true;
			}
			else
			{
				Rb_PresenceMode_SET_Day.Enabled = false;
				pictureBox29.Enabled = false;
				pictureBox28.Enabled = false;
				pictureBox30.Enabled = false;
				Rb_PresenceMode_SET_Comfort.Enabled = false;
				pictureBox4.Enabled = false;
				pictureBox1.Enabled = false;
			}

			if ((valSet & 2) > 0)
			{
				Rb_PresenceMode_SET_Night.Enabled = true;
				pictureBox27.Enabled = true;
				pictureBox26.Enabled = true;
				pictureBox20.Enabled = true;
				Rb_PresenceMode_SET_Precomfort.Enabled = true;
				pictureBox3.Enabled = true;
			}
			else
			{
				Rb_PresenceMode_SET_Night.Enabled = false;
				pictureBox27.Enabled = false;
				pictureBox26.Enabled = false;
				pictureBox20.Enabled = false;
				Rb_PresenceMode_SET_Precomfort.Enabled = false;
				pictureBox3.Enabled = false;
			}

			if ((valSet & 4) > 0)
			{
				Rb_PresenceMode_SET_Depression.Enabled = true;
				pictureBox9.Enabled = true;
				Rb_PresenceMode_SET_Economy.Enabled = true;
				pictureBox2.Enabled = true;
			}
			else
			{
				Rb_PresenceMode_SET_Depression.Enabled = false;
				pictureBox9.Enabled = false;
				Rb_PresenceMode_SET_Economy.Enabled = false;
				pictureBox2.Enabled = false;
			}

			if ((valSet & 8) > 0)
			{
				Rb_PresenceMode_SET_Auto.Enabled = true;
				pictureBox8.Enabled = true;
			}
			else
			{
				Rb_PresenceMode_SET_Auto.Enabled = false;
				pictureBox8.Enabled = false;
			}

			if ((valSet & 16) > 0)
			{
				Rb_PresenceMode_SET_Party.Enabled = true;
				pictureBox7.Enabled = true;
				pictureBox6.Enabled = true;
				pictureBox5.Enabled = true;
			}
			else
			{
				Rb_PresenceMode_SET_Party.Enabled = false;
				pictureBox7.Enabled = false;
				pictureBox6.Enabled = false;
				pictureBox5.Enabled = false;
			}
			
			// Index 0 is read again after registering with 22, so valSet now holds the
			// checked-state bits rather than the enable bits.
			CreateAndRegisterVariables100(22, 1);
			mDriver.UpdateItem(mStatusItem);
			valSet = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);

			if ((valSet & 1) > 0)
            {

                // Both radio buttons of a pair share one bit, so they are always checked or
                // unchecked together.
                Rb_PresenceMode_SET_Comfort.Checked = true; Rb_PresenceMode_SET_Day.Checked = true;
            }
			else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false; Rb_PresenceMode_SET_Day.Checked = false;
            }

			if ((valSet & 2) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true; Rb_PresenceMode_SET_Night.Checked = true;
            }
			else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false; Rb_PresenceMode_SET_Night.Checked = false;
            }

			if ((valSet & 4) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true; Rb_PresenceMode_SET_Depression.Checked = true;
            }
			else
            {
                Rb_PresenceMode_SET_Economy.Checked = false; Rb_PresenceMode_SET_Depression.Checked = false;
            }

			if ((valSet & 8) > 0) {
				Rb_PresenceMode_SET_Auto.Checked = true;
			}
			else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }

			if ((valSet & 16) > 0) {
				Rb_PresenceMode_SET_Party.Checked = true;
			}
			else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }

        }
		
		/// <summary>
		/// Ticks the allowed-mode check boxes from the value at 45. Bits 1, 2 and 4 each tick two
		/// boxes, and bits 8 and 16 tick one each, so a value of 0 clears all eight.
		/// </summary>
		private void allowedmodes()
		{
			CreateAndRegisterVariables100(45, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes errDt;
			var valAllowed = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);

			if ((valAllowed & 1) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true; Chb_PresenceMode_Allowed_Day.Checked = true;
            }
			else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false; Chb_PresenceMode_Allowed_Day.Checked = false;
            }

			if ((valAllowed & 2) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true; Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
			else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false; Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }

			if ((valAllowed & 4) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true; Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
			else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false; Chb_PresenceMode_Allowed_Economy.Checked = false;
            }

			if ((valAllowed & 8) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
			else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }

			if ((valAllowed & 16) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
			else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
		}
		
		/// <summary>
		/// Ticks eleven edit-permission check boxes from the value at 44, one for each bit from 1
		/// up to 1024; higher bits are ignored. For example, 385 (256 + 128 + 1) ticks
		/// PresenceMode, Time and TempCorrection.
		/// </summary>
		private void allowedoperationsmodes()
		{
			CreateAndRegisterVariables100(44, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes errDt;
			var valAllowOp = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);

			if ((valAllowOp & 1) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
			else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }

			if ((valAllowOp & 2) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
			else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }

			if ((valAllowOp & 4) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
			else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }

			if ((valAllowOp & 8) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
			else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }

			if ((valAllowOp & 16) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
			else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }

			if ((valAllowOp & 32) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
			else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }

			if ((valAllowOp & 64) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
			else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }

			if ((valAllowOp & 128) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
			else
            {
                Chb_EditModes_Time.Checked = false;
            }

			if ((valAllowOp & 256) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
			else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }

			if ((valAllowOp & 512) > 0)
            {
                Chb_EditModes_FanMode.Checked = true;
            }
			else
            {
                Chb_EditModes_FanMode.Checked = false;
            }

			if ((valAllowOp & 1024) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
			else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }

        }
		
		/// <summary>
		/// allowwrite is cleared while the controls are filled from the read value and restored at
		/// the end.
		/// </summary>
		private void presencemode()
		{
			bool previousAllowWrite = allowwrite;
			allowwrite = false;
			
			CreateAndRegisterVariables100(25, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes errDt;
			var valPresenceMode = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);

			// Bit 0 of the value at 25 picks which pair of group boxes is usable. When it is set,
			// groupBox10 and groupBox13 are enabled; when it is clear, groupBox9 and groupBox12
			// are. The other two are always disabled, so exactly one box of each pair is enabled.
			if ((valPresenceMode & 1) > 0)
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

			// Restoring the saved value, rather than setting true, keeps allowwrite false when the
			// caller had already cleared it, as the first tab's handler does.
			allowwrite = previousAllowWrite;
		}
		
		/// <summary>
		/// Fills the input tab from three reads. Bits 256 to 2048 of the value at 25 choose the
		/// regulation and normal-state texts for DI1 and DI2. Bits 0 and 1 of the value at 37 show
		/// each latch state, and bits 0 and 1 of the value at 30 can override that text with
		/// "Disabled".
		/// </summary>
		private void inputss()
		{
			CreateAndRegisterVariables100(25, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes errDt;
			var valInConf = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);

			if ((valInConf & 256) > 0)
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
			else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }

			if ((valInConf & 512) > 0)
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
			else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }

			if ((valInConf & 1024) > 0)
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
			else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }

			if ((valInConf & 2048) > 0)
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
			else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }

			// This read goes through CreateAndRegisterVariables and mStatus rather than
			// m100Variables.
			CreateAndRegisterVariables(37);
			mDriver.UpdateItem(mStatusItem);
			valInConf = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);

			// Each bit is tested twice, once for zero and once for non-zero, so exactly one of the
			// two texts is set for each input.
			if ((valInConf & 1) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }

			if ((valInConf & 1) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }

			if ((valInConf & 2) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }

			if ((valInConf & 2) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }

			// This read must stay after the latch-state read above. When a latch is disabled, its
			// text is replaced by "Disabled" and its Clear button is turned off, and this order
			// makes that replacement win. For example, 37 reading 3 and 30 reading 1 leave DI1
			// showing "Log(1)" and DI2 showing "Disabled".
			CreateAndRegisterVariables(30);
			mDriver.UpdateItem(mStatusItem);
			valInConf = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);

			if ((valInConf & 1) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
			else
            {
                Bt_Digital_LatchDI1Clear.Enabled = true;
            }

			if ((valInConf & 2) == 0)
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
		/// Fills the controller-settings controls from three reads: four values from 25, eight from
		/// 36 and one from 147. The values hold bit flags, single bytes (the low byte taken with
		/// &amp; 0xFF, the high byte with &amp; 0xFF00 &gt;&gt; 8), or numbers scaled down by 10 or
		/// 100.
		/// </summary>
		private void regulatorsett()
		{
			CreateAndRegisterVariables100(25, 4);
			mDriver.UpdateItem(mStatusItem);

			RuntimeValueAttributes errDt;

			var temp_17 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);
			// Only the quality of this first value is checked. A bad result shows a message and
			// returns before any control is changed.
			if ((errDt.Quality & ValueQuality.Bad) == ValueQuality.Bad) {
				System.Windows.Forms.MessageBox.Show("Read error!", "Read error!", System.Windows.Forms.MessageBoxButtons.OK);
				return;
			}
			// For each flag bit, only one of the two radio buttons is assigned Checked = true; the
			// other is not set to false here.
			if ((temp_17 & 1) > 0) {
				Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
			}
			else {
				Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
			}

			if ((temp_17 & 2) > 0) {
				Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
			}
			else {
				Rb_ControllerSettings_TempCorr_Relative.Checked = true;
			}

			if ((temp_17 & 4) > 0) {
				Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
			}
			else {
				Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
			}

			if ((temp_17 & 8) > 0) {
				Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
			}
			else {
				Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
			}

			// Bits 16 and 32 together encode the number of fan stages: neither set means 3, bit 16
			// means 2, and bit 32 means 1. If both are set, both 2 and 1 are assigned, with 1
			// assigned last.
			if ((temp_17 & 48) == 0) {
				Rb_ControllerSettings_NumberFanStage_3.Checked = true;
			}

			if ((temp_17 & 16) > 0) {
				Rb_ControllerSettings_NumberFanStage_2.Checked = true;
			}

			if ((temp_17 & 32) > 0) {
				Rb_ControllerSettings_NumberFanStage_1.Checked = true;
			}

			if ((temp_17 & 64) > 0) {
				Rb_ControllerSettings_ValveExercise_On.Checked = true;
			}
			else {
				Rb_ControllerSettings_ValveExercise_Off.Checked = true;
			}

			if ((temp_17 & 128) > 0) {
				Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
			}
			else {
				Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
			}

			var display_30 = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);

			// The raw value is in tenths, so 25 shows as "2.5".
			var temp_sld_11 = Convert.ToDouble(display_30) / 10;
			Tb_ControllerSettings_PBand.Text = $"{temp_sld_11:F1}";

			var temp_41 = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);
			// F0 on a whole Int64 prints the plain integer.
			Tb_ControllerSettings_Iconst.Text = $"{temp_41:F0}";

			var temp_47 = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);
			if ((temp_47 & 1) > 0) {
				Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
			}
			else {
				Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
			}

			if ((temp_47 & 2) > 0) {
				Rb_ControllerSettings_Slave_Enable.Checked = true;
				// When the slave flag is set, the number-of-slaves text box is disabled; when the
				// flag is clear, the box is enabled.
				Tb_ControllerSettings_NumberOfSlave.Enabled = false;
			}
			else {
				Rb_ControllerSettings_Slave_Disable.Checked = true;
				Tb_ControllerSettings_NumberOfSlave.Enabled = true;
			}

			if ((temp_47 & 4) > 0) {
				Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
			}
			else {
				Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
			}

			if ((temp_47 & 8) > 0) {
				Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
			}
			else {
				Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
			}

			if ((temp_47 & 16) > 0) {
				Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
			}
			else {
				Rb_ControllerSettings_RegulationType_PI.Checked = true;
			}

			if ((temp_47 & 32) > 0) {
				Rb_ControllerSettings_ValvePolarityDO2_NO.Checked = true;
			}
			else {
				Rb_ControllerSettings_ValvePolarityDO2_NC.Checked = true;
			}

			if ((temp_47 & 64) > 0) {
				Rb_SettingsStates_InputLevel_Physical.Checked = true;
			}
			else {
				Rb_SettingsStates_InputLevel_Logical.Checked = true;
			}

			if ((temp_47 & 128) > 0) {
				Rb_ControllerType_FancoilType_4pipe.Checked = true;
			}
			else {
				Rb_ControllerType_FancoilType_2pipe.Checked = true;
			}

			// The high byte of the same value is the number of slaves. For example, 0x0582 shows
			// "5", and its low byte 0x82 (bits 2 and 128) selects Slave_Enable and 4-pipe.
			Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((temp_47 & 0xFF00) >> 8);

			// From here on, indices refer to the eight values read from 36.
			CreateAndRegisterVariables100(36, 8);
			mDriver.UpdateItem(mStatusItem);

			var temp_272 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);
			// Casting to short treats the low 16 bits as signed before dividing by 100. A raw
			// 0xFFCE becomes -50 and shows "-0.50", while 150 shows "1.50".
			long sign_settings_sen_temp27 = (short)temp_272;
			var temp_sld_271 = Convert.ToDouble(sign_settings_sen_temp27) / 100;
			Tb_ControllerSettings_TempSensorCorr.Text = $"{temp_sld_271:F2}";

			var temp_29 = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);
			// Only the high byte is shown, so 0x0A00 gives "10".
			Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((temp_29 & 0xFF00) >> 8);

			var temp_273 = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);
			long time_settings_sense_step27 = temp_273;
			// One value carries two settings: the low byte is the temperature step in hundredths,
			// and the high byte is the time-schedule step as a whole number. For example, 0x0F32
			// gives "0.50" and "15".
			var temp_sld_272 = Convert.ToDouble(time_settings_sense_step27 & 0xFF) / 100;
			Tb_ControllerSettings_TemperatureStep.Text = $"{temp_sld_272:F2}";

			long time_settings_time_step27 = temp_273;
			var temp_sld_273 = Convert.ToDouble((time_settings_time_step27 & 0xFF00) >> 8);
			Tb_ControllerSettings_TimeSchedStep.Text = $"{temp_sld_273:F0}";

			var temp_28 = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);

			// The five show-mode boxes are cleared first, so a box stays ticked only if its bit is
			// set in this read.
			Chb_ControllerSettings_ShowMode_Temp.Checked = false;
			Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
			Chb_ControllerSettings_ShowMode_Time.Checked = false;
			Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
			Chb_ControllerSettings_ShowMode_Humidity.Checked = false;

			if ((temp_28 & 1) > 0) {
				Chb_ControllerSettings_ShowMode_Temp.Checked = true;
			}

			if ((temp_28 & 2) > 0) {
				Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
			}

			if ((temp_28 & 4) > 0) {
				Chb_ControllerSettings_ShowMode_Time.Checked = true;
			}

			if ((temp_28 & 8) > 0) {
				Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
			}

			if ((temp_28 & 16) > 0) {
				Chb_ControllerSettings_ShowMode_Humidity.Checked = true;
			}

			long time_settings_fan_delay28 = temp_28;
			// The high byte counts in tens, so a high byte of 3 shows "30".
			var temp_sld_28 = Convert.ToDouble((time_settings_fan_delay28 & 0xFF00) >> 8) * 10;
			Tb_ControllerSettings_FanStartDelay.Text = $"{temp_sld_28:F0}";

			var temp_281 = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);
			long time_settings_preventing_time281 = temp_281;
			// The low byte is in tenths and is formatted with one decimal. 30 shows as "3.0".
			var temp_sld_281 = Convert.ToDouble(time_settings_preventing_time281 & 0xFF) / 10;
			Tb_ControllerSettings_ShowTime.Text = $"{temp_sld_281:F1}";

			long time_settings_return_mode281 = temp_281;
			var temp_sld_282 = Convert.ToDouble((time_settings_return_mode281 & 0xFF00) >> 8);
			Tb_ControllerSettings_EditReturnTime.Text = $"{temp_sld_282:F0}";

			var temp_282 = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);

			// The low byte is compared as a whole number: 0, 1 and 2 select None, Presence and
			// Fan. Any other value leaves all three radio buttons as they were.
			if ((temp_282 & 0xFF) == 0) {
				Rb_ControllerSettings_QuickEditMode_None.Checked = true;
			}

			if ((temp_282 & 0xFF) == 1) {
				Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
			}

			if ((temp_282 & 0xFF) == 2) {
				Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
			}

			long time_settings_changeover_period282 = temp_282;
			var temp_sld_283 = Convert.ToDouble((time_settings_changeover_period282 & 0xFF00) >> 8);
			Tb_ControllerSettings_ChangeOverPeriod.Text = $"{temp_sld_283:F0}";

			var temp_283 = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);
			long time_settings_long_push283 = temp_283;
			// Both push times are in tenths. For example, 0x1E05 gives a long push of "0.5" and a
			// super long push of "3.0".
			var temp_sld_284 = Convert.ToDouble(time_settings_long_push283 & 0xFF) / 10;
			Tb_ControllerSettings_LongPushTime.Text = $"{temp_sld_284:F1}";

			long time_settings_super_long_push283 = temp_283;
			var temp_sld_285 = Convert.ToDouble((time_settings_super_long_push283 & 0xFF00) >> 8) / 10;
			Tb_ControllerSettings_SuperLongPushTime.Text = $"{temp_sld_285:F1}";

			CreateAndRegisterVariables100(147, 1);
			mDriver.UpdateItem(mStatusItem);

			// The value at 147 uses its low three bits for the two split-output check boxes and
			// the external-temperature check box, each assigned directly from its bit test.
			var temp_29296 = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out errDt, ValueTransformation.Neutral);
			Chb_ControllerSettings_Regulation_SplitAO1.Checked = (temp_29296 & 1) > 0;
			Chb_ControllerSettings_Regulation_SplitAO2.Checked = (temp_29296 & 2) > 0;
			Chb_ControllerSettings_Regulation_ExternalTemp.Checked = (temp_29296 & 4) > 0;
		}
		
		/// <summary>
		/// Reloads the selected tab's controls from the device each time the main tab changes. Most
		/// branches set allowwrite to false for the load and to true afterwards. Index 2 calls
		/// temperature() without changing allowwrite, and indices 7 and 8 both load through
		/// regulatorsett.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabControl1.SelectedIndex == 0)
			{
				allowwrite = false;
				// The first tab runs three loaders in order. presencemode restores allowwrite to
				// the false set just above, and the line after setmodes makes it true.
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
		/// The nested tab control reloads only the page being shown: index 0 loads the allowed
		/// modes and index 1 the set modes, each with allowwrite false during the load.
		/// </summary>
		private void tabControl2_SelectedIndexChanged(object sender, System.EventArgs e)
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
		/// Both pages of this tab control reload through fanmode, with allowwrite false during the
		/// load.
		/// </summary>
		private void tabControl3_SelectedIndexChanged(object sender, System.EventArgs e)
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
		/// Writes the date and time to the device as BCD words at 48 to 51, taken either from the
		/// PC clock or from the form's fields. The button and ReadingTimer are disabled while this
		/// runs, and Refresh repaints the form before the blocking writes and sleeps.
		/// </summary>
		private void TimeSynchronize()
		{
			BtSynchronize.Enabled = false;
			ReadingTimer.Enabled = false;
			Refresh();
			try
			{
			if(ChbSynchronizePCTime.Checked)
			{
				// den maps the weekday name to 1 for Monday through 7 for Sunday. Because den is a
				// field, it keeps its earlier value if no branch matches.
				if(System.DateTime.Now.DayOfWeek.ToString()=="Monday")
				{
					den = 1;
				}
				else if(System.DateTime.Now.DayOfWeek.ToString()=="Tuesday")
				{
					den = 2;
				}
				else if(System.DateTime.Now.DayOfWeek.ToString()=="Wednesday")
				{
					den = 3;
				}
				else if(System.DateTime.Now.DayOfWeek.ToString()=="Thursday")
				{
					den = 4;
				}
				else if(System.DateTime.Now.DayOfWeek.ToString()=="Friday")
				{
					den = 5;
				}
				else if(System.DateTime.Now.DayOfWeek.ToString()=="Saturday")
				{
					den = 6;
				}
				else if(System.DateTime.Now.DayOfWeek.ToString()=="Sunday")
				{
					den = 7;
				}

				// Minutes and seconds are packed as four BCD digits into register 48, one second
				// ahead of the PC clock. For example, 37:45 gives
				// 0x3746.
				System.DateTime next = System.DateTime.Now.AddSeconds(1);
				long e = ((next.Minute/10)<<12) + (next.Minute%10<<8)+ ((next.Second/10)<<4) + (next.Second%10);
			
				// Each time word is preceded by the same SetMaskValue(1, 1, 2) call, and each pair
				// of calls is followed by a 300 ms pause before the next pair.
				SetMaskValue(1, 1, 2);
				SetMaskValue(65535, e, 48);
				System.Threading.Thread.Sleep(300);
				// The weekday goes in the high byte and the hour, as two BCD digits, in the low
				// byte. For example, Wednesday at 14 h gives (3<<8) + 0x14 = 0x0314. The hour
				// comes from a fresh read of DateTime.Now, taken after the pause.
				e = (den<<8) + ((System.DateTime.Now.Hour/10<<4)+System.DateTime.Now.Hour%10);
                SetMaskValue(1, 1, 2);
				SetMaskValue(65535, e, 49);
				System.Threading.Thread.Sleep(300);
				// The year comes from the PC clock in PC-time mode. Only the last two digits
				// are sent, as BCD: 2024 becomes 0x24.
				e = ((System.DateTime.Now.Year - 2000)/10<<4) + (System.DateTime.Now.Year - 2000)%10;
                SetMaskValue(1, 1, 2);
				SetMaskValue(65535, e, 51);
				System.Threading.Thread.Sleep(300);
				// The month goes in the high byte and the day in the low byte, both as BCD, so 5
				// July gives 0x0705. In this branch the word is written after the year word.
				e = (System.DateTime.Now.Month/10<<12)+(System.DateTime.Now.Month%10<<8)+((System.DateTime.Now.Day/10<<4)+System.DateTime.Now.Day%10);
                SetMaskValue(1, 1, 2);
				SetMaskValue(65535, e, 50);
				System.Threading.Thread.Sleep(300);
			}
			else
			{
				// Adding one to the entered seconds lets TimeSpan carry over: 12 minutes 59
				// seconds becomes 00:13:00, so Minutes is 13, Seconds is 0, and the packed word is
				// 0x1300. A field that fails Convert.ToInt16, including an empty one, throws
				// FormatException or OverflowException, which is reported below.
				TimeSpan entered = new TimeSpan(0, System.Convert.ToInt16(TbSynchronizeMinute.Text), System.Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
				long e = ((entered.Minutes/10)<<12) + (entered.Minutes%10<<8)+ ((entered.Seconds/10)<<4) + (entered.Seconds%10);

				SetMaskValue(1, 1, 2);
				SetMaskValue(65535,e ,48);
				System.Threading.Thread.Sleep(300);

				// Unlike the PC-time branch, the weekday comes from the combo box text. Text that
				// matches no name leaves den at its previous value.
				if(CbSynchronizeDay.Text=="Monday")
				{
					den = 1;
				}
				else if(CbSynchronizeDay.Text=="Tuesday")
				{
					den = 2;
				}
				else if(CbSynchronizeDay.Text=="Wednesday")
				{
					den = 3;
				}
				else if(CbSynchronizeDay.Text=="Thursday")
				{
					den = 4;
				}
				else if(CbSynchronizeDay.Text=="Friday")
				{
					den = 5;
				}
				else if(CbSynchronizeDay.Text=="Saturday")
				{
					den = 6;
				}
				else if(CbSynchronizeDay.Text=="Sunday")
				{
					den = 7;
				}

				// The hour digits come from the text box with / 10 and % 10, so hour 9 gives 0x09
				// in the low byte.
				e = (den<<8) + ((System.Convert.ToInt16(TbSynchronizeHour.Text)/10<<4)+System.Convert.ToInt16(TbSynchronizeHour.Text)%10);

                SetMaskValue(1, 1, 2);
				SetMaskValue(65535, e, 49);
				System.Threading.Thread.Sleep(500);
				e = (System.Convert.ToInt16(TbSynchronizeMonth.Text)/10<<12)+(System.Convert.ToInt16(TbSynchronizeMonth.Text)%10<<8)+((System.Convert.ToInt16(TbSynchronizeDaynumber.Text)/10<<4)+System.Convert.ToInt16(TbSynchronizeDaynumber.Text)%10);

                SetMaskValue(1, 1, 2);
				SetMaskValue(65535, e, 50);
				System.Threading.Thread.Sleep(500);
				// In this branch the year is written after the month/day word, and the pauses are
				// 500 ms instead of 300. An entered 2031 gives 0x31.
				e = ((System.Convert.ToInt16(TbSynchronizeYear.Text) - 2000)/10<<4) + (System.Convert.ToInt16(TbSynchronizeYear.Text) - 2000)%10;

                SetMaskValue(1, 1, 2);
				SetMaskValue(65535, e, 51);
				System.Threading.Thread.Sleep(500);
			}

			}
			catch (FormatException)
			{
				// Both parse failures show the same message. Writes made before the failing field
				// was parsed are not undone here.
				System.Windows.Forms.MessageBox.Show("Only number", "Synchronize", System.Windows.Forms.MessageBoxButtons.OK);
			}
			catch (OverflowException)
			{
				System.Windows.Forms.MessageBox.Show("Only number", "Synchronize", System.Windows.Forms.MessageBoxButtons.OK);
			}
			finally
			{
				// Runs on success and after either caught exception, so the button and timer are
				// always turned back on.
				BtSynchronize.Enabled = true;
				ReadingTimer.Enabled = true;
			}
		}
	}
}
