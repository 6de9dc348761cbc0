/*
 * Fills the form's tabs with values read from the device and writes the device clock. Each reader
 * calls CreateAndRegisterVariables100, or CreateAndRegisterVariables, with a number and a count,
 * then calls mDriver.UpdateItem(mStatusItem), then takes values from m100Variables or mStatus with
 * GetInt64. It turns their bits, bytes or scaled numbers into checked states, enabled states and
 * texts. The tab controls' SelectedIndexChanged handlers choose which readers run and clear the
 * shared allowwrite flag around most of them, so controls are filled while the flag is false.
 * TimeSynchronize works the other way: it packs the date and time as decimal digits in nibbles and
 * writes them with SetMaskValue to four registers.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
	public partial class Form_id_F012_fw_0112 : Form
	{
		/// <summary>
		/// Reads two values that share one bit layout. The value obtained with 45 decides which
		/// mode controls are enabled, and the value obtained with 22 decides which are checked. Bit
		/// 0x01 covers Day and Comfort, 0x02 Night and Precomfort, 0x04 Depression and Economy,
		/// 0x08 Auto and 0x10 Party. For example, 0x0009 from 45 enables the Day/Comfort and Auto
		/// controls and disables the rest. Bits above 0x10 are ignored.
		/// </summary>
		private void setmodes()
		{
			// This is the same call and UpdateItem pair that allowedmodes uses, so both methods
			// interpret one value. This first block changes only Enabled and leaves Checked alone.
			CreateAndRegisterVariables100(45, 1);
			mDriver.UpdateItem(mStatusItem);

			RuntimeValueAttributes rva;
			long cisindoor_command;
			// rva is filled but not examined in this method, unlike the first read in
			// regulatorsett.
			cisindoor_command = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);
            if ((cisindoor_command&0x0001) > 0)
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
            if ((cisindoor_command & 0x0002) > 0)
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
            if ((cisindoor_command & 0x0004) > 0)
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
            if ((cisindoor_command & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            // Party has three picture boxes and a single radio button. The lower three bits each
            // drive two radio buttons.
            if ((cisindoor_command & 0x0010) > 0)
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
			// The second read sets Checked on the same radio buttons, bit by bit. Setting Checked
			// raises CheckedChanged, and callers keep allowwrite cleared while these events fire.
			// A clear bit unchecks its buttons, so a value of 0 leaves none of them checked.
			CreateAndRegisterVariables100(22, 1);
			mDriver.UpdateItem(mStatusItem);

			cisindoor_command = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);
            // For example, 0x0004 from 22 checks Economy and Depression and unchecks Comfort, Day,
            // Precomfort, Night, Auto and Party.
            if ((cisindoor_command&0x0001) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((cisindoor_command & 0x0002) > 0) 
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((cisindoor_command & 0x0004) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if ((cisindoor_command & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }
            if ((cisindoor_command & 0x0010) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
		}
		/// <summary>
		/// Shows the value from 45 as checkboxes. It uses the bit layout that setmodes uses for
		/// enabling, one bit per mode pair from 0x01 to 0x10. Unlike setmodes it changes only
		/// Checked, never Enabled.
		/// </summary>
		private void allowedmodes()
		{
			CreateAndRegisterVariables100(45, 1);
			mDriver.UpdateItem(mStatusItem);

			RuntimeValueAttributes rva;
			long cisindoor_command;
			cisindoor_command = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);

			
			// For example, 0x0012 ticks Night, Precomfort and Party and clears the other
			// checkboxes.
			if ((cisindoor_command& 0x0001) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((cisindoor_command & 0x0002) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((cisindoor_command & 0x0004) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((cisindoor_command & 0x0008) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((cisindoor_command & 0x0010) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
		}
		/// <summary>
		/// Maps bits 0x0001 through 0x0400 of the value from 44 one to one onto eleven edit
		/// permission checkboxes. The order is temperature correction, day, night and depression
		/// temperature, the three cooling temperatures, time, presence mode, fan mode and time
		/// program. For example, 0x0182 checks DayTemp, Time and PresenceMode and unchecks the
		/// rest. Bits 0x0800 and above have no checkbox.
		/// </summary>
		private void allowedoperationsmodes()
		{
			CreateAndRegisterVariables100(44, 1);
			mDriver.UpdateItem(mStatusItem);

			RuntimeValueAttributes rva;
			long cisindoor_command;
			cisindoor_command = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);
            if ((cisindoor_command & 0x0001) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((cisindoor_command & 0x0002) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }
            if ((cisindoor_command & 0x0004) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }
            if ((cisindoor_command & 0x0008) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }
            if ((cisindoor_command & 0x0010) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }
            if ((cisindoor_command & 0x0020) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }
            if ((cisindoor_command & 0x0040) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }
            if ((cisindoor_command & 0x0080) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }
            if ((cisindoor_command & 0x0100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((cisindoor_command & 0x0200) > 0)
            {
                Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;
            }
            if ((cisindoor_command & 0x0400) > 0) 
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
		}
		/// <summary>
		/// Bit 0x0001 of the value from 25 chooses which group boxes are usable. When set, it
		/// enables 10 and 13 and disables 9 and 12, and when clear it does the reverse, so one box
		/// of each pair is enabled. regulatorsett shows this same bit as Residential when set and
		/// Hotel when clear.
		/// </summary>
		private void presencemode()
		{
			// allowwrite is cleared while controls are filled from the device and restored only
			// after the read. If an exception occurs in between, it stays false.
			bool previousAllowWrite = allowwrite;
			allowwrite = false;
			CreateAndRegisterVariables100(25, 1);
			mDriver.UpdateItem(mStatusItem);

			RuntimeValueAttributes rva;
			long cisindoor_command;
			cisindoor_command = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);
			if ((cisindoor_command& 0x0001) > 0)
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
		/// Fills the digital input tab from three reads, and their order matters. The value from 25
		/// gives the regulation and normal state texts. The value from 37 writes Log(0) or Log(1)
		/// into the latch state texts. The value from 30 then replaces a latch text with Disabled,
		/// and disables its Clear button, wherever its bit is 0.
		/// </summary>
		private void inputss()
		{
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes rva;
            long cisindoor_command;
            cisindoor_command = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);
            if ((cisindoor_command & 0x0100) > 0)
            {
                // Bits 0x0100 and 0x0200 set the regulation text for DI1 and DI2, and bits 0x0400
                // and 0x0800 set the normal state text. The low byte of this value is not used
                // here.
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }

            if ((cisindoor_command & 0x0200) > 0) 
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }

            if ((cisindoor_command & 0x0400) > 0)
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }
            if ((cisindoor_command & 0x0800) > 0)
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }
            // This read and the next use CreateAndRegisterVariables with a single argument and
            // read mStatus instead of m100Variables.
            CreateAndRegisterVariables(37);
            mDriver.UpdateItem(mStatusItem);
            
            cisindoor_command = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);

            // The paired == 0 and > 0 tests cover both cases, so each input gets exactly one of
            // the two texts.
            if ((cisindoor_command & 0x0001) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if ((cisindoor_command & 0x0001) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }
            if ((cisindoor_command & 0x0002) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if ((cisindoor_command & 0x0002) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }
            // This read must come after the read with 37, because a clear bit here replaces the
            // Log text with Disabled. For example, 0x0001 from 37 and 0x0002 from 30 leave DI1
            // showing Disabled with its Clear button off, and DI2 showing Log(0) with its Clear
            // button on.
            CreateAndRegisterVariables(30);
            mDriver.UpdateItem(mStatusItem);

            cisindoor_command = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);
            if ((cisindoor_command & 0x0001) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI1Clear.Enabled = true;
            }

            if ((cisindoor_command & 0x0002) == 0)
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
		/// Fills the controller settings tab from three requests: four values with 25, eight with
		/// 36 and one with 147. Each radio pair is set only by checking one side, and no radio
		/// button is set false here, so clearing the other side depends on how the buttons are
		/// grouped.
		/// </summary>
		private void regulatorsett()
		{
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes rva;
            long str;
            str = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);
            // If the first value has Bad quality, the method returns before touching any control,
            // so the tab keeps its earlier contents. Only this first read has its quality checked.
            if ((rva.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            if ((str & 0x0001) > 0)
            {
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            }
            else 
            { 
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }

            if ((str & 0x0002) > 0)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else 
            {
                Rb_ControllerSettings_TempCorr_Relative.Checked = true;
            }

            if ((str & 0x0004) > 0)
            {
                Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
            }
            else 
            {
                Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
            }

            if ((str & 0x0008) > 0)
            {
                Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
            }
            // Bits 0x0010 and 0x0020 form the fan stage field. Neither bit set means 3 stages,
            // 0x0010 means 2 and 0x0020 means 1. With both bits set, both assignments run and
            // stage 1 is set last.
            if ((str & 0x0030) == 0x0000) 
            {
                Rb_ControllerSettings_NumberFanStage_3.Checked = true;
            }
            if ((str & 0x0010) > 0)
            {
                Rb_ControllerSettings_NumberFanStage_2.Checked = true;
            }
            if ((str & 0x0020) > 0)
            {
                Rb_ControllerSettings_NumberFanStage_1.Checked = true;
            }
            if ((str & 0x0040) > 0)
            {
                Rb_ControllerSettings_ValveExercise_On.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }
            if ((str & 0x0080) > 0)
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }
            //////REGULATION
            str = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);
            double dWrdata;

            // Index 1 is in tenths, so a raw 35 shows as 3.5. The F1 and F0 formats use the
            // current culture, so the decimal separator may be a comma.
            dWrdata = Convert.ToDouble(str) / 10.0;
            Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", dWrdata);

            str = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);

            dWrdata = Convert.ToDouble(str);
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", dWrdata);

            // Index 3 packs flags in the low byte and the slave count in the high byte. For
            // example, 0x0302 checks Slave_Enable, disables the count box and still shows 3 in it.
            str = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);

            if ((str & 0x0001) > 0)
            {
                Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            }
            else {
                Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
            }
            if ((str & 0x0002) > 0)
            {
                Rb_ControllerSettings_Slave_Enable.Checked =true;
                Tb_ControllerSettings_NumberOfSlave.Enabled =false;
            }
            else {
                Rb_ControllerSettings_Slave_Disable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }
            if ((str & 0x0004) > 0)
            {
                Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            }
            else {
                Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
            }
            if ((str & 0x0008) > 0)
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else {
                Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
            }
            if ((str & 0x0010) > 0)
            {
                Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            }
            else {
                Rb_ControllerSettings_RegulationType_PI.Checked = true;
            }
            if ((str & 0x0020) > 0)
            {
                Rb_ControllerSettings_ValvePolarityDO2_NO.Checked = true;
            }
            else {
                Rb_ControllerSettings_ValvePolarityDO2_NC.Checked = true;
            }
            if ((str & 0x0040) > 0)
            {
                Rb_SettingsStates_InputLevel_Physical.Checked = true;
            }
            else {
                Rb_SettingsStates_InputLevel_Logical.Checked = true;
            }
            if ((str & 0x0080) > 0)
            {
                Rb_ControllerType_FancoilType_4pipe.Checked = true;
            }
            else {
                Rb_ControllerType_FancoilType_2pipe.Checked = true;
            }
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((str & 0xFF00) >> 8);
            // This request yields eight values, of which indices 0, 1, 2, 4, 5, 6 and 7 are read
            // below.
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);

            long cisindoor_command;
            cisindoor_command = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);
            // In the default unchecked context, the cast keeps the low 16 bits as a signed number,
            // so raw values above 0x7FFF become negative corrections. The unit is hundredths, so
            // raw 0xFF9C is -100 and shows as -1.00.
            Int16 ci_temp = (Int16)cisindoor_command;
            double ci_temp_d = Convert.ToDouble(ci_temp) / 100.0;

            Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", ci_temp_d);

            cisindoor_command = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);
            // Only the high byte of index 1 is shown. For example, 0x1E00 displays 30.
            Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString(((cisindoor_command & 0xFF00) >> 8));

            cisindoor_command = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);
            // Index 2 holds two bytes. The low byte is in hundredths, so 50 gives 0.50, and the
            // high byte is shown as a whole number.
            Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", Convert.ToDouble((cisindoor_command)&0x00FF) / 100.0);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", Convert.ToDouble((cisindoor_command & 0xFF00) >> 8));

            cisindoor_command = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);
            // All five display checkboxes are cleared first because the bit tests below only set
            // them. Without this, a cleared bit would leave an old tick in place.
            Chb_ControllerSettings_ShowMode_Temp.Checked=false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked=false;
            Chb_ControllerSettings_ShowMode_Time.Checked=false;
            Chb_ControllerSettings_ShowMode_TempCorr.Checked=false;
            Chb_ControllerSettings_ShowMode_Humidity.Checked=false;
            if ((cisindoor_command & 0x0001) > 0)
            {
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }
            if ((cisindoor_command & 0x0002) > 0)
            {
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }
            if ((cisindoor_command & 0x0004) > 0)
            {
                Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }
            if ((cisindoor_command & 0x0008) > 0)
            {
                Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
            }
            if ((cisindoor_command & 0x0010) > 0)
            {
                Chb_ControllerSettings_ShowMode_Humidity.Checked = true;
            }
            // The high byte of index 4 is multiplied by ten, so 0x0C00 gives 12 and shows as 120.
            Tb_ControllerSettings_FanStartDelay.Text = string.Format("{0:F0}", Convert.ToDouble((cisindoor_command& 0xFF00) >> 8)*10.0);

            cisindoor_command = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);
            // The low byte is divided by ten and then shown with one decimal. For example, a raw
            // value of 25 is displayed as 2.5.
            Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", Convert.ToDouble((cisindoor_command & 0x00FF) >> 0)/10.0);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", Convert.ToDouble((cisindoor_command& 0xFF00) >> 8));

            cisindoor_command = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);
            // Only low byte values 0, 1 and 2 select a quick edit mode. Any other value leaves all
            // three radio buttons as they were.
            if ((cisindoor_command &0x00FF) == 0x0000 )
            {
                Rb_ControllerSettings_QuickEditMode_None.Checked = true;
            }
            if ((cisindoor_command & 0x00FF) == 0x0001)
            {
                Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
            }
            if ((cisindoor_command & 0x00FF) == 0x0002)
            {
                Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
            }
            Tb_ControllerSettings_ChangeOverPeriod.Text = string.Format("{0:F0}", Convert.ToDouble((cisindoor_command & 0xFF00) >> 8));

            cisindoor_command = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);
            // Both bytes are in tenths, so 0x1E0F shows 1.5 for the long push and 3.0 for the
            // super long push.
            Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", Convert.ToDouble((cisindoor_command & 0x00FF) >> 0) / 10.0);
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", Convert.ToDouble((cisindoor_command & 0xFF00) >> 8) / 10.0);
            // The last request, made with 147, sets three checkboxes directly from bits 0x0001,
            // 0x0002 and 0x0004.
            CreateAndRegisterVariables100(147, 1);
            mDriver.UpdateItem(mStatusItem);

            cisindoor_command = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.ActualValue, out rva, ValueTransformation.LogicalValue);
            Chb_ControllerSettings_Regulation_SplitAO1.Checked = (cisindoor_command & 0x0001)>0;
            Chb_ControllerSettings_Regulation_SplitAO2.Checked = (cisindoor_command & 0x0002)>0;
            Chb_ControllerSettings_Regulation_ExternalTemp.Checked = (cisindoor_command & 0x0004)>0;
		}

		/// <summary>
		/// Reloads a tab of tabControl1 from the device each time it becomes selected. For every
		/// index except 2, allowwrite is cleared before the readers run and set to true after,
		/// whatever it held before. Index 2 runs temperature and leaves the flag untouched. Indices
		/// 7 and 8 both run regulatorsett, and an index above 8 does nothing.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControl1.SelectedIndex == 0)
			{
				// presencemode puts allowwrite back as it found it, so allowedmodes and setmodes
				// fill their controls with the flag still cleared.
				allowwrite = false;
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
		/// Rereads only the sub-tab that became visible, with allowwrite cleared during the read.
		/// Index 0 refreshes the allowed mode checkboxes and index 1 the set mode radio buttons.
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
		/// Both sub-tabs of tabControl3 run fanmode, so switching between them reads the same data
		/// again with allowwrite cleared.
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
        /// Writes a date and time to the device as four packed decimal values, taken either from
        /// the PC clock or from the form's text boxes and day list. Days are numbered Monday 1
        /// through Sunday 7, whereas DayOfWeek numbers Sunday as 0. BtSynchronize and ReadingTimer
        /// are disabled for the whole run, and Refresh repaints the form at once so the disabled
        /// button shows before the blocking writes start.
        /// </summary>
        private void TimeSynchronize()
        {
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            this.Refresh();
            try
            {
            if (ChbSynchronizePCTime.Checked)
            {
                // DayOfWeek.ToString returns the English enum name whatever the culture, so these
                // string comparisons match on any system.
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

                // Register 48 holds minutes and seconds as digits. For example, at 12:37:42 it
                // gets 0x3743, because the time is taken one second ahead.
                DateTime next = DateTime.Now.AddSeconds(1);
                Int64 wrdata = ((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + (next.Second % 10);
                // Before each of the four value writes there is a call with mask 0x0001, value 1
                // and target 2, and after it a pause. The same pattern is kept for all four values
                // in both branches.
                SetMaskValue(0b0000000000000001, 1, 2);
                SetMaskValue(0xffff, wrdata, 48);
                // Thread.Sleep runs on the UI thread, so the form does not respond during the
                // pauses. The four writes in this branch take at least 1.2 seconds.
                Thread.Sleep(300);

                // Register 49 holds the day number in the high byte and the hour as two digits in
                // the low byte. For example, Wednesday at 14 h gives (3 << 8) + (1 << 4) + 4 =
                // 0x0314.
                wrdata = ((den) << 8) + ((DateTime.Now.Hour / 10) << 4) + ((DateTime.Now.Hour % 10));
                SetMaskValue(0b0000000000000001, 1, 2);
                SetMaskValue(0xffff, wrdata, 49);
                Thread.Sleep(300);
                // The year is taken from the PC clock in the PC-time branch, and stored as
                // two digits after 2000. For example, 2024 becomes 0x24.
                wrdata = ((DateTime.Now.Year - 2000) / 10 << 4) + (DateTime.Now.Year - 2000) % 10;
                // In this branch register 51 is written before 50, while the manual branch writes
                // 50 first.
                SetMaskValue(0b0000000000000001, 1, 2);
                SetMaskValue(0xffff, wrdata, 51);
                Thread.Sleep(300);

                // Register 50 holds the month and then the day, as two digits each. For example,
                // the 5th of November gives (1 << 12) + (1 << 8) + 5 = 0x1105.
                wrdata = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) + (((DateTime.Now.Day / 10) << 4) + (DateTime.Now.Day % 10));
                SetMaskValue(0b0000000000000001, 1, 2);
                SetMaskValue(0xffff, wrdata, 50);
                Thread.Sleep(300);
            }
            else
            {
                // Manual entry uses the same layout as the PC branch, including the added
                // second. Any empty or non-numeric field throws.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                // TimeSpan carries the added second over into the minutes. An entry of 12 minutes
                // 59 seconds becomes 13:00 and is written as 0x1300. Minutes and Seconds are
                // components, so 59:59 becomes 1 h 0 min 0 s and is written as 0x0000.
                Int64 wrdata = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);
                SetMaskValue(0b0000000000000001, 1, 2);
                SetMaskValue(0xffff, wrdata, 48);
                Thread.Sleep(300);
                // If the day text matches none of the seven names, den keeps the value it held
                // from an earlier run.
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
                // The pauses in this branch are 500 ms, against 300 ms in the PC clock branch.
                wrdata = ((den) << 8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeHour.Text) % 10));
                SetMaskValue(0b0000000000000001, 1, 2);
                SetMaskValue(0xffff, wrdata, 49);
                Thread.Sleep(500);
                wrdata = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) + (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
                SetMaskValue(0b0000000000000001, 1, 2);
                SetMaskValue(0xffff, wrdata, 50);
                Thread.Sleep(500);
                // The year text is expected as four digits, because 2000 is subtracted before it
                // is split into two digits.
                wrdata = ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10 << 4) + (Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10;
                SetMaskValue(0b0000000000000001, 1, 2);
                SetMaskValue(0xffff, wrdata, 51);
                Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // Convert.ToInt16 throws FormatException on empty or non-numeric text and
                // OverflowException on numbers outside -32768 to 32767, and both get the same
                // message. Nothing after the failing field is written, but registers written
                // before it already hold their new values.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // The button and timer are re-enabled also when a write above throws.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }

    }
}
