/*
 * Loads controller settings into this form's tabs and drives its test, schedule-ordering and
 * initialization actions. Each tab reader follows the same pattern. It opens a window of
 * consecutive registers with CreateAndRegisterVariables100(address, count), refreshes it with
 * mDriver.UpdateItem(mStatusItem), and then reads m100Variables by index. Each raw word passes
 * through the shared value field (or a local) before bit fields and scaled integers are unpacked
 * into radio buttons, checkboxes and text boxes. The tab-change handler picks the reader for the
 * selected tab and, for most tabs, holds allowwrite false while it runs. Initialization pauses the
 * reading timer, sets a priority bit, checks a status bit, rereads settings and then probes serial
 * ports for a calibration instrument.
 */
namespace Caldelio
{
  using System;
  using System.Data;
  using System.Windows.Forms;
  using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
  using ESG.RcWare.SCADA.Runtime.Shared.Data;
  using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
  using System.IO.Ports;
  using System.Threading;
  public partial class FormFC020_fw_0012 : Form
  {
    #region form actions
    /// <summary>
    /// regulator settings
    /// </summary>
    private void regulatorsett()
    {
      // The arguments are start address and count, as the trailing comment says, and the reads
      // below use indexes 0 to count-1. Here that covers registers 25 to 28. Every window in this
      // method is refreshed with UpdateItem before its values are read.
      CreateAndRegisterVariables100(25, 4);    //adress, variables
      mDriver.UpdateItem(mStatusItem);    //update

      RuntimeValueAttributes readedvalue; //variable is object, so we cant use typecastnig, we have to use read method

      value = m100Variables[0].GetInt64(ValueSelection.Actual, out readedvalue, ValueTransformation.Bypass);  //read
      // A Bad quality flag on this first register stops the whole tab fill with a message box, so
      // no control on the tab is changed.
      if ((readedvalue.Quality & ValueQuality.Bad) == ValueQuality.Bad)
      {
        MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
        return;
      }

      //presence mode
      if ((value & 0x0001) > 0)
      {
        // Bit 0 set selects Residential and clear selects Hotel. The other single-bit groups, up
        // to bit 7, follow the same set/clear pattern, so exactly one radio of each pair is
        // written.
        Rb_ControllerSettings_PresenceMode_Residential.Checked = true;   //Presence mode, Residential
      }
      else
      {
        Rb_ControllerSettings_PresenceMode_Hotel.Checked = true; //Presence mode, Hotel
      }
      //setpoint correction
      if ((value & 0x0002) > 0)
      {
        Rb_ControllerSettings_TemperatureCorrection_Absolute.Checked = true; //Setpoint correction, absolute
      }
      else
      {
        Rb_ControllerSettings_TemperatureCorrection_Relative.Checked = true; //Setpoint correction, Relative
      }
      //Fan stopWhenHeating
      if ((value & 0x0004) > 0)
      {
        Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true; //Fan stopWhenHeating, Enable
      }
      else
      {
        Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true; //Fan stopWhenHeating, Disable
      }
      //Fan stopWhenCooling
      if ((value & 0x0008) > 0)
      {
        Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true; //Fan stopWhenCooling, Enable
      }
      else
      {
        Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true; //Fan stopWhenCooling, Disable
      }
      //number of fan stage
      if (((value & 0x0030) >> 4) == 0)
      {
        // Bits 4-5 form a two-bit field where 0 means three stages, 1 two and 2 one. For example,
        // raw 0x0021 masks to 0x0020 and shifts to 2, giving one stage. Raw 0x0031 gives 3, which
        // matches no test, so the fan-stage radios keep their previous state.
        Rb_ControllerSettings_NumberOfFanStage_3.Checked = true; //3
      }
      if (((value & 0x0030) >> 4) == 1)
      {
        Rb_ControllerSettings_NumberOfFanStage_2.Checked = true; //2
      }
      if (((value & 0x0030) >> 4) == 2)
      {
        Rb_ControllerSettings_NumberOfFanStage_1.Checked = true; //1
      }
      //valve excercise
      if ((value & 0x0040) > 0)
      {
        Rb_ControllerSettings_ValveExcercise_On.Checked = true; //On
      }
      else
      {
        Rb_ControllerSettings_ValveExcercise_Off.Checked = true; //Off
      }
      //Valve polarity
      if ((value & 0x0080) > 0)
      {
        Rb_ControllerSettings_ValvePolarity_NO.Checked = true; //NO
      }
      else
      {
        Rb_ControllerSettings_ValvePolarity_NC.Checked = true; //NC
      }

      // Register 26 is stored in tenths, so raw 235 becomes 23.5 and is shown with one decimal.
      // Although the local is named AlarmDelay, it fills the Pband box.
      value = m100Variables[1].GetInt64(ValueSelection.Actual, out readedvalue, ValueTransformation.Bypass);  //read 

      //Pband
      Double AlarmDelay = Convert.ToDouble(value) / 10;
      Tb_ControllerSettings_Pband.Text = String.Format("{0:F1}", AlarmDelay);

      // Register 27 is shown as a whole number with no scaling.
      value = m100Variables[2].GetInt64(ValueSelection.Actual, out readedvalue, ValueTransformation.Bypass);  //read 

      //Iconst
      Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", value);

      // Register 28 uses the same bits 4-5 layout: 0 selects Limitation, 1 AI1 and 2 Average,
      // while 3 leaves those radios untouched. Bit 6 picks the room unit and bit 7 the fancoil
      // type.
      value = m100Variables[3].GetInt64(ValueSelection.Actual, out readedvalue, ValueTransformation.Bypass);  //read

      //Source of heat or cool setpoint correction
      if (((value & 0x0030) >> 4) == 0)
      {
        Rb_ControllerSettings_Limitation_Limitation.Checked = true; //Limitation
      }
      if (((value & 0x0030) >> 4) == 1)
      {
        Rb_ControllerSettings_Limitation_AI1.Checked = true; //AI1
      }
      if (((value & 0x0030) >> 4) == 2)
      {
        Rb_ControllerSettings_Limitation_Average.Checked = true; //Average
      }
      //Room unit
      if ((value & 0x0040) > 0)
      {
        Rb_ControllerSettings_RoomUnit_UC010.Checked = true;
      }
      else
      {
        Rb_ControllerSettings_AnalogUnit.Checked = true;
      }
      //FanType
      if ((value & 0x0080) > 0)
      {
        Rb_ControllerType_FancoilType_4pipe.Checked = true;
      }
      else
      {
        Rb_ControllerType_FancoilType_2pipe.Checked = true;
      }

      // The next read comes from a one-register window at address 31. That value is in hundredths
      // and treated as unsigned, so raw 150 shows as 1.50.
      CreateAndRegisterVariables100(31, 1);
      mDriver.UpdateItem(mStatusItem);
      value = m100Variables[0].GetInt64(ValueSelection.Actual, out readedvalue, ValueTransformation.Bypass);  //read

      Double potCorrection = Convert.ToDouble(value) / 100;
      Tb_ControllerSettings_PotCorrrection.Text = String.Format("{0:F2}", potCorrection);


      CreateAndRegisterVariables100(36, 2);
      mDriver.UpdateItem(mStatusItem);
      // Registers 36 and 37 hold signed 16-bit corrections in hundredths. The cast to short
      // restores the sign, so raw 65486 becomes -50 and displays as -0.50.
      value = m100Variables[0].GetInt64(ValueSelection.Actual, out readedvalue, ValueTransformation.Bypass);  //read

      Int64 tempSensorCorrRaw = (short)value;
      Double tempSensorCorr = Convert.ToDouble(tempSensorCorrRaw) / 100;
      Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", tempSensorCorr);

      //***************************************OutTempSensorCorr*************
      value = m100Variables[1].GetInt64(ValueSelection.Actual, out readedvalue, ValueTransformation.Bypass);  //read 

      // The second register of the window uses the same signed decoding: raw 25 shows as 0.25 and
      // raw 65511 as -0.25.
      Int64 outTempSensorCorrRaw = (short)value;
      Double outTempSensorCorr = Convert.ToDouble(outTempSensorCorrRaw) / 100;
      Tb_ControllerSettings_OutTempSensorCorr.Text = String.Format("{0:F2}", outTempSensorCorr);

      //*************minimal amount of potential distortion*************************
      CreateAndRegisterVariables100(37, 4);
      // A four-register window starting at 37 feeds the next four reads, indexes 0 to 3.
      mDriver.UpdateItem(mStatusItem);
      value = m100Variables[0].GetInt64(ValueSelection.Actual, out readedvalue, ValueTransformation.Bypass);  //read 

      // This value is signed tenths, so raw 65526 casts to -10 and shows as -1.0.
      Int64 minPotCorrRaw = (short)value;
      Double minPotCorr = Convert.ToDouble(minPotCorrRaw) / 10;
      Tb_ControllerSettings_MinPotCorr.Text = String.Format("{0:F1}", minPotCorr);


      value = m100Variables[1].GetInt64(ValueSelection.Actual, out readedvalue, ValueTransformation.Bypass);  //read

      // The low byte is a temperature step in hundredths and the high byte a schedule step shown
      // unscaled. For raw 0x0A32, 0x32 = 50 shows as 0.50 and 0x0A = 10. Because the value is
      // masked to one byte first, the short cast can never produce a negative number here.
      Int64 tempStepRaw = (short)(value & 0x00FF);
      Double tempStep = Convert.ToDouble(tempStepRaw) / 100;
      Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", tempStep);

      Int64 timeSchedStepRaw = (value & 0xFF00) >> 8;
      Double timeSchedStep = Convert.ToDouble(timeSchedStepRaw);
      Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", timeSchedStep);

      value = m100Variables[2].GetInt64(ValueSelection.Actual, out readedvalue, ValueTransformation.Bypass);  //read 

      // This value is unsigned tenths, so raw 300 shows as 30.0.
      Double maxPotCorr = Convert.ToDouble(value) / 10;
      Tb_ControllerSettings_MaxPotCorr.Text = String.Format("{0:F1}", maxPotCorr);

      value = m100Variables[3].GetInt64(ValueSelection.Actual, out readedvalue, ValueTransformation.Bypass);  //read 

      // Bits 0, 1 and 2 each drive one show-mode checkbox on their own. Each checkbox is written
      // on both branches, so a cleared bit unticks it.
      Int64 showMode = value;
      if ((showMode & 0x0001) > 0)
      {
        Chb_ControllerSettings_ShowMode_Temp.Checked = true;
      }
      else
      {
        Chb_ControllerSettings_ShowMode_Temp.Checked = false;
      }
      if ((showMode & 0x0002) > 0)
      {
        Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
      }
      else
      {
        Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
      }
      if ((showMode & 0x0004) > 0)
      {
        Chb_ControllerSettings_ShowMode_Time.Checked = true;
      }
      else
      {
        Chb_ControllerSettings_ShowMode_Time.Checked = false;
      }

      //************CHANGE SOURCE PERIOD***********************
      CreateAndRegisterVariables100(42, 1);
      mDriver.UpdateItem(mStatusItem);
      // Only the high byte of register 42 is used, and the low byte is ignored. For example, raw
      // 0x1E05 gives 0x1E = 30.
      value = m100Variables[0].GetInt64(ValueSelection.Actual, out readedvalue, ValueTransformation.Bypass);  //read 
      double changeOverPeriod = Convert.ToDouble((value & 0xFF00) >> 8);
      Tb_ControllerSettings_ChangeOverPeriod.Text = String.Format("{0:F0}", changeOverPeriod);
    }

    /// <summary>
    /// Reads register 22 and sets one presence-mode radio for each set bit from bit 0 to bit 4,
    /// holding allowwrite false until the end. No radio is ever cleared here, so if none of these
    /// bits is set the previous selection stays.
    /// </summary>
    private void readpresencemode()
    {
      allowwrite = false;
      CreateAndRegisterVariables100(22, 1);    //adress, variables
      mDriver.UpdateItem(mStatusItem);    //update
      RuntimeValueAttributes readedvalue; //variable is object, so we cant use typecastnig, we have to use read method

      value = m100Variables[0].GetInt64(ValueSelection.Actual, out readedvalue, ValueTransformation.Bypass);  //read 

      if ((value & 0x0001) > 0)
      {
        RbPresenceModeComfortDay.Checked = true;
      }

      if ((value & 0x0002) > 0)
      {
        RbPresenceModeDepressNight.Checked = true;
      }

      if ((value & 0x0004) > 0)
      {
        RbPresenceModeEconomyDepression.Checked = true;
      }

      if ((value & 0x0008) > 0)
      {
        RbPresenceModeAuto.Checked = true;
      }

      if ((value & 0x0010) > 0)
      {
        RbPresenceModeParty.Checked = true;
      }
      allowwrite = true;

    }

    /// <summary>
    /// Reads register 46 for the fan modes that are allowed and register 23 for the active one.
    /// Both use bits 0-4 in the order Auto, Off, Man1, Man2, Man3. This method does not touch
    /// allowwrite, because the tab handler wraps the call.
    /// </summary>
    private void fanmode()
    {
      CreateAndRegisterVariables100(46, 1);    //adress, variables
      mDriver.UpdateItem(mStatusItem);    //update
      RuntimeValueAttributes readedvalue; //variable is object, so we cant use typecastnig, we have to use read method

      Int64 modeBits = m100Variables[0].GetInt64(ValueSelection.Actual, out readedvalue, ValueTransformation.Bypass);  //read  

      // Each allowed-mode bit sets its checkbox and enables the matching set-radio. For example,
      // raw 0x0005 ticks Auto and Man1 and disables the Off, Man2 and Man3 radios.
      if ((modeBits & 0x0001) > 0)
      {
        Chb_FanMode_Allowed_Auto.Checked = true;
        Rb_FanMode_Set_Auto.Enabled = true;
      }
      else
      {
        Chb_FanMode_Allowed_Auto.Checked = false;
        Rb_FanMode_Set_Auto.Enabled = false;
      }

      if ((modeBits & 0x0002) > 0)
      {
        Chb_FanMode_Allowed_Off.Checked = true;
        Rb_FanMode_Set_Off.Enabled = true;
      }
      else
      {
        Chb_FanMode_Allowed_Off.Checked = false;
        Rb_FanMode_Set_Off.Enabled = false;
      }

      if ((modeBits & 0x0004) > 0)
      {
        Chb_FanMode_Allowed_Man1.Checked = true;
        Rb_FanMode_Set_Man1.Enabled = true;
      }
      else
      {
        Chb_FanMode_Allowed_Man1.Checked = false;
        Rb_FanMode_Set_Man1.Enabled = false;
      }

      if ((modeBits & 0x0008) > 0)
      {
        Chb_FanMode_Allowed_Man2.Checked = true;
        Rb_FanMode_Set_Man2.Enabled = true;
      }
      else
      {
        Chb_FanMode_Allowed_Man2.Checked = false;
        Rb_FanMode_Set_Man2.Enabled = false;
      }

      if ((modeBits & 0x0010) > 0)
      {
        Chb_FanMode_Allowed_Man3.Checked = true;
        Rb_FanMode_Set_Man3.Enabled = true;
      }
      else
      {
        Chb_FanMode_Allowed_Man3.Checked = false;
        Rb_FanMode_Set_Man3.Enabled = false;
      }

      // The second window reuses modeBits. Each radio's Checked follows its own bit regardless of
      // the Enabled state set in the first pass.
      CreateAndRegisterVariables100(23, 1);
      mDriver.UpdateItem(mStatusItem);
      modeBits = m100Variables[0].GetInt64(ValueSelection.Actual, out readedvalue, ValueTransformation.Bypass);  //read 

      if ((modeBits & 0x0001) > 0)
      {
        Rb_FanMode_Set_Auto.Checked = true;
      }
      else
      {
        Rb_FanMode_Set_Auto.Checked = false;
      }

      if ((modeBits & 0x0002) > 0)
      {
        Rb_FanMode_Set_Off.Checked = true;
      }
      else
      {
        Rb_FanMode_Set_Off.Checked = false;
      }

      if ((modeBits & 0x0004) > 0)
      {
        Rb_FanMode_Set_Man1.Checked = true;
      }
      else
      {
        Rb_FanMode_Set_Man1.Checked = false;
      }

      if ((modeBits & 0x0008) > 0)
      {
        Rb_FanMode_Set_Man2.Checked = true;
      }
      else
      {
        Rb_FanMode_Set_Man2.Checked = false;
      }

      if ((modeBits & 0x0010) > 0)
      {
        Rb_FanMode_Set_Man3.Checked = true;
      }
      else
      {
        Rb_FanMode_Set_Man3.Checked = false;
      }

    }



    /// <summary>
    /// when user change tab, we have to read other values in current tab 
    /// </summary>
    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Each index runs the reader for that tab, and the indexes exclude each other, so at most
      // one reader runs per change. Where allowwrite is cleared, it is set true again afterwards,
      // even when the reader returned early as regulatorsett does on a Bad read.
      if (tabControl1.SelectedIndex == 0)
      {
        allowwrite = false;
        readpresencemode();
        allowwrite = true;
      }
      if (tabControl1.SelectedIndex == 1)
      {
        allowwrite = false;
        regulatorsett();
        allowwrite = true;
      }
      if (tabControl1.SelectedIndex == 2)
      {
        // Index 2 calls temperature() and leaves allowwrite unchanged.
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
    }
    #endregion

    #region testing
    /// <summary>
    /// testing outputs, heating
    /// </summary>
    private void btoutheat_Click(object sender, System.EventArgs e)
    {
      // Each test button passes a different single bit: 1 for heating, 2 for cooling, and 4, 8 and
      // 16 for fan stages 1 to 3. Each value is a distinct power of two.
      SetRelayValue(1);
    }

    /// <summary>
    /// testing outputs, cooling
    /// </summary>
    private void btoutcool_Click(object sender, System.EventArgs e)
    {
      SetRelayValue(2);
    }

    /// <summary>
    /// testing outputs, fan stage 1
    /// </summary>
    private void btoutfan1_Click(object sender, System.EventArgs e)
    {
      SetRelayValue(4);
    }

    /// <summary>
    /// testing outputs, fan stage 2
    /// </summary>
    private void btoutfan2_Click(object sender, System.EventArgs e)
    {
      SetRelayValue(8);
    }

    /// <summary>
    /// testing outputs, fan stage 3
    /// </summary>
    private void btoutfan3_Click(object sender, System.EventArgs e)
    {
      SetRelayValue(16);
    }
    #endregion

    #region sorting
    /// <summary>
    /// Sorts seven blocks of SCHEDULE by time. Each block holds six (time, value) pairs in
    /// consecutive entries: 54-65, 66-77, 78-89, 90-101, 102-113, 114-125 and 126-137, so SCHEDULE
    /// needs at least 138 entries. Each block is a bubble sort on the even-offset time entries, and
    /// the value that follows each time moves with it.
    /// </summary>
    private void sortprogram()
    {
      // The extra x1++ in the body makes the counter step by two, giving five passes (1, 3, 5, 7,
      // 9), which is enough for six pairs. The t1++ in the body likewise makes t1 visit 54, 56,
      // 58, 60 and 62, comparing up to index 64.
      for (int x1 = 1; x1 < 11; x1++)
      {
        for (int t1 = 54; t1 < 64; t1++)
        {
          // Strict greater-than leaves equal times in their order. For example, time 480 at 54 and
          // time 360 at 56 are swapped, so 360 and its value move to 54-55 and 480 and its value
          // to 56-57.
          if (SCHEDULE[t1] > SCHEDULE[t1 + 2])
          {
            long nextTime = 0;
            long nextValue = 0;
            nextTime = SCHEDULE[t1 + 2];
            nextValue = SCHEDULE[t1 + 3];
            SCHEDULE[t1 + 2] = SCHEDULE[t1];
            SCHEDULE[t1] = nextTime;
            SCHEDULE[t1 + 3] = SCHEDULE[t1 + 1];
            SCHEDULE[t1 + 1] = nextValue;
          }
          t1++;
        }
        x1++;
      }

      // Same pass structure for the block at 66-77. Each following loop starts 12 entries higher.
      for (int x2 = 1; x2 < 11; x2++)
      {
        for (int t2 = 66; t2 < 76; t2++)
        {
          if (SCHEDULE[t2] > SCHEDULE[t2 + 2])
          {
            long nextTime = 0;
            long nextValue = 0;
            nextTime = SCHEDULE[t2 + 2];
            nextValue = SCHEDULE[t2 + 3];
            SCHEDULE[t2 + 2] = SCHEDULE[t2];
            SCHEDULE[t2] = nextTime;
            SCHEDULE[t2 + 3] = SCHEDULE[t2 + 1];
            SCHEDULE[t2 + 1] = nextValue;
          }
          t2++;
        }
        x2++;
      }

      for (int x3 = 1; x3 < 11; x3++)
      {
        for (int t3 = 78; t3 < 88; t3++)
        {
          if (SCHEDULE[t3] > SCHEDULE[t3 + 2])
          {
            long nextTime = 0;
            long nextValue = 0;
            nextTime = SCHEDULE[t3 + 2];
            nextValue = SCHEDULE[t3 + 3];
            SCHEDULE[t3 + 2] = SCHEDULE[t3];
            SCHEDULE[t3] = nextTime;
            SCHEDULE[t3 + 3] = SCHEDULE[t3 + 1];
            SCHEDULE[t3 + 1] = nextValue;
          }
          t3++;
        }
        x3++;
      }

      for (int x4 = 1; x4 < 11; x4++)
      {
        for (int t4 = 90; t4 < 100; t4++)
        {
          if (SCHEDULE[t4] > SCHEDULE[t4 + 2])
          {
            long nextTime = 0;
            long nextValue = 0;
            nextTime = SCHEDULE[t4 + 2];
            nextValue = SCHEDULE[t4 + 3];
            SCHEDULE[t4 + 2] = SCHEDULE[t4];
            SCHEDULE[t4] = nextTime;
            SCHEDULE[t4 + 3] = SCHEDULE[t4 + 1];
            SCHEDULE[t4 + 1] = nextValue;
          }
          t4++;
        }
        x4++;
      }

      for (int x5 = 1; x5 < 11; x5++)
      {
        for (int t5 = 102; t5 < 112; t5++)
        {
          if (SCHEDULE[t5] > SCHEDULE[t5 + 2])
          {
            long nextTime = 0;
            long nextValue = 0;
            nextTime = SCHEDULE[t5 + 2];
            nextValue = SCHEDULE[t5 + 3];
            SCHEDULE[t5 + 2] = SCHEDULE[t5];
            SCHEDULE[t5] = nextTime;
            SCHEDULE[t5 + 3] = SCHEDULE[t5 + 1];
            SCHEDULE[t5 + 1] = nextValue;
          }
          t5++;
        }
        x5++;
      }

      for (int x6 = 1; x6 < 11; x6++)
      {
        for (int t6 = 114; t6 < 124; t6++)
        {
          if (SCHEDULE[t6] > SCHEDULE[t6 + 2])
          {
            long nextTime = 0;
            long nextValue = 0;
            nextTime = SCHEDULE[t6 + 2];
            nextValue = SCHEDULE[t6 + 3];
            SCHEDULE[t6 + 2] = SCHEDULE[t6];
            SCHEDULE[t6] = nextTime;
            SCHEDULE[t6 + 3] = SCHEDULE[t6 + 1];
            SCHEDULE[t6 + 1] = nextValue;
          }
          t6++;
        }
        x6++;
      }

      for (int x7 = 1; x7 < 11; x7++)
      {
        // In the last block t7 reaches 134, which compares 134 with 136 and may swap 135 with 137,
        // the highest index touched.
        for (int t7 = 126; t7 < 136; t7++)
        {
          if (SCHEDULE[t7] > SCHEDULE[t7 + 2])
          {
            long nextTime = 0;
            long nextValue = 0;
            nextTime = SCHEDULE[t7 + 2];
            nextValue = SCHEDULE[t7 + 3];
            SCHEDULE[t7 + 2] = SCHEDULE[t7];
            SCHEDULE[t7] = nextTime;
            SCHEDULE[t7 + 3] = SCHEDULE[t7 + 1];
            SCHEDULE[t7 + 1] = nextValue;
          }
          t7++;
        }
        x7++;
      }



    }
    #endregion 

    #region writing to controller 
    /// <summary>
    /// callibration of AIs and AOs
    /// </summary>
    private void BtInitialization_Click(object sender, EventArgs e)
    {
      // Everything here runs on the UI thread, including the 500 ms sleep and serial reads with
      // 250 ms timeouts, so the form does not respond until the handler returns.
      ReadingTimer.Enabled = false;     // we must turn off reading timer, otherwise proccess of callibration of inputs breaks
      TbInitialization.AppendText("");
      TbInitialization.AppendText("Initializating eeprom...\r\n");

      SetMaskValue(0x0010, 0x0010, 2);  //set bit for higher priority
      Thread.Sleep(500);                //schedulator will obviously process quickly after bit has been set

      //wait until other devices are processed
      CreateAndRegisterVariables100(0x0002, 1);
      // Register 2 is read once, with no retry. Bit 10 (mask 0x0400) set counts as a successful
      // eeprom initialization and leads to readsettings() and the calibrator search.
      mDriver.UpdateItem(mStatusItem);  // read     
      RuntimeValueAttributes readedvalue; //variable is object, so we cant use typecastnig, we have to use read method

      long inic = m100Variables[0].GetInt64(ValueSelection.Actual, out readedvalue, ValueTransformation.Bypass);  //read 
      if ((inic & 0x0400) > 0)
      {
        readsettings();
        TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
        // Setting Text to empty also removes the OK line just appended, so the box starts empty
        // for the port log.
        TbInitialization.Text = "";

        // The port search runs only if at least one of the four range checkboxes is ticked.
        if (Chb1600Ohm.Checked | Chb5000Ohm.Checked | Chb10V.Checked | Chb20mA.Checked)
        {
          // Each entry of ports is tried in turn. An exception from Open, Write or ReadLine, such
          // as a busy port or a 250 ms timeout with no reply, lands in the catch, which closes the
          // port and moves on. A match does not end the loop, so the remaining ports are still
          // probed.
          foreach (string port in ports)
          {
            try
            {
              CalibratorSerialPort.PortName = port;   //port on PC where instrument is connected
              CalibratorSerialPort.BaudRate = 9600;     //baudrate in Instrument

              CalibratorSerialPort.Open();              //open port, PC-Instrument
              CalibratorSerialPort.ReadTimeout = 250;   //timeout


              // *IDN? is the SCPI identification query. The reply line is checked for the expected
              // instrument identifier.
              CalibratorSerialPort.Write("*IDN?\n");        //try communication with instrument
              String readedValueFromCalibrator = CalibratorSerialPort.ReadLine(); //read recieved response

              if (readedValueFromCalibrator.Contains("CALYS10"))
              {
                CalibratorSerialPort.Write("LOC\n");      //too much commands sended to instrument without reading causes program-timeout
                CalibratorSerialPort.Close();             //close serial port

                TbInitialization.AppendText("Calys 10 connected! ("+ port +")\r\n");
                // kalibrujCalys10 is called only after this port has been closed again.
                kalibrujCalys10();

                TbInitialization.AppendText("Initialization finished! \r\n");

              }
              else
              {
                CalibratorSerialPort.Close();                                   //close serial port
              }

            }
            catch
            {
              CalibratorSerialPort.Close();             //close serial port
            }
          }
        }
      }
      else
      {
        // When bit 10 is clear, only the error line is written: settings are not reread and no
        // calibration runs.
        TbInitialization.AppendText("Initialization eeprom: ERROR!\r\n");
      }

      // Both branches reach this line, so reading resumes after either outcome unless an exception
      // escapes from the code above.
      ReadingTimer.Enabled = true;
    }


    #endregion

  }
}
