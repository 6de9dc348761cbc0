/*
 * Reads device settings over Modbus and shows them on the form. Each method asks for a block
 * through CreateAndRegisterVariables100, or for a single value through CreateAndRegisterVariables.
 * It then has mDriver refresh mStatusItem and reads the values back with GetInt64, decoding bits
 * and bytes into check boxes, radio buttons, combo boxes and text boxes. All methods share
 * mDriver, mStatusItem, m100Variables and mStatus, and within a method every read must follow the
 * request and the UpdateItem call before it. Several values pack two 8-bit numbers, low byte
 * first, into one value.
 */
namespace Caldelio {
	partial class Form_id_F021_fw_0110
	{
		/// <summary>
		/// Single value that inputss reads after each CreateAndRegisterVariables call; all other
		/// reads go through m100Variables instead.
		/// </summary>
		private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
		/// <summary>
		/// Values read back after CreateAndRegisterVariables100. The second argument of each call
		/// matches how many indices are then read. Each method reads index 0 again after every new
		/// call, so it expects the array to reflect the most recent call.
		/// </summary>
		private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[] m100Variables;

		/// <summary>
		/// Three requests in a row: block 9 with two values, block 29 with one and block 147 with
		/// ten. Each is followed by UpdateItem before its values are decoded into flags and
		/// byte-sized numbers.
		/// </summary>
		private void outputs()
		{
			// The request and UpdateItem must come before the GetInt64 reads that use them; this
			// request, refresh, read pattern repeats for every block below.
			CreateAndRegisterVariables100(9, 2);

			mDriver.UpdateItem(mStatusItem);

			// The low byte of this value holds six flag bits (0x01 to 0x20) and the high byte
			// holds a number. GetInt64 returns a long and every mask is positive, so '> 0' is a
			// plain is-set test.
			var value1 = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var attributes1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			if ((value1 & 0x0001) > 0)
			{
				Chb_Outputs_ManualOverFan.Checked = true;
			}
			else
			{
				Chb_Outputs_ManualOverFan.Checked = false;
			}

			if ((value1 & 0x0002) > 0)
			{
				Chb_Outputs_Manual_DO1.Checked = true;
			}
			else
			{
				Chb_Outputs_Manual_DO1.Checked = false;
			}

			if ((value1 & 0x0004) > 0)
			{
				Chb_Outputs_Manual_DO2.Checked = true;
			}
			else
			{
				Chb_Outputs_Manual_DO2.Checked = false;
			}

			if ((value1 & 0x0008) > 0)
			{
				Chb_Outputs_ManualHeatDigitalOutput.Checked = true;
			}
			else
			{
				Chb_Outputs_ManualHeatDigitalOutput.Checked = false;
			}

			if ((value1 & 0x0010) > 0)
			{
				Chb_Outputs_ManualCoolDigitalOutput.Checked = true;
			}
			else
			{
				Chb_Outputs_ManualCoolDigitalOutput.Checked = false;
			}

			if ((value1 & 0x0020) > 0)
			{
				ChbOutputsManualSWCO.Checked = true;
			}
			else
			{
				ChbOutputsManualSWCO.Checked = false;
			}						

			// The high byte is shown as a decimal number and never exceeds 255. Example: 0x2301
			// gives (0x2300) >> 8 = 35, while bit 0 of the same value ticks the fan check box
			// above.
			Cb_Outputs_ManualOverFan_Value.Text = System.Convert.ToString((value1 & 0xFF00)>>8);

			// The second value of block 9 packs two numbers: heat in the low byte and cool in the
			// high byte.
			var value2 = m100Variables[1].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var attributes2, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			// Example: 0x1E05 shows 5 here and 30 on the cool box below.
			Cb_Outputs_ManualOverHeat_Value.Text = System.Convert.ToString(value2 & 0x00FF);

			Cb_Outputs_ManualOverCool_Value.Text = System.Convert.ToString((value2 & 0xFF00) >> 8);

			// Block 29 is requested only after both values of block 9 are used, because index 0
			// now stands for this new block.
			CreateAndRegisterVariables100(29, 1);

			mDriver.UpdateItem(mStatusItem);

			// Same packing as value2: the low byte goes to digital heat and the high byte to
			// digital cool.
			var value = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			Cb_Outputs_ManualDigitalHeat_Value.Text = System.Convert.ToString(value & 0x00FF);

			Cb_Outputs_ManualDigitalCool_Value.Text = System.Convert.ToString((value & 0xFF00) >> 8);

			// In this ten-value block, index 0 holds two flag bits, and indices 1 to 4 and 7 to 9
			// each pack two byte values, low byte first.
			CreateAndRegisterVariables100(147, 10);

			mDriver.UpdateItem(mStatusItem);

			var r0 = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var p0, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			if ((r0 & 0x0001) > 0)
			{
				ChbOutputsSplitAO1.Checked = true;
			}
			else
			{
				ChbOutputsSplitAO1.Checked = false;
			}

			if ((r0 & 0x0002) > 0)
			{
				ChbOutputsSplitAO2.Checked = true;
			}
			else
			{
				ChbOutputsSplitAO2.Checked = false;
			}

			// Each split value puts the 100 entry in the low byte and the 0 entry in the high
			// byte, matching the text box names.
			var r1 = m100Variables[1].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var p1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			Cb_Outputs_SplitAO1_Heat_100_Value.Text = System.Convert.ToString(r1 & 0x00FF);

			Cb_Outputs_SplitAO1_Heat_0_Value.Text =  System.Convert.ToString((r1 & 0xFF00)>>8);

			var r2 = m100Variables[2].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var p2, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			Cb_Outputs_SplitAO1_Cool_100_Value.Text = System.Convert.ToString(r2 & 0x00FF);

			Cb_Outputs_SplitAO1_Cool_0_Value.Text = System.Convert.ToString((r2 & 0xFF00) >> 8);

			var r3 = m100Variables[3].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var p3, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			Cb_Outputs_SplitAO2_Heat_100_Value.Text = System.Convert.ToString(r3 & 0x00FF);

			Cb_Outputs_SplitAO2_Heat_0_Value.Text = System.Convert.ToString((r3 & 0xFF00) >> 8);

			var r4 = m100Variables[4].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var p4, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			Cb_Outputs_SplitAO2_Cool_100_Value.Text = System.Convert.ToString(r4 & 0x00FF);

			Cb_Outputs_SplitAO2_Cool_0_Value.Text = System.Convert.ToString((r4 & 0xFF00) >> 8);

			// Indices 7 to 9 use the same packing with min in the low byte and max in the high
			// byte. Example: 0x6414 shows min 20 and max 100.
			var r7 = m100Variables[7].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var p7, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			Cb_Outputs_AO1_Min_Value.Text = System.Convert.ToString(r7 & 0x00FF);

			Cb_Outputs_AO1_Max_Value.Text = System.Convert.ToString((r7 & 0xFF00) >> 8);

			var r8 = m100Variables[8].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var p8, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			Cb_Outputs_AO2_Min_Value.Text = System.Convert.ToString(r8 & 0x00FF);

			Cb_Outputs_AO2_Max_Value.Text = System.Convert.ToString((r8 & 0xFF00) >> 8);

			var r9 = m100Variables[9].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var p9, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			Cb_Outputs_AO3_Min_Value.Text = System.Convert.ToString(r9 & 0x00FF);

			Cb_Outputs_AO3_Max_Value.Text = System.Convert.ToString((r9 & 0xFF00) >> 8);
		}

		/// <summary>
		/// Fills the serial port boxes from one value of block 4; the baud rate is the only field
		/// not taken from it.
		/// </summary>
		private void serialport()
		{
			CreateAndRegisterVariables100(4, 1);
			mDriver.UpdateItem(mStatusItem);
			// The baud rate is not decoded from block 4; it is copied from CbBaudrate's current
			// text as is.
			Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;
			var value = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			// Parity uses bits 0 and 4: bit 0 alone gives Even, bit 4 alone gives Mark, and
			// neither gives None. With 0x0011 both are set, so Even is written and then
			// overwritten by Mark, and the None test fails.
			if ((value & 0x0001) > 0)
			{
				Cb_SerialPortSettings_Parity.Text = "Even";
			}

			if ((value & 0x0010) > 0)
			{
				Cb_SerialPortSettings_Parity.Text = "Mark";
			}

			if ((value & 0x0011) == 0)
			{
				Cb_SerialPortSettings_Parity.Text = "None";
			}

			// Bit 1 alone picks the stop bits, and the two tests cover both states, so the box is
			// always set.
			if ((value & 0x0002) > 0)
			{
				Cb_SerialPortSettings_StopBits.Text = "Two";
			}

			if ((value & 0x0002) == 0)
			{
				Cb_SerialPortSettings_StopBits.Text = "One";
			}
		}

		/// <summary>
		/// Works in two passes. Block 45 decides which presence mode radio buttons and their
		/// picture boxes are enabled, and block 22 decides which buttons are checked. Bits 0 to 2
		/// each drive a pair of buttons (Comfort and Day, Precomfort and Night, Economy and
		/// Depression), while bits 3 and 4 drive Auto and Party alone.
		/// </summary>
		private void setmodes()
		{
			CreateAndRegisterVariables100(45, 1);
			mDriver.UpdateItem(mStatusItem);
			var value = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			// Block 45 is the same block and bit layout that allowedmodes shows as check boxes, so
			// a mode ticked there has its buttons enabled here.
			if ((value & 0x0001) > 0)
			{
				Rb_PresenceMode_SET_Day.Enabled = true;
				pictureBox10.Enabled = true;
				pictureBox28.Enabled = true;
				pictureBox30.Enabled = true;
				Rb_PresenceMode_SET_Comfort.Enabled = true;
				pictureBox4.Enabled = true;
				pictureBox1.Enabled = true;

			}
			else
			{
				Rb_PresenceMode_SET_Day.Enabled = false;
				pictureBox10.Enabled = false;
				pictureBox28.Enabled = false;
				pictureBox30.Enabled = false;
				Rb_PresenceMode_SET_Comfort.Enabled = false;
				pictureBox4.Enabled = false;
				pictureBox1.Enabled = false;
			}
			if ((value & 0x0002) > 0)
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
			if ((value & 0x0004) > 0)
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
			if ((value & 0x0008) > 0)
			{
				Rb_PresenceMode_SET_Auto.Enabled = true;
				pictureBox8.Enabled = true;			
			}
			else
			{
				Rb_PresenceMode_SET_Auto.Enabled = false;
				pictureBox8.Enabled = false;
			}
			if ((value & 0x0010) > 0)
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
			// value and attributes are reused for block 22, whose index 0 now replaces block 45's.
			CreateAndRegisterVariables100(22, 1);
			mDriver.UpdateItem(mStatusItem);
			value = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			// Radio buttons with AutoCheck on, the WinForms default, uncheck their siblings in the
			// same container when checked. So if several bits are set, a later Checked = true can
			// clear an earlier one in the same container; the else branches only clear their own
			// buttons.
			if ((value & 0x0001) > 0)
			{
				Rb_PresenceMode_SET_Comfort.Checked = true;
				Rb_PresenceMode_SET_Day.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Comfort.Checked = false;
				Rb_PresenceMode_SET_Day.Checked = false;
			}
			if ((value & 0x0002) > 0)
			{
				Rb_PresenceMode_SET_Precomfort.Checked = true;
				Rb_PresenceMode_SET_Night.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Precomfort.Checked = false;
				Rb_PresenceMode_SET_Night.Checked = false;
			}
			if ((value & 0x0004) > 0)
			{
				Rb_PresenceMode_SET_Economy.Checked = true;
				Rb_PresenceMode_SET_Depression.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Economy.Checked = false;
				Rb_PresenceMode_SET_Depression.Checked = false;
			}
			if ((value & 0x0008) > 0)
			{				
				Rb_PresenceMode_SET_Auto.Checked = true;
			}
			else
			{				
				Rb_PresenceMode_SET_Auto.Checked = false;
			}
			if ((value & 0x0010) > 0)
			{				
				Rb_PresenceMode_SET_Party.Checked = true;
			}
			else
			{				
				Rb_PresenceMode_SET_Party.Checked = false;
			}
		}

		/// <summary>
		/// Shows the same bits of block 45 as check boxes. Bit 0 ticks Comfort and Day together,
		/// bit 1 Night and Precomfort, bit 2 Depression and Economy, bit 3 Auto and bit 4 Party;
		/// higher bits are ignored.
		/// </summary>
		private void allowedmodes()
		{
			CreateAndRegisterVariables100(45, 1);
			mDriver.UpdateItem(mStatusItem);
			var value = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			if ((value & 0x0001) > 0)
			{
				Chb_PresenceMode_Allowed_Comfort.Checked = true;
				Chb_PresenceMode_Allowed_Day.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Comfort.Checked = false;
				Chb_PresenceMode_Allowed_Day.Checked = false;
			}
			if ((value & 0x0002) > 0)
			{
				Chb_PresenceMode_Allowed_Night.Checked = true;
				Chb_PresenceMode_Allowed_Precomfort.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Night.Checked = false;
				Chb_PresenceMode_Allowed_Precomfort.Checked = false;
			}
			if ((value & 0x0004) > 0)
			{
				Chb_PresenceMode_Allowed_Depression.Checked = true;
				Chb_PresenceMode_Allowed_Economy.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Depression.Checked = false;
				Chb_PresenceMode_Allowed_Economy.Checked = false;
			}
			if ((value & 0x0008) > 0)
			{
				Chb_PresenceMode_Allowed_Auto.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Auto.Checked = false;
			}
			if ((value & 0x0010) > 0)
			{
				Chb_PresenceMode_Allowed_Party.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Party.Checked = false;
			}		
		}

		/// <summary>
		/// Bits 0 to 10 of block 44 each drive one edit check box, from 0x0001 TempCorrection to
		/// 0x0400 TimeProgram, and higher bits are ignored. Example: 0x0182 ticks DayTemp (0x02),
		/// Time (0x80) and PresenceMode (0x100) and clears the rest.
		/// </summary>
		private void allowedoperationsmodes()
		{
			CreateAndRegisterVariables100(44, 1);
			mDriver.UpdateItem(mStatusItem);
			var value = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			if ((value & 0x0001) > 0)
			{
				Chb_EditModes_TempCorrection.Checked = true;
			}
			else
			{
				Chb_EditModes_TempCorrection.Checked = false;
			}
			if ((value & 0x0002) > 0)
			{
				Chb_EditModes_DayTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_DayTemp.Checked = false;
			}
			if ((value & 0x0004) > 0)
			{
				Chb_EditModes_NightTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_NightTemp.Checked = false;
			}
			if ((value & 0x0008) > 0)
			{
				Chb_EditModes_DepressTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_DepressTemp.Checked = false;
			}
			if ((value & 0x0010) > 0)
			{
				Chb_EditModes_CoolingDayTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_CoolingDayTemp.Checked = false;
			}
			if ((value & 0x0020) > 0)
			{
				Chb_EditModes_CoolingNightTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_CoolingNightTemp.Checked = false;
			}
			if ((value & 0x0040) > 0)
			{
				Chb_EditModes_CoolingDepressTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_CoolingDepressTemp.Checked = false;
			}
			if ((value & 0x0080) > 0)
			{
				Chb_EditModes_Time.Checked = true;
			}
			else
			{
				Chb_EditModes_Time.Checked = false;
			}
			if ((value & 0x0100) > 0)
			{
				Chb_EditModes_PresenceMode.Checked = true;
			}
			else
			{
				Chb_EditModes_PresenceMode.Checked = false;
			}
			if ((value & 0x0200) > 0)
			{
				Chb_EditModes_FanMode.Checked = true;
			}
			else
			{
				Chb_EditModes_FanMode.Checked = false;
			}
			if ((value & 0x0400) > 0)
			{
				Chb_EditModes_TimeProgram.Checked = true;
			}
			else
			{
				Chb_EditModes_TimeProgram.Checked = false;
			}
		}

		/// <summary>
		/// Held false by presencemode while it changes group box states, then put back to its value
		/// on entry.
		/// </summary>
		private bool allowwrite;
		private void presencemode()
		{
			// Restoring the saved value, rather than setting true afterward, leaves the flag as
			// the caller had it, even when it was already false.
			bool previousAllowWrite = allowwrite;
			allowwrite = false;
			CreateAndRegisterVariables100(25, 1);
			mDriver.UpdateItem(mStatusItem);			
			var value = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			// Bit 0 of block 25 picks between two pairs. When set, groupBox10 and groupBox13 are
			// enabled and 9 and 12 disabled; when clear it is the reverse, so exactly one box of
			// each pair is enabled.
			if ((value & 0x0001) > 0)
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
		/// Reads the high byte of block 25, the block whose bit 0 presencemode uses, for the two
		/// digital input settings. It then reads two single values through mStatus: block 37 for
		/// the latch states and block 30 for whether each latch is enabled.
		/// </summary>
		private void inputss()
		{
			CreateAndRegisterVariables100(25, 1);
			mDriver.UpdateItem(mStatusItem);
			var value1 = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var attributes1, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			// Bits 8 and 9 set regulation for DI1 and DI2, and bits 10 and 11 set their normal
			// state. A set bit gives "Regulation enable" or "Normally open", a clear bit the
			// opposite text.
			if ((value1 & 0x0100) > 0)
			{
				Cb_Inputs_DI1_regulation.Text = "Regulation enable";
			}
			else
			{
				Cb_Inputs_DI1_regulation.Text = "Regulation disable";
			}
			if ((value1 & 0x0200) > 0)
			{
				Cb_Inputs_DI2_regulation.Text = "Regulation enable";
			}
			else
			{
				Cb_Inputs_DI2_regulation.Text = "Regulation disable";
			}
			if ((value1 & 0x0400) > 0)
			{
				Cb_Inputs_DI1_NormalState.Text = "Normally open";
			}
			else
			{
				Cb_Inputs_DI1_NormalState.Text = "Normally close";
			}
			if ((value1 & 0x0800) > 0)
			{
				Cb_Inputs_DI2_NormalState.Text = "Normally open";
			}
			else
			{
				Cb_Inputs_DI2_NormalState.Text = "Normally close";
			}
			// This call fills mStatus rather than m100Variables, so the next two reads go through
			// mStatus.
			CreateAndRegisterVariables(37);
			mDriver.UpdateItem(mStatusItem);

			var value2 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var attributes2, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			// Bit 0 gives the DI1 latch state and bit 1 the DI2 latch state as Log(0) or Log(1);
			// each pair of tests covers both states.
			if ((value2 & 0x0001) == 0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
			}
			if ((value2 & 0x0001) > 0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
			}
			if ((value2 & 0x0002) == 0)
			{
				Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
			}
			if ((value2 & 0x0002) > 0)
			{
				Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
			}
			// Block 30 must be read after block 37, because a clear enable bit overwrites the Log
			// text with Disabled and turns off the clear button. Example: block 37 bit 0 = 1 and
			// block 30 bit 0 = 0 leaves DI1 showing Disabled with its clear button disabled.
			CreateAndRegisterVariables(30);
			mDriver.UpdateItem(mStatusItem);

			var value3 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Was, out var attributes3, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			if ((value3 & 0x0001) == 0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
				Bt_Digital_LatchDI1Clear.Enabled = false;
			}
			else
			{
				Bt_Digital_LatchDI1Clear.Enabled = true;
			}
			if ((value3 & 0x0002) == 0)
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
		/// Item that mDriver.UpdateItem refreshes after every request; each method calls UpdateItem
		/// on it before reading any value back.
		/// </summary>
		private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
		/// <summary>
		/// Modbus driver shared by every method here, each of which calls UpdateItem on it after
		/// each request.
		/// </summary>
		private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;

		#region Windows Form Designer generated code

		/// <summary>
		/// serialport copies this box's text into the serial port baud rate box as is, rather than
		/// decoding a baud rate from the device.
		/// </summary>
		private System.Windows.Forms.ComboBox CbBaudrate;
		private System.Windows.Forms.ComboBox Cb_SerialPortSettings_StopBits;
		private System.Windows.Forms.ComboBox Cb_SerialPortSettings_Parity;
		private System.Windows.Forms.ComboBox Cb_SerialPortSettings_Baudrate;
		/// <summary>
		/// groupBox10 and groupBox9 form one pair and groupBox13 and groupBox12 another;
		/// presencemode enables one box of each pair from bit 0 of block 25.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Day;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Comfort;
		private System.Windows.Forms.PictureBox pictureBox10;
		private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Night;
		private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Precomfort;
		private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Party;
		private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Auto;
		private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Depression;
		private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Economy;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.PictureBox pictureBox7;
		private System.Windows.Forms.PictureBox pictureBox8;
		private System.Windows.Forms.PictureBox pictureBox9;
		private System.Windows.Forms.PictureBox pictureBox20;
		private System.Windows.Forms.PictureBox pictureBox26;
		private System.Windows.Forms.PictureBox pictureBox27;
		private System.Windows.Forms.PictureBox pictureBox28;
		private System.Windows.Forms.PictureBox pictureBox30;
		private System.Windows.Forms.CheckBox Chb_EditModes_TimeProgram;
		private System.Windows.Forms.CheckBox Chb_EditModes_FanMode;
		private System.Windows.Forms.CheckBox Chb_EditModes_TempCorrection;
		private System.Windows.Forms.CheckBox Chb_EditModes_PresenceMode;
		private System.Windows.Forms.CheckBox Chb_EditModes_DayTemp;
		private System.Windows.Forms.CheckBox Chb_EditModes_Time;
		private System.Windows.Forms.CheckBox Chb_EditModes_NightTemp;
		private System.Windows.Forms.CheckBox Chb_EditModes_CoolingDepressTemp;
		private System.Windows.Forms.CheckBox Chb_EditModes_DepressTemp;
		private System.Windows.Forms.CheckBox Chb_EditModes_CoolingNightTemp;
		private System.Windows.Forms.CheckBox Chb_EditModes_CoolingDayTemp;
		private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Economy;
		private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Precomfort;
		private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Comfort;
		private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Party;
		private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Auto;
		private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Depression;
		private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Night;
		private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Day;
		private System.Windows.Forms.CheckBox ChbOutputsManualSWCO;
		private System.Windows.Forms.ComboBox Cb_Digital_LatchStateDI2Enabled;
		private System.Windows.Forms.Button Bt_Digital_LatchDI2Clear;
		private System.Windows.Forms.ComboBox Cb_Digital_LatchStateDI1Enabled;
		private System.Windows.Forms.Button Bt_Digital_LatchDI1Clear;
		private System.Windows.Forms.ComboBox Cb_Inputs_DI2_NormalState;
		private System.Windows.Forms.ComboBox Cb_Inputs_DI2_regulation;
		private System.Windows.Forms.ComboBox Cb_Inputs_DI1_NormalState;
		private System.Windows.Forms.ComboBox Cb_Inputs_DI1_regulation;
		private System.Windows.Forms.TextBox Cb_Outputs_ManualOverCool_Value;
		private System.Windows.Forms.TextBox Cb_Outputs_ManualOverHeat_Value;
		private System.Windows.Forms.CheckBox Chb_Outputs_Manual_DO1;
		private System.Windows.Forms.CheckBox Chb_Outputs_Manual_DO2;
		private System.Windows.Forms.TextBox Cb_Outputs_ManualDigitalCool_Value;
		private System.Windows.Forms.TextBox Cb_Outputs_ManualDigitalHeat_Value;
		private System.Windows.Forms.CheckBox Chb_Outputs_ManualHeatDigitalOutput;
		private System.Windows.Forms.CheckBox Chb_Outputs_ManualCoolDigitalOutput;
		private System.Windows.Forms.TextBox Cb_Outputs_ManualOverFan_Value;
		private System.Windows.Forms.CheckBox Chb_Outputs_ManualOverFan;
		private System.Windows.Forms.CheckBox ChbOutputsSplitAO2;
		private System.Windows.Forms.CheckBox ChbOutputsSplitAO1;
		private System.Windows.Forms.TextBox Cb_Outputs_SplitAO2_Cool_0_Value;
		private System.Windows.Forms.TextBox Cb_Outputs_SplitAO2_Cool_100_Value;
		private System.Windows.Forms.TextBox Cb_Outputs_SplitAO2_Heat_0_Value;
		private System.Windows.Forms.TextBox Cb_Outputs_SplitAO2_Heat_100_Value;
		private System.Windows.Forms.TextBox Cb_Outputs_SplitAO1_Cool_0_Value;
		private System.Windows.Forms.TextBox Cb_Outputs_SplitAO1_Cool_100_Value;
		private System.Windows.Forms.TextBox Cb_Outputs_SplitAO1_Heat_0_Value;
		private System.Windows.Forms.TextBox Cb_Outputs_SplitAO1_Heat_100_Value;
		private System.Windows.Forms.TextBox Cb_Outputs_AO3_Max_Value;
		private System.Windows.Forms.TextBox Cb_Outputs_AO3_Min_Value;
		private System.Windows.Forms.TextBox Cb_Outputs_AO2_Max_Value;
		private System.Windows.Forms.TextBox Cb_Outputs_AO2_Min_Value;
		private System.Windows.Forms.TextBox Cb_Outputs_AO1_Max_Value;
		private System.Windows.Forms.TextBox Cb_Outputs_AO1_Min_Value;
		#endregion
	}
}
