/*
 * Reads configuration words from the connected device through the form's Modbus driver and shows
 * them in the form's mode, remote-value and symbol controls. Every read uses the same three steps:
 * CreateAndRegisterVariables with a register number or named constant,
 * mDriver.UpdateItem(mStatusItem), then mStatus.GetInt64 for the original value in Euroscada
 * format. Because the same mStatusItem and mStatus serve every read, each value is taken right
 * after its own UpdateItem call. readTPModes turns bit masks into labels, check boxes and single
 * radio-button choices, while readTPSymbolControl, readTPRemote0 and readTPUserPattern copy whole
 * words into symbol display controls. readTPRemote0 also turns signed hundredths into two-decimal
 * text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using Caldelio;

using System.Security.Cryptography;


namespace Caldelio  
{
    public partial class FormUI09x_fw_0204 : Form
    {
		/// <summary>
		/// Fills the Modes tab from nine register reads. Each flag is tested with &amp; and &gt; 0,
		/// which for these small positive masks is only a non-zero test. Set bits only ever switch
		/// controls on: a cleared bit leaves a label's text or a box's Checked state as it was.
		/// Callers that want a fresh view must reset the controls before calling.
		/// </summary>
		private void readTPModes()
		{
			// Locks on the form instance so this sequence runs one at a time with any other code
			// that locks the same object. The finally block releases the lock even if a driver
			// call throws.
			System.Threading.Monitor.Enter(this); 
			try {
			// Only bits 0x100, 0x200 and 0x400 of this first word are used here, each labelling
			// one mode box; the lower bits are ignored.
			CreateAndRegisterVariables(64); 
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			Int64 value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
				if((value & 0x100) > 0)		Cb_Modes_TPG.Text = "Enabled";
				if((value & 0x200) > 0)		Cb_Modes_Time.Text = "Enabled";
				if((value & 0x400) > 0)		CbModesUserPaternEnable.Text = "Enabled";
			// Every bit from 0x1 to 0x8000 maps to one mode label. For example, 0x0803 labels
			// Temp, Humidity and Remote0 as Enabled.
			CreateAndRegisterVariables(allowedoperationmodes); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
				if((value & 0x1) > 0)		Cb_Modes_Temp.Text = "Enabled";
				if((value & 0x2) > 0)		Cb_Modes_Humidity.Text = "Enabled";
				if((value & 0x4) > 0) 		Cb_Modes_DayTemp.Text = "Enabled";
				if((value & 0x8) > 0) 		Cb_Modes_NightTemp.Text = "Enabled";
				if((value & 0x10) > 0)		Cb_Modes_OutsideTemp.Text = "Enabled";
				if((value & 0x20) > 0) 		Cb_Modes_DHWTemp.Text = "Enabled";
				if((value & 0x40) > 0)		CbModesFan.Text = "Enabled";
				if((value & 0x80) > 0) 		Cb_Modes_HeatingCurve.Text = "Enabled";
				if((value & 0x100) > 0)		CbModesPresencemode.Text = "Enabled";
				if((value & 0x200) > 0) 	CbModesDaynightmode.Text = "Enabled";
				if((value & 0x400) > 0) 	CbModesHeatcoolmode.Text = "Enabled";
				if((value & 0x800) > 0) 	Cb_Modes_Remote0.Text = "Enabled";
				if((value & 0x1000) > 0) 	Cb_Modes_Remote1.Text = "Enabled";
				if((value & 0x2000) > 0) 	Cb_Modes_Remote2.Text = "Enabled";
				if((value & 0x4000) > 0) 	Cb_Modes_Remote3.Text = "Enabled";
				if((value & 0x8000) > 0) 	Cb_Modes_Remote4.Text = "Enabled";
			// The low six bits tick the presence options. Bits 0x100 to 0x4000 tick a day/night
			// box and also enable the matching radio button, which the set-mode read below may
			// then check.
			CreateAndRegisterVariables(presencemodeeditmask); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
				if((value & 0x1) > 0)	ChbModesPresenceComfort.Checked = true;
				if((value & 0x2) > 0)	ChbModesPresenceStandby.Checked = true;
				if((value & 0x4) > 0)	ChbModesPresenceOff.Checked = true;
				if((value & 0x8) > 0)	ChbModesPresenceParty.Checked = true;
				if((value & 0x10) > 0)	ChbModesPresenceAuto.Checked = true;
				if((value & 0x20) > 0)	ChbModesPresenceVacation.Checked = true;
				if((value & 0x100) > 0)	{ChB_Modes_DayNight_DayAuto.Checked = true; Rb_Modes_DayNight_DayAuto.Enabled = true;}
				if((value & 0x200) > 0)	{ChB_Modes_DayNight_Nightauto.Checked = true; Rb_Modes_DayNight_Nightauto.Enabled = true;}
				if((value & 0x400) > 0)	{ChB_Modes_DayNight_DayManual.Checked = true; Rb_Modes_DayNight_DayManual.Enabled = true;}
				if((value & 0x800) > 0)	{ChB_Modes_DayNight_NightManual.Checked = true; Rb_Modes_DayNight_NightManual.Enabled = true;}
				if((value & 0x1000) > 0){ChB_Modes_DayNight_Off.Checked = true; Rb_Modes_DayNight_Off.Enabled = true;}
				if((value & 0x2000) > 0){ChB_Modes_DayNight_Automode.Checked = true; Rb_Modes_DayNight_Automode.Enabled = true;}
				if((value & 0x4000) > 0){ChB_Modes_DayNight_Holiday.Checked = true; Rb_Modes_DayNight_Holiday.Enabled = true;}
			// The low five bits tick fan options and bits 0x100 to 0x1000 tick heat/cool options;
			// these only tick boxes and enable nothing.
			CreateAndRegisterVariables(fanmodeeditmask); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
				if((value & 0x1) > 0)	ChbModesFanAuto.Checked = true;
				if((value & 0x2) > 0)	ChbModesFanOff.Checked = true;
				if((value & 0x4) > 0)	ChbModesFanMan1.Checked = true;
				if((value & 0x8) > 0)	ChbModesFanMan2.Checked = true;
				if((value & 0x10) > 0)	ChbModesFanMan3.Checked = true;
				if((value & 0x100) > 0)	ChbModesHeatCoolOff.Checked = true;
				if((value & 0x200) > 0)	ChbModesHeatCoolHeatonly.Checked = true;
				if((value & 0x400) > 0)	ChbModesHeatCoolCoolonly.Checked = true;
				if((value & 0x800) > 0)	ChbModesHeatCoolFanonly.Checked = true;
				if((value & 0x1000) > 0)ChbModesHeatCoolAuto.Checked = true;
			CreateAndRegisterVariables(setdaynightmode); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
				// This else-if chain lets only the lowest set bit among 0x1 to 0x20 choose a
				// presence radio button. For example, 0x6 checks Standby, not Off. If none of
				// these bits are set, no button is checked.
				if((value & 0x1) > 0) 		RbModesPresenceSetComfort.Checked = true;
				else if((value & 0x2) > 0) 	RbModesPresenceSetStandby.Checked = true;
				else if((value & 0x4) > 0) 	RbModesPresenceSetOff.Checked = true;
				else if((value & 0x8) > 0) 	RbModesPresenceSetParty.Checked = true;
				else if((value & 0x10) > 0) RbModesPresenceSetAuto.Checked = true;
				else if((value & 0x20) > 0) RbModesPresenceSetVacation.Checked = true;
				// This chain is separate from the one above, so one presence button and one
				// day/night button can both come from the same word. For example, 0x0101 checks
				// Comfort and DayAuto.
				if((value & 0x100) > 0)		Rb_Modes_DayNight_DayAuto.Checked = true;
				else if((value & 0x200) > 0) 	Rb_Modes_DayNight_Nightauto.Checked = true;
				else if((value & 0x400) > 0) 	Rb_Modes_DayNight_DayManual.Checked = true;
				else if((value & 0x800) > 0) 	Rb_Modes_DayNight_NightManual.Checked = true;
				else if((value & 0x1000) > 0)	Rb_Modes_DayNight_Off.Checked = true;
				else if((value & 0x2000) > 0)	Rb_Modes_DayNight_Automode.Checked = true;
				else if((value & 0x4000) > 0)	Rb_Modes_DayNight_Holiday.Checked = true;
			// The same lowest-bit rule applies here: fan choices come from 0x1 to 0x10, and
			// heat/cool choices from the chain starting at 0x100.
			CreateAndRegisterVariables(setfanmode); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
				if((value & 0x1) > 0) 		RbModesFanSetAuto.Checked = true;
				else if((value & 0x2) > 0) 	RbModesFanSetOff.Checked = true;
				else if((value & 0x4) > 0) 	RbModesFanSetMan1.Checked = true;
				else if((value & 0x8) > 0) 	RbModesFanSetMan2.Checked = true;
				else if((value & 0x10) > 0)	RbModesFanSetMan3.Checked = true;
				if((value & 0x100) > 0)		RbModesHeatCoolSetOff.Checked = true;
				else if((value & 0x200) > 0) RbModesHeatCoolSetHeatonly.Checked = true;
				else if((value & 0x400) > 0) RbModesHeatCoolSetCoolonly.Checked = true;
				else if((value & 0x800) > 0) RbModesHeatCoolSetFanonly.Checked = true;
				else if((value & 0x1000) > 0)RbModesHeatCoolSetAuto.Checked = true;
				else if((value & 0x2000) > 0)Rb_Modes_DayNight_Automode.Checked = true;
			// Register 68 sets one bit per user pattern, 0x1 to 0x10. A set bit ticks the pattern
			// box and enables its set button, which the read of register 21 below may then check.
			CreateAndRegisterVariables(68); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
				if((value & 0x1) > 0) 		{CbModesUserPatern1.Checked = true;RbModesUserPaternSet1.Enabled = true;}
				if((value & 0x2) > 0)		{CbModesUserPatern2.Checked = true;RbModesUserPaternSet2.Enabled = true;}
				if((value & 0x4) > 0)		{CbModesUserPatern3.Checked = true;RbModesUserPaternSet3.Enabled = true;}
				if((value & 0x8) > 0)		{CbModesUserPatern4.Checked = true;RbModesUserPaternSet4.Enabled = true;}
				if((value & 0x10) > 0)		{CbModesUserPatern5.Checked = true;RbModesUserPaternSet5.Enabled = true;}
			CreateAndRegisterVariables(21);  
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
				// The lowest set bit picks the active pattern. For example, 0x18 selects pattern 4
				// and ignores pattern 5.
				if((value & 0x1) > 0) 		RbModesUserPaternSet1.Checked = true;
				else if((value & 0x2) > 0) 	RbModesUserPaternSet2.Checked = true;
				else if((value & 0x4) > 0) 	RbModesUserPaternSet3.Checked = true;
				else if((value & 0x8) > 0) 	RbModesUserPaternSet4.Checked = true;
				else if((value & 0x10) > 0)	RbModesUserPaternSet5.Checked = true;
			} finally { System.Threading.Monitor.Exit(this); }
		}

		/// <summary>
		/// Reads three remote/local symbol words and three display symbol words, paired by index 0,
		/// 1 and 2. Each remote/local word becomes Display_Display's allow value for that index and
		/// Display_Remote's register value, with Display_Remote's allow set to 0xffff, all sixteen
		/// low bits. The display words then fill Display_Display's registers. Unlike readTPModes,
		/// this method takes no lock.
		/// </summary>
		private void readTPSymbolControl()
		{
			CreateAndRegisterVariables(remotelocalsymbols0);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			Int64 value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			Display_Display.SymbolRegisterAllow0 = value;
			// 0xffff sets all sixteen allow bits, so Display_Remote is given every bit of the word
			// just read.
			Display_Remote.SymbolRegisterAllow0 = 0xffff;
			Display_Remote.SymbolRegister0 = value;

			CreateAndRegisterVariables(remotelocalsymbols1);
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			Display_Display.SymbolRegisterAllow1 = value;
			Display_Remote.SymbolRegisterAllow1 = 0xffff;
			Display_Remote.SymbolRegister1 = value;

			CreateAndRegisterVariables(remotelocalsymbols2);
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			Display_Display.SymbolRegisterAllow2 = value;
			Display_Remote.SymbolRegisterAllow2 = 0xffff;
			Display_Remote.SymbolRegister2 = value;

			// Display_Display already has its allow values from the remote/local words read above,
			// and these words fill its register values.
			CreateAndRegisterVariables(displaysymbols0);
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			Display_Display.SymbolRegister0 = value;

			CreateAndRegisterVariables(displaysymbols1);
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			Display_Display.SymbolRegister1 = value;

			CreateAndRegisterVariables(displaysymbols2);
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			Display_Display.SymbolRegister2 = value;
		}

		/// <summary>
		/// Reads the Remote0 setpoint with its decimal-place settings, symbol words, minimum,
		/// maximum and step, and writes each number as text with two decimals.
		/// </summary>
		private void readTPRemote0()
		{
			CreateAndRegisterVariables(remote0); 
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			// The cast keeps only the low 16 bits as a signed value in the default unchecked
			// context, so the raw value 0xFF38 becomes -200.
			Int16 value = (Int16) mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			// ~value + 1 negates the value in int arithmetic, and dividing by -100 turns it back,
			// giving value/100. For example, -200 becomes 200 and then -2.00. The Int16 minimum,
			// -32768, becomes 32768 as an int without overflow and yields -327.68.
			double Remote0Value = Convert.ToDouble(~value + 1)/-100;
		
			CreateAndRegisterVariables(decplaces3); 
			mDriver.UpdateItem(mStatusItem);
			Int64 temp = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
				// The low nibble sets ShowPlace only when it is 0, 1 or 2; any other nibble leaves
				// the text unchanged.
				if((temp & 0xF) == 0) 		Tb_Rem0_ShowPlace.Text = "0";
				if((temp & 0xF) == 1)		Tb_Rem0_ShowPlace.Text = "1";
				if((temp & 0xF) == 2)		Tb_Rem0_ShowPlace.Text = "2";
				// Bits 8 to 11 work the same way for SetPlace. The value text is written only in
				// these three cases and always uses two decimals, whatever the place setting. For
				// example, 0x0102 gives ShowPlace "2" and SetPlace "1".
				if((temp & 0xF00) == 0) 	{Tb_Rem0_SetPlace.Text = "0"; Tb_Rem0_Value.Text =  String.Format("{0:F2}", Remote0Value);} 
				if((temp & 0xF00) == 0x100)	{Tb_Rem0_SetPlace.Text = "1"; Tb_Rem0_Value.Text =  String.Format("{0:F2}", Remote0Value);}
				if((temp & 0xF00) == 0x200)	{Tb_Rem0_SetPlace.Text = "2"; Tb_Rem0_Value.Text =  String.Format("{0:F2}", Remote0Value);}

			// The three Remote0 symbol words fill display_Remote0's registers 0 to 2, and each
			// allow value is set to all sixteen bits.
			CreateAndRegisterVariables(remote0symbols0);  
			mDriver.UpdateItem(mStatusItem);
			temp = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			display_Remote0.SymbolRegisterAllow0 = 0xffff;
			display_Remote0.SymbolRegister0 = temp;
			
			CreateAndRegisterVariables(remote0symbols1);  
			mDriver.UpdateItem(mStatusItem);
			temp = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			display_Remote0.SymbolRegisterAllow1 = 0xffff;
			display_Remote0.SymbolRegister1 = temp;
			
			CreateAndRegisterVariables(remote0symbols2);  
			mDriver.UpdateItem(mStatusItem);
			temp = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			display_Remote0.SymbolRegisterAllow2 = 0xffff;
			display_Remote0.SymbolRegister2 = temp;

			CreateAndRegisterVariables(minremote0);  
			mDriver.UpdateItem(mStatusItem);
			// Limits use the same signed-hundredths conversion as the value. For example, raw
			// 0x0BB8 (3000) shows as 30.00 and raw 0xFC18 shows as -10.00.
			Int64 rawLimit = (Int16)mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			double Remote0Min = Convert.ToDouble(~rawLimit + 1)/-100;
			Tb_Rem0_Min.Text =  String.Format("{0:F2}", Remote0Min);
			
			CreateAndRegisterVariables(maxremote0);  
			mDriver.UpdateItem(mStatusItem);
			rawLimit = (Int16)mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			double Remote0Max = Convert.ToDouble(~rawLimit + 1)/-100;
			Tb_Rem0_Max.Text =  String.Format("{0:F2}", Remote0Max);

			CreateAndRegisterVariables(step2);
			mDriver.UpdateItem(mStatusItem);
			Int64 rawStep = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			// Only the low byte is used, as an unsigned number of hundredths. For example, raw
			// 0x0132 keeps 0x32 (50) and shows 0.50.
			double Remote0Step = Convert.ToDouble(rawStep & 0xFF)/100;
			Tb_Rem0_Step.Text =  String.Format("{0:F2}", Remote0Step);
		}

		/// <summary>
		/// Copies fifteen consecutive registers, 184 to 198, into the five user-pattern displays,
		/// three per pattern in register order 0, 1, 2. Pattern n reads registers 184+3(n−1) to
		/// 186+3(n−1), so pattern 5 uses 196 to 198. Every allow value is set to 0xffff, so each
		/// display is given every bit of its register words.
		/// </summary>
		private void readTPUserPattern()
		{
			CreateAndRegisterVariables(184); 
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes attributes;
			Int64 value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			display_V2_UserPattern1.SymbolRegisterAllow0 = 0xffff;
			display_V2_UserPattern1.SymbolRegister0 = value;
			
			CreateAndRegisterVariables(185); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			display_V2_UserPattern1.SymbolRegisterAllow1 = 0xffff;
			display_V2_UserPattern1.SymbolRegister1 = value;
			
			CreateAndRegisterVariables(186); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			display_V2_UserPattern1.SymbolRegisterAllow2 = 0xffff;
			display_V2_UserPattern1.SymbolRegister2 = value;

			// Pattern 2 starts at register 187, right after pattern 1's three registers.
			CreateAndRegisterVariables(187); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			display_V2_UserPattern2.SymbolRegisterAllow0 = 0xffff;
			display_V2_UserPattern2.SymbolRegister0 = value;
			
			CreateAndRegisterVariables(188); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			display_V2_UserPattern2.SymbolRegisterAllow1 = 0xffff;
			display_V2_UserPattern2.SymbolRegister1 = value;
			
			CreateAndRegisterVariables(189); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			display_V2_UserPattern2.SymbolRegisterAllow2 = 0xffff;
			display_V2_UserPattern2.SymbolRegister2 = value;

			CreateAndRegisterVariables(190); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			display_V2_UserPattern3.SymbolRegisterAllow0 = 0xffff;
			display_V2_UserPattern3.SymbolRegister0 = value;
			
			CreateAndRegisterVariables(191); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			display_V2_UserPattern3.SymbolRegisterAllow1 = 0xffff;
			display_V2_UserPattern3.SymbolRegister1 = value;
			
			CreateAndRegisterVariables(192); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			display_V2_UserPattern3.SymbolRegisterAllow2 = 0xffff;
			display_V2_UserPattern3.SymbolRegister2 = value;

			CreateAndRegisterVariables(193); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			display_V2_UserPattern4.SymbolRegisterAllow0 = 0xffff;
			display_V2_UserPattern4.SymbolRegister0 = value;
			
			CreateAndRegisterVariables(194); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			display_V2_UserPattern4.SymbolRegisterAllow1 = 0xffff;
			display_V2_UserPattern4.SymbolRegister1 = value;
			
			CreateAndRegisterVariables(195); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			display_V2_UserPattern4.SymbolRegisterAllow2 = 0xffff;
			display_V2_UserPattern4.SymbolRegister2 = value;

			// Pattern 5 takes the last three registers, 196 to 198.
			CreateAndRegisterVariables(196); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			display_V2_UserPattern5.SymbolRegisterAllow0 = 0xffff;
			display_V2_UserPattern5.SymbolRegister0 = value;
			
			CreateAndRegisterVariables(197); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			display_V2_UserPattern5.SymbolRegisterAllow1 = 0xffff;
			display_V2_UserPattern5.SymbolRegister1 = value;
			
			CreateAndRegisterVariables(198); 
			mDriver.UpdateItem(mStatusItem);
			value = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.EuroscadaFormat);
			display_V2_UserPattern5.SymbolRegisterAllow2 = 0xffff;
			display_V2_UserPattern5.SymbolRegister2 = value;
		}
	}
}
