/*
 * Reads settings words from a device through mDriver and mirrors them into this form's controls.
 * Each method follows the same order: a CreateAndRegisterVariables100 or
 * CreateAndRegisterVariables call, then mDriver.UpdateItem(mStatusItem), then GetInt64 with the
 * Modicon transformation on m100Variables or mStatus, and only then decoding. Each word is decoded
 * as 16 bits. Single bits drive checkboxes, enabled states and fixed texts, while low and high
 * bytes fill separate combo boxes. m100Variables is shared by every method, so an index always
 * refers to the most recent CreateAndRegisterVariables100 call.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.Graphs.Implementation;
using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Shared;
using System.Data;

namespace Caldelio
{
	public partial class Form_id_0509_fw_0112 : System.Windows.Forms.Form
	{
		
 /// <summary>
 /// Reads three blocks of words in turn (9,2 then 29,1 then 147,10), and decodes each block before
 /// the next call replaces the contents of m100Variables.
 /// </summary>
 private void outputs()
    	{
		CreateAndRegisterVariables100(9,2);
		mDriver.UpdateItem(mStatusItem);
		RuntimeValueAttributes tempValueAttributes;
		Int64 value;
   		value = m100Variables[0].GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);
		
 		// Bits 0 to 5 each set or clear one checkbox. For example, value 0x3A05 has bits 0 and 2
 		// set, so ManualOverFan and DO2 are checked and the other four are cleared.
 		if ((value & 0x0001) >0){Chb_Outputs_ManualOverFan.Checked = true;}
		else {Chb_Outputs_ManualOverFan.Checked = false; }	
		if ((value & 0x0002) >0){Chb_Outputs_Manual_DO1.Checked = true;}
		else {Chb_Outputs_Manual_DO1.Checked = false; }	
		if ((value & 0x0004) >0){Chb_Outputs_Manual_DO2.Checked = true;}
		else {Chb_Outputs_Manual_DO2.Checked = false; }	
		if ((value & 0x0008) >0){Chb_Outputs_ManualHeatDigitalOutput.Checked = true;}
		else {Chb_Outputs_ManualHeatDigitalOutput.Checked = false; }	
		if ((value & 0x0010) >0){Chb_Outputs_ManualCoolDigitalOutput.Checked = true;}
		else {Chb_Outputs_ManualCoolDigitalOutput.Checked = false; }	
		if ((value & 0x0020) >0){ChbOutputsManualSWCO.Checked = true;}
		else {ChbOutputsManualSWCO.Checked = false; }						
		// The high byte of the same word becomes a number: 0x3A05 & 0xFF00 is 0x3A00, and shifted
		// right by 8 it gives 0x3A, which is shown as 58.
		Cb_Outputs_ManualOverFan_Value.Text = Convert.ToString ((value & 0xFF00) >> 8);	

		value = m100Variables[1].GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);
		// The second word packs two values. The low byte goes to heat and the high byte to cool,
		// so 0x1E64 shows heat 100 and cool 30.
		Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString (value & 0x00FF);	
	   	Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString ((value & 0xFF00) >> 8);	

		// After this call, index 0 refers to the first word of the new block, not to the word
		// decoded at the top of the method.
		CreateAndRegisterVariables100(29,1);
		mDriver.UpdateItem(mStatusItem);
   		value = m100Variables[0].GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);
	   	Cb_Outputs_ManualDigitalHeat_Value.Text = Convert.ToString (value & 0x00FF);	
	   	Cb_Outputs_ManualDigitalCool_Value.Text = Convert.ToString ((value & 0xFF00) >> 8);	

		
		// The second argument is 10, and this block reads indices 0 to 4 and 7 to 9.
		CreateAndRegisterVariables100(147,10);
		mDriver.UpdateItem(mStatusItem);
   		value = m100Variables[0].GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);
	
 		if ((value & 0x0001) >0){ChbOutputsSplitAO1.Checked = true;}
		else {ChbOutputsSplitAO1.Checked = false; }	
		if ((value & 0x0002) >0){ChbOutputsSplitAO2.Checked = true;}
		else {ChbOutputsSplitAO2.Checked = false; }	
	  
	   	// Words 1 to 4 each hold two bytes. The low byte fills the _100 box and the high byte
	   	// fills the matching _0 box.
	   	value = m100Variables[1].GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);
	   	Cb_Outputs_SplitAO1_Heat_100_Value.Text = Convert.ToString (value & 0x00FF);	
	   	Cb_Outputs_SplitAO1_Heat_0_Value.Text = Convert.ToString ((value & 0xFF00) >> 8);	
	  
	   	value = m100Variables[2].GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);
	   	Cb_Outputs_SplitAO1_Cool_100_Value.Text = Convert.ToString (value & 0x00FF);	
	   	Cb_Outputs_SplitAO1_Cool_0_Value.Text = Convert.ToString ((value & 0xFF00) >> 8);	

	   	value = m100Variables[3].GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);	
	   	Cb_Outputs_SplitAO2_Heat_100_Value.Text = Convert.ToString (value & 0x00FF);	
	   	Cb_Outputs_SplitAO2_Heat_0_Value.Text = Convert.ToString ((value & 0xFF00) >> 8);	
	  
	   	value = m100Variables[4].GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);
	   	Cb_Outputs_SplitAO2_Cool_100_Value.Text = Convert.ToString (value & 0x00FF);	
	   	Cb_Outputs_SplitAO2_Cool_0_Value.Text = Convert.ToString ((value & 0xFF00) >> 8);	
	  
	  	// Words 7 to 9 hold one analog output each, with its minimum in the low byte and its
	  	// maximum in the high byte.
	  	value = m100Variables[7].GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);
	   	Cb_Outputs_AO1_Min_Value.Text = Convert.ToString (value & 0x00FF);	
	   	Cb_Outputs_AO1_Max_Value.Text = Convert.ToString ((value & 0xFF00) >> 8);	
	  
	  	value = m100Variables[8].GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);
	   	Cb_Outputs_AO2_Min_Value.Text = Convert.ToString (value & 0x00FF);	
	   	Cb_Outputs_AO2_Max_Value.Text = Convert.ToString ((value & 0xFF00) >> 8);	

	  	value = m100Variables[9].GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);
	   	Cb_Outputs_AO3_Min_Value.Text = Convert.ToString (value & 0x00FF);	
	   	Cb_Outputs_AO3_Max_Value.Text = Convert.ToString ((value & 0xFF00) >> 8);	
 		
	}
	



		/// <summary>
		/// Decodes parity and stop bits from a single word.
		/// </summary>
		private void serialport()
		{
			CreateAndRegisterVariables100(4,1);
			mDriver.UpdateItem(mStatusItem);
			// The baud rate is not taken from the device word. It is copied from the text of the
			// CbBaudrate control.
			Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;
			RuntimeValueAttributes tempValueAttributes;
   			Int64 value = m100Variables[0].GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);
		   	// These tests run in order and only write to the control. If bits 0 and 4 are both
		   	// set, Mark wins because it is written last.
		   	if ((value & 0x0001) > 0){Cb_SerialPortSettings_Parity.Text = "Even";}
			if ((value & 0x0010) > 0){Cb_SerialPortSettings_Parity.Text = "Mark";}
			// None is written only when bits 0 and 4 are both clear, which is what the mask 0x0011
			// tests. For example, value 0x0002 gives parity None and stop bits Two.
			if ((value & 0x0011) == 0){Cb_SerialPortSettings_Parity.Text = "None";}
			// Bit 1 alone decides the stop bits. The two tests are complementary, so exactly one
			// of them assigns the text.
			if ((value & 0x0002) > 0){Cb_SerialPortSettings_StopBits.Text = "Two";}
			if ((value & 0x0002) == 0){Cb_SerialPortSettings_StopBits.Text = "One";}
		}
		
 


		/// <summary>
		/// Uses two words. The word from (45,1) decides which presence-mode radio buttons and their
		/// picture boxes are enabled, and the word from (22,1) decides which are checked.
		/// </summary>
		private void setmodes()
		{
			CreateAndRegisterVariables100(45,1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes tempValueAttributes;
   			Int64 value = m100Variables[0].GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);
		// Each bit from 0 to 4 enables or disables a group of controls. Value 0x0009 enables Day,
		// Comfort and Auto with their pictures, and disables Night, Precomfort, Depression,
		// Economy and Party.
		if ((value & 0x0001) > 0){Rb_PresenceMode_SET_Day.Enabled = true;pictureBox10.Enabled = true;pictureBox28.Enabled = true;pictureBox30.Enabled = true;
					Rb_PresenceMode_SET_Comfort.Enabled =true;pictureBox4.Enabled = true;pictureBox1.Enabled = true;}
		else {Rb_PresenceMode_SET_Day.Enabled = false; pictureBox10.Enabled = false;pictureBox28.Enabled = false;pictureBox30.Enabled = false;
					Rb_PresenceMode_SET_Comfort.Enabled =false;pictureBox4.Enabled = false;pictureBox1.Enabled = false;}	
			
		if ((value & 0x0002) > 0){Rb_PresenceMode_SET_Night.Enabled = true; pictureBox27.Enabled = true;pictureBox26.Enabled = true;pictureBox20.Enabled = true;
					Rb_PresenceMode_SET_Precomfort.Enabled = true; pictureBox3.Enabled = true;}	
		else {Rb_PresenceMode_SET_Night.Enabled = false; pictureBox27.Enabled = false;pictureBox26.Enabled = false;pictureBox20.Enabled = false;
					Rb_PresenceMode_SET_Precomfort.Enabled = false; pictureBox3.Enabled = false;}
			
		if ((value & 0x0004) > 0){Rb_PresenceMode_SET_Depression.Enabled = true;pictureBox9.Enabled = true;
					Rb_PresenceMode_SET_Economy.Enabled = true;pictureBox2.Enabled = true;}
		else {Rb_PresenceMode_SET_Depression.Enabled = false;pictureBox9.Enabled = false;
					Rb_PresenceMode_SET_Economy.Enabled = false;pictureBox2.Enabled = false;}
			
		if ((value & 0x0008) > 0){Rb_PresenceMode_SET_Auto.Enabled = true;pictureBox8.Enabled=true;}
		else {Rb_PresenceMode_SET_Auto.Enabled = false;pictureBox8.Enabled = false;}
			
		if ((value & 0x0010) > 0){Rb_PresenceMode_SET_Party.Enabled = true;pictureBox7.Enabled = true;pictureBox6.Enabled = true;pictureBox5.Enabled= true;}
		else {Rb_PresenceMode_SET_Party.Enabled = false;pictureBox7.Enabled = false;pictureBox6.Enabled = false;pictureBox5.Enabled= false;}

		// This call replaces m100Variables, so the read below returns the word from (22,1), not
		// the enabling word.
		CreateAndRegisterVariables100(22,1);
			mDriver.UpdateItem(mStatusItem);
  			value = m100Variables[0].GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);
			// Uses the same bit layout as the enabling word above. Bits 0, 1 and 2 each check or
			// clear a pair of radio buttons, while bits 3 and 4 each drive a single one.
			if ((value & 0x0001) > 0){Rb_PresenceMode_SET_Comfort.Checked = true; Rb_PresenceMode_SET_Day.Checked = true;}
			else {Rb_PresenceMode_SET_Comfort.Checked = false; Rb_PresenceMode_SET_Day.Checked = false;}
			if ((value & 0x0002) > 0){Rb_PresenceMode_SET_Precomfort.Checked = true; Rb_PresenceMode_SET_Night.Checked = true;}
			else {Rb_PresenceMode_SET_Precomfort.Checked = false; Rb_PresenceMode_SET_Night.Checked = false;}
			if ((value & 0x0004) > 0){Rb_PresenceMode_SET_Economy.Checked = true; Rb_PresenceMode_SET_Depression.Checked = true;}
			else {Rb_PresenceMode_SET_Economy.Checked = false; Rb_PresenceMode_SET_Depression.Checked = false;}
			if ((value & 0x0008) > 0){Rb_PresenceMode_SET_Auto.Checked = true;}
			else {Rb_PresenceMode_SET_Auto.Checked = false;}			 
			if ((value & 0x0010) > 0){Rb_PresenceMode_SET_Party.Checked = true;}
			else {Rb_PresenceMode_SET_Party.Checked = false;}		
				  

		}

 		/// <summary>
 		/// Reads the same (45,1) word that setmodes uses to enable controls. Here the bits are
 		/// shown as checkboxes, with the same pairing of Comfort/Day, Night/Precomfort and
 		/// Depression/Economy.
 		/// </summary>
 		private void allowedmodes()
		{
			CreateAndRegisterVariables100(45,1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes tempValueAttributes;
   			Int64 value = m100Variables[0].GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);

			if ((value & 0x0001) > 0){Chb_PresenceMode_Allowed_Comfort.Checked = true; Chb_PresenceMode_Allowed_Day.Checked = true;}
			else {Chb_PresenceMode_Allowed_Comfort.Checked = false; Chb_PresenceMode_Allowed_Day.Checked = false;}
			if ((value & 0x0002) > 0){Chb_PresenceMode_Allowed_Night.Checked = true; Chb_PresenceMode_Allowed_Precomfort.Checked = true;}
			else {Chb_PresenceMode_Allowed_Night.Checked = false; Chb_PresenceMode_Allowed_Precomfort.Checked = false;}
			if ((value & 0x0004) > 0){Chb_PresenceMode_Allowed_Depression.Checked = true; Chb_PresenceMode_Allowed_Economy.Checked = true;}
			else {Chb_PresenceMode_Allowed_Depression.Checked = false; Chb_PresenceMode_Allowed_Economy.Checked = false;}
			if ((value & 0x0008) > 0){Chb_PresenceMode_Allowed_Auto.Checked = true;}
			else {Chb_PresenceMode_Allowed_Auto.Checked = false;}			 
			if ((value & 0x0010) > 0){Chb_PresenceMode_Allowed_Party.Checked = true;}
			else {Chb_PresenceMode_Allowed_Party.Checked = false;}		
		}


		/// <summary>
		/// Bits 0 to 10 each drive one checkbox, and higher bits are ignored. For example, value
		/// 0x0481 checks TempCorrection, Time and TimeProgram and clears the rest.
		/// </summary>
		private void allowedoperationsmodes()
		{
			CreateAndRegisterVariables100(44,1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes tempValueAttributes;
   			Int64 value = m100Variables[0].GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);

			if ((value & 0x0001) > 0){Chb_EditModes_TempCorrection.Checked = true;}
			else {Chb_EditModes_TempCorrection.Checked = false;}
			if ((value & 0x0002) > 0){Chb_EditModes_DayTemp.Checked = true;}
			else {Chb_EditModes_DayTemp.Checked = false;}
			if ((value & 0x0004) > 0){Chb_EditModes_NightTemp.Checked = true;}
			else {Chb_EditModes_NightTemp.Checked = false;}
			if ((value & 0x0008) > 0){Chb_EditModes_DepressTemp.Checked = true;}
			else {Chb_EditModes_DepressTemp.Checked = false;}
			if ((value & 0x0010) > 0){Chb_EditModes_CoolingDayTemp.Checked = true;}
			else {Chb_EditModes_CoolingDayTemp.Checked = false;}
			if ((value & 0x0020) > 0){Chb_EditModes_CoolingNightTemp.Checked = true;}
			else {Chb_EditModes_CoolingNightTemp.Checked = false;}
			if ((value & 0x0040) > 0){Chb_EditModes_CoolingDepressTemp.Checked = true;}
			else {Chb_EditModes_CoolingDepressTemp.Checked = false;}
			if ((value & 0x0080) > 0){Chb_EditModes_Time.Checked = true;}
			else {Chb_EditModes_Time.Checked = false;}
			if ((value & 0x0100) > 0){Chb_EditModes_PresenceMode.Checked = true;}
			else {Chb_EditModes_PresenceMode.Checked = false;}
			if ((value & 0x0200)> 0){Chb_EditModes_FanMode.Checked = true;}
			else {Chb_EditModes_FanMode.Checked = false;}
			if ((value & 0x0400) > 0){Chb_EditModes_TimeProgram.Checked = true;}
			else {Chb_EditModes_TimeProgram.Checked = false;}
		
		}

 

		/// <summary>
		/// Switches between two pairs of group boxes according to bit 0 of the (25,1) word.
		/// </summary>
		private void presencemode ()
		{

			// The flag is saved and later restored to its previous value rather than forced to
			// true. A caller that had already cleared allowwrite therefore still sees it cleared
			// afterwards.
			bool previousAllowWrite = allowwrite;
			allowwrite = false;
			CreateAndRegisterVariables100(25,1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes tempValueAttributes;
   			Int64 value = m100Variables[0].GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);
			// In each branch exactly one box of the groupBox9/10 pair and one of the groupBox12/13
			// pair is enabled. Bit 0 set selects boxes 10 and 13, and bit 0 clear selects boxes 9
			// and 12.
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
			// If any call above throws, this line is not reached and allowwrite stays false.
			allowwrite = previousAllowWrite;

		}

 		/// <summary>
 		/// Fills the digital input texts from three words. The order of the last two reads matters,
 		/// because the second one can overwrite texts written by the first.
 		/// </summary>
 		private void inputss()
    	{
			
		// Reads the same (25,1) word as presencemode. Only bits 8 to 11 are used here, while
		// presencemode uses bit 0.
		CreateAndRegisterVariables100(25,1);
		mDriver.UpdateItem(mStatusItem);
		RuntimeValueAttributes tempValueAttributes;
   		Int64 value = m100Variables[0].GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);
 		if ((value & 0x0100) > 0){Cb_Inputs_DI1_regulation.Text = "Regulation enable";}
		else {Cb_Inputs_DI1_regulation.Text = "Regulation disable";}
 		if ((value & 0x0200) > 0){Cb_Inputs_DI2_regulation.Text = "Regulation enable";}
		else {Cb_Inputs_DI2_regulation.Text = "Regulation disable";}
 		if ((value & 0x0400) > 0){Cb_Inputs_DI1_NormalState.Text = "Normally open";}
		else {Cb_Inputs_DI1_NormalState.Text = "Normally close";}
 		if ((value & 0x0800) > 0){Cb_Inputs_DI2_NormalState.Text = "Normally open";}
		else {Cb_Inputs_DI2_NormalState.Text = "Normally close";}

		 
 		// From here on, the one-argument CreateAndRegisterVariables is used and the value is read
 		// from mStatus instead of m100Variables.
 		CreateAndRegisterVariables(37);
		mDriver.UpdateItem(mStatusItem);
		value = mStatus.GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);
 		// Each input has a test for zero and a test for above zero, so exactly one of them writes
 		// Log(0) or Log(1).
 		if ((value & 0x0001) == 0){Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";}
		if ((value & 0x0001) > 0){Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";}
 		if ((value & 0x0002) == 0){Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";}
		if ((value & 0x0002) > 0){Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";}
		
  
		// This block runs after the block at 37, so its "Disabled" text replaces the Log text. For
		// example, with 0x0001 at 37 and 0x0000 here, DI1 first shows Log(1), then shows Disabled,
		// and its clear button is disabled.
		CreateAndRegisterVariables(30);
		mDriver.UpdateItem(mStatusItem);
		value = mStatus.GetInt64(0,out tempValueAttributes,ValueTransformation.Modicon);
 		if ((value & 0x0001) == 0)
			{
			Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
			Bt_Digital_LatchDI1Clear.Enabled = false;
			}
		else Bt_Digital_LatchDI1Clear.Enabled = true;
 		if ((value & 0x0002) == 0)
			{	
			Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
			Bt_Digital_LatchDI2Clear.Enabled = false;
			}
		else Bt_Digital_LatchDI2Clear.Enabled = true;
  		
		
	}	}
}
