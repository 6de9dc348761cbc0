/*
 * Reads packed settings words through the driver and shows them on the settings tabs, and writes
 * date and time back. Each reader registers a block of variables by start number and count, calls
 * mDriver.UpdateItem(mStatusItem), then unpacks bits, bytes and scaled numbers from m100Variables
 * (or mStatus) into radio buttons, check boxes and text boxes. The tab-change handlers choose the
 * readers for the page just selected and hold the shared allowwrite flag false while those readers
 * set controls. TimeSynchronize goes the other way, packing date and time as BCD into four words
 * and writing them one at a time with pauses between.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.WinControls;
using ESG.Graphs.Implementation;

namespace Caldelio
{
	public partial class FormFC013 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Uses the word read with argument 45 (the same word allowedmodes shows as allowed modes)
		/// to enable or disable each mode button with its pictures, then the word read with
		/// argument 22 to mark which modes are set. Each bit drives two buttons from the two naming
		/// sets: 1 Comfort/Day, 2 Precomfort/Night, 4 Economy/Depression, 8 Auto, 16 Party. If 45
		/// reads 5, only Day/Comfort and Economy/Depression stay enabled.
		/// </summary>
		private void setmodes()
		{
			CreateAndRegisterVariables100(45,1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes RtAttributs;
			// Bits are tested one by one with > 0, so bits above 16 have no effect here.
			long val = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			if ((val & 1)>0)
			{
				Rb_PresenceMode_SET_Day.Enabled=true;
				pictureBox29.Enabled=true;
				pictureBox28.Enabled=true;
				pictureBox30.Enabled=true;
				
				Rb_PresenceMode_SET_Comfort.Enabled=true;
				pictureBox4.Enabled=true;
				pictureBox1.Enabled=true;
	
			}
			else
			{
				Rb_PresenceMode_SET_Day.Enabled=false;
				pictureBox29.Enabled=false;
				pictureBox28.Enabled=false;
				pictureBox30.Enabled=false;
				
				Rb_PresenceMode_SET_Comfort.Enabled=false;
				pictureBox4.Enabled=false;
				pictureBox1.Enabled=false;
			}
			if ((val & 2)>0)
			{
				Rb_PresenceMode_SET_Night.Enabled=true;
				pictureBox27.Enabled=true;
				pictureBox26.Enabled=true;
				pictureBox20.Enabled=true;

				Rb_PresenceMode_SET_Precomfort.Enabled=true;
				pictureBox3.Enabled=true;
			}
			else
			{
				Rb_PresenceMode_SET_Night.Enabled=false;
				pictureBox27.Enabled=false;
				pictureBox26.Enabled=false;
				pictureBox20.Enabled=false;
				
				Rb_PresenceMode_SET_Precomfort.Enabled=false;
				pictureBox3.Enabled=false;
			}
			if ((val & 4)>0)
			{
				Rb_PresenceMode_SET_Depression.Enabled=true;
				pictureBox9.Enabled=true;
				Rb_PresenceMode_SET_Economy.Enabled=true;
				pictureBox2.Enabled=true;
			}
			else
			{
				Rb_PresenceMode_SET_Depression.Enabled=false;
				pictureBox9.Enabled=false;
				Rb_PresenceMode_SET_Economy.Enabled=false;
				pictureBox2.Enabled=false;
			}
			if ((val & 8)>0)
			{
				Rb_PresenceMode_SET_Auto.Enabled=true;
				pictureBox8.Enabled=true;
			}
			else
			{
				Rb_PresenceMode_SET_Auto.Enabled=false;
				pictureBox8.Enabled=false;
			}
			if ((val & 16)>0)
			{
				Rb_PresenceMode_SET_Party.Enabled=true;
				pictureBox7.Enabled=true;
				pictureBox6.Enabled=true;
				pictureBox5.Enabled=true;
			}
			else
			{
				Rb_PresenceMode_SET_Party.Enabled=false;
				pictureBox7.Enabled=false;
				pictureBox6.Enabled=false;
				pictureBox5.Enabled=false;
			}
			// The set modes come from a separate word and are not compared with the enable mask
			// above, so a button can be checked while it is disabled.
			CreateAndRegisterVariables100(22,1);
			mDriver.UpdateItem(mStatusItem);
			val = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			// Bits are tested independently, so a value with several bits set marks several
			// buttons in turn, each pair together.
			if ((val & 1)>0)
			{
				Rb_PresenceMode_SET_Comfort.Checked=true;
				Rb_PresenceMode_SET_Day.Checked=true;
			}
			else
			{
				Rb_PresenceMode_SET_Comfort.Checked=false;
				Rb_PresenceMode_SET_Day.Checked=false;
			}
			if ((val & 2)>0)
			{
				Rb_PresenceMode_SET_Precomfort.Checked=true;
				Rb_PresenceMode_SET_Night.Checked=true;
			}
			else
			{
				Rb_PresenceMode_SET_Precomfort.Checked=false;
				Rb_PresenceMode_SET_Night.Checked=false;
			}
			if ((val & 4)>0)
			{
				Rb_PresenceMode_SET_Economy.Checked=true;
				Rb_PresenceMode_SET_Depression.Checked=true;
			}
			else
			{
				Rb_PresenceMode_SET_Economy.Checked=false;
				Rb_PresenceMode_SET_Depression.Checked=false;
			}
			if ((val & 8)>0)
			{
				Rb_PresenceMode_SET_Auto.Checked=true;
			}
			else
			{
				Rb_PresenceMode_SET_Auto.Checked=false;
			}
			if ((val & 16)>0)
			{
				Rb_PresenceMode_SET_Party.Checked=true;
			}
			else
			{
				Rb_PresenceMode_SET_Party.Checked=false;
			}

		}
		/// <summary>
		/// Shows word 45 as check boxes with the same bit-to-pair mapping setmodes uses for
		/// enabling. A value of 24 ticks only Auto and Party.
		/// </summary>
		private void allowedmodes()
		{
			CreateAndRegisterVariables100(45,1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes RtAttributs;
			long val = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			if ((val & 1)>0)
			{
				Chb_PresenceMode_Allowed_Comfort.Checked=true;
				Chb_PresenceMode_Allowed_Day.Checked=true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Comfort.Checked=false;
				Chb_PresenceMode_Allowed_Day.Checked=false;
			}
			if ((val & 2)>0)
			{
				Chb_PresenceMode_Allowed_Night.Checked=true;
				Chb_PresenceMode_Allowed_Precomfort.Checked=true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Night.Checked=false;
				Chb_PresenceMode_Allowed_Precomfort.Checked=false;
			}
			if ((val & 4)>0)
			{
				Chb_PresenceMode_Allowed_Depression.Checked=true;
				Chb_PresenceMode_Allowed_Economy.Checked=true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Depression.Checked=false;
				Chb_PresenceMode_Allowed_Economy.Checked=false;
			}
			if ((val & 8)>0)
			{
				Chb_PresenceMode_Allowed_Auto.Checked=true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Auto.Checked=false;
			}
			if ((val & 16)>0)
			{
				Chb_PresenceMode_Allowed_Party.Checked=true;
			}
			else
			{
				Chb_PresenceMode_Allowed_Party.Checked=false;
			}
		}
		/// <summary>
		/// Maps bits 1 through 1024 of the word read with argument 44 to one check box each, from
		/// TempCorrection to TimeProgram. For 0x181 only TempCorrection, Time and PresenceMode are
		/// ticked. Bits above 1024 are not shown.
		/// </summary>
		private void allowedoperationsmodes()
		{
			CreateAndRegisterVariables100(44,1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes RtAttributs;
			long val = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			if ((val & 1)>0)
			{
				Chb_EditModes_TempCorrection.Checked=true;
			}
			else
			{
				Chb_EditModes_TempCorrection.Checked=false;
			}
			if ((val & 2)>0)
			{
				Chb_EditModes_DayTemp.Checked=true;
			}
			else
			{
				Chb_EditModes_DayTemp.Checked=false;
			}
			if ((val & 4)>0)
			{
				Chb_EditModes_NightTemp.Checked=true;
			}
			else
			{
				Chb_EditModes_NightTemp.Checked=false;
			}
			if ((val & 8)>0)
			{
				Chb_EditModes_DepressTemp.Checked=true;
			}
			else
			{
				Chb_EditModes_DepressTemp.Checked=false;
			}
			if ((val & 16)>0)
			{
				Chb_EditModes_CoolingDayTemp.Checked=true;
			}
			else
			{
				Chb_EditModes_CoolingDayTemp.Checked=false;
			}
			if ((val & 32)>0)
			{
				Chb_EditModes_CoolingNightTemp.Checked=true;
			}
			else
			{
				Chb_EditModes_CoolingNightTemp.Checked=false;
			}
			if ((val & 64)>0)
			{
				Chb_EditModes_CoolingDepressTemp.Checked=true;
			}
			else
			{
				Chb_EditModes_CoolingDepressTemp.Checked=false;
			}
			if ((val & 128)>0)
			{
				Chb_EditModes_Time.Checked=true;
			}
			else
			{
				Chb_EditModes_Time.Checked=false;
			}
			if ((val & 256)>0)
			{
				Chb_EditModes_PresenceMode.Checked=true;
			}
			else
			{
				Chb_EditModes_PresenceMode.Checked=false;
			}
			if ((val & 512)>0)
			{
				Chb_EditModes_FanMode.Checked=true;
			}
			else
			{
				Chb_EditModes_FanMode.Checked=false;
			}
			if ((val & 1024)>0)
			{
				Chb_EditModes_TimeProgram.Checked=true;
			}
			else
			{
				Chb_EditModes_TimeProgram.Checked=false;
			}
		}
		/// <summary>
		/// Enables one of two pairs of group boxes from bit 1 of the word read with argument 25.
		/// regulatorsett shows that same bit as Residential when set and Hotel when clear. Set
		/// enables groupBox10 and 13, and clear enables groupBox9 and 12. The two pairs are always
		/// switched opposite to each other.
		/// </summary>
		private void presencemode()
		{
			bool prevallowwrite=allowwrite;
			allowwrite=false;
			CreateAndRegisterVariables100(25,1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes RtAttributs;
			long val = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			if ((val & 1)>0)
			{
				groupBox10.Enabled=true;
				groupBox9.Enabled=false;
				groupBox13.Enabled=true;
				groupBox12.Enabled=false;
			}
			else
			{
				groupBox9.Enabled=true;
				groupBox10.Enabled=false;
				groupBox12.Enabled=true;
				groupBox13.Enabled=false;
			}
			allowwrite=prevallowwrite;
		}
		/// <summary>
		/// Fills the digital input page from three reads. Bits 256 to 2048 of word 25 set the
		/// regulation and normal-state labels for DI1 and DI2. The word from
		/// CreateAndRegisterVariables(37) gives each latch state. The word from 30 then decides
		/// which latch clear buttons are enabled.
		/// </summary>
		private void inputss()
		{
			CreateAndRegisterVariables100(25,1);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes RtAttributs;
			long val = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			// The low bits of word 25 are the ones regulatorsett shows. For 0x0500, DI1 shows
			// Regulation enable and Normally open, and DI2 shows Regulation disable and Normally
			// close.
			if ((val & 256)>0)
			{
				Cb_Inputs_DI1_regulation.Text="Regulation enable";
			}
			else 
			{
				Cb_Inputs_DI1_regulation.Text="Regulation disable";
			}
			if ((val & 512)>0)
			{
				Cb_Inputs_DI2_regulation.Text="Regulation enable";
			}
			else 
			{
				Cb_Inputs_DI2_regulation.Text="Regulation disable";
			}
			if ((val & 1024)>0)
			{
				Cb_Inputs_DI1_NormalState.Text="Normally open";
			}
			else 
			{
				Cb_Inputs_DI1_NormalState.Text="Normally close";
			}
			if ((val & 2048)>0)
			{
				Cb_Inputs_DI2_NormalState.Text="Normally open";
			}
			else 
			{
				Cb_Inputs_DI2_NormalState.Text="Normally close";
			}
			// This read goes through CreateAndRegisterVariables and mStatus instead of the
			// 100-series block.
			CreateAndRegisterVariables(37);
			mDriver.UpdateItem(mStatusItem);
			val = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			// The == 0 and > 0 tests on one bit exclude each other, so each label gets exactly one
			// of Log(0) or Log(1).
			if ((val & 0x0001)==0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text="Log(0)";
			}
			if ((val & 0x0001)>0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text="Log(1)";
			}
			if ((val & 0x0002)==0)
			{
				Cb_Digital_LatchStateDI2Enabled.Text="Log(0)";
			}
			if ((val & 0x0002)>0)
			{
				Cb_Digital_LatchStateDI2Enabled.Text="Log(1)";
			}
			// This read has to follow the latch-state read, because a clear bit here overwrites
			// the Log text with Disabled and turns off that input's clear button. If 30 reads 2,
			// DI1 shows Disabled and only the DI2 clear button is enabled.
			CreateAndRegisterVariables(30);
			mDriver.UpdateItem(mStatusItem);
			val = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			if ((val & 0x0001)==0)
			{
				Cb_Digital_LatchStateDI1Enabled.Text="Disabled";
				Bt_Digital_LatchDI1Clear.Enabled=false;
			}
			else
			{
				Bt_Digital_LatchDI1Clear.Enabled=true;
			}
			if ((val & 0x0002)==0)
			{
				Cb_Digital_LatchStateDI2Enabled.Text="Disabled";
				Bt_Digital_LatchDI2Clear.Enabled=false;
			}
			else
			{
				Bt_Digital_LatchDI2Clear.Enabled=true;
			}
		}
		/// <summary>
		/// Reads four words from 25 and eight from 36 and spreads them over the controller settings
		/// page. Single bits pick radio buttons, and bytes or whole words become scaled text.
		/// </summary>
		private void regulatorsett() 
		{
			CreateAndRegisterVariables100(25,4);
			mDriver.UpdateItem(mStatusItem);
			RuntimeValueAttributes RtAttributs;
			long val = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			// The Quality flags are masked, so any quality that includes Bad counts. The method
			// then shows the message and returns before changing any control, leaving the page as
			// it was.
			if ((RtAttributs.Quality & ValueQuality.Bad) == ValueQuality.Bad)
			{
				MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
				return;
			}
			// For each bit only the matching button is set Checked, and its partner is not cleared
			// here. Bits 16 and 32 of this word are not read.
			if ((val & 1)>0)
			{
				Rb_ControllerSettings_PresenceMode_Residential.Checked=true;
			}
			else
			{
				Rb_ControllerSettings_PresenceMode_Hotel.Checked=true;
			}
			if ((val & 2)>0)
			{
				Rb_ControllerSettings_TempCorr_Absolute.Checked=true;
			}
			else
			{
				Rb_ControllerSettings_TempCorr_Relative.Checked=true;
			}
			if ((val & 4)>0)
			{
				Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked=true;
			}
			else
			{
				Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked=true;
			}
			if ((val & 8)>0)
			{
				Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked=true;
			}
			else
			{
				Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked=true;
			}
			if ((val & 64)>0)
			{
				Rb_ControllerSettings_ValveExercise_On.Checked=true;
			}
			else
			{
				Rb_ControllerSettings_ValveExercise_Off.Checked=true;
			}
			if ((val & 128)>0)
			{
				Rb_ControllerSettings_ValvePolarity_NO.Checked=true;
			}
			else
			{
				Rb_ControllerSettings_ValvePolarity_NC.Checked=true;
			}
			
			val = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			// The value is in tenths, so a raw 215 shows as 21.5.
			double valdouble = Convert.ToDouble(val) / 10.0;
			Tb_ControllerSettings_PBand.Text=String.Format("{0:F1}",valdouble);
			val = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			Tb_ControllerSettings_Iconst.Text=String.Format("{0:F0}",val);
			// Word 3 holds flags in the low byte and a count in the high byte.
			val = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			if ((val & 1)>0)
			{
				Rb_ControllerSettings_AutoResetFan_Enable.Checked=true;
			}
			else
			{
				Rb_ControllerSettings_AutoResetFan_Disable.Checked=true;
			}
			// While slave mode is on, the slave-count box is disabled but is still filled below.
			if ((val & 2)>0)
			{
				Rb_ControllerSettings_Slave_Enable.Checked=true;
				Tb_ControllerSettings_NumberOfSlave.Enabled=false;
			}
			else
			{
				Rb_ControllerSettings_Slave_Disable.Checked=true;
				Tb_ControllerSettings_NumberOfSlave.Enabled=true;
			}
			if ((val & 4)>0)
			{
				Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked=true;
			}
			else
			{
				Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked=true;
			}
			if ((val & 8)>0)
			{
				Rb_ControllerSettings_ResetTempCorrection_Enable.Checked=true;
			}
			else
			{
				Rb_ControllerSettings_ResetTempCorrection_Disable.Checked=true;
			}
			if ((val & 16)>0)
			{
				Rb_ControllerSettings_RegulationType_OnOff.Checked=true;
			}
			else
			{
				Rb_ControllerSettings_RegulationType_PI.Checked=true;
			}
			
			if ((val & 64)>0)
			{
				Rb_SettingsStates_InputLevel_Physical.Checked=true;
			}
			else
			{
				Rb_SettingsStates_InputLevel_Logical.Checked=true;
			}

			if ((val & 128)>0)
			{
				Rb_ControllerType_FancoilType_4pipe.Checked=true;
			}
			else
			{
				Rb_ControllerType_FancoilType_2pipe.Checked=true;
			}


			
			// The upper byte is shifted down: 0x0502 shows 5 slaves, with bit 2 also selecting
			// slave mode enabled.
			Tb_ControllerSettings_NumberOfSlave.Text=Convert.ToString((val & 0xFF00)>>8);

			
			
			// A second block of eight words starting at 36 is registered, and indexes 0 to 7 below
			// are read after it.
			CreateAndRegisterVariables100(36,8);
			mDriver.UpdateItem(mStatusItem);
			val = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			// The cast keeps the low 16 bits as a signed value, so a negative correction survives:
			// 0xFFCE becomes -50 and shows as -0.50.
			long offset = (Int16)val;
			valdouble = Convert.ToDouble(offset) / 100.0;
			Tb_ControllerSettings_TempSensorCorr.Text=String.Format("{0:F2}",valdouble);
			val = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			// Only the upper byte is shown as the delay, and the low byte is ignored.
			Tb_ControllerSettings_PresenceOffDelay.Text=Convert.ToString((val & 0xFF00)>>8);
			val = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			long lo= (val);
			// The low byte is in hundredths. For 0x0A32 the low byte 50 shows as 0.50, and the
			// high byte 10 becomes the schedule step below.
			valdouble = Convert.ToDouble(lo & 0xFF) / 100.0;
			Tb_ControllerSettings_TemperatureStep.Text=String.Format("{0:F2}",valdouble);
			long hi= (val);
			valdouble = Convert.ToDouble((hi & 0xFF00)>>8);
			Tb_ControllerSettings_TimeSchedStep.Text=String.Format("{0:F0}",valdouble);
			val = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			long tkpli= (val);
			// The whole word is in hundredths, so 3500 shows as 35.00.
			valdouble = Convert.ToDouble(tkpli) / 100.0;
			Tb_ControllerSettings_FanMinimum.Text=String.Format("{0:F2}",valdouble);
			val = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			// All three boxes are cleared first because the tests below only ever set them.
			Chb_ControllerSettings_ShowMode_Temp.Checked=false;
			Chb_ControllerSettings_ShowMode_OutTemp.Checked=false;
			Chb_ControllerSettings_ShowMode_Time.Checked=false;
			if ((val & 0x0001)>0)
			{
				Chb_ControllerSettings_ShowMode_Temp.Checked=true;
			}
			if ((val & 0x0002)>0)
			{
				Chb_ControllerSettings_ShowMode_OutTemp.Checked=true;
			}
			if ((val & 0x0004)>0)
			{
				Chb_ControllerSettings_ShowMode_Time.Checked=true;
			}
			
			long addr= (val);
			// The upper byte is in tens. For 0x0C05 the upper byte 12 shows as 120, while the low
			// bits 1 and 4 tick Temp and Time.
			valdouble = Convert.ToDouble((addr & 0xFF00)>>8)*10.0;
			Tb_ControllerSettings_FanStartDelay.Text=String.Format("{0:F0}",valdouble);
			val = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			long  i= (val);
			// The low byte is divided by 10 and formatted with one decimal, so 25 shows as 2.5.
			valdouble = Convert.ToDouble(i & 0xFF) / 10.0;
			Tb_ControllerSettings_ShowTime.Text=String.Format("{0:F1}",valdouble);
			long  j= (val);
			// The upper byte is shown as a whole number, so 0x0519 gives an edit return of 5 and a
			// show time of 2.5.
			valdouble = Convert.ToDouble((j & 0xFF00)>>8);
			Tb_ControllerSettings_EditReturnTime.Text=String.Format("{0:F0}",valdouble);
			val = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			// Only low-byte values 0, 1 and 2 pick a button. Any other value leaves the quick edit
			// buttons as they were.
			if ((val & 0xFF) == 0)
			{
				Rb_ControllerSettings_QuickEditMode_None.Checked = true;
			}
			if ((val & 0xFF) == 1)
			{
				Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
			}
			if ((val & 0xFF) == 2)
			{
				Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
			}
			
			val = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.RawValue, out RtAttributs, ValueTransformation.Scaled);
			long spi= (val);
			// Both bytes are in tenths, so 0x1E0F gives 1.5 for the long push and 3.0 for the
			// super long push.
			valdouble = Convert.ToDouble(spi & 0xFF) / 10.0;
			Tb_ControllerSettings_LongPushTime.Text=String.Format("{0:F1}",valdouble);
			long sod= (val);
			valdouble = Convert.ToDouble((sod & 0xFF00)>>8)/10.0;
			Tb_ControllerSettings_SuperLongPushTime.Text=String.Format("{0:F1}",valdouble);


		}
		/// <summary>
		/// Refreshes only the page just selected. Every branch except index 2 clears allowwrite,
		/// runs its reader and sets the flag true again, while index 2 calls temperature with the
		/// flag untouched. Indexes 7 and 8 both run regulatorsett, and indexes above 8 do nothing.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabControl1.SelectedIndex == 0) 
			{
				// presencemode leaves allowwrite as it found it, so allowedmodes and setmodes also
				// run with writing disabled until the final assignment here.
				allowwrite=false;
				presencemode();
				allowedmodes();
				setmodes();
				allowwrite=true;
			}
			if (tabControl1.SelectedIndex == 1) 
			{
				allowwrite=false;
				allowedoperationsmodes();
				allowwrite=true;
			}
			if (tabControl1.SelectedIndex == 2) 
			{
				temperature();
			}
			if (tabControl1.SelectedIndex == 3)
			{
				allowwrite=false;
				inputss();
				allowwrite=true;
			}
			if (tabControl1.SelectedIndex == 4)
			{
				allowwrite=false;
				outputs();
				allowwrite=true;
			}			
			if (tabControl1.SelectedIndex == 5)
			{
				allowwrite=false;
				serialport();
				allowwrite=true;
			}			
			if (tabControl1.SelectedIndex == 6)
			{
				allowwrite=false;
				fanmode();
				allowwrite=true;
			}
			if (tabControl1.SelectedIndex == 7) 
			{
				allowwrite=false;
				regulatorsett();
				allowwrite=true;
			}
			if (tabControl1.SelectedIndex == 8) 
			{
				allowwrite=false;
				regulatorsett();
				allowwrite=true;
			}
		}
		/// <summary>
		/// Sub-tabs of the modes page: 0 runs allowedmodes and 1 runs setmodes, again on every
		/// switch.
		/// </summary>
		private void tabControl2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabControl2.SelectedIndex == 0) 
			{
				allowwrite=false;
				allowedmodes();
				allowwrite=true;
			}
			if (tabControl2.SelectedIndex == 1) 
			{
				allowwrite=false;
				setmodes();
				allowwrite=true;
			}
		}
		/// <summary>
		/// Both sub-tabs call fanmode, so switching between them runs fanmode again.
		/// </summary>
		private void tabControl3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabControl3.SelectedIndex == 0) 
			{
				allowwrite=false;
				fanmode();
				allowwrite=true;
			}
			if (tabControl3.SelectedIndex == 1) 
			{
				allowwrite=false;
				fanmode();
				allowwrite=true;
			}

		}
		/// <summary>
		/// Sends date and time as four BCD-packed words, from the PC clock when
		/// ChbSynchronizePCTime is ticked, or else from the text boxes and the day combo. Each word
		/// is written by SetMaskValue with a 65535 mask, after a SetMaskValue(1, 1, 2) call, and is
		/// followed by a pause of 300 ms in PC mode or 500 ms in manual mode. Word 48 holds minute
		/// and second, 49 weekday and hour, 50 month and day, and 51 the year. PC mode writes 51
		/// before 50.
		/// </summary>
		private void TimeSynchronize()
		{
			// The button and ReadingTimer are switched off and Refresh repaints the form before
			// the blocking sleeps. The finally block switches both back on even when parsing
			// fails.
			BtSynchronize.Enabled=false;
			ReadingTimer.Enabled=false;
			Refresh();
			try
			{

			if (ChbSynchronizePCTime.Checked)
			{
				// The weekday names map to 1 for Monday through 7 for Sunday, and DayOfWeek always
				// matches one of them.
				if (DateTime.Now.DayOfWeek.ToString()=="Monday") {den=(1);}
				else if (DateTime.Now.DayOfWeek.ToString()=="Tuesday") {den=(2);}
				else if (DateTime.Now.DayOfWeek.ToString()=="Wednesday") {den=(3);}
				else if (DateTime.Now.DayOfWeek.ToString()=="Thursday") {den=(4);}
				else if (DateTime.Now.DayOfWeek.ToString()=="Friday") {den=(5);}
				else if (DateTime.Now.DayOfWeek.ToString()=="Saturday") {den=(6);}
				else if (DateTime.Now.DayOfWeek.ToString()=="Sunday") {den=(7);}


				// Minutes and seconds are packed as BCD, one decimal digit per nibble: minute
				// tens, minute units, second tens, then second units. The time is taken one
				// second ahead, so 12:34 gives 0x1235 and 12:59 gives 0x1300.
				DateTime next = DateTime.Now.AddSeconds(1);
				long inttimer = ((next.Minute  / 10) << 12)   + ((next.Minute % 10) <<  8) + ((next.Second / 10) << 4) + (next.Second % 10);
				SetMaskValue((long)1, (long)1, 2);
				SetMaskValue((long)65535, inttimer, 48);
				Thread.Sleep(300);

				// The high byte is the weekday number and the low byte the hour in BCD, so
				// Wednesday at 15h gives 0x0315. The hour comes from DateTime.Now again, not from
				// next.
				inttimer = ((long)den <<  8) + ((DateTime.Now.Hour / 10) << 4)   +  (DateTime.Now.Hour % 10);
				SetMaskValue((long)1, (long)1, 2);
				SetMaskValue((long)65535, inttimer, 49);
				Thread.Sleep(300);

				// The year comes from the PC clock in PC-time mode, stored as two BCD digits
				// counted from 2000. 2024 gives 0x24.
				inttimer =  (((DateTime.Now.Year-2000) /10) << 4)  + ((DateTime.Now.Year-2000) % 10);
				SetMaskValue((long)1, (long)1, 2);
				SetMaskValue((long)65535, inttimer, 51);
				Thread.Sleep(300);

				// The month goes in the high byte as BCD and the day in the low byte, so 7 March
				// gives 0x0307.
				inttimer= ((DateTime.Now.Month / 10) << 12)   + ((DateTime.Now.Month % 10) <<  8) + ((DateTime.Now.Day / 10) << 4)   +  (DateTime.Now.Day % 10);
				SetMaskValue((long)1, (long)1, 2);
				SetMaskValue((long)65535, inttimer, 50);
				Thread.Sleep(300);
			} 
			else 
			{
				// This uses the same minute/second BCD layout as the PC branch, including the one
				// second ahead, but the values come from the text boxes.
				TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
				// TimeSpan carries the added second into the minutes, so 12 minutes 59 seconds
				// becomes 13:00 and packs as 0x1300. For 59:59 the carry rolls into an hour, which
				// is not packed, giving 0x0000.
				long inttimer=((entered.Minutes /10) << 12)   + ((entered.Minutes %10) <<  8) + ((entered.Seconds / 10) << 4) + (entered.Seconds % 10);
				SetMaskValue((long)1, (long)1, 2);
				SetMaskValue((long)65535, inttimer, 48);
				Thread.Sleep(300);

				// If the combo text matches none of the seven names, den keeps the value it held
				// before.
				if (CbSynchronizeDay.Text=="Monday") {den=(1);}
				else if (CbSynchronizeDay.Text=="Tuesday") {den=(2);}
				else if (CbSynchronizeDay.Text=="Wednesday") {den=(3);}
				else if (CbSynchronizeDay.Text=="Thursday") {den=(4);}
				else if (CbSynchronizeDay.Text=="Friday") {den=(5);}
				else if (CbSynchronizeDay.Text=="Saturday") {den=(6);}
				else if (CbSynchronizeDay.Text=="Sunday") {den=(7);}

				// Each text box is converted as its word is built, so a bad hour throws only after
				// word 48 has already been written.
				inttimer = ((long)den <<  8) + ((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4)   +  (Convert.ToInt16(TbSynchronizeHour.Text) % 10);
				SetMaskValue((long)1, (long)1, 2);
				SetMaskValue((long)65535, inttimer, 49);
				Thread.Sleep(500);

				// This uses the same month and day layout as the PC branch.
				inttimer= ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12)   + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) <<  8) + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4)   +  (Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
				SetMaskValue((long)1, (long)1, 2);
				SetMaskValue((long)65535, inttimer, 50);
				Thread.Sleep(500);

				// This uses the same two-digit year layout as the PC branch, so typing 2031 gives
				// 0x31.
				inttimer =  (((Convert.ToInt16(TbSynchronizeYear.Text)-2000) /10) << 4)  + ((Convert.ToInt16(TbSynchronizeYear.Text)-2000) % 10);
				SetMaskValue((long)1, (long)1, 2);
				SetMaskValue((long)65535, inttimer, 51);
				Thread.Sleep(500);

			}

			}
			catch (FormatException)
			{
				// Empty or non-numeric text throws FormatException, and values outside the Int16
				// range throw OverflowException. Both show the same message and skip the remaining
				// writes.
				MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
			}
			catch (OverflowException)
			{
				MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
			}
			finally
			{
			BtSynchronize.Enabled=true;
			ReadingTimer.Enabled=true;
			}

		}
	}
}
