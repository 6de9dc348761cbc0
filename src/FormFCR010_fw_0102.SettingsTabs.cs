/*
 * Reads settings from a connected device into the controls of a settings form, and writes the
 * device clock. Each read method first registers the values it needs, then calls
 * mDriver.UpdateItem, and only then reads raw 64-bit values and decodes their bit fields or bytes
 * into combo boxes, radio buttons, check boxes and enabled states. The tab-change handlers choose
 * which of these reads to run for the selected page and set the shared allowwrite flag to false
 * around them, so that control changes made while loading are not written back. TimeSynchronize
 * packs the time and date as BCD values and writes them one after another with pauses, while
 * polling is stopped.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio{
	public partial class FormFCR010_fw_0102 : System.Windows.Forms.Form
		{
		private void serialport()
			{
			// Reads one status word whose bits give parity and stop bits; the baud rate is not
			// decoded from the device but copied from CbBaudrate.
			this.CreateAndRegisterVariables100(4, 1);
			this.mDriver.UpdateItem(this.mStatusItem);
			Cb_SerialPortSettings_Baudrate.Text=CbBaudrate.Text;
			RuntimeValueAttributes attributes;
			// Bit 0 set shows Even and bit 4 set shows Mark, with Mark winning when both are set.
			// The text is None when both parity bits are clear, whatever the stop-bit flag in
			// bit 1.
			long x=((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);
			if((x & 1)>0){Cb_SerialPortSettings_Parity.Text="Even";}
			if((x & 16)>0){Cb_SerialPortSettings_Parity.Text="Mark";}
			if((x & 17)==0){Cb_SerialPortSettings_Parity.Text="None";}		
			if((x & 2)>0){Cb_SerialPortSettings_StopBits.Text="Two";}
			if((x & 2)==0){Cb_SerialPortSettings_StopBits.Text="One";}	
			}

		private void setmodes()
			{
			// Value 45 is the same allowed-modes mask that allowedmodes shows as check boxes; here
			// it enables or disables each selectable mode together with its pictures, so a mode
			// the device does not allow cannot be picked.
			this.CreateAndRegisterVariables100(45, 1);
			this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes attributes;
			long x=((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);
			// Bits are paired with two modes each (bit 0 with Day and Comfort, bit 1 with Night
			// and Precomfort, bit 2 with Depression and Economy), while bits 3 and 4 each drive
			// one mode; bits above 4 are ignored.
			if((x & 1)>0){Rb_PresenceMode_SET_Day.Enabled=true;pictureBox29.Enabled=true;pictureBox28.Enabled=true;pictureBox30.Enabled=true;Rb_PresenceMode_SET_Comfort.Enabled=true;pictureBox4.Enabled=true;pictureBox1.Enabled=true;}
			else{Rb_PresenceMode_SET_Day.Enabled=false;pictureBox29.Enabled=false;pictureBox28.Enabled=false;pictureBox30.Enabled=false;Rb_PresenceMode_SET_Comfort.Enabled=false;pictureBox4.Enabled=false;pictureBox1.Enabled=false;}

			if((x & 2)>0){Rb_PresenceMode_SET_Night.Enabled=true;pictureBox27.Enabled=true;pictureBox26.Enabled=true;pictureBox20.Enabled=true;Rb_PresenceMode_SET_Precomfort.Enabled=true;pictureBox3.Enabled=true;}
			else{Rb_PresenceMode_SET_Night.Enabled=false;pictureBox27.Enabled=false;pictureBox26.Enabled=false;pictureBox20.Enabled=false;Rb_PresenceMode_SET_Precomfort.Enabled=false;pictureBox3.Enabled=false;}

			if((x & 4)>0){Rb_PresenceMode_SET_Depression.Enabled=true;pictureBox9.Enabled=true;Rb_PresenceMode_SET_Economy.Enabled=true;pictureBox2.Enabled=true;}
			else{Rb_PresenceMode_SET_Depression.Enabled=false;pictureBox9.Enabled=false;Rb_PresenceMode_SET_Economy.Enabled=false;pictureBox2.Enabled=false;}

			if((x & 8)>0){Rb_PresenceMode_SET_Auto.Enabled=true;pictureBox8.Enabled=true;}
			else{Rb_PresenceMode_SET_Auto.Enabled=false;pictureBox8.Enabled=false;}

			if((x & 16)>0){Rb_PresenceMode_SET_Party.Enabled=true;pictureBox7.Enabled=true;pictureBox6.Enabled=true;pictureBox5.Enabled=true;}
			else{Rb_PresenceMode_SET_Party.Enabled=false;pictureBox7.Enabled=false;pictureBox6.Enabled=false;pictureBox5.Enabled=false;}

			// Value 22 holds the currently set mode using the same bit layout as the allowed mask,
			// and it sets the Checked state of each radio button, including those just disabled.
			this.CreateAndRegisterVariables100(22, 1);
			this.mDriver.UpdateItem(this.mStatusItem);
			x=((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);
			if((x & 1)>0){Rb_PresenceMode_SET_Comfort.Checked=true;Rb_PresenceMode_SET_Day.Checked=true;}
			else{Rb_PresenceMode_SET_Comfort.Checked=false;Rb_PresenceMode_SET_Day.Checked=false;}
			if((x & 2)>0){Rb_PresenceMode_SET_Precomfort.Checked=true;Rb_PresenceMode_SET_Night.Checked=true;}
			else{Rb_PresenceMode_SET_Precomfort.Checked=false;Rb_PresenceMode_SET_Night.Checked=false;}
			if((x & 4)>0){Rb_PresenceMode_SET_Economy.Checked=true;Rb_PresenceMode_SET_Depression.Checked=true;}
			else{Rb_PresenceMode_SET_Economy.Checked=false;Rb_PresenceMode_SET_Depression.Checked=false;}
			if((x & 8)>0){Rb_PresenceMode_SET_Auto.Checked=true;}
			else{Rb_PresenceMode_SET_Auto.Checked=false;}
			if((x & 16)>0){Rb_PresenceMode_SET_Party.Checked=true;}
			else{Rb_PresenceMode_SET_Party.Checked=false;}		
			}
		
		private void allowedmodes()
			{
			this.CreateAndRegisterVariables100(45, 1);
			this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes attributes;
			long x=((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);
			// Each bit checks both mode names of its pair, so x = 0x05 checks Comfort, Day,
			// Depression and Economy and clears the rest.
			if((x & 1)>0){Chb_PresenceMode_Allowed_Comfort.Checked=true;Chb_PresenceMode_Allowed_Day.Checked=true;}
			else{Chb_PresenceMode_Allowed_Comfort.Checked=false;Chb_PresenceMode_Allowed_Day.Checked=false;}
			if((x & 2)>0){Chb_PresenceMode_Allowed_Night.Checked=true;Chb_PresenceMode_Allowed_Precomfort.Checked=true;}
			else{Chb_PresenceMode_Allowed_Night.Checked=false;Chb_PresenceMode_Allowed_Precomfort.Checked=false;}
			if((x & 4)>0){Chb_PresenceMode_Allowed_Depression.Checked=true;Chb_PresenceMode_Allowed_Economy.Checked=true;}
			else{Chb_PresenceMode_Allowed_Depression.Checked=false;Chb_PresenceMode_Allowed_Economy.Checked=false;}
			if((x & 8)>0){Chb_PresenceMode_Allowed_Auto.Checked=true;}
			else{Chb_PresenceMode_Allowed_Auto.Checked=false;}
			if((x & 16)>0){Chb_PresenceMode_Allowed_Party.Checked=true;}
			else{Chb_PresenceMode_Allowed_Party.Checked=false;}	
			}
		
		private void allowedoperationsmodes()
			{
			// Value 44 is a mask of which settings may be edited, one bit per check box from bit 0
			// to bit 10; for example x = 0x181 checks TempCorrection, Time and PresenceMode only.
			this.CreateAndRegisterVariables100(44, 1);
			this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes attributes;
			long x=((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);
			if((x & 1)>0){Chb_EditModes_TempCorrection.Checked=true;}else{Chb_EditModes_TempCorrection.Checked=false;}
			if((x & 2)>0){Chb_EditModes_DayTemp.Checked=true;}else{Chb_EditModes_DayTemp.Checked=false;}
			if((x & 4)>0){Chb_EditModes_NightTemp.Checked=true;}else{Chb_EditModes_NightTemp.Checked=false;}
			if((x & 8)>0){Chb_EditModes_DepressTemp.Checked=true;}else{Chb_EditModes_DepressTemp.Checked=false;}

			if((x & 16)>0){Chb_EditModes_CoolingDayTemp.Checked=true;}else{Chb_EditModes_CoolingDayTemp.Checked=false;}
			if((x & 32)>0){Chb_EditModes_CoolingNightTemp.Checked=true;}else{Chb_EditModes_CoolingNightTemp.Checked=false;}
			if((x & 64)>0){Chb_EditModes_CoolingDepressTemp.Checked=true;}else{Chb_EditModes_CoolingDepressTemp.Checked=false;}

			if((x & 128)>0){Chb_EditModes_Time.Checked=true;}else{Chb_EditModes_Time.Checked=false;}
			if((x & 256)>0){Chb_EditModes_PresenceMode.Checked=true;}else{Chb_EditModes_PresenceMode.Checked=false;}
			if((x & 512)>0){Chb_EditModes_FanMode.Checked=true;}else{Chb_EditModes_FanMode.Checked=false;}
			if((x & 1024)>0){Chb_EditModes_TimeProgram.Checked=true;}else{Chb_EditModes_TimeProgram.Checked=false;}

			}

		private void presencemode()
			{
			// Like the tab handlers, this suppresses write-back while the controls are being set
			// from the device, and puts back the caller's flag at the end.
			bool previousAllowWrite=allowwrite;
			allowwrite=false;
			this.CreateAndRegisterVariables100(25, 1);
			this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes attributes;
			long x=((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);
			// Bit 0 of value 25 chooses between two pairs of group boxes, so exactly one box of
			// each pair (10 or 9, 13 or 12) is enabled after this call.
			if((x & 1)>0){ groupBox10.Enabled=true; groupBox9.Enabled=false; groupBox13.Enabled=true; groupBox12.Enabled=false;}
			else{ groupBox9.Enabled=true; groupBox10.Enabled=false; groupBox12.Enabled=true; groupBox13.Enabled=false;}
			allowwrite=previousAllowWrite;
			}
		
		private void inputss()
			{
			// Value 25 is the same word presencemode reads; here only bits 8 to 11 are used, for
			// the regulation and normal-state settings of the two digital inputs.
			this.CreateAndRegisterVariables100(25, 1);
			this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes attributes;
			long x=((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);

			if((x & 256)>0){Cb_Inputs_DI1_regulation.Text="Regulation enable";}else{Cb_Inputs_DI1_regulation.Text="Regulation disable";}
			if((x & 512)>0){Cb_Inputs_DI2_regulation.Text="Regulation enable";}else{Cb_Inputs_DI2_regulation.Text="Regulation disable";}

			if((x & 1024)>0){Cb_Inputs_DI1_NormalState.Text="Normally open";}else{Cb_Inputs_DI1_NormalState.Text="Normally close";}
			if((x & 2048)>0){Cb_Inputs_DI2_NormalState.Text="Normally open";}else{Cb_Inputs_DI2_NormalState.Text="Normally close";}

			//latch 
			this.CreateAndRegisterVariables(37);
			this.mDriver.UpdateItem(this.mStatusItem);
			x=((CommunicationVariable)this.mStatus).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);
			if((x & 1)==0){Cb_Digital_LatchStateDI1Enabled.Text="Log(0)";}
			if((x & 1)>0){Cb_Digital_LatchStateDI1Enabled.Text="Log(1)";}
			if((x & 2)==0){Cb_Digital_LatchStateDI2Enabled.Text="Log(0)";}
			if((x & 2)>0){Cb_Digital_LatchStateDI2Enabled.Text="Log(1)";}
			//latch enable
			this.CreateAndRegisterVariables(30);
			this.mDriver.UpdateItem(this.mStatusItem);
			x=((CommunicationVariable)this.mStatus).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);
			if((x & 1)==0){Cb_Digital_LatchStateDI1Enabled.Text="Disabled"; Bt_Digital_LatchDI1Clear.Enabled=false;}else{Bt_Digital_LatchDI1Clear.Enabled=true;}
			if((x & 2)==0){Cb_Digital_LatchStateDI2Enabled.Text="Disabled"; Bt_Digital_LatchDI2Clear.Enabled=false;}else{Bt_Digital_LatchDI2Clear.Enabled=true;}

			}

		private void regulatorsett()
			{
			// Four consecutive values are registered here, and entries 0 to 3 of m100Variables are
			// read from them below.
			this.CreateAndRegisterVariables100(25, 4);
			this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes attributes;
			long x=((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);
			// The quality flag is checked only after the first read; on bad quality a message is
			// shown and none of the controls on this page are changed.
			if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
			{
				MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
				return;
			}
			// Every flag in this word sets one of two radio buttons, so each setting shows a
			// choice even when its bit is clear.
			if((x & 1)>0){ Rb_ControllerSettings_PresenceMode_Residential.Checked=true;}else{ Rb_ControllerSettings_PresenceMode_Hotel.Checked=true;}
			if((x & 2)>0){ Rb_ControllerSettings_TempCorr_Absolute.Checked=true;}else{ Rb_ControllerSettings_TempCorr_Relative.Checked=true;}

			if((x & 4)>0){ Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked=true;}else{ Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked=true;}
			if((x & 8)>0){ Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked=true;}else{ Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked=true;}

			// Bits 4 and 5 give the fan stage count: both clear means 3, bit 4 alone means 2, bit
			// 5 alone means 1; with both set, stage 2 is checked first and then stage 1.
			if((x & 48) == 0){ Rb_ControllerSettings_NumberFanStage_3.Checked=true;}else
				{if((x & 16) > 0){ Rb_ControllerSettings_NumberFanStage_2.Checked=true;}
				 if((x & 32) > 0){ Rb_ControllerSettings_NumberFanStage_1.Checked=true;}}

			if((x & 64)>0){ Rb_ControllerSettings_ValveExercise_On.Checked=true;}else{ Rb_ControllerSettings_ValveExercise_Off.Checked=true;}

			if((x & 128)>0){ Rb_ControllerSettings_ValvePolarity_NO.Checked=true;}else{ Rb_ControllerSettings_ValvePolarity_NC.Checked=true;}

			x=((CommunicationVariable)this.m100Variables[1]).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);
			// The proportional band is stored in tenths, so a raw 25 is shown as 2.5.
			double tempsence = Convert.ToDouble(x)/10;
			Tb_ControllerSettings_PBand.Text = string.Format ("{0:F1}", tempsence);

			x=((CommunicationVariable)this.m100Variables[2]).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);
			Tb_ControllerSettings_Iconst.Text=string.Format("{0:F0}",x);
			
			x=((CommunicationVariable)this.m100Variables[3]).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);

			if((x & 1)>0){ Rb_ControllerSettings_AutoResetFan_Enable.Checked=true;}else{ Rb_ControllerSettings_AutoResetFan_Disable.Checked=true;}
			// The slave-count text box is enabled only when the slave flag is clear.
			if((x & 2)>0){ Rb_ControllerSettings_Slave_Enable.Checked=true;Tb_ControllerSettings_NumberOfSlave.Enabled=false;}else
				{ Rb_ControllerSettings_Slave_Disable.Checked=true;Tb_ControllerSettings_NumberOfSlave.Enabled=true;}
			if((x & 4)>0){ Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked=true;}else{ Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked=true;}
			if((x & 8)>0){ Rb_ControllerSettings_ResetTempCorrection_Enable.Checked=true;}else{ Rb_ControllerSettings_ResetTempCorrection_Disable.Checked=true;}
			if((x & 16)>0){ Rb_ControllerSettings_RegulationType_OnOff.Checked=true;}else{ Rb_ControllerSettings_RegulationType_PI.Checked=true;}
			if((x & 64)>0){ Rb_SettingsStates_InputLevel_Physical.Checked=true;}else{ Rb_SettingsStates_InputLevel_Logical.Checked=true;}
			if((x & 128)>0){ Rb_ControllerType_FancoilType_4pipe.Checked=true;}else{ Rb_ControllerType_FancoilType_2pipe.Checked=true;}

			// The high byte of this word is the slave count, so x = 0x0302 marks the slave flag as
			// set and shows 3.
			Tb_ControllerSettings_NumberOfSlave.Text= Convert.ToString((x & 0xFF00) >> 8);

			// A second block of eight values is registered; entry 3 is not read below.
			this.CreateAndRegisterVariables100(36, 8);
			this.mDriver.UpdateItem(this.mStatusItem);
			
			x=((CommunicationVariable)this.m100Variables[0]).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);
			// The cast to Int16 sign-extends the 16-bit raw value, so 0xFFCE becomes -50 and shows
			// as -0.50 after the division by 100.
			Int64 femp =(Int16) x;
			tempsence = Convert.ToDouble(femp)/100;
			Tb_ControllerSettings_TempSensorCorr.Text=string.Format("{0:F2}",tempsence);
			
			x=((CommunicationVariable)this.m100Variables[1]).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);
			// Only the high byte holds the presence-off delay, so 0x0A00 shows 10.
			Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString(((x & 0xFF00) >> 8));
			
			x=((CommunicationVariable)this.m100Variables[2]).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);
			Int64 summary;
			summary=x;
			// The low byte is the temperature step in hundredths and the high byte the time
			// schedule step, so 0x0F05 shows 0.05 and 15.
			tempsence = Convert.ToDouble(summary & 0x00FF)/100;
			Tb_ControllerSettings_TemperatureStep.Text=string.Format("{0:F2}",tempsence);
			summary=x;
			tempsence = Convert.ToDouble((summary & 0xFF00) >> 8);
			Tb_ControllerSettings_TimeSchedStep.Text=string.Format("{0:F0}",tempsence);
			
			x=((CommunicationVariable)this.m100Variables[4]).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);
			// The three show-mode boxes are cleared first because the checks below only ever set
			// them.
			Chb_ControllerSettings_ShowMode_Temp.Checked=false;
			Chb_ControllerSettings_ShowMode_OutTemp.Checked=false;
			Chb_ControllerSettings_ShowMode_Time.Checked=false;

			if((x & 1)>0){ Chb_ControllerSettings_ShowMode_Temp.Checked=true;
                              	
						 }
			if((x & 2)>0){ Chb_ControllerSettings_ShowMode_OutTemp.Checked=true;}
			if((x & 4)>0){ Chb_ControllerSettings_ShowMode_Time.Checked=true;}
			summary=x;
			// The high byte is the fan start delay in units of ten, so 0x0603 shows 60 and, from
			// the low bits, checks Temp and OutTemp.
			tempsence = Convert.ToDouble((((summary & 0xFF00) >> 8))* 10);
			Tb_ControllerSettings_FanStartDelay.Text=string.Format("{0:F0}",tempsence);
			
			x=((CommunicationVariable)this.m100Variables[5]).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);
			summary=x;
			// The show time is in tenths and is formatted with one decimal, so 15 shows as 1.5.
			tempsence = Convert.ToDouble(summary & 0xFF)/10;
			Tb_ControllerSettings_ShowTime.Text= string.Format("{0:F1}", tempsence);
			summary=x;
			tempsence = Convert.ToDouble((summary & 0xFF00) >> 8);
			// The high byte of the same word is the edit return time, shown without scaling.
			Tb_ControllerSettings_EditReturnTime.Text= string.Format("{0:F0}", tempsence);
			
			x=((CommunicationVariable)this.m100Variables[6]).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);
	
			// Only low-byte values 0, 1 and 2 select a quick-edit mode; any other value leaves
			// these radio buttons as they were.
			if((x & 0x00FF)==0){Rb_ControllerSettings_QuickEditMode_None.Checked=true;}
			if((x & 0x00FF)==1){Rb_ControllerSettings_QuickEditMode_Presence.Checked=true;}
			if((x & 0x00FF)==2){Rb_ControllerSettings_QuickEditMode_Fan.Checked=true;}
				
			x=((CommunicationVariable)this.m100Variables[7]).GetInt64(ValueSelection.None, out attributes,ValueTransformation.Raw);
			summary=x;
			// Both push times are in tenths, one per byte, so 0x1E0A shows a long push of 1.0 and
			// a super long push of 3.0.
			tempsence = Convert.ToDouble(summary & 0xFF)/10;
			Tb_ControllerSettings_LongPushTime.Text= string.Format("{0:F1}", tempsence);
			summary=x;
			tempsence = Convert.ToDouble((summary & 0xFF00) >> 8)/10;
			Tb_ControllerSettings_SuperLongPushTime.Text= string.Format("{0:F1}", tempsence);


				

			}

		/// <summary>
		/// The page index picks the loader; indexes 7 and 8 both run regulatorsett, index 2 calls
		/// temperature without clearing allowwrite, and other indexes do nothing.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
			{

			 if(tabControl1.SelectedIndex==0)
				{
				// On the first page presencemode keeps allowwrite false because it restores the
				// value set here, so the flag only becomes true after setmodes.
				allowwrite=false;
				presencemode();
				allowedmodes();
				setmodes();
				// The flag is set to true after loading rather than restored to its earlier value.
				allowwrite=true;
				}
			 if(tabControl1.SelectedIndex==1)
				 {
				 allowwrite=false;
				 allowedoperationsmodes();
				 allowwrite=true;
				 }
			 if(tabControl1.SelectedIndex==2){temperature();}
			 if(tabControl1.SelectedIndex==3)
				{				
				allowwrite=false;
				inputss();
				allowwrite=true;
				}
			 if(tabControl1.SelectedIndex==4)
				{
				allowwrite=false;
				outputs();
				allowwrite=true;
				}
			 if(tabControl1.SelectedIndex==5)
				{
				allowwrite=false;
				serialport();	
				allowwrite=true;
				}			
			 if(tabControl1.SelectedIndex==6)
				{
				allowwrite=false;
				fanmode();
				allowwrite=true;
				}		
			 if(tabControl1.SelectedIndex==7)
				{
				allowwrite=false;
				regulatorsett();	
				allowwrite=true;
				}
			 if(tabControl1.SelectedIndex==8)
				{
				allowwrite=false;
				regulatorsett();	
				allowwrite=true;
				}
			}

		private void tabControl2_SelectedIndexChanged(object sender, System.EventArgs e)
			{
			// The inner page index selects between the allowed-modes check boxes and the
			// selectable mode radio buttons.
			if(tabControl2.SelectedIndex==0)
				{
				allowwrite=false;
				allowedmodes();
				allowwrite=true;
				}
			if(tabControl2.SelectedIndex==1)
				{
				allowwrite=false;
				setmodes();
				allowwrite=true;
				}
			}

		private void tabControl3_SelectedIndexChanged(object sender, System.EventArgs e)
			{
			// Both inner pages load from the same fanmode read.
			if(tabControl3.SelectedIndex==0)
				{
				allowwrite=false;
				fanmode();
				allowwrite=true;
				}
			if(tabControl3.SelectedIndex==1)
				{
				allowwrite=false;
				fanmode();
				allowwrite=true;
				}
			}

		private void TimeSynchronize()
			{

			// The button and the polling timer are disabled for the whole write sequence so that
			// periodic reads do not run between the clock writes. They are re-enabled at the end,
			// also when a conversion throws.
			BtSynchronize.Enabled=false;
			ReadingTimer.Enabled=false;
			this.Refresh();
			try{


			if(ChbSynchronizePCTime.Checked)
				{
                // den is not a local, so it keeps the day number between calls; in this branch the
                // day-of-week name maps Monday to 1 through Sunday to 7.
                if(System.DateTime.Now.DayOfWeek.ToString() == "Monday") {den=1;}
				else if(System.DateTime.Now.DayOfWeek.ToString() == "Tuesday") {den=2;}
			   	else if(System.DateTime.Now.DayOfWeek.ToString() == "Wednesday") {den=3;}
			    else if(System.DateTime.Now.DayOfWeek.ToString() == "Thursday") {den=4;}
			    else if(System.DateTime.Now.DayOfWeek.ToString() == "Friday") {den=5;}
			    else if(System.DateTime.Now.DayOfWeek.ToString() == "Saturday") {den=6;}
			    else if(System.DateTime.Now.DayOfWeek.ToString() == "Sunday") {den=7;}
				// Minutes and seconds are packed as BCD nibbles, minute tens in bits 12-15, minute
				// units in 8-11, second tens in 4-7 and second units in 0-3. One second is added
				// before packing, so 12:34:59 gives 0x3500.
				System.DateTime next = System.DateTime.Now.AddSeconds(1);
				Int64 time =((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) + (next.Second % 10);
				// Each register write is preceded by setting bit 0 of value 2 with a mask of
				// 0x0001.
				SetMaskValue(0x0001, 0x0001, 2);			
				SetMaskValue(0xFFFF,time,48);//clock
				Thread.Sleep(300);
				// The day number goes in bits 8 and up and the hour in two BCD nibbles below it,
				// so day 3 at hour 14 gives 0x0314; the hour is read from the clock again at this
				// step.
				time=((den)<<8)+ ((System.DateTime.Now.Hour / 10) << 4 ) + System.DateTime.Now.Hour % 10;
				SetMaskValue(0x0001, 0x0001, 2);			
				SetMaskValue(0xFFFF,time,49);
				Thread.Sleep(300);
				// The year is taken from the clock and sent as two BCD digits of year minus 2000,
				// so 2024 becomes 0x24.
				time= (((System.DateTime.Now.Year-2000) / 10) << 4)  +  (System.DateTime.Now.Year-2000) % 10;
				SetMaskValue(0x0001, 0x0001, 2);			
				// In this branch the year (51) is written before the date (50), after its own
				// pause of 300 ms.
				SetMaskValue(0xFFFF,time,51);
				Thread.Sleep(300);
				// Month tens and units go in bits 12-15 and 8-11, day-of-month tens and units in
				// bits 4-7 and 0-3, so month 11 and day 5 give 0x1105.
				time=((System.DateTime.Now.Month / 10) << 12) + ((System.DateTime.Now.Month  % 10) << 8) + (((System.DateTime.Now.Day / 10)<<4) + (System.DateTime.Now.Day % 10));
				SetMaskValue(0x0001, 0x0001, 2);			
				SetMaskValue(0xFFFF,time,50);//date
				Thread.Sleep(300);
				}

			else
				{
				// Same BCD layout and added second as the PC branch, but taken
				// from the text boxes. Empty or non-numeric text throws before anything is
				// written.
				TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
				Int64 time =((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);
				SetMaskValue(0x0001, 0x0001, 2);			
				SetMaskValue(0xFFFF,time,48);//clock
				Thread.Sleep(300);
				// If the day text matches none of these names, den keeps the value from the last
				// synchronisation.
				if(CbSynchronizeDay.Text=="Monday"){den=1;}
			    else if(CbSynchronizeDay.Text=="Tuesday"){den=2;}
				else if(CbSynchronizeDay.Text=="Wednesday"){den=3;}
				else if(CbSynchronizeDay.Text=="Thursday"){den=4;}
				else if(CbSynchronizeDay.Text=="Friday"){den=5;}
				else if(CbSynchronizeDay.Text=="Saturday"){den=6;}
				else if(CbSynchronizeDay.Text=="Sunday"){den=7;}

				// The hour text is split into BCD tens and units under the day number, in the same
				// layout as the PC branch.
				time=((den)<<8)+ (( Convert.ToInt16(TbSynchronizeHour.Text)) / 10 << 4 ) + ( Convert.ToInt16(TbSynchronizeHour.Text)) % 10;
				SetMaskValue(0x0001, 0x0001, 2);			
				SetMaskValue(0xFFFF,time,49);
				Thread.Sleep(500);
				// Month and day-of-month from the text boxes are packed into four BCD nibbles, as
				// in the PC branch.
				time=((( Convert.ToInt16(TbSynchronizeMonth.Text)) / 10) << 12) + ((Convert.ToInt16(TbSynchronizeMonth.Text)) % 10 << 8) + ((( Convert.ToInt16(TbSynchronizeDaynumber.Text)) / 10) << 4) + ( Convert.ToInt16(TbSynchronizeDaynumber.Text)) % 10;
				SetMaskValue(0x0001, 0x0001, 2);			
				SetMaskValue(0xFFFF,time,50);//date
				Thread.Sleep(500);				
				// The year text is reduced by 2000 and packed as two BCD digits; this branch
				// pauses 500 ms after each write instead of 300 ms.
				time= (((Convert.ToInt16(TbSynchronizeYear.Text)-2000) / 10) << 4)  +  (Convert.ToInt16(TbSynchronizeYear.Text)-2000) % 10;
				SetMaskValue(0x0001, 0x0001, 2);			
				SetMaskValue(0xFFFF,time,51);
				Thread.Sleep(500);				
				}

			}
			finally{
			// Runs whether or not a conversion above threw, so the button and polling timer are
			// not left disabled.
			BtSynchronize.Enabled=true;
			ReadingTimer.Enabled=true;
			}
			
			}


		
		}

}
