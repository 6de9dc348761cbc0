/*
 * Fills the settings form's pages from the controller's registers and runs a few device actions.
 * Each reader calls CreateAndRegisterVariables100 with a start address and a count, refreshes
 * through mDriver.UpdateItem(mStatusItem), then reads m100Variables from index 0. It turns bit
 * fields and scaled integers into radio buttons, check boxes and text, passing each raw read
 * through the shared field value. The tab change handler picks the reader for the selected page
 * and clears the shared allowwrite flag while that reader runs. The relay buttons pass single-bit
 * masks to SetRelayValue, sortprogram orders the SCHEDULE array in place, and the initialization
 * button runs the EEPROM step and the calibrator search.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.IO.Ports;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
namespace Caldelio
{
    public partial class FormFC020_fw_0100 : System.Windows.Forms.Form
    {
	
		/// <summary>
		/// Reads four registers from address 25, then one at 31, two at 36, four at 37 and one at
		/// 42. It registers again before each group, so the reads start over at index 0 each time.
		/// Every on/off pair is set both ways, so no pair keeps a stale choice. The two-bit fields
		/// only act on the codes they list.
		/// </summary>
		private void regulatorsett()
		{
		
		//nastavenia1
		CreateAndRegisterVariables100(25, 4);
		mDriver.UpdateItem(mStatusItem);
		// Only this first read has its quality checked. On Bad quality the method shows a message
		// and returns before any control changes, and the later groups are never read.
		value = m100Variables[0].GetInt64(0,  out RuntimeValueAttributes attributes, ValueTransformation.Bit_mask_algorithm_x2);
		if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
		{
			MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
			return;
		}
		// A set bit 0 picks Residential and a clear one picks Hotel. Bits 1 to 3 follow the same
		// set/clear pattern below.
		if( (value & (1L << 0)) > 0L) 
			Rb_ControllerSettings_PresenceMode_Residential.Checked = true; 
		else 
			Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
		if( (value & (1L << 1)) > 0L) 
			Rb_ControllerSettings_TemperatureCorrection_Absolute.Checked = true; 
		else 
			Rb_ControllerSettings_TemperatureCorrection_Relative.Checked = true;
		if( (value & (1L << 2)) > 0L) 
			Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked=true; 
		else 
			Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked=true;
		if( (value & (1L << 3)) > 0L) 
			Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked=true; 
		else 
			Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked=true;
		// The fan stage count sits in bits 4..5: 0 means three stages, 1 means two and 2 means
		// one. Bits 6 and 7 are read on their own below. Any other value leaves the radio
		// buttons as they were.
		if( (((value & (3L << 4)) >> 4)) == 0L) 
			Rb_ControllerSettings_NumberOfFanStage_3.Checked = true;
		if( (((value & (3L << 4)) >> 4)) == 1L) 
			Rb_ControllerSettings_NumberOfFanStage_2.Checked = true;
		if( (((value & (3L << 4)) >> 4)) == 2L) 
			Rb_ControllerSettings_NumberOfFanStage_1.Checked = true;
		// A cleared bit checks the Off radio button.
		if( (value & (1L << 6)) > 0L) 
			Rb_ControllerSettings_ValveExcercise_On.Checked=true; 
		else 
			Rb_ControllerSettings_ValveExcercise_Off.Checked=true;
		if( (value & (1L << 7)) > 0L) 
			Rb_ControllerSettings_ValvePolarity_NO.Checked=true; 
		else    
			Rb_ControllerSettings_ValvePolarity_NC.Checked=true;
		
		// The second register holds tenths: a raw 25 shows as 2.5.
		value = m100Variables[1].GetInt64(0, out _, ValueTransformation.Bit_mask_algorithm_x2);
		Double tempd = Convert.ToDouble(value) / 10.0;
		Tb_ControllerSettings_Pband.Text = string.Format("{0:F1}",tempd);
		value = m100Variables[2].GetInt64(0, out _, ValueTransformation.Bit_mask_algorithm_x2);
		Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}",value);
		// The fourth register packs several fields: bit 1 is the slave flag, bits 4..5 the
		// limitation source, bit 6 the unit type, bit 7 the pipe type and bits 8..15 the slave
		// count.
		value = m100Variables[3].GetInt64(0, out _, ValueTransformation.Bit_mask_algorithm_x2);
		// With the slave flag set the count box is disabled; with it clear the box is enabled.
		if( (value & (1L << 1)) > 0L) 
		{
			Rb_ControllerSettings_Slave_Enable.Checked = true;
			Tb_ControllerSettings_NumberOfSlave.Enabled = false;
		}
		else
		{
		    Rb_ControllerSettings_Slave_Disable.Checked = true;
			Tb_ControllerSettings_NumberOfSlave.Enabled = true;
		}

		// The high byte is shown as a decimal string: a raw 0x0502 shows 5 here and also sets the
		// slave flag above.
		Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((value & (255L << 8))>> 8);

		
		// Codes 0, 1 and 2 in bits 4..5 each check one limitation choice. Code 3 leaves the
		// buttons as they were.
		if( (((value & (3L << 4)) >> 4)) == 0L) 
			Rb_ControllerSettings_Limitation_Limitation.Checked = true;


		if( (((value & (3L << 4)) >> 4)) == 1L) 
			Rb_ControllerSettings_Limitation_AI1.Checked = true;
		if( (((value & (3L << 4)) >> 4)) == 2L) 
			Rb_ControllerSettings_Limitation_Average.Checked = true;
		if( (value & (1L << 6)) > 0L) 
			Rb_ControllerSettings_RoomUnit_UC010.Checked=true; 
		else 
			Rb_ControllerSettings_AnalogUnit.Checked = true;
		if( (value & (1L << 7)) > 0L) 
			Rb_ControllerType_FancoilType_4pipe.Checked=true; 
		else 
			Rb_ControllerType_FancoilType_2pipe.Checked = true;

		
		//nastavenia2
		CreateAndRegisterVariables100(31, 1);
		mDriver.UpdateItem(mStatusItem);
		value = m100Variables[0].GetInt64(0, out _, ValueTransformation.Bit_mask_algorithm_x2);
		// Hundredths, read unsigned: a raw 150 shows as 1.50.
		Double potCorrection = Convert.ToDouble(value) / 100.0;
		Tb_ControllerSettings_PotCorrrection.Text = string.Format("{0:F2}",potCorrection);

		CreateAndRegisterVariables100(36, 2);
		mDriver.UpdateItem(mStatusItem);
		value = m100Variables[0].GetInt64(0, out _, ValueTransformation.Bit_mask_algorithm_x2);
		// The Int16 cast keeps the low 16 bits as a signed value, so a raw 65526 becomes -10 and
		// shows as -0.10.
		Int64 tempSensorCorrRaw = (Int16)value;
		Double tempSensorCorr = Convert.ToDouble(tempSensorCorrRaw) / 100.0;
		Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", tempSensorCorr);
		
		// The second register of this group follows the same signed hundredths rule.
		value = m100Variables[1].GetInt64(0, out _, ValueTransformation.Bit_mask_algorithm_x2);
		Int64 outTempSensorCorrRaw = (Int16)value;
		Double outTempSensorCorr = Convert.ToDouble(outTempSensorCorrRaw) / 100.0;
		Tb_ControllerSettings_OutTempSensorCorr.Text = string.Format("{0:F2}", outTempSensorCorr);

		
		CreateAndRegisterVariables100(37, 4);
		mDriver.UpdateItem(mStatusItem);
		value = m100Variables[0].GetInt64(0, out _, ValueTransformation.Bit_mask_algorithm_x2);
		Int64 minPotCorrRaw = (Int16)value;
		// Signed tenths: a raw 65531 becomes -5 and shows as -0.5.
		Double minPotCorr = Convert.ToDouble(minPotCorrRaw) / 10.0;
		Tb_ControllerSettings_MinPotCorr.Text = string.Format("{0:F1}",minPotCorr);
		value = m100Variables[1].GetInt64(0, out _, ValueTransformation.Bit_mask_algorithm_x2);
		// One register holds two bytes: the low byte is the temperature step in hundredths and the
		// high byte is the time step as a whole number. For a raw 0x0A32, the low byte 50 shows as
		// 0.50 and the high byte 10 shows as 10. Masking with 0xFF keeps the low byte at 0..255
		// through the Int16 cast.
		Int64 temperatureStepRaw = ((Int16)(value & 0xFF));
		Double temptsstep = Convert.ToDouble(temperatureStepRaw) / 100.0;
		Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", temptsstep);
		Int64 timeSchedStepRaw = ((value & 0xFF00) >> 8);
		Double tempwtsstep = Convert.ToDouble(timeSchedStepRaw);
		Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", tempwtsstep);
		value = m100Variables[2].GetInt64(0, out _, ValueTransformation.Bit_mask_algorithm_x2);
		// Unlike the minimum, this value has no Int16 cast, so it is shown as unsigned tenths.
		Double maxPotCorr = Convert.ToDouble(value) / 10.0;
		Tb_ControllerSettings_MaxPotCorr.Text = string.Format("{0:F1}", maxPotCorr);
		value = m100Variables[3].GetInt64(0, out _, ValueTransformation.Bit_mask_algorithm_x2);
		// Bits 0, 1 and 2 drive the three show-mode check boxes. Each box is ticked or cleared to
		// match its bit.
		if( (value & (1L << 0)) > 0L) 
		{
		    Chb_ControllerSettings_ShowMode_Temp.Checked = true;
		}
		else
		{
		    Chb_ControllerSettings_ShowMode_Temp.Checked = false;
		}
		if( (value & (1L << 1)) > 0L) 
		{
		    Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
		}
		else
		{
		    Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
		}
		if( (value & (1L << 2)) > 0L) 
		{
		    Chb_ControllerSettings_ShowMode_Time.Checked = true;
		}
		else
		{
		    Chb_ControllerSettings_ShowMode_Time.Checked = false;
		}
	//nastavenia3
                CreateAndRegisterVariables100(42, 1);
		mDriver.UpdateItem(mStatusItem);
		value = m100Variables[0].GetInt64(0, out _, ValueTransformation.Bit_mask_algorithm_x2);
		// Only the high byte of register 42 is shown. The low byte is not used here.
		Double temp_changeoverperiod = Convert.ToDouble((value & (255L << 8)) >> 8);
		Tb_ControllerSettings_ChangeOverPeriod.Text = string.Format("{0:F0}", temp_changeoverperiod);     
		}


		
		/// <summary>
		/// Checks the presence-mode button for each of bits 0 to 4 that is set. A value with none
		/// of these bits set changes nothing. If several are set, each is checked in turn, so the
		/// highest one is checked last. allowwrite is cleared during the read and set again at the
		/// end.
		/// </summary>
		private void readpresencemode()
		{
		allowwrite = false;
		CreateAndRegisterVariables100(22, 1);
		mDriver.UpdateItem(mStatusItem);
		value = m100Variables[0].GetInt64(0, out _, ValueTransformation.Bit_mask_algorithm_x2);
		
		if( (value & (1L << 0)) > 0L) RbPresenceModeComfortDay.Checked = true;
		if( (value & (1L << 1)) > 0L) RbPresenceModeDepressNight.Checked = true;
		if( (value & (1L << 2)) > 0L) RbPresenceModeEconomyDepression.Checked = true;
		if( (value & (1L << 3)) > 0L) RbPresenceModeAuto.Checked = true;
		if( (value & (1L << 4)) > 0L) RbPresenceModeParty.Checked = true;
		
		allowwrite = true;
		}

		/// <summary>
		/// Register 46 is a mask of allowed fan modes. Each bit ticks the matching check box and
		/// also enables the matching mode button. Register 23 then marks the current mode, using
		/// the same bit order. Because the enable state is set first, a current mode whose bit is
		/// not allowed ends up checked on a disabled button.
		/// </summary>
		private void fanmode()
		{
		CreateAndRegisterVariables100(46, 1);
		mDriver.UpdateItem(mStatusItem);
		Int64 allowed = m100Variables[0].GetInt64(0, out _, ValueTransformation.Bit_mask_algorithm_x2);

		if( (allowed & (1L << 0)) > 0L)
		{
		Chb_FanMode_Allowed_Auto.Checked = true;
		Rb_FanMode_Set_Auto.Enabled = true;
		}
		else
		{
		Chb_FanMode_Allowed_Auto.Checked = false;
		Rb_FanMode_Set_Auto.Enabled = false;
		}
		if( (allowed & (1L << 1)) > 0L)
		{
		Chb_FanMode_Allowed_Off.Checked = true;
		Rb_FanMode_Set_Off.Enabled = true;
		}
		else
		{
		Chb_FanMode_Allowed_Off.Checked = false;
		Rb_FanMode_Set_Off.Enabled = false;
		}
		if( (allowed & (1L << 2)) > 0L)
		{
		Chb_FanMode_Allowed_Man1.Checked = true;
		Rb_FanMode_Set_Man1.Enabled = true;
		}
		else
		{
		Chb_FanMode_Allowed_Man1.Checked = false;
		Rb_FanMode_Set_Man1.Enabled = false;
		}
		if( (allowed & (1L << 3)) > 0L)
		{
		Chb_FanMode_Allowed_Man2.Checked = true;
		Rb_FanMode_Set_Man2.Enabled = true;
		}
		else
		{
		Chb_FanMode_Allowed_Man2.Checked = false;
		Rb_FanMode_Set_Man2.Enabled = false;
		}
		if( (allowed & (1L << 4)) > 0L)
		{
		Chb_FanMode_Allowed_Man3.Checked = true;
		Rb_FanMode_Set_Man3.Enabled = true;
		}
		else
		{
		Chb_FanMode_Allowed_Man3.Checked = false;
		Rb_FanMode_Set_Man3.Enabled = false;
		}

		CreateAndRegisterVariables100(23, 1);
		mDriver.UpdateItem(mStatusItem);
		Int64 fan = m100Variables[0].GetInt64(0, out _, ValueTransformation.Bit_mask_algorithm_x2);
		if( (fan & (1L << 0)) > 0L)
		{
		Rb_FanMode_Set_Auto.Checked = true;
		}
		else
		{
		Rb_FanMode_Set_Auto.Checked = false;
		}
		if( (fan & (1L << 1)) > 0L)
		{
		Rb_FanMode_Set_Off.Checked = true;
		}
		else
		{
		Rb_FanMode_Set_Off.Checked = false;
		}
		if( (fan & (1L << 2)) > 0L)
		{
		Rb_FanMode_Set_Man1.Checked = true;
		}
		else
		{
		Rb_FanMode_Set_Man1.Checked = false;
		}
		if( (fan & (1L << 3)) > 0L)
		{
		Rb_FanMode_Set_Man2.Checked = true;
		}
		else
		{
		Rb_FanMode_Set_Man2.Checked = false;
		}
		if( (fan & (1L << 4)) > 0L)
		{
		Rb_FanMode_Set_Man3.Checked = true;
		}
		else
		{
		Rb_FanMode_Set_Man3.Checked = false;
		}		
		}

		/// <summary>
		/// Loads the page just selected, for indexes 0 to 6. Around every reader except
		/// temperature(), the handler clears allowwrite and sets it again afterwards. It is set
		/// again even when regulatorsett returns early on a read error.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
				if( tabControl1.SelectedIndex == 0)
				{
				allowwrite = false;
				readpresencemode();
				allowwrite = true;
				}
				if( tabControl1.SelectedIndex == 1 )
				{
				allowwrite = false;
				regulatorsett();
				allowwrite = true;
				}
				if( tabControl1.SelectedIndex == 2 )
				{
				temperature();
				}
				if( tabControl1.SelectedIndex == 3 )
				{
					allowwrite = false;
					inputss();
					allowwrite = true;
				}
				if( tabControl1.SelectedIndex == 4 )
				{
					allowwrite = false;
					outputs();
					allowwrite = true;
				}
				if( tabControl1.SelectedIndex == 5 )
				{
					allowwrite = false;
					serialport();
					allowwrite = true;
				}
				if( tabControl1.SelectedIndex == 6 )
				{
				allowwrite = false;
				fanmode();
				allowwrite = true;
				}
		}



	/// <summary>
	/// The five relay buttons pass masks with exactly one bit set: 1, 2, 4, 8 and 16.
	/// </summary>
	private void btoutheat_Click(object sender, System.EventArgs e)
	{
	SetRelayValue(1);
	}	
	private void btoutcool_Click(object sender, System.EventArgs e)
	{
	SetRelayValue(2);
	}	
	private void btoutfan1_Click(object sender, System.EventArgs e)
	{
	SetRelayValue(4);
	}	
	private void btoutfan2_Click(object sender, System.EventArgs e)
	{
	SetRelayValue(8);
	}		
	private void btoutfan3_Click(object sender, System.EventArgs e)
	{
	SetRelayValue(16);
	}		

	
	/// <summary>
	/// Sorts seven blocks of SCHEDULE by time, in ascending order. Each block holds six time/value
	/// pairs and starts at 54, 66, 78, 90, 102, 114 or 126. Each block is a bubble sort: the loop
	/// bodies also add one to j and i, so j makes five passes and i visits 54, 56, 58, 60 and 62 in
	/// the first block. Each step compares one time with the next pair's time and swaps both
	/// entries of the two pairs. Five passes are enough for six pairs. Equal times are not swapped,
	/// so their order is kept.
	/// </summary>
	private void sortprogram()
	{
    for(Int32 j=1;j<=10;j++)
    {
	   for(Int32 i=54;i<=63;i++)
	   {
            // Example: the pair 480, 21 at 54..55 and the pair 360, 18 at 56..57 swap to 360, 18
            // followed by 480, 21.
            if(SCHEDULE[i] > SCHEDULE[i+2])
                {
                Int64 nextTime = SCHEDULE[i+2];
                Int64 nextValue = SCHEDULE[i+3];
                SCHEDULE[i+2] = SCHEDULE[i];
                SCHEDULE[i] = nextTime;
                SCHEDULE[i+3] = SCHEDULE[i+1];
                SCHEDULE[i+1] = nextValue;
                }
            // Together with the loop's own increment, this moves i two places, onto the next
            // pair's time.
            i = i+1;
           }
     // Together with j++, this leaves five passes instead of ten.
     j=j+1;
    }

    for(Int32 j=1;j<=10;j++)
    {
	   for(Int32 i=66;i<=75;i++)
	   {
            if(SCHEDULE[i] > SCHEDULE[i+2])
                {
                Int64 nextTime = SCHEDULE[i+2];
                Int64 nextValue = SCHEDULE[i+3];
                SCHEDULE[i+2] = SCHEDULE[i];
                SCHEDULE[i] = nextTime;
                SCHEDULE[i+3] = SCHEDULE[i+1];
                SCHEDULE[i+1] = nextValue;
                }
            i = i+1;
           }
     j=j+1;
    }


    for(Int32 j=1;j<=10;j++)
    {
	   for(Int32 i=78;i<=87;i++)
	   {
            if(SCHEDULE[i] > SCHEDULE[i+2])
                {
                Int64 nextTime = SCHEDULE[i+2];
                Int64 nextValue = SCHEDULE[i+3];
                SCHEDULE[i+2] = SCHEDULE[i];
                SCHEDULE[i] = nextTime;
                SCHEDULE[i+3] = SCHEDULE[i+1];
                SCHEDULE[i+1] = nextValue;
                }
            i = i+1;
           }
     j=j+1;
    }

    for(Int32 j=1;j<=10;j++)
    {
	   for(Int32 i=90;i<=99;i++)
	   {
            if(SCHEDULE[i] > SCHEDULE[i+2])
                {
                Int64 nextTime = SCHEDULE[i+2];
                Int64 nextValue = SCHEDULE[i+3];
                SCHEDULE[i+2] = SCHEDULE[i];
                SCHEDULE[i] = nextTime;
                SCHEDULE[i+3] = SCHEDULE[i+1];
                SCHEDULE[i+1] = nextValue;
                }
            i = i+1;
           }
     j=j+1;
    }

    for(Int32 j=1;j<=10;j++)
    {
	   for(Int32 i=102;i<=111;i++)
	   {
            if(SCHEDULE[i] > SCHEDULE[i+2])
                {
                Int64 nextTime = SCHEDULE[i+2];
                Int64 nextValue = SCHEDULE[i+3];
                SCHEDULE[i+2] = SCHEDULE[i];
                SCHEDULE[i] = nextTime;
                SCHEDULE[i+3] = SCHEDULE[i+1];
                SCHEDULE[i+1] = nextValue;
                }
            i = i+1;
           }
     j=j+1;
    }

    for(Int32 j=1;j<=10;j++)
    {
	   for(Int32 i=114;i<=123;i++)
	   {
            if(SCHEDULE[i] > SCHEDULE[i+2])
                {
                Int64 nextTime = SCHEDULE[i+2];
                Int64 nextValue = SCHEDULE[i+3];
                SCHEDULE[i+2] = SCHEDULE[i];
                SCHEDULE[i] = nextTime;
                SCHEDULE[i+3] = SCHEDULE[i+1];
                SCHEDULE[i+1] = nextValue;
                }
            i = i+1;
           }
     j=j+1;
    }


    for(Int32 j=1;j<=10;j++)
    {
	   for(Int32 i=126;i<=135;i++)
	   {
            if(SCHEDULE[i] > SCHEDULE[i+2])
                {
                Int64 nextTime = SCHEDULE[i+2];
                Int64 nextValue = SCHEDULE[i+3];
                SCHEDULE[i+2] = SCHEDULE[i];
                SCHEDULE[i] = nextTime;
                SCHEDULE[i+3] = SCHEDULE[i+1];
                SCHEDULE[i+1] = nextValue;
                }
            i = i+1;
           }
     j=j+1;
    }

    }
 

	/// <summary>
	/// Runs the EEPROM initialization and, when a range is ticked, searches the serial ports for
	/// the calibrator. ReadingTimer stays off for the whole run and is turned back on at the end on
	/// both the OK and the ERROR path.
	/// </summary>
	private void BtInitialization_Click(object sender, System.EventArgs e)
	{
        ReadingTimer.Enabled = false;

		TbInitialization.AppendText("\n");

        TbInitialization.AppendText("Initializating eeprom...\r\n");
		SetMaskValue(16, 16, 2);  // aktivuj initialziation eeprom
        // The device gets 500 ms before status register 2 is read, and bit 10 of that register is
        // then tested.
        System.Threading.Thread.Sleep(500);
		CreateAndRegisterVariables100(2, 1);
		mDriver.UpdateItem(mStatusItem);
		Int64 status = m100Variables[0].GetInt64(0, out _, ValueTransformation.Bit_mask_algorithm_x2);

        if((status & (1L << 10)) > 0L)    // test vystupu initialization eeprom
        {
		    // On success the settings are read back before the calibrator search.
		    readsettings();

		    TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
    
		    TbInitialization.Text = "";    

    
            // The port search runs only when at least one of the four calibration ranges is
            // ticked.
            if (Chb1600Ohm.Checked  || Chb5000Ohm.Checked || Chb10V.Checked || Chb20mA.Checked)
            {
                // Every name in ports is tried, even after a calibrator has been found and
                // calibrated.
                foreach (string porti in ports)
                {
                    try
                    {
                        CalibratorSerialPort.PortName = porti;
                        CalibratorSerialPort.BaudRate = 9600;
                        CalibratorSerialPort.Open();
                        // Sends the SCPI identification query and waits up to 250 ms for a reply
                        // line. A port that does not answer in time throws, and the catch block
                        // closes it.
                        CalibratorSerialPort.ReadTimeout = 250;
                        CalibratorSerialPort.Write("*IDN?\n");
                        string Response = CalibratorSerialPort.ReadLine();
                        // A reply with the expected identifier gets the LOC command. The port is
                        // then closed before kalibrujCalys10 runs.
                        if (Response.Contains("CALYS10"))
                        {
                           
				            CalibratorSerialPort.Write("LOC\n");
                            CalibratorSerialPort.Close();

                            TbInitialization.AppendText("Calys 10 connected! (" + porti + ")\r\n");

                            kalibrujCalys10();
                    

				            TbInitialization.AppendText("Initialization finished! \r\n");
                        }
                        else
                        {
                            CalibratorSerialPort.Close();
                        }

                    }
                    catch
                    {
                        // Failures in opening, writing, reading or calibrating are swallowed here,
                        // so the loop goes on to the next port.
                        CalibratorSerialPort.Close();
                    }
                }

            }
        }
        else
        {
		TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
        }

        ReadingTimer.Enabled = true;
 
	}

    
	}
}
