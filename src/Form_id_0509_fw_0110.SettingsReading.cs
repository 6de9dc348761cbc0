/*
 * Reads device settings through mDriver and shows them on the form's controls. Each method follows
 * the same sequence: it calls CreateAndRegisterVariables100 (or CreateAndRegisterVariables) with a
 * number, calls mDriver.UpdateItem(mStatusItem), and only then reads raw Int64 values from
 * m100Variables (or mStatus). Those values are decoded into control states in two ways: single
 * bits set check boxes, radio buttons and Enabled flags, and 16-bit words split into a low and a
 * high byte that fill two combo boxes. A method that needs another block calls the registration
 * again and reads index 0 again, so read_value is overwritten. Register 45 feeds both setmodes and
 * allowedmodes, and register 25 feeds both presencemode and inputss.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ESG.Graphs.Implementation;
using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;


namespace Caldelio {
	/// <summary>This class implements the graphical interface.</summary>
	public partial class Form_id_0509_fw_0110 : System.Windows.Forms.Form {
		/// <summary>
		/// Fills the Outputs controls from three blocks (9, 29 and 147). Every flag is written both
		/// ways, true when its bit is set and false otherwise, so stale UI state never survives a
		/// refresh.
		/// </summary>
		private void outputs() {
			// The 2 requests two values: index 0 holds flags plus the fan value, and index 1 holds
			// the heat and cool values.
			CreateAndRegisterVariables100(9, 2);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes aRuntimeValueAttributes;
			long read_value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);

			// Bits 0 to 5 (0x0001 to 0x0020) map in order to the six manual-output check boxes.
			// Bits 6 and 7 of this word are not read.
			if ((read_value & 0x0001)>0)
			{
				Chb_Outputs_ManualOverFan.Checked = true;
			}
			else
			{
				Chb_Outputs_ManualOverFan.Checked = false;
			}
			if ((read_value & 0x0002) > 0)
			{
				Chb_Outputs_Manual_DO1.Checked = true;
			}
			else
			{
				Chb_Outputs_Manual_DO1.Checked = false;
			}
			if ((read_value & 0x0004) > 0)
			{
				Chb_Outputs_Manual_DO2.Checked = true;
			}
			else
			{
				Chb_Outputs_Manual_DO2.Checked = false;
			}
			if ((read_value & 0x0008) > 0)
			{
				Chb_Outputs_ManualHeatDigitalOutput.Checked = true;
			}
			else
			{
				Chb_Outputs_ManualHeatDigitalOutput.Checked = false;
			}
			if ((read_value & 0x0010) > 0)
			{
				Chb_Outputs_ManualCoolDigitalOutput.Checked = true;
			}
			else
			{
				Chb_Outputs_ManualCoolDigitalOutput.Checked = false;
			}
			if ((read_value & 0x0020) > 0)
			{
				ChbOutputsManualSWCO.Checked = true;
			}
			else
			{
				ChbOutputsManualSWCO.Checked = false;
			}

			// The high byte of the flag word is the fan value. For example, 0x1E05 gives (0x1E00
			// >> 8) = 30, and the low byte 0x05 only sets the first and third check boxes.
			Cb_Outputs_ManualOverFan_Value.Text = System.Convert.ToString((read_value & 0xFF00) >> 8);

			// The second value packs two bytes. For example, 0x1E05 shows 5 for heat (low byte)
			// and 30 for cool (high byte).
			read_value = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			Cb_Outputs_ManualOverHeat_Value.Text = System.Convert.ToString(read_value & 0x00FF);
			Cb_Outputs_ManualOverCool_Value.Text = System.Convert.ToString((read_value & 0xFF00) >> 8);

			// Index 0 is read again after registering block 29, so it is taken as the digital
			// heat/cool word, not the earlier flag word.
			CreateAndRegisterVariables100(29, 1);
			mDriver.UpdateItem(mStatusItem);
			read_value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			Cb_Outputs_ManualDigitalHeat_Value.Text = System.Convert.ToString(read_value & 0x00FF);
			Cb_Outputs_ManualDigitalCool_Value.Text = System.Convert.ToString((read_value & 0xFF00) >> 8);

			// Ten values are requested. Indices 0 to 4 and 7 to 9 are read below, while 5 and 6
			// are not read in this method.
			CreateAndRegisterVariables100(147, 10);
			mDriver.UpdateItem(mStatusItem);
			read_value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			// Only bits 0 and 1 of this word are decoded: split enable for AO1 and AO2.
			if ((read_value & 0x0001) > 0)
			{
				ChbOutputsSplitAO1.Checked = true;
			}
			else
			{
				ChbOutputsSplitAO1.Checked = false;
			}
			if ((read_value & 0x0002) > 0)
			{
				ChbOutputsSplitAO2.Checked = true;
			}
			else
			{
				ChbOutputsSplitAO2.Checked = false;
			}
			
			read_value = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			// In each split word the low byte goes to the _100_ box and the high byte to the _0_
			// box.
			Cb_Outputs_SplitAO1_Heat_100_Value.Text = System.Convert.ToString(read_value & 0x00FF);
			Cb_Outputs_SplitAO1_Heat_0_Value.Text = System.Convert.ToString((read_value & 0xFF00) >> 8);

			read_value = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			Cb_Outputs_SplitAO1_Cool_100_Value.Text = System.Convert.ToString(read_value & 0x00FF);
			Cb_Outputs_SplitAO1_Cool_0_Value.Text = System.Convert.ToString((read_value & 0xFF00) >> 8);

			read_value = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			Cb_Outputs_SplitAO2_Heat_100_Value.Text = System.Convert.ToString(read_value & 0x00FF);
			Cb_Outputs_SplitAO2_Heat_0_Value.Text = System.Convert.ToString((read_value & 0xFF00) >> 8);

			read_value = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			Cb_Outputs_SplitAO2_Cool_100_Value.Text = System.Convert.ToString(read_value & 0x00FF);
			Cb_Outputs_SplitAO2_Cool_0_Value.Text = System.Convert.ToString((read_value & 0xFF00) >> 8);

			// Indices 7 to 9 carry the minimum of AO1 to AO3 in the low byte and the maximum in
			// the high byte.
			read_value = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			Cb_Outputs_AO1_Min_Value.Text = System.Convert.ToString(read_value & 0x00FF);
			Cb_Outputs_AO1_Max_Value.Text = System.Convert.ToString((read_value & 0xFF00) >> 8);

			read_value = ((CommunicationVariable)m100Variables[8]).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			Cb_Outputs_AO2_Min_Value.Text = System.Convert.ToString(read_value & 0x00FF);
			Cb_Outputs_AO2_Max_Value.Text = System.Convert.ToString((read_value & 0xFF00) >> 8);

			read_value = ((CommunicationVariable)m100Variables[9]).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			Cb_Outputs_AO3_Min_Value.Text = System.Convert.ToString(read_value & 0x00FF);
			Cb_Outputs_AO3_Max_Value.Text = System.Convert.ToString((read_value & 0xFF00) >> 8);
		}

		/// <summary>
		/// Shows serial-port settings decoded from register 4.
		/// </summary>
		private void serialport() {
			CreateAndRegisterVariables100(4, 1);
			mDriver.UpdateItem(mStatusItem);
			// The baud rate is copied from CbBaudrate's text, not taken from the register read
			// below.
			Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;
			RuntimeValueAttributes aRuntimeValueAttributes;
			long read_value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			if ((read_value & 0x0001) > 0)
			{
				Cb_SerialPortSettings_Parity.Text = "Even";
			}
			// This test runs after the Even test, so when both 0x0001 and 0x0010 are set the text
			// ends as "Mark".
			if ((read_value & 0x0010) > 0)
			{
				Cb_SerialPortSettings_Parity.Text = "Mark";
			}
			// "None" is assigned when neither parity bit is set.
			if ((read_value & 0x0011) == 0)
			{
				Cb_SerialPortSettings_Parity.Text = "None";
			}
			// Bit 0x0002 alone selects the stop bits. The two tests are complementary, so exactly
			// one text is assigned.
			if ((read_value & 0x0002) > 0)
			{
				Cb_SerialPortSettings_StopBits.Text = "Two";
			}
			if ((read_value & 0x0002) == 0)
			{
				Cb_SerialPortSettings_StopBits.Text = "One";
			}
		}

		/// <summary>
		/// Uses register 45 to enable or disable presence-mode radio buttons with their picture
		/// boxes. It then uses register 22 to decide which of those buttons are checked, so
		/// enabling always happens before checking.
		/// </summary>
		private void setmodes() {
			CreateAndRegisterVariables100(45, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes aRuntimeValueAttributes;
			long read_value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			// Each of bits 0 to 4 governs a group of controls: bit 0 covers Day/Comfort, bit 1
			// Night/Precomfort, bit 2 Depression/Economy, bit 3 Auto and bit 4 Party.
			if ((read_value & 0x0001) > 0)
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
			if ((read_value & 0x0002) > 0)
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
			if ((read_value & 0x0004) > 0)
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
			if ((read_value & 0x0008) > 0)
			{
				Rb_PresenceMode_SET_Auto.Enabled = true;
				pictureBox8.Enabled = true;
			}
			else
			{
				Rb_PresenceMode_SET_Auto.Enabled = false;
				pictureBox8.Enabled = false;
			}
			if ((read_value & 0x0010) > 0)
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
			// Register 22 uses the same bit layout as register 45 here, but it drives Checked
			// instead of Enabled.
			CreateAndRegisterVariables100(22, 1);
			mDriver.UpdateItem(mStatusItem);

			read_value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			// Both buttons of a pair receive the same state, and a clear bit sets both to false.
			if ((read_value & 0x0001) > 0)
			{
				Rb_PresenceMode_SET_Comfort.Checked = true;
				Rb_PresenceMode_SET_Day.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Comfort.Checked = false;
				Rb_PresenceMode_SET_Day.Checked = false;
			}
			if ((read_value & 0x0002) > 0)
			{
				Rb_PresenceMode_SET_Precomfort.Checked = true;
				Rb_PresenceMode_SET_Night.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Precomfort.Checked = false;
				Rb_PresenceMode_SET_Night.Checked = false;
			}
			if ((read_value & 0x0004) > 0)
			{
				Rb_PresenceMode_SET_Economy.Checked = true;
				Rb_PresenceMode_SET_Depression.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Economy.Checked = false;
				Rb_PresenceMode_SET_Depression.Checked = false;
			}
			if ((read_value & 0x0008) > 0)
			{
				Rb_PresenceMode_SET_Auto.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Auto.Checked = false;
			}
			if ((read_value & 0x0010) > 0)
			{
				Rb_PresenceMode_SET_Party.Checked = true;
			}
			else
			{
				Rb_PresenceMode_SET_Party.Checked = false;
			}

		}


		/// <summary>
		/// Reads the same register 45 as the first half of setmodes, but shows each bit as check
		/// boxes instead of as Enabled flags.
		/// </summary>
		private void allowedmodes() {
			CreateAndRegisterVariables100(45, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes aRuntimeValueAttributes;
			long read_value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			// Bits 0 to 2 each set two check boxes together, while bits 3 and 4 set one check box
			// each.
			if ((read_value & 0x0001) > 0)
			{
				Chb_PresenceMode_Allowed_Comfort.Checked = true;
				Chb_PresenceMode_Allowed_Day.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Comfort.Checked = false;
				Chb_PresenceMode_Allowed_Day.Checked = false;
			}
			if ((read_value & 0x0002) > 0)
			{
				Chb_PresenceMode_Allowed_Night.Checked = true;
				Chb_PresenceMode_Allowed_Precomfort.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Night.Checked = false;
				Chb_PresenceMode_Allowed_Precomfort.Checked = false;
			}
			if ((read_value & 0x0004) > 0)
			{
				Chb_PresenceMode_Allowed_Depression.Checked = true;
				Chb_PresenceMode_Allowed_Economy.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Depression.Checked = false;
				Chb_PresenceMode_Allowed_Economy.Checked = false;

			}
			if ((read_value & 0x0008) > 0)
			{
				Chb_PresenceMode_Allowed_Auto.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Auto.Checked = false;

			}
			if ((read_value & 0x0010) > 0)
			{
				Chb_PresenceMode_Allowed_Party.Checked = true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Party.Checked = false;
			}
		}

		/// <summary>
		/// Register 44 holds eleven edit permissions in bits 0 to 10 (0x0001 to 0x0400). Each bit
		/// sets one EditModes check box, and higher bits are ignored.
		/// </summary>
		private void allowedoperationsmodes() {
			CreateAndRegisterVariables100(44, 1);
			mDriver.UpdateItem(mStatusItem);

			RuntimeValueAttributes aRuntimeValueAttributes;
			long read_value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			if ((read_value & 0x0001) > 0)
			{
				Chb_EditModes_TempCorrection.Checked = true;
			}
			else
			{
				Chb_EditModes_TempCorrection.Checked = false;
			}
			if ((read_value & 0x0002) > 0)
			{
				Chb_EditModes_DayTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_DayTemp.Checked = false;
			}
			if ((read_value & 0x0004) > 0)
			{
				Chb_EditModes_NightTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_NightTemp.Checked = false;
			}
			if ((read_value & 0x0008) > 0)
			{
				Chb_EditModes_DepressTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_DepressTemp.Checked = false;
			}
			if ((read_value & 0x0010) > 0)
			{
				Chb_EditModes_CoolingDayTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_CoolingDayTemp.Checked = false;
			}
			if ((read_value & 0x0020) > 0)
			{
				Chb_EditModes_CoolingNightTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_CoolingNightTemp.Checked = false;
			}
			if ((read_value & 0x0040) > 0)
			{
				Chb_EditModes_CoolingDepressTemp.Checked = true;
			}
			else
			{
				Chb_EditModes_CoolingDepressTemp.Checked = false;
			}
			if ((read_value & 0x0080) > 0)
			{
				Chb_EditModes_Time.Checked = true;
			}
			else
			{
				Chb_EditModes_Time.Checked = false;
			}
			// From bit 8 upward the permissions cover presence mode, fan mode and time program
			// rather than temperatures.
			if ((read_value & 0x0100) > 0)
			{
				Chb_EditModes_PresenceMode.Checked = true;
			}
			else
			{
				Chb_EditModes_PresenceMode.Checked = false;
			}
			if ((read_value & 0x0200) > 0)
			{
				Chb_EditModes_FanMode.Checked = true;
			}
			else
			{
				Chb_EditModes_FanMode.Checked = false;
			}
			if ((read_value & 0x0400) > 0)
			{
				Chb_EditModes_TimeProgram.Checked = true;
			}
			else
			{
				Chb_EditModes_TimeProgram.Checked = false;
			}
		
	  }


		/// <summary>
		/// Uses bit 0 of register 25 to choose which group boxes accept input.
		/// </summary>
		private void presencemode() {
			
			// allowwrite stays false while the group boxes are switched and is restored
			// only after them. An exception in between leaves it false.
			bool previousAllowWrite = allowwrite;
			allowwrite = false;

			CreateAndRegisterVariables100(25, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes aRuntimeValueAttributes;
			
				long read_value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			
			// Exactly one box of each pair (10/9 and 13/12) is enabled. A set bit enables 10 and
			// 13, and a clear bit enables 9 and 12.
			if ((read_value & 0x0001) > 0)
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
		/// Fills the input settings from bits 8 to 11 of register 25, then the latch states from
		/// registers 37 and 30.
		/// </summary>
		private void inputss() {
			CreateAndRegisterVariables100(25, 1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes aRuntimeValueAttributes;
			long read_value = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			// Only bits 8 to 11 are decoded here. Bit 8 is DI1 regulation, bit 9 is DI2
			// regulation, bit 10 is DI1 normal state and bit 11 is DI2 normal state, and a clear
			// bit selects the "disable" or "close" text.
			if ((read_value & 0x0100) > 0)
			{
				Cb_Inputs_DI1_regulation.Text = "Regulation enable";
			}
			else
			{
				Cb_Inputs_DI1_regulation.Text = "Regulation disable";
			}
			if ((read_value & 0x0200) > 0)
			{
				Cb_Inputs_DI2_regulation.Text = "Regulation enable";
			}
			else
			{
				Cb_Inputs_DI2_regulation.Text = "Regulation disable";
			}
			if ((read_value & 0x0400) > 0)
			{
				Cb_Inputs_DI1_NormalState.Text = "Normally open";
			}
			else
			{
				Cb_Inputs_DI1_NormalState.Text = "Normally close";
			}
			if ((read_value & 0x0800) > 0)
			{
				Cb_Inputs_DI2_NormalState.Text = "Normally open";
			}
			else
			{
				Cb_Inputs_DI2_NormalState.Text = "Normally close";
			}
			// This block is read through mStatus after CreateAndRegisterVariables, not through
			// m100Variables.
			CreateAndRegisterVariables(37);
			mDriver.UpdateItem(mStatusItem);
			read_value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			// Bit 0 gives the DI1 latch state and bit 1 the DI2 latch state, shown as "Log(0)" or
			// "Log(1)".
			if ((read_value & 0x01) == 0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
			}
			if ((read_value & 0x01) > 0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
			}
			if ((read_value & 0x02) == 0)
			{
				Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
			}
			if ((read_value & 0x02) > 0)
			{
				Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
			}
			// Register 30 must be read after register 37, because a disabled latch replaces the
			// text just written with "Disabled".
			CreateAndRegisterVariables(30);
			mDriver.UpdateItem(mStatusItem);
			read_value = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Current, out aRuntimeValueAttributes, ValueTransformation.Raw);
			// A clear bit disables the matching Clear button and overwrites the latch text. A set
			// bit enables the button and keeps the Log text from register 37.
			if ((read_value & 0x0001) == 0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
				Bt_Digital_LatchDI1Clear.Enabled = false;

			}
			else
			{
				Bt_Digital_LatchDI1Clear.Enabled = true;
			}
			if ((read_value & 0x0002) == 0)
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
