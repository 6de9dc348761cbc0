/*
 * Reads controller settings through the Modbus driver and copies them into the form's controls,
 * one settings page per method. Each method follows the same sequence. It registers the values it
 * needs with CreateAndRegisterVariables100 or CreateAndRegisterVariables, calls
 * mDriver.UpdateItem(mStatusItem), and then reads raw 64-bit values from m100Variables or mStatus.
 * The methods reuse m100Variables[0] for a different value after each registration, so each value
 * is read after its own registration and update and before the next registration. Settings are
 * packed as bit flags or byte fields inside a value, and masks and shifts turn them into Checked,
 * Enabled or Text properties.
 */
#region  using statements
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System;
using System.Windows.Forms;
using ESG.Graphs.Implementation;
using ESG.Graphs.Implementation.Base;
#endregion


namespace Caldelio
{
	public partial class Form_id_050A_fw_0103 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills the outputs page from three groups of values: manual override flags and levels,
		/// DO1 and DO2 control modes, and the analog output assignments for AO1 to AO3.
		/// </summary>
		private void outputs()
		{
			// The first of the two values holds the override flags in its low bits and the VAV
			// override level in its high byte; the second holds the heat and cool levels.
			CreateAndRegisterVariables100(9, 2);
			mDriver.UpdateItem(mStatusItem);
			long locvalue;
			locvalue = m100Variables[0].GetInt64(ValueSelection.ReadValue, out _, ValueTransformation.RawValue);
			// Bits 0, 1, 2 and 5 each drive one check box; bits 3 and 4 of this value are not read
			// here.
			if ((locvalue & 1L) > 0)
			{
				Chb_Outputs_ManualOverVAV.Checked = true;
			}
			else
			{
				Chb_Outputs_ManualOverVAV.Checked = false;
			}
			if ((locvalue & 2L) > 0)
			{
				Chb_Outputs_ManualOverHeat.Checked = true;
			}
			else
			{
				Chb_Outputs_ManualOverHeat.Checked = false;
			}
			if ((locvalue & 4L) > 0)
			{
				Chb_Outputs_ManualOverCool.Checked = true;
			}
			else
			{
				Chb_Outputs_ManualOverCool.Checked = false;

			}
			if ((locvalue & 32L) > 0)
			{
				ChbOutputsManualSWCO.Checked = true;
			}
			else
			{
				ChbOutputsManualSWCO.Checked = false;
			}

			
			// Masking with 65280 (0xFF00) and shifting by 8 keeps only the high byte, so a raw
			// 0x3C21 shows as 60 and the result always stays in 0 to 255.
			Cb_Outputs_ManualOverVAV_Value.Text = Convert.ToString((locvalue & 65280L)>>8);
			
			
			locvalue = m100Variables[1].GetInt64(ValueSelection.ReadValue, out _, ValueTransformation.RawValue);
			// The second value splits into two bytes: a raw 0x1E32 shows a heat level of 50 from
			// the low byte and a cool level of 30 from the high byte.
			Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(locvalue & 255);
			Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((locvalue & 65280)>>8);





            // From here m100Variables[0] holds the single value from 140, no longer the override
            // word read above.
            CreateAndRegisterVariables100(140, 1);
            mDriver.UpdateItem(mStatusItem);

            // Bits 0 and 2 choose DO1's mode and bits 1 and 3 choose DO2's. A clear enable bit
            // means Manual whatever the second bit says; otherwise the second bit picks the
            // manual-output variant. For example, raw 5 gives DO1 ManualHeatOutput and DO2 Manual.
            // Each branch only sets one radio button to true and clears none.
            locvalue = m100Variables[0].GetInt64(ValueSelection.ReadValue, out _, ValueTransformation.RawValue);

            // DO1 control
			if ((locvalue & 0x1L) == 0)
				Rb_ControllerSettings_DO1control_Manual.Checked = true;
			else if ((locvalue & 0x4) > 0)
				Rb_ControllerSettings_DO1control_ManualHeatOutput.Checked = true;
			else
				Rb_ControllerSettings_DO1control_HeatOutput.Checked = true;

            // DO2 control
			if ((locvalue & 0x2) == 0)
				Rb_ControllerSettings_DO2control_Manual.Checked = true;
			else if ((locvalue & 0x8) > 0)
				Rb_ControllerSettings_DO2control_ManualCoolOutput.Checked = true;
			else
				Rb_ControllerSettings_DO2control_CoolOutput.Checked = true;


            // Two values from 153 are used here. The first packs AO1 flags into its low byte and
            // AO2 flags into its high byte at the same positions shifted by 8. The second holds
            // AO3 flags and the DID volume setpoint.
            CreateAndRegisterVariables100(153, 2);
            mDriver.UpdateItem(mStatusItem);

            locvalue = m100Variables[0].GetInt64(ValueSelection.ReadValue, out _, ValueTransformation.RawValue);

            // AO1
            if ((locvalue & 1L) > 0)
                CbAO1Heating.Checked = true;
            else
                CbAO1Heating.Checked = false;

            if ((locvalue & 2L) > 0)
                CbAO1Cooling.Checked = true;
            else
                CbAO1Cooling.Checked = false;

            if ((locvalue & 4L) > 0)
                CbAO1DIDHeating.Checked = true;
            else
                CbAO1DIDHeating.Checked = false;

            if ((locvalue & 8L) > 0)
                CbAO1DIDCooling.Checked = true;
            else
                CbAO1DIDCooling.Checked = false;

            if ((locvalue & 16L) > 0)
                CbAO1CO2.Checked = true;
            else
                CbAO1CO2.Checked = false;

            // Bits 5 and 6 are skipped and bit 7 is the manual flag; AO2 repeats this layout at
            // bits 8 to 12 and 15 (256 to 4096 and 32768).
            if ((locvalue & 128L) > 0)
                CbAO1Manual.Checked = true;
            else
                CbAO1Manual.Checked = false;

            // AO2
            if ((locvalue & 256L) > 0)
                CbAO2Heating.Checked = true;
            else
                CbAO2Heating.Checked = false;

            if ((locvalue & 512L) > 0)
                CbAO2Cooling.Checked = true;
            else
                CbAO2Cooling.Checked = false;

            if ((locvalue & 1024L) > 0)
                CbAO2DIDHeating.Checked = true;
            else
                CbAO2DIDHeating.Checked = false;

            if ((locvalue & 2048L) > 0)
                CbAO2DIDCooling.Checked = true;
            else
                CbAO2DIDCooling.Checked = false;

            if ((locvalue & 4096L) > 0)
                CbAO2CO2.Checked = true;
            else
                CbAO2CO2.Checked = false;

            if ((locvalue & 32768L) > 0)
                CbAO2Manual.Checked = true;
            else
                CbAO2Manual.Checked = false;


            // AO3
            locvalue = m100Variables[1].GetInt64(ValueSelection.ReadValue, out _, ValueTransformation.RawValue);
            
            // AO3 uses the same low-byte layout as AO1. For example, raw 0x0481 checks AO3Heating
            // and AO3Manual and leaves the setpoint at 4.
            if ((locvalue & 1L) > 0)
                CbAO3Heating.Checked = true;
            else
                CbAO3Heating.Checked = false;

            if ((locvalue & 2L) > 0)
                CbAO3Cooling.Checked = true;
            else
                CbAO3Cooling.Checked = false;

            if ((locvalue & 4L) > 0)
                CbAO3DIDHeating.Checked = true;
            else
                CbAO3DIDHeating.Checked = false;

            if ((locvalue & 8L) > 0)
                CbAO3DIDCooling.Checked = true;
            else
                CbAO3DIDCooling.Checked = false;

            if ((locvalue & 16L) > 0)
                CbAO3CO2.Checked = true;
            else
                CbAO3CO2.Checked = false;

            if ((locvalue & 128L) > 0)
                CbAO3Manual.Checked = true;
            else
                CbAO3Manual.Checked = false;

            // Only the high byte is used, so flags in the low byte never change the setpoint text.
            Cb_Outputs_DIDVolumeSetpoint.Text = Convert.ToString((locvalue & 65280) >> 8);
		}
		/// <summary>
		/// Decodes parity and stop bits from value 4 into combo box text.
		/// </summary>
		private void serialport()
		{
			CreateAndRegisterVariables100(4, 1);
			mDriver.UpdateItem(mStatusItem);
			long locvalue;

			locvalue = m100Variables[0].GetInt64(ValueSelection.ReadValue, out _, ValueTransformation.RawValue);
			// The order of these checks decides the result. If both bit 0 and bit 4 are set,
			// "Mark" wins because it is assigned later.
			if ((locvalue & 1L) > 0)
			{
				Cb_SerialPortSettings_Parity.Text = "Even";
			}
			if ((locvalue & 16L) > 0)
			{
				Cb_SerialPortSettings_Parity.Text = "Mark";
			}
			// Mask 17 covers bits 0 and 4 together, so None is set only when neither the Even test
			// nor the Mark test matched.
			if ((locvalue & 17) == 0)
			{
				Cb_SerialPortSettings_Parity.Text = "None";
			}
			// Bit 1 alone picks the stop bits, and the two tests cover every value. For example,
			// raw 3 gives Even parity with Two stop bits, and raw 16 gives Mark with One.
			if ((locvalue & 2L) > 0)
			{
				Cb_SerialPortSettings_StopBits.Text = "Two";
			}
			if ((locvalue & 2) == 0)
			{
				Cb_SerialPortSettings_StopBits.Text = "One";
			}

		}
		/// <summary>
		/// Enables presence-mode radio buttons and their pictures from the bits in value 45, then
		/// sets which modes are checked from value 22.
		/// </summary>
		private void setmodes()
		{
			CreateAndRegisterVariables100(45, 1);
			mDriver.UpdateItem(mStatusItem);
			long locvalue;

			locvalue = m100Variables[0].GetInt64(ValueSelection.ReadValue, out _, ValueTransformation.RawValue);
			// Each of bits 0 to 4 enables or disables a fixed group of controls. A control
			// disabled here can still be checked below, because value 22 is applied independently.
			if ((locvalue & 1L) > 0)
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
			if ((locvalue & 2L) > 0)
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
			if ((locvalue & 4L) > 0)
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
			if ((locvalue & 8L) > 0)
			{
				Rb_PresenceMode_SET_Auto.Enabled = true;
				pictureBox8.Enabled = true;
			}
			else
			{
				Rb_PresenceMode_SET_Auto.Enabled = false;
				pictureBox8.Enabled = false;
			}
			if ((locvalue & 16L) > 0)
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


			// Value 22 uses the same bit positions as value 45 but sets Checked: bit 0 checks both
			// Comfort and Day, bit 1 Precomfort and Night, and bit 2 Economy and Depression. Raw 9
			// checks Comfort, Day and Auto and unchecks the rest.
			CreateAndRegisterVariables100(22, 1);
			mDriver.UpdateItem(mStatusItem);
			locvalue = m100Variables[0].GetInt64(ValueSelection.ReadValue, out _, ValueTransformation.RawValue);
			if ((locvalue & 1L) > 0)
			{
				Rb_PresenceMode_SET_Comfort.Checked = true;
				Rb_PresenceMode_SET_Day.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Comfort.Checked = false;
				Rb_PresenceMode_SET_Day.Checked = false;
			}
			if ((locvalue & 2L) > 0)
			{
				Rb_PresenceMode_SET_Precomfort.Checked = true;
				Rb_PresenceMode_SET_Night.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Precomfort.Checked = false;
				Rb_PresenceMode_SET_Night.Checked = false;
			}
			if ((locvalue & 4L) > 0)
			{
				Rb_PresenceMode_SET_Economy.Checked = true;
				Rb_PresenceMode_SET_Depression.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Economy.Checked = false;
				Rb_PresenceMode_SET_Depression.Checked = false;
			}
			if ((locvalue & 8L) > 0)
			{
				Rb_PresenceMode_SET_Auto.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Auto.Checked = false;
			}
			if ((locvalue & 16L) > 0)
			{
				Rb_PresenceMode_SET_Party.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Party.Checked = false;
			}
		}
		/// <summary>
		/// Shows the same value 45 that setmodes uses for Enabled, here as check boxes, pairing the
		/// modes per bit in the same way.
		/// </summary>
		private void allowedmodes()
		{
			CreateAndRegisterVariables100(45, 1);
			mDriver.UpdateItem(mStatusItem);
			long locvalue;
			locvalue = m100Variables[0].GetInt64(ValueSelection.ReadValue, out _, ValueTransformation.RawValue);
			if ((locvalue & 1L) > 0)
			{
				Chb_PresenceMode_Allowed_Comfort.Checked = true;
				Chb_PresenceMode_Allowed_Day.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Comfort.Checked = false;
				Chb_PresenceMode_Allowed_Day.Checked = false;
			}
			if ((locvalue & 2L) > 0)
			{
				Chb_PresenceMode_Allowed_Night.Checked = true;
				Chb_PresenceMode_Allowed_Precomfort.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Night.Checked = false;
				Chb_PresenceMode_Allowed_Precomfort.Checked = false;
			}
			if ((locvalue & 4L) > 0)
			{
				Chb_PresenceMode_Allowed_Depression.Checked = true;
				Chb_PresenceMode_Allowed_Economy.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Depression.Checked = false;
				Chb_PresenceMode_Allowed_Economy.Checked = false;
			}
			if ((locvalue & 8L) > 0)
			{
				Chb_PresenceMode_Allowed_Auto.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Auto.Checked = false;
			}
			if ((locvalue & 16L) > 0)
			{
				Chb_PresenceMode_Allowed_Party.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Party.Checked = false;
			}
		}
		/// <summary>
		/// Eleven bits of value 44 map one to one onto the edit-mode check boxes, from bit 0
		/// (TempCorrection) to bit 10 (TimeProgram). Raw 257 checks TempCorrection and PresenceMode
		/// only.
		/// </summary>
		private void allowedoperationsmodes()
		{
			CreateAndRegisterVariables100(44, 1);
			mDriver.UpdateItem(mStatusItem);
			long locvalue;
			locvalue = m100Variables[0].GetInt64(ValueSelection.ReadValue, out _, ValueTransformation.RawValue);
			if ((locvalue & 1L) > 0)
			{
				Chb_EditModes_TempCorrection.Checked = true;
			}
			else
			{
				Chb_EditModes_TempCorrection.Checked = false;
			}
			if ((locvalue & 2L) > 0)
			{
				Chb_EditModes_DayTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_DayTemp.Checked = false;
			}
			if ((locvalue & 4L) > 0)
			{
				Chb_EditModes_NightTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_NightTemp.Checked = false;
			}
			if ((locvalue & 8L) > 0)
			{
				Chb_EditModes_DepressTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_DepressTemp.Checked = false;
			}
			if ((locvalue & 16L) > 0)
			{
				Chb_EditModes_CoolingDayTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_CoolingDayTemp.Checked = false;
			}
			if ((locvalue & 32L) > 0)
			{
				Chb_EditModes_CoolingNightTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_CoolingNightTemp.Checked = false;
			}
			if ((locvalue & 64L) > 0)
			{
				Chb_EditModes_CoolingDepressTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_CoolingDepressTemp.Checked = false;
			}
			if ((locvalue & 128L) > 0)
			{
				Chb_EditModes_Time.Checked = true;
			}
			else
			{
				Chb_EditModes_Time.Checked = false;
			}
			if ((locvalue & 256L) > 0)
			{
				Chb_EditModes_PresenceMode.Checked = true;
			}
			else
			{
				Chb_EditModes_PresenceMode.Checked = false;
			}
			if ((locvalue & 512L) > 0)
			{
				Chb_EditModes_FanMode.Checked = true;
			}
			else
			{
				Chb_EditModes_FanMode.Checked = false;
			}
			if ((locvalue & 1024L) > 0)
			{
				Chb_EditModes_TimeProgram.Checked = true;
			}
			else
			{
				Chb_EditModes_TimeProgram.Checked = false;
			}
		}
		/// <summary>
		/// allowwrite stays false while the group boxes are switched and is restored only
		/// at the end.
		/// </summary>
		private void presencemode()
		{
			// Saving the previous value, rather than forcing true afterwards, keeps writes off if
			// the caller had already turned them off.
			bool previousAllowWrite = allowwrite;
			allowwrite = false;
			CreateAndRegisterVariables100(25, 1);
			mDriver.UpdateItem(mStatusItem);
			long locvalue;
			locvalue = m100Variables[0].GetInt64(ValueSelection.ReadValue, out _, ValueTransformation.RawValue);
			// Bit 0 of value 25 makes groupBox10 and groupBox13 usable and disables groupBox9 and
			// groupBox12; a clear bit swaps them, so exactly one box of each pair ends up enabled.
			if ((locvalue & 1L) > 0)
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
		/// Fills the digital input settings from three values: bits 8 to 11 of value 25, latch
		/// states from value 37 and latch enables from value 30.
		/// </summary>
		private void inputss()
		{
			CreateAndRegisterVariables100(25, 1);
			mDriver.UpdateItem(mStatusItem);
			long locvalue;
			locvalue = m100Variables[0].GetInt64(ValueSelection.ReadValue, out _, ValueTransformation.RawValue);
			// This is the same value 25 that presencemode reads for bit 0. Here only bits 8 and 9
			// (regulation on DI1 and DI2) and bits 10 and 11 (their normal state) are used.
			if ((locvalue & 256L) > 0)
			{
				this.Cb_Inputs_DI1_regulation.Text = "Regulation enable";
			}
			else
			{
				this.Cb_Inputs_DI1_regulation.Text = "Regulation disable";
			}
			if ((locvalue & 512L) > 0)
			{
				this.Cb_Inputs_DI2_regulation.Text = "Regulation enable";
			}
			else
			{
				this.Cb_Inputs_DI2_regulation.Text = "Regulation disable";
			}
			if ((locvalue & 1024L) > 0)
			{
				this.Cb_Inputs_DI1_NormalState.Text = "Normally open";
			}
			else
			{
				this.Cb_Inputs_DI1_NormalState.Text = "Normally close";
			}
			if ((locvalue & 2048L) > 0)
			{
				this.Cb_Inputs_DI2_NormalState.Text = "Normally open";
			}
			else
			{
				this.Cb_Inputs_DI2_NormalState.Text = "Normally close";
			}


			// This single-value registration is read through mStatus, not m100Variables.
			CreateAndRegisterVariables(37);
			mDriver.UpdateItem(mStatusItem);
			locvalue = mStatus.GetInt64(ValueSelection.ReadValue, out _, ValueTransformation.RawValue);
			if ((locvalue & 1L) == 0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
			}
			if ((locvalue & 1L) > 0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
			}
			if ((locvalue & 2L) == 0)
			{
				Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
			}
			if ((locvalue & 2L) > 0)
			{
				Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
			}

			// This block must run after value 37. A clear enable bit replaces the Log text with
			// Disabled and disables the clear button, while a set bit keeps the Log(0) or Log(1)
			// text. With 37 = 1 and 30 = 2, DI1 shows Disabled with its button off, and DI2 shows
			// Log(0) with its button on.
			CreateAndRegisterVariables(30);
			mDriver.UpdateItem(mStatusItem);
			locvalue = mStatus.GetInt64(ValueSelection.ReadValue, out _, ValueTransformation.RawValue);
			if ((locvalue & 1L) == 0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
				Bt_Digital_LatchDI1Clear.Enabled = false;
			}
			else
			{
				Bt_Digital_LatchDI1Clear.Enabled = true;
			}
			if ((locvalue & 2L) == 0)
			{
				Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
				Bt_Digital_LatchDI2Clear.Enabled = false;
			}
			else
			{
				Bt_Digital_LatchDI2Clear.Enabled = true;
			}
		}
	}
}
