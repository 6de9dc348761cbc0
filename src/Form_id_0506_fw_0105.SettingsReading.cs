/*
 * Reads a thermostat controller's configuration and status words over a Modbus driver and reflects
 * their bit fields in the form's radio buttons, check boxes, text boxes and enabled states. It
 * also writes the controller's clock as BCD words. Each reader follows the same order: register a
 * block of variables, call mDriver.UpdateItem(mStatusItem), then take raw Int64 values from
 * m100Variables by offset (or from mStatus), and test single bits or bytes. The tab-change
 * handlers choose which readers run and hold allowwrite false while the controls are being set
 * from device values. TimeSynchronize disables the reading timer while it performs its timed
 * sequence of clock writes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
	public partial class Form_id_0506_fw_0105 : Form
	{
		/// <summary>
		/// Does two passes over the presence-mode radio buttons, one per register. The first pass
		/// enables or disables them from the allowed-modes word. The second pass checks or unchecks
		/// them from the current-mode word.
		/// </summary>
		void setmodes()
		{
			//Allowed modes
			CreateAndRegisterVariables100(45, 1);   //241-Status
			// The update must come after the registration and before GetInt64, or slot 0 would not
			// yet hold the value for the block just registered.
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			// Raw transformation gives the unscaled register value, so each bit can be tested
			// directly with a mask.
			Int64 allowedmodes = ((CommunicationVariable)m100Variables[0])
				.GetInt64(ValueSelection.Actual,
				out attributes,
				ValueTransformation.Raw);

			//Set mode
			if ((allowedmodes & 1) > 0)
			{
				// Bit 0 governs both Day and Comfort together with their picture boxes, so a
				// cleared bit greys out both at once. Bits 1 to 4 below do the same for the other
				// groups.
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

			if ((allowedmodes & 2) > 0)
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

			if ((allowedmodes & 4) > 0)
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

			if ((allowedmodes & 8) > 0)
			{
				Rb_PresenceMode_SET_Auto.Enabled = true;
				pictureBox8.Enabled = true;
			}
			else
			{
				Rb_PresenceMode_SET_Auto.Enabled = false;
				pictureBox8.Enabled = false;
			}

			if ((allowedmodes & 16) > 0)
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
			//----****----

			CreateAndRegisterVariables100(22, 1);   //185-Mode
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes1;
			// Slot 0 is read again after the new registration and update. This time it is the
			// current-mode word, not the allowed-modes word.
			Int64 setmodes = ((CommunicationVariable)m100Variables[0])
				.GetInt64(ValueSelection.Actual,
				out attributes1,
				ValueTransformation.Raw);

			//Set mode
			if ((setmodes & 1) > 0)
			{

				// Each mode bit checks both radio buttons of its pair. For example, a value of 9
				// (bits 0 and 3) checks Comfort, Day and Auto and unchecks the rest.
				Rb_PresenceMode_SET_Comfort.Checked = true;
				Rb_PresenceMode_SET_Day.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Comfort.Checked = false;
				Rb_PresenceMode_SET_Day.Checked = false;
			}

			if ((setmodes & 2) > 0)
			{
				Rb_PresenceMode_SET_Precomfort.Checked = true;
				Rb_PresenceMode_SET_Night.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Precomfort.Checked = false;
				Rb_PresenceMode_SET_Night.Checked = false;
			}

			if ((setmodes & 4) > 0)
			{
				Rb_PresenceMode_SET_Economy.Checked = true;
				Rb_PresenceMode_SET_Depression.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Economy.Checked = false;
				Rb_PresenceMode_SET_Depression.Checked = false;
			}

			if ((setmodes & 8) > 0)
			{
				Rb_PresenceMode_SET_Auto.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Auto.Checked = false;
			}

			if ((setmodes & 16) > 0)
			{
				Rb_PresenceMode_SET_Party.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Party.Checked = false;
			}


			//----****----
		}

		/// <summary>
		/// Reads the same allowed-modes word as the first pass of setmodes, but shows it as check
		/// boxes and changes no Enabled state.
		/// </summary>
		void allowedmodes()
		{
			CreateAndRegisterVariables100(45, 1);   //241-Status

			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			Int64 presencemodes = ((CommunicationVariable)m100Variables[0])
				.GetInt64(ValueSelection.Actual,
				out attributes,
				ValueTransformation.Raw);

			// Same bit layout as in setmodes. A value of 5 checks Comfort, Day, Depression and
			// Economy and clears Night, Precomfort, Auto and Party.
			if ((presencemodes & 1) > 0)
			{
				Chb_PresenceMode_Allowed_Comfort.Checked = true;
				Chb_PresenceMode_Allowed_Day.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Comfort.Checked = false;
				Chb_PresenceMode_Allowed_Day.Checked = false;
			}

			if ((presencemodes & 2) > 0)
			{
				Chb_PresenceMode_Allowed_Night.Checked = true;
				Chb_PresenceMode_Allowed_Precomfort.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Night.Checked = false;
				Chb_PresenceMode_Allowed_Precomfort.Checked = false;
			}

			if ((presencemodes & 4) > 0)
			{
				Chb_PresenceMode_Allowed_Depression.Checked = true;
				Chb_PresenceMode_Allowed_Economy.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Depression.Checked = false;
				Chb_PresenceMode_Allowed_Economy.Checked = false;
			}

			if ((presencemodes & 8) > 0)
			{
				Chb_PresenceMode_Allowed_Auto.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Auto.Checked = false;
			}

			if ((presencemodes & 16) > 0)
			{
				Chb_PresenceMode_Allowed_Party.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Party.Checked = false;
			}

		}

		/// <summary>
		/// Maps bits 0 to 10 of the restrict-modes word onto one check box each. Bits above 10 are
		/// ignored.
		/// </summary>
		void allowedoperationsmodes()
		{
			CreateAndRegisterVariables100(44, 1);   //242-RestrictModes
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			Int64 allowedmodes = ((CommunicationVariable)m100Variables[0])
				.GetInt64(ValueSelection.Actual,
				out attributes,
				ValueTransformation.Raw);

			// Example: 257 (0x101) checks only TempCorrection (bit 0) and PresenceMode (bit 8).
			if ((allowedmodes & 1) > 0)
			{
				Chb_EditModes_TempCorrection.Checked = true;
			}
			else
			{
				Chb_EditModes_TempCorrection.Checked = false;
			}

			if ((allowedmodes & 2) > 0)
			{
				Chb_EditModes_DayTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_DayTemp.Checked = false;
			}

			if ((allowedmodes & 4) > 0)
			{
				Chb_EditModes_NightTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_NightTemp.Checked = false;
			}

			if ((allowedmodes & 8) > 0)
			{
				Chb_EditModes_DepressTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_DepressTemp.Checked = false;
			}

			if ((allowedmodes & 16) > 0)
			{
				Chb_EditModes_CoolingDayTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_CoolingDayTemp.Checked = false;
			}

			if ((allowedmodes & 32) > 0)
			{
				Chb_EditModes_CoolingNightTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_CoolingNightTemp.Checked = false;
			}

			if ((allowedmodes & 64) > 0)
			{
				Chb_EditModes_CoolingDepressTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_CoolingDepressTemp.Checked = false;
			}

			if ((allowedmodes & 128) > 0)
			{
				Chb_EditModes_Time.Checked = true;
			}
			else
			{
				Chb_EditModes_Time.Checked = false;
			}

			if ((allowedmodes & 256) > 0)
			{
				Chb_EditModes_PresenceMode.Checked = true;
			}
			else
			{
				Chb_EditModes_PresenceMode.Checked = false;
			}

			if ((allowedmodes & 512) > 0)
			{
				Chb_EditModes_FanMode.Checked = true;
			}
			else
			{
				Chb_EditModes_FanMode.Checked = false;
			}

			if ((allowedmodes & 1024) > 0)
			{
				Chb_EditModes_TimeProgram.Checked = true;
			}
			else
			{
				Chb_EditModes_TimeProgram.Checked = false;
			}

		}

		/// <summary>
		/// Uses bit 0 of the config word to decide which group boxes can be edited.
		/// </summary>
		void presencemode()
		{
			// Saves the caller's flag and restores it at the end, instead of forcing it true, so a
			// caller that has already cleared it keeps it cleared.
			bool previousAllowWrite = allowwrite;
			allowwrite = false;
			CreateAndRegisterVariables100(25, 1);   //21-Config

			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			Int64 presencemode = ((CommunicationVariable)m100Variables[0])
				.GetInt64(ValueSelection.Actual,
				out attributes,
				ValueTransformation.Raw);

			// Exactly one box of each pair (10/9 and 13/12) is enabled: 10 and 13 when bit 0 is
			// set, 9 and 12 when it is clear.
			if ((presencemode & 1) > 0)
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
		/// Fills the inputs tab from three reads: the config word's bits 8 to 11, the status word's
		/// latch bits, and then the latch-config word, which can override what the status read
		/// wrote.
		/// </summary>
		void inputss()
		{
			CreateAndRegisterVariables100(25, 1);   //21-Config
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			Int64 config = ((CommunicationVariable)m100Variables[0])
				.GetInt64(ValueSelection.Actual,
				out attributes,
				ValueTransformation.Raw);

			// Example: a config of 0x500 (1024 + 256) shows DI1 as regulation enable and normally
			// open, and DI2 as regulation disable and normally close.
			if ((config & 256) > 0)
			{
				Cb_Inputs_DI1_regulation.Text = "Regulation enable";
			}
			else
			{
				Cb_Inputs_DI1_regulation.Text = "Regulation disable";
			}

			if ((config & 512) > 0)
			{
				Cb_Inputs_DI2_regulation.Text = "Regulation enable";
			}
			else
			{
				Cb_Inputs_DI2_regulation.Text = "Regulation disable";
			}


			if ((config & 1024) > 0)
			{
				Cb_Inputs_DI1_NormalState.Text = "Normally open";
			}
			else
			{
				Cb_Inputs_DI1_NormalState.Text = "Normally close";
			}


			if ((config & 2048) > 0)
			{
				Cb_Inputs_DI2_NormalState.Text = "Normally open";
			}
			else
			{
				Cb_Inputs_DI2_NormalState.Text = "Normally close";
			}

			//-------
			CreateAndRegisterVariables(37);   //127-Status
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes1;
			// This read uses mStatus, filled by CreateAndRegisterVariables, not the m100Variables
			// list.
			Int64 status = ((CommunicationVariable)mStatus)
				.GetInt64(ValueSelection.Actual,
				out attributes1,
				ValueTransformation.Raw);
			// Bits 0 and 1 give the latched level of DI1 and DI2, shown as Log(0) or Log(1).
			if ((status & 1) == 0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";

			}

			if ((status & 1) > 0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
			};
			if ((status & 2) == 0)
			{
				Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
			}

			if ((status & 2) > 0)
			{
				Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
			}

			// Display latching mode
			CreateAndRegisterVariables(30);   //126-Config
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes2;
			// This read comes after the status read on purpose: when latching is off for an input,
			// its text is replaced with "Disabled" and its clear button is disabled, whatever
			// level was shown before.
			Int64 config1 = ((CommunicationVariable)mStatus)
				.GetInt64(ValueSelection.Actual,
				out attributes2,
				ValueTransformation.Raw);

			if ((config1 & 1) == 0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
				Bt_Digital_LatchDI1Clear.Enabled = false;
			}
			else
			{
				Bt_Digital_LatchDI1Clear.Enabled = true;
			}

			if ((config1 & 2) == 0)
			{
				Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
				Bt_Digital_LatchDI2Clear.Enabled = false;
			}
			else
			{
				Bt_Digital_LatchDI2Clear.Enabled = true;
			}

			//----***----
		}

		/// <summary>
		/// Reads four words starting at the config register, then eight more words from a second
		/// block. It unpacks flags, bytes and scaled numbers into the controller-settings controls.
		/// </summary>
		void regulatorsett()
		{
			//Regulator settings
			CreateAndRegisterVariables100(25, 4);   //21-Config
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			Int64 regulatorsetting = ((CommunicationVariable)m100Variables[0])
				.GetInt64(ValueSelection.Actual,
				out attributes,
				ValueTransformation.Raw);
			// Only the first value's quality is tested. On a bad read the method returns before
			// any control changes. The other three words and the second block are read without a
			// quality test.
			if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
			{
				MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
				return;
			}

			// For each flag only the matching radio button is set to checked. The other button of
			// the pair is not assigned here.
			if ((regulatorsetting & 1) > 0)
			{
				Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
			}

			if ((regulatorsetting & 2) > 0)
			{
				Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_TempCorr_Relative.Checked = true;
			}

			if ((regulatorsetting & 4) > 0)
			{
				Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
			}

			if ((regulatorsetting & 8) > 0)
			{
				Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
			}

			// Bits 4 and 5 form the fan-stage field: 0 selects 3 stages, bit 4 selects 2, bit 5
			// selects 1.
			if ((regulatorsetting & 48) == 0)
			{
				Rb_ControllerSettings_NumberFanStage_3.Checked = true;
			}

			if ((regulatorsetting & 16) > 0)
			{
				Rb_ControllerSettings_NumberFanStage_2.Checked = true;
			}

			// If both bits are set, both assignments run and the 1-stage assignment runs last.
			if ((regulatorsetting & 32) > 0)
			{
				Rb_ControllerSettings_NumberFanStage_1.Checked = true;
			}

			if ((regulatorsetting & 64) > 0)
			{
				Rb_ControllerSettings_ValveExercise_On.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_ValveExercise_Off.Checked = true;
			}

			if ((regulatorsetting & 128) > 0)
			{
				Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
			}
			//--------
			RuntimeValueAttributes attributes1;
			Int64 pband = ((CommunicationVariable)m100Variables[1])
				.GetInt64(ValueSelection.Actual,
				out attributes1,
				ValueTransformation.Raw);

			double pschesly;
			// The proportional band is stored in tenths, so a raw 215 is shown as 21.5.
			pschesly = System.Convert.ToDouble(pband) / 10;
			Tb_ControllerSettings_PBand.Text = String.Format("{0:F1}", pschesly);
			//--------
			RuntimeValueAttributes attributes2;
			Int64 Iconst = ((CommunicationVariable)m100Variables[2])
				.GetInt64(ValueSelection.Actual,
				out attributes2,
				ValueTransformation.Raw);

			// The integral constant is shown as the raw integer, without scaling.
			Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", Iconst);
			//----****----
			RuntimeValueAttributes attributes3;
			Int64 sett1 = ((CommunicationVariable)m100Variables[3])
				.GetInt64(ValueSelection.Actual,
				out attributes3,
				ValueTransformation.Raw);

			if ((sett1 & 1) > 0)
			{
				Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
			}


			if ((sett1 & 2) > 0)
			{
				Rb_ControllerSettings_Slave_Enable.Checked = true;
				Tb_ControllerSettings_NumberOfSlave.Enabled = false;

			}
			else
			{
				Rb_ControllerSettings_Slave_Disable.Checked = true;
				Tb_ControllerSettings_NumberOfSlave.Enabled = true;
			}

			if ((sett1 & 4) > 0)
			{
				Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
			}

			if ((sett1 & 8) > 0)
			{
				Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
			}

			if ((sett1 & 16) > 0)
			{
				Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
			}
			else
			{
				Rb_ControllerSettings_RegulationType_PI.Checked = true;
			}

			if ((sett1 & 64) > 0)
			{
				Rb_SettingsStates_InputLevel_Physical.Checked = true;
			}
			else
			{
				Rb_SettingsStates_InputLevel_Logical.Checked = true;
			}

			if ((sett1 & 128) > 0)
			{
				Rb_ControllerType_FancoilType_4pipe.Checked = true;
			}
			else
			{
				Rb_ControllerType_FancoilType_2pipe.Checked = true;
			}

			// The high byte of the fourth word is the slave count. For example, 0x0302 shows slave
			// enabled (bit 1) and a count of 3. The slave flag above disables the count box when
			// set.
			Tb_ControllerSettings_NumberOfSlave.Text = System.Convert.ToString((sett1 & 0xFF00) >> 8);
			//------
			CreateAndRegisterVariables100(36, 8);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes4;
			// Second block of eight words. Offsets 0, 1, 2, 4, 5, 6 and 7 are read below; offset 3
			// is not used.
			Int64 sett2 = ((CommunicationVariable)m100Variables[0])
				.GetInt64(ValueSelection.Actual,
				out attributes4,
				ValueTransformation.Raw);


			// The cast keeps the low 16 bits as a signed value, so negative corrections come out
			// right. For example, 0xFF9C becomes -100 and is shown as -1.00.
			short sett22 = (short)sett2;
			double senscorr;
			senscorr = System.Convert.ToDouble(sett22) / 100;
			Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", senscorr);
			//----****----

			RuntimeValueAttributes attributes5;
			Int64 sett3 = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Actual, out attributes5, ValueTransformation.Raw);

			// Only the high byte is shown. For example, 0x0A00 gives a presence-off delay of 10.
			Tb_ControllerSettings_PresenceOffDelay.Text = System.Convert.ToString((sett3 & 0xFF00) >> 8);


			RuntimeValueAttributes attributes6;
			Int64 sett4 = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Actual, out attributes6, ValueTransformation.Raw);

			double temperstep;
			// The low byte is in hundredths (50 gives 0.50). The high byte is shown unscaled as
			// the schedule step.
			temperstep = System.Convert.ToDouble(sett4 & 0xFF) / 100;
			Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", temperstep);

			double tschedstep;
			tschedstep = System.Convert.ToDouble((sett4 & 0xFF00) >> 8);
			Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", tschedstep);

			RuntimeValueAttributes attributes7;
			Int64 sett5 = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Actual, out attributes7, ValueTransformation.Raw);

			// All five boxes are cleared first, so only the bits set in this read end up checked.
			Chb_ControllerSettings_ShowMode_Temp.Checked = false;
			Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
			Chb_ControllerSettings_ShowMode_Time.Checked = false;
			Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
			Chb_ControllerSettings_ShowMode_Humidity.Checked = false;

			if ((sett5 & 1) > 0)
			{
				Chb_ControllerSettings_ShowMode_Temp.Checked = true;
			}

			if ((sett5 & 2) > 0)
			{
				Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
			}

			if ((sett5 & 4) > 0)
			{
				Chb_ControllerSettings_ShowMode_Time.Checked = true;
			}

			if ((sett5 & 8) > 0)
			{
				Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
			}

			if ((sett5 & 16) > 0)
			{
				Chb_ControllerSettings_ShowMode_Humidity.Checked = true;
			}

			double fanstartdelay;
			// The high byte is in units of ten. For example, 0x0600 gives a fan start delay of 60.
			fanstartdelay = System.Convert.ToDouble((sett5 & 0xFF00) >> 8) * 10;
			Tb_ControllerSettings_FanStartDelay.Text = String.Format("{0:F0}", fanstartdelay);

			RuntimeValueAttributes attributes8;
			Int64 sett6 = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Actual, out attributes8, ValueTransformation.Raw);

			double showtime;
			// The low byte is in tenths and is shown with one decimal.
			showtime = System.Convert.ToDouble(sett6 & 0xFF) / 10;
			Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", showtime);

			double edittime;
			edittime = System.Convert.ToDouble((sett6 & 0xFF00) >> 8);
			Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", edittime);

			RuntimeValueAttributes attributes9;
			Int64 sett7 = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Actual, out attributes9, ValueTransformation.Raw);

			// Only low-byte values 0, 1 and 2 select a quick-edit radio button. Any other value
			// leaves the current selection as it is.
			if ((sett7 & 0xFF) == 0)
			{
				Rb_ControllerSettings_QuickEditMode_None.Checked = true;
			}

			if ((sett7 & 0xFF) == 1)
			{
				Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
			}

			if ((sett7 & 0xFF) == 2)
			{
				Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
			}

			RuntimeValueAttributes attributes10;
			Int64 sett8 = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Actual, out attributes10, ValueTransformation.Raw);

			double longpushtime;
			// Both bytes are in tenths. For example, 0x1E0A gives a long push of 1.0 and a
			// super-long push of 3.0.
			longpushtime = System.Convert.ToDouble(sett8 & 0xFF) / 10;
			Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", longpushtime);

			double superlongpushtime;
			superlongpushtime = System.Convert.ToDouble((sett8 & 0xFF00) >> 8) / 10;
			Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", superlongpushtime);

			//----******----
		}

		//ControllerSettings funkcie
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only one branch can match, because SelectedIndex has a single value. Index 0
			// refreshes the presence mode, the allowed modes and the set modes in that order.
			// Indexes above 8 do nothing.
			if (tabControl1.SelectedIndex == 0)
			{
				// The flag stays false while readers set the controls from device values, and is
				// set true once they finish.
				allowwrite = false;
				presencemode();
				allowedmodes();
				setmodes();
				allowwrite = true;
			}

			if (tabControl1.SelectedIndex == 1)
			{
				//Operation modes
				allowwrite = false;
				allowedoperationsmodes();
				allowwrite = true;
			}

			// The temperature tab is the only one here that runs its reader without clearing
			// allowwrite.
			if (tabControl1.SelectedIndex == 2)
			{
				//Temperature
				temperature();
			}

			if (tabControl1.SelectedIndex == 3)
			{
				//Inputs
				allowwrite = false;
				inputss();
				allowwrite = true;
			}

			if (tabControl1.SelectedIndex == 4)
			{
				//Outputs
				allowwrite = false;
				outputs();
				allowwrite = true;
			}

			if (tabControl1.SelectedIndex == 5)
			{
				//Serial port
				allowwrite = false;
				serialport();
				allowwrite = true;
			}

			if (tabControl1.SelectedIndex == 6)
			{
				//Fan mode
				allowwrite = false;
				fanmode();
				allowwrite = true;
			}

			if (tabControl1.SelectedIndex == 7)
			{
				//Controller settings
				allowwrite = false;
				regulatorsett();
				allowwrite = true;
			}

			// Index 8 runs the same reader as index 7.
			if (tabControl1.SelectedIndex == 8)
			{
				//Controller settings
				allowwrite = false;
				regulatorsett();
				allowwrite = true;
			}
		}

		private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The sub-tabs refresh only the view they show: index 0 the allowed-modes check boxes,
			// index 1 the set-mode radio buttons.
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

		private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Both sub-tabs run the same fan-mode reader.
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


		//Time Synchronize funkcie
		private void TimeSynchronize()
		{
			// The button and the reading timer stay off for the whole write sequence and are
			// turned back on in the finally block, even after an error.
			BtSynchronize.Enabled = false;
			ReadingTimer.Enabled = false;

			// Refresh repaints at once, so the disabled button shows before the blocking sleeps
			// below.
			Refresh();
			try
			{

			if (ChbSynchronizePCTime.Checked)
			{
				// Monday is 1 and Sunday is 7. This value goes into the high byte of the hour
				// word.
				if (System.DateTime.Now.DayOfWeek.ToString() == "Monday")
				{
					den = 1;
				}
				else
					if (System.DateTime.Now.DayOfWeek.ToString() == "Tuesday")
				{
					den = 2;
				}
				else
						if (System.DateTime.Now.DayOfWeek.ToString() == "Wednesday")
				{
					den = 3;
				}
				else
							if (System.DateTime.Now.DayOfWeek.ToString() == "Thursday")
				{
					den = 4;
				}
				else
								if (System.DateTime.Now.DayOfWeek.ToString() == "Friday")
				{
					den = 5;
				}
				else
								 if (System.DateTime.Now.DayOfWeek.ToString() == "Saturday")
				{
					den = 6;
				}
				else
									if (System.DateTime.Now.DayOfWeek.ToString() == "Sunday")
				{
					den = 7;
				}

				// The clock registers take BCD: minute tens, minute units, second tens, second
				// units in four nibbles, one second ahead, so 37 min 45 s
				// gives 0x3746.
				System.DateTime next = System.DateTime.Now.AddSeconds(1);
				Int64 n1 = ((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + (next.Second % 10);

				// Every clock-word write in both branches is preceded by this SetMaskValue(1, 1,
				// 2) call.
				SetMaskValue(1, 1, 2);
				SetMaskValue(0xFFFF, n1, 48);

				// The sleeps block the UI thread between writes: about 1.2 s in total on this
				// branch and 1.8 s on the manual branch.
				System.Threading.Thread.Sleep(300);

				// The hour, year, month and day are each read from DateTime.Now at their own
				// write. Example: Wednesday at 14 h gives (3 << 8) + 0x14 = 0x314.
				Int64 n2 = (den << 8) + (((System.DateTime.Now.Hour / 10) << 4) + (System.DateTime.Now.Hour % 10));

				SetMaskValue(1, 1, 2);
				SetMaskValue(0xFFFF, n2, 49);

				System.Threading.Thread.Sleep(300);

				// The year comes from the PC clock when PC time is chosen. The year minus
				// 2000 is written as two BCD digits, so 2024 gives 0x24.
				Int64 n3 = (((System.DateTime.Now.Year - 2000) / 10) << 4) + ((System.DateTime.Now.Year - 2000) % 10);

				SetMaskValue(1, 1, 2);
				SetMaskValue(0xFFFF, n3, 51);

				System.Threading.Thread.Sleep(300);

				// Month in the high byte and day in the low byte, both in BCD: 12 December gives
				// 0x1212. This branch writes index 51 before 50; the manual branch uses the
				// opposite order.
				Int64 n4 = ((System.DateTime.Now.Month / 10) << 12) + ((System.DateTime.Now.Month % 10) << 8) + (((System.DateTime.Now.Day / 10) << 4) + (System.DateTime.Now.Day % 10));

				SetMaskValue(1, 1, 2);
				SetMaskValue(0xFFFF, n4, 50);

				System.Threading.Thread.Sleep(300);
			}

			else
			{

				// Same layout as in the PC branch, taken from the text boxes, with the same
				// added second. Any box with non-numeric text throws before
				// anything is written.
				TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
				// TimeSpan carries an overflow of seconds into minutes. For example, 12 min 59 s
				// becomes 13 min 0 s and is written as 0x1300. At 59 min 59 s, Minutes wraps to 0.
				Int64 n1 = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + (((entered.Seconds / 10) << 4) + (entered.Seconds % 10));

				SetMaskValue(1, 1, 2);
				SetMaskValue(0xFFFF, n1, 48);

				System.Threading.Thread.Sleep(300);

				// If the combo text matches none of the seven names, den keeps whatever value it
				// already had.
				if (CbSynchronizeDay.Text == "Monday")
				{
					den = 1;
				}
				else
					if (CbSynchronizeDay.Text == "Tuesday")
				{
					den = 2;
				}
				else
						if (CbSynchronizeDay.Text == "Wednesday")
				{
					den = 3;
				}
				else
							if (CbSynchronizeDay.Text == "Thursday")
				{
					den = 4;
				}
				else
								if (CbSynchronizeDay.Text == "Friday")
				{
					den = 5;
				}
				else
								if (CbSynchronizeDay.Text == "Saturday")
				{
					den = 6;
				}
				else
									if (CbSynchronizeDay.Text == "Sunday")
				{
					den = 7;
				}

				// The hour text is parsed only here, after the minute/second word has been
				// written. A bad hour therefore stops the sequence with that first word already
				// sent.
				Int64 n2 = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10));

				SetMaskValue(1, 1, 2);
				SetMaskValue(0xFFFF, n2, 49);

				// The manual branch waits 500 ms between writes instead of 300 ms.
				System.Threading.Thread.Sleep(500);

				Int64 n3 = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));

				SetMaskValue(1, 1, 2);
				SetMaskValue(0xFFFF, n3, 50);

				System.Threading.Thread.Sleep(500);

				// Same two-digit BCD year as the PC branch. For example, 2031 gives 0x31.
				Int64 n4 = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);

				SetMaskValue(1, 1, 2);
				SetMaskValue(0xFFFF, n4, 51);

				System.Threading.Thread.Sleep(500);

			}
			}
			catch (FormatException)
			{
				// Non-numeric text and values too large for Int16 both end in the same "Only
				// number" message. Any words already written stay written.
				MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
			}
			catch (OverflowException)
			{
				MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
			}
			finally
			{
				// Runs on success and after either caught exception, giving the button and the
				// periodic reading back to the user.
				BtSynchronize.Enabled = true;
				ReadingTimer.Enabled = true;
			}
		}
		//----------
	}
}
