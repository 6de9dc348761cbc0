/*
 * Fills the form's controls from numbered device values whenever a tab is selected. Each reader
 * passes numbers to CreateAndRegisterVariables100 or CreateAndRegisterVariables, calls
 * mDriver.UpdateItem on mStatusItem, and then reads raw 64-bit values from m100Variables or
 * mStatus. It decodes their bits and bytes into Checked, Enabled, Text or SelectedIndex. The three
 * tab-change handlers pick a reader by tab index, and most of them clear allowwrite for the
 * duration of the read. Several readers share a source: 25 is decoded by presencemode, inputss and
 * regulatorsett, and 45 by setmodes and allowedmodes.
 */
namespace Caldelio {
  using ESG.RcWare.SCADA.Runtime.Shared.Data;
  using System;
  using System.Windows.Forms;

  public partial class Form_id_0509_fw_0105 : Form
  {

    private void serialport()
    {
      // Serial port - settings

      CreateAndRegisterVariables100(4, 1);
      mDriver.UpdateItem(this.mStatusItem);

      // The baud rate is not decoded from the device value; it is copied from the CbBaudrate combo
      // box.
      Cb_SerialPortSettings_Baudrate.Text = CbBaudrate.Text;

      RuntimeValueAttributes localattributes;

      // The as cast yields null if slot 0 is not a CommunicationVariable, and the GetInt64 call
      // then throws NullReferenceException. Every decode below works on this integer with bit
      // masks.
      long longValue = (long) (this.m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);

      // Parity

      if ((longValue & 1) > 0)
      {
        Cb_SerialPortSettings_Parity.Text = "Even";                    // 0001 = even parity
      }

      if ((longValue & 16) > 0)
      {
        Cb_SerialPortSettings_Parity.Text = "Mark";                    // 10000 = mark parity
      }

      // This check runs last and tests both parity bits. So "None" replaces any earlier text
      // only when neither parity bit is set. If both bits 1 and 16 are set, "Mark" wins
      // because it is assigned after "Even".
      if ((longValue & 17) == 0)
      {
        Cb_SerialPortSettings_Parity.Text = "None";                     // 0000 = none parity
      }

      // Stop bits

      if ((longValue & 2) > 0)
      {
        // Bit 1 alone decides the stop bits, independent of the parity bits: raw 3 (binary 00011)
        // gives Even and Two, and raw 18 (binary 10010) gives Mark and Two.
        Cb_SerialPortSettings_StopBits.Text = "Two";                    // 0010 = two stop bits
      }

      // This test is the exact complement of the one above, so exactly one stop-bit text is
      // assigned on every call.
      if ((longValue & 2) == 0)
      {
        Cb_SerialPortSettings_StopBits.Text = "One";                     // 0000 = one stop bit
      }

    }



    private void setmodes() // Editable presence mode
    {
        // Value 45 is also read by allowedmodes with the same bit layout; here it drives Enabled
        // rather than Checked. Bit 0 is Day with Comfort, bit 1 Night with Precomfort, bit 2
        // Depression with Economy, bit 3 Auto and bit 4 Party.
        CreateAndRegisterVariables100(45, 1); //zobrazenia
        mDriver.UpdateItem(this.mStatusItem);

        RuntimeValueAttributes localattributes;

        long localValue = (long) (this.m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);

        // Day
        if ((localValue & 1) > 0)
        {
            // A group's radio buttons and picture boxes are always enabled or disabled together.
            // Example: raw 5 (binary 00101) enables the Day and Depression groups and disables
            // Night, Auto and Party.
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
        // Night
        if ((localValue & 2) > 0)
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
        // Depression (Cool)
        if ((localValue & 4) > 0)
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
        // Auto
        if ((localValue & 8) > 0)
        {
            Rb_PresenceMode_SET_Auto.Enabled = true;
            pictureBox8.Enabled = true;
        }
        else
        {
            Rb_PresenceMode_SET_Auto.Enabled = false;
            pictureBox8.Enabled = false;
        }
        // Party
        if ((localValue & 16) > 0)
        {
            Rb_PresenceMode_SET_Party.Enabled = true;
            pictureBox7.Enabled = true;

            // Party also drives pictureBox6 and pictureBox5, which have no radio button of their
            // own in this group.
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

        // Read items values and check checkboxes

        CreateAndRegisterVariables100(22, 1); //predvolby
        // After re-registering, slot 0 of m100Variables refers to value 22 instead of 45. The
        // value 45 result must therefore be fully used before this point, since localValue is
        // overwritten next.
        mDriver.UpdateItem(this.mStatusItem);
        localValue = (long) (this.m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);

        // Day
        if ((localValue & 1) > 0)
        {
            // Both controls of a pair take the same Checked value, and each branch writes it both
            // ways so the controls mirror the current bits. Example: raw 8 checks only Auto and
            // clears Day, Comfort, Night, Precomfort, Depression, Economy and Party.
            Rb_PresenceMode_SET_Comfort.Checked = true;
            Rb_PresenceMode_SET_Day.Checked = true;
        }
        else
        {
            Rb_PresenceMode_SET_Comfort.Checked = false;
            Rb_PresenceMode_SET_Day.Checked = false;
        }
        // Night
        if ((localValue & 2) > 0)
        {
            Rb_PresenceMode_SET_Precomfort.Checked = true;
            Rb_PresenceMode_SET_Night.Checked = true;
        }
        else
        {
            Rb_PresenceMode_SET_Precomfort.Checked = false;
            Rb_PresenceMode_SET_Night.Checked = false;
        }
        // Depression (Cool)
        if ((localValue & 4) > 0)
        {
            Rb_PresenceMode_SET_Economy.Checked = true;
            Rb_PresenceMode_SET_Depression.Checked = true;
        }
        else
        {
            Rb_PresenceMode_SET_Economy.Checked = false;
            Rb_PresenceMode_SET_Depression.Checked = false;
        }
        // Auto
        if ((localValue & 8) > 0)
        {
            Rb_PresenceMode_SET_Auto.Checked = true;
        }
        else
        {
            Rb_PresenceMode_SET_Auto.Checked = false;
        }
        // Party
        if ((localValue & 16) > 0)
        {
            Rb_PresenceMode_SET_Party.Checked = true;
        }
        else
        {
            Rb_PresenceMode_SET_Party.Checked = false;
        }
    }




    /// <summary>
    /// Mirrors the five bits of value 45 into the Allowed checkboxes, using the same bit-to-group
    /// mapping as setmodes.
    /// </summary>
    private void allowedmodes() // Allowed presence mode
    {
        CreateAndRegisterVariables100(45, 1); //zobrazenia
        mDriver.UpdateItem(this.mStatusItem);

        RuntimeValueAttributes localattributes;

        // Read items values and check checkboxes
        long localValue = (long) (this.m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);

        // Day
        if ((localValue & 1) > 0)
        {
            // Raw 18 (binary 10010) checks Night, Precomfort and Party and unchecks the rest.
            // Every checkbox is written in both branches, so no earlier state survives.
            Chb_PresenceMode_Allowed_Comfort.Checked = true;
            Chb_PresenceMode_Allowed_Day.Checked = true;
        }
        else
        {
            Chb_PresenceMode_Allowed_Comfort.Checked = false;
            Chb_PresenceMode_Allowed_Day.Checked = false;
        }
        // Night
        if ((localValue & 2) > 0)
        {
            Chb_PresenceMode_Allowed_Night.Checked = true;
            Chb_PresenceMode_Allowed_Precomfort.Checked = true;
        }
        else
        {
            Chb_PresenceMode_Allowed_Night.Checked = false;
            Chb_PresenceMode_Allowed_Precomfort.Checked = false;
        }
        // Depression (Cool)
        if ((localValue & 4) > 0)
        {
            Chb_PresenceMode_Allowed_Depression.Checked = true;
            Chb_PresenceMode_Allowed_Economy.Checked = true;
        }
        else
        {
            Chb_PresenceMode_Allowed_Depression.Checked = false;
            Chb_PresenceMode_Allowed_Economy.Checked = false;
        }
        // Auto
        if ((localValue & 8) > 0)
        {
            Chb_PresenceMode_Allowed_Auto.Checked = true;
        }
        else
        {
            Chb_PresenceMode_Allowed_Auto.Checked = false;
        }
        // Party
        if ((localValue & 16) > 0)
        {
            Chb_PresenceMode_Allowed_Party.Checked = true;
        }
        else
        {
            Chb_PresenceMode_Allowed_Party.Checked = false;
        }
    }




    /// <summary>
    /// Reads value 44 and maps bits 0 to 10 one to one onto eleven edit-mode checkboxes, from
    /// temperature correction at bit 0 to time program at bit 10; higher bits are ignored.
    /// </summary>
    private void allowedoperationsmodes()
    {
      CreateAndRegisterVariables100(44, 1);
      mDriver.UpdateItem(this.mStatusItem);

      RuntimeValueAttributes localattributes;

      // Read items values and check checkboxes
      long localValue = (long) (this.m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);
      // Temperature Correction
      if ((localValue & 1) > 0)
      {
        // Example: raw 385 (256 + 128 + 1) checks Temperature Correction, Time and Presence Mode
        // and unchecks the other eight.
        Chb_EditModes_TempCorrection.Checked = true;
      }
      else
      {
        Chb_EditModes_TempCorrection.Checked = false;
      }
      // Day Temperature
      if ((localValue & 2) > 0)
      {
        Chb_EditModes_DayTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_DayTemp.Checked = false;
      }
      // Night Temperature
      if ((localValue & 4) > 0)
      {
        Chb_EditModes_NightTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_NightTemp.Checked = false;
      }
      // Depress Temperature
      if ((localValue & 8) > 0)
      {
        Chb_EditModes_DepressTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_DepressTemp.Checked = false;
      }
      // Cooling Day Temperature
      if ((localValue & 16) > 0)
      {
        Chb_EditModes_CoolingDayTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_CoolingDayTemp.Checked = false;
      }
      // Cooling Night Temperature
      if ((localValue & 32) > 0)
      {
        Chb_EditModes_CoolingNightTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_CoolingNightTemp.Checked = false;
      }
      // Cooling Depress Temperature
      if ((localValue & 64) > 0)
      {
        Chb_EditModes_CoolingDepressTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_CoolingDepressTemp.Checked = false;
      }
      // Time
      if ((localValue & 128) > 0)
      {
        Chb_EditModes_Time.Checked = true;
      }
      else
      {
        Chb_EditModes_Time.Checked = false;
      }
      // Presence Mode
      if ((localValue & 256) > 0)
      {
        Chb_EditModes_PresenceMode.Checked = true;
      }
      else
      {
        Chb_EditModes_PresenceMode.Checked = false;
      }
      // Fan Mode
      if ((localValue & 512) > 0)
      {
        Chb_EditModes_FanMode.Checked = true;
      }
      else
      {
        Chb_EditModes_FanMode.Checked = false;
      }
      // Time Program
      if ((localValue & 1024) > 0)
      {
        Chb_EditModes_TimeProgram.Checked = true;
      }
      else
      {
        Chb_EditModes_TimeProgram.Checked = false;
      }
    }




    private void presencemode()
    {
      // The caller's allowwrite value is saved and restored rather than set to true. The Room
      // control tab clears the flag, calls this method, then calls allowedmodes and setmodes, so
      // restoring keeps the flag false until that tab sets it true.
      bool previousAllowWrite = allowwrite;
      allowwrite = false;

      CreateAndRegisterVariables100(25, 1);
      mDriver.UpdateItem(this.mStatusItem);

      RuntimeValueAttributes localattributes;

      long localValue = (long) (this.m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);

      // Enabled

      if ((localValue & 1) > 0)           // 0001 = Disabled
      {
        // Bit 0 of value 25 switches two pairs of group boxes, and within each pair exactly one
        // box is enabled on every call.
        groupBox10.Enabled = true;
        groupBox9.Enabled = false;

        groupBox13.Enabled = true;
        groupBox12.Enabled = false;
      }
      else
      {
        groupBox9.Enabled = true;
        groupBox10.Enabled = false;       // 0000 = Enabled

        groupBox12.Enabled = true;
        groupBox13.Enabled = false;
      }

      allowwrite = previousAllowWrite;
    }



    private void inputss()
    {
      // Value 25 is the same one presencemode and regulatorsett read, but this method uses only
      // bits 8 to 11 of it. Example: raw 0x0500 (1280) gives DI1 Regulation enable, DI2 Regulation
      // disable, DI1 Normally open and DI2 Normally close.
      CreateAndRegisterVariables100(25, 1);
      mDriver.UpdateItem(this.mStatusItem);

      RuntimeValueAttributes localattributes;

      long localValue = (long) (this.m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);

      // DI1 regulation

      if ((localValue & 256) > 0)
      {
        Cb_Inputs_DI1_regulation.Text = "Regulation enable";	   // this bit (256) = 1 means convector is enabled if DI is in "on" state
      }
      else
      {
        Cb_Inputs_DI1_regulation.Text = "Regulation disable";	   // this bit (256) = 0 means convector is disabled if DI is in "on" state
      }

      // DI2 regulation

      if ((localValue & 512) > 0)
      {
        Cb_Inputs_DI2_regulation.Text = "Regulation enable";	   // this bit (512) = 1 means convector is enabled if DI is in "on" state
      }
      else
      {
        Cb_Inputs_DI2_regulation.Text = "Regulation disable";	   // this bit (512) = 0 means convector is disabled if DI is in "on" state
      }

      // DI1 Normal State

      if ((localValue & 1024) > 0)
      {
        Cb_Inputs_DI1_NormalState.Text = "Normally open";				// this bit (1024) is modified physically by DIP switch, 1 = normally open
      }
      else
      {
        Cb_Inputs_DI1_NormalState.Text = "Normally close";			// this bit (1024) is modified physically by DIP switch, 0 = normally close
      }

      // DI2 Normal State

      if ((localValue & 2048) > 0)
      {
        Cb_Inputs_DI2_NormalState.Text = "Normally open";       // this bit (2048) is modified physically by DIP switch, 1 = normally open
      }
      else
      {
        Cb_Inputs_DI2_NormalState.Text = "Normally close";      // this bit (2048) is modified physically by DIP switch, 0 = normally close
      }


      // Digital Latch

      CreateAndRegisterVariables(37);
      // This read goes through CreateAndRegisterVariables and mStatus, not m100Variables, and
      // replaces localValue with value 37.
      mDriver.UpdateItem(this.mStatusItem);

      localValue = (long) (this.mStatus as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);

      // Bits 0 and 1 give the latch text for DI1 and DI2. Each bit is tested both ways, so one of
      // Log(0) or Log(1) is always written.
      if ((localValue & 1) == 0)
      {
        Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";  // 0001 = Log(0)
      }
      if ((localValue & 1) > 0)
      {
        Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";  // 0001 = Log(1)
      }
      if ((localValue & 2) == 0)
      {
        Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";  // 0010 = Log(0)
      }
      if ((localValue & 2) > 0)
      {
        Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";  // 0010 = Log(1)
      }

      // Digital latch enabled

      CreateAndRegisterVariables(30);
      // Value 30 is decoded after value 37, so a cleared enable bit replaces the Log text just
      // written with Disabled, while a set bit keeps the Log text and only enables the clear
      // button. Example: 37 = 1 and 30 = 2 show Disabled for DI1 with its button off, and Log(0)
      // for DI2 with its button on.
      mDriver.UpdateItem(this.mStatusItem);

      localValue = (long) (this.mStatus as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);

      if ((localValue & 1) == 0)
      {
        Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";  // 0001 = Disabled
        Bt_Digital_LatchDI1Clear.Enabled = false;
      }
      else
      {
        Bt_Digital_LatchDI1Clear.Enabled = true;
      }

      if ((localValue & 2) == 0)
      {
        Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";  // 0010 = Disabled
        Bt_Digital_LatchDI2Clear.Enabled = false;
      }
      else
      {
        Bt_Digital_LatchDI2Clear.Enabled = true;
      }
    }



    private void regulatorsett()
    {
      // Slots 0 to 3 are read from this block, and slot 0 holds the same value 25 that
      // presencemode and inputss decode.
      CreateAndRegisterVariables100(25, 4);
      mDriver.UpdateItem(this.mStatusItem);

      RuntimeValueAttributes localattributes;

      // Controller Settings

      long localValue = (long) (this.m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);
      // Only the Bad bit of the first read's quality is tested. On a bad read a message box is
      // shown and the method returns before any control changes; later reads reuse localattributes
      // without a check.
      if ((localattributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
      {
        MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
        return;
      }



      // Presence Mode

      if ((localValue & 1) > 0)
      {
        // Each flag sets Checked true on one button of a pair and never sets false. Clearing the
        // other button therefore depends on how the radio buttons are grouped on the form.
        Rb_ControllerSettings_PresenceMode_Residential.Checked = true;        // 1b = Residential
      }
      else
      {
        Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;              // 0b = Hotel
      }

      // Temperature Correction Mode

      if ((localValue & 2) > 0)
      {
        Rb_ControllerSettings_TempCorr_Absolute.Checked = true;         // 1b = Absolute
      }
      else
      {
        Rb_ControllerSettings_TempCorr_Relative.Checked = true;        // 0b = Relative
      }

      // Stop fan when heating

      if ((localValue & (1 << 2)) > 0)
      {
        // Bits 2, 3, 6 and 7 are written as shifts: 1 << 2 is 4, 1 << 3 is 8, 1 << 6 is 64 and 1
        // << 7 is 128. Bits 4 and 5 of slot 0 are not read.
        Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;         // 1b = Enable stop
      }
      else
      {
        Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;        // 0b = Disable stop
      }

      // Stop fan when cooling

      if ((localValue & (1 << 3)) > 0)
      {
        Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;         // 1b = Enable stop
      }
      else
      {
        Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;        // 0b = Disable stop
      }

      // Valve Exercise

      if ((localValue & (1 << 6)) > 0)
      {
        Rb_ControllerSettings_ValveExercise_On.Checked = true;              // 1b = On
      }
      else
      {
        Rb_ControllerSettings_ValveExercise_Off.Checked = true;             // 0b = Off
      }

      // Valve polarity

      if ((localValue & (1 << 7)) > 0)
      {
        Rb_ControllerSettings_ValvePolarity_NO.Checked = true;          // 1b = NO
      }
      else
      {
        Rb_ControllerSettings_ValvePolarity_NC.Checked = true;          // 0b = NC
      }



      // Proportional band constant

      localValue = (long) (this.m100Variables[1] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);

      // The proportional band is stored in tenths, so raw 25 is shown as 2.5. string.Format uses
      // the current culture, so the decimal separator may be a comma.
      double dblvalue = Convert.ToDouble(localValue) / 10.0;

      this.Tb_ControllerSettings_PBand.Text = string.Format("{0:F1}", dblvalue);

      // Integration constant

      localValue = (long) (this.m100Variables[2] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);

      // The integration constant is shown as the raw integer with no scaling.
      this.Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", localValue);


      // Auto Reset Fan

      localValue = (long) (this.m100Variables[3] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);
      // Slot 3 packs flags in its low byte and the slave count in its high byte. Example: raw
      // 0x0582 sets bits 1 and 7, checking Slave Enable and 4pipe; the other four pairs take their
      // 0 button, and the slave count shows 5.
      if ((localValue & 1) > 0)
      {
        Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;             // 1b = Enable
      }
      else
      {
        Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;            // 0b = Disable
      }

      // Zone mode

      if ((localValue & 2) > 0)
      {
        Rb_ControllerSettings_Slave_Enable.Checked = true;             // 1b = Enable
        // The slave number box is editable only when bit 1 is clear, yet its text is filled from
        // the high byte below in both cases.
        Tb_ControllerSettings_NumberOfSlave.Enabled = false;
      }
      else
      {
        Rb_ControllerSettings_Slave_Disable.Checked = true;            // 0b = Disable
        Tb_ControllerSettings_NumberOfSlave.Enabled = true;
      }

      // DI2 as alarm function

      if ((localValue & 4) > 0)
      {
        Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;             // 1b = Enable
      }
      else
      {
        Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;            // 0b = Disable
      }

      // Reset temperature correction to Zero after "Presence Mode" or "Fan Mode" change

      if ((localValue & 8) > 0)
      {
        Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;             // 1b = Enable
      }
      else
      {
        Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;            // 0b = Disable
      }

      // Settings States - Input Level

      if ((localValue & 64) > 0)
      {
        Rb_SettingsStates_InputLevel_Physical.Checked = true;             // 1b = Physical
      }
      else
      {
        Rb_SettingsStates_InputLevel_Logical.Checked = true;            // 0b = Logical
      }


      // Type of Fan Coil

      if ((localValue & 128) > 0)
      {
        Rb_ControllerType_FancoilType_4pipe.Checked = true;             // 1b = 4pipe
      }
      else
      {
        Rb_ControllerType_FancoilType_2pipe.Checked = true;            // 0b = 2pipe
      }
      // Masking with 0xFF00 and shifting by 8 keeps bits 8 to 15; the byte pairs read below use
      // the same extraction.
      this.Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((localValue & 0xFF00) >> 8);				// HByte - Slave devices number




      // Correction sensor sett

      CreateAndRegisterVariables100(36, 8);
      // A second block is registered with 8 slots, and m100Variables[0] to [7] now refer to it, so
      // no slot of the first block is read after this.
      mDriver.UpdateItem(this.mStatusItem);

      localValue = (long) (this.m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);

      // The cast keeps the low 16 bits and reads them as a two's-complement signed value, so
      // negative corrections survive: raw 65486 (0xFFCE) becomes -50 and is shown as -0.50.
      short S_localValue = (short) localValue;                                                                        // Convert to the signed SHORT value
      dblvalue = Convert.ToDouble(S_localValue) / 100.0;

      this.Tb_ControllerSettings_TempSensorCorr.Text = string.Format("{0:F2}", dblvalue);


      // Presence off delay

      localValue = (long) (this.m100Variables[1] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);
      // Only the high byte is used, and the low byte of this slot is not shown: raw 0x0F00 shows
      // 15.
      Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((localValue & 0xFF00) >> 8);	// HByte – OFF delay


      // Temperature step

      localValue = (long) (this.m100Variables[2] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);
      // Only the low byte is used, in hundredths: raw 50 is shown as 0.50.
      dblvalue = Convert.ToDouble(localValue & 0x00FF) / 100.0;

      this.Tb_ControllerSettings_TemperatureStep.Text = string.Format("{0:F2}", dblvalue);


      // Fan Minimum Value
      localValue = (long) (this.m100Variables[3] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);           // 0 - 100%
      S_localValue = (short) localValue;                                                                        // Convert to the signed SHORT value
      dblvalue = Convert.ToDouble(S_localValue) / 100.0;
      TbFanMinimum.Text = string.Format("{0:F2}", dblvalue);


      // The time schedule step comes from the high byte of the same slot 3 value, unscaled: a high
      // byte of 0x0A shows 10.
      dblvalue = Convert.ToDouble((localValue & 0xFF00) >> 8);
      this.Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", dblvalue);	// HByte – Step


      // Show mode
      localValue = (long) (this.m100Variables[4] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);

      // All five show-mode boxes are cleared first because the tests below only ever set true, so
      // only bits present in this value end up checked. Example: low byte 0x05 checks Temp and
      // Time.
      this.Chb_ControllerSettings_ShowMode_Temp.Checked = false;
      this.Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
      this.Chb_ControllerSettings_ShowMode_Time.Checked = false;
      this.Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
      this.Chb_ControllerSettings_ShowMode_RH.Checked = false;


      if ((localValue & 1) > 0)
      {
        Chb_ControllerSettings_ShowMode_Temp.Checked = true;
      }

      if ((localValue & 2) > 0)
      {
        Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
      }

      if ((localValue & 4) > 0)
      {
        Chb_ControllerSettings_ShowMode_Time.Checked = true;
      }

      if ((localValue & 8) > 0)
      {
        Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
      }

      if ((localValue & 16) > 0)
      {
        Chb_ControllerSettings_ShowMode_RH.Checked = true;
      }

      // The high byte is multiplied by 10 before display: 3 becomes 30.
      dblvalue = Convert.ToDouble((localValue & 0xFF00) >> 8);
      dblvalue *= 10;
      this.Tb_ControllerSettings_FanStartDelay.Text = string.Format("{0:F0}", dblvalue);


      // Clock Mode – Show Time

      localValue = (long) (this.m100Variables[5] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);
      // The low byte is in tenths of a second, shown with one decimal: raw 25 is 2.5.
      dblvalue = Convert.ToDouble(localValue & 0xFF);                               // 10. parameter --> seconds
      dblvalue = dblvalue / 10.0;
      this.Tb_ControllerSettings_ShowTime.Text = string.Format("{0:F1}", dblvalue);

      // The high byte is shown unscaled, unlike the low byte above.
      dblvalue = Convert.ToDouble((localValue & 0xFF00) >> 8);
      this.Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", dblvalue); // HByte - Delay before return


      // Quick Edit Mode

      localValue = (long) (this.m100Variables[6] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);
      // Only low-byte values 0, 1 and 2 select a button. Any other value leaves all three Quick
      // Edit buttons as they were.
      if ((localValue & 0xFF) == 0)
      {
        Rb_ControllerSettings_QuickEditMode_None.Checked = true;
      }
      if ((localValue & 0xFF) == 1)
      {
        Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
      }
      if ((localValue & 0xFF) == 2)
      {
        Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
      }

      // Changeover period

      localValue = (long) (this.m100Variables[6] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);
      // The changeover period lives in the high byte of the same slot 6 value that gave the Quick
      // Edit mode.
      dblvalue = Convert.ToDouble((localValue & 0xFF00) >> 8);                            // Changeover period
      this.Tb_ControllerSettings_ChangeOverPeriod.Text = string.Format("{0:F0}", dblvalue);

      // Long push time

      localValue = (long) (this.m100Variables[7] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);
      // Slot 7 holds two push times, each in tenths. Example: raw 0x1E0F has 15 in the low byte,
      // shown as 1.5, and 30 in the high byte, shown as 3.0.
      dblvalue = Convert.ToDouble(localValue & 0x00FF) / 10.0;                            // Long push time

      this.Tb_ControllerSettings_LongPushTime.Text = string.Format("{0:F1}", dblvalue);

      // Super Long push time
      dblvalue = Convert.ToDouble((localValue & 0xFF00) >> 8);
      // dblvalue is a double, so dividing by the integer 10 is still floating-point division.
      dblvalue = dblvalue / 10;
      this.Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", dblvalue);
    }






    /// <summary>
    /// Reads value 141 as a signed 16-bit humidity correction in hundredths, the same decoding as
    /// the temperature sensor correction: raw 65436 becomes -100 and is shown as -1.00.
    /// </summary>
    private void RHsett()
    {

      CreateAndRegisterVariables100(141, 1);
      mDriver.UpdateItem(this.mStatusItem);

      RuntimeValueAttributes localattributes;

      // Humidity sensor corr sett
      long localValue = (long) (this.m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Value, out localattributes, ValueTransformation.Raw);

      short S_localValue = (short) localValue;                                                                        // Convert to the signed SHORT value
      double dblvalue = Convert.ToDouble(S_localValue) / 100.0;
      this.TbRHCorr.Text = string.Format("{0:F2}", dblvalue);
    }





    /// <summary>
    /// Reads values 142 to 145 one at a time through CreateAndRegisterVariables and mStatus. Value
    /// 142 supplies four flag bits as combo box indexes, 143 and 144 supply byte pairs for LCD and
    /// knob intensity, and 145 supplies the two afterglow values.
    /// </summary>
    private void readBacklight()
    {

      // Selection register Hiword

      CreateAndRegisterVariables(142);
      mDriver.UpdateItem(this.mStatusItem);
      // The attributes go into the attributes field rather than a local, and no quality test is
      // made on them in this method.
      long localValue = (long) (this.mStatus as CommunicationVariable).GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Raw);

      // Backlight Mode
      if ((localValue & 1) > 0)
      {
        // SelectedIndex is 1 when the bit is set and 0 when clear, so each of the four combo boxes
        // needs at least two items, or WinForms throws ArgumentOutOfRangeException. Example: raw 5
        // selects index 1 for Mode and Knob and index 0 for LCD and Afterglow.
        this.Cb_Backlight_Mode.SelectedIndex = 1;
      }
      else
      {
        this.Cb_Backlight_Mode.SelectedIndex = 0;
      }

      // Background Intensity LCD

      if ((localValue & 2) > 0)
      {
        this.Cb_Backlight_LCD.SelectedIndex = 1;
      }
      else
      {
        this.Cb_Backlight_LCD.SelectedIndex = 0;
      }

      // Background Intensity Knob

      if ((localValue & 4) > 0)
      {
        this.Cb_Backlight_Knob.SelectedIndex = 1;
      }
      else
      {
        this.Cb_Backlight_Knob.SelectedIndex = 0;
      }

      // Afterglow Enable

      if ((localValue & 8) > 0)
      {
        this.Cb_Backlight_Afterglow.SelectedIndex = 1;
      }
      else
      {
        this.Cb_Backlight_Afterglow.SelectedIndex = 0;
      }


      // Intensity LCD

      CreateAndRegisterVariables(143);
      mDriver.UpdateItem(this.mStatusItem);
      localValue = (long) (this.mStatus as CommunicationVariable).GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Raw);

      // The low byte goes to the Hight box and the high byte to the Low box: raw 0x1464 shows 100
      // and 20.
      double dblvalue = Convert.ToDouble(localValue & 0x00FF);
      this.Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", dblvalue);
      dblvalue = Convert.ToDouble((localValue & 0xFF00) >> 8);
      this.Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", dblvalue);

      // Intensity KNOB

      CreateAndRegisterVariables(144);
      mDriver.UpdateItem(this.mStatusItem);
      localValue = (long) (this.mStatus as CommunicationVariable).GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Raw);

      dblvalue = Convert.ToDouble(localValue & 0x00FF);
      this.Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", dblvalue);
      dblvalue = Convert.ToDouble((localValue & 0xFF00) >> 8);
      this.Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", dblvalue);

      // Afterglow time


      CreateAndRegisterVariables(145);
      mDriver.UpdateItem(this.mStatusItem);
      localValue = (long) (this.mStatus as CommunicationVariable).GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Raw);

      // The low byte is the LCD afterglow and the high byte the knob afterglow, both unscaled.
      dblvalue = Convert.ToDouble(localValue & 0x00FF);
      this.Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", dblvalue);
      dblvalue = Convert.ToDouble((localValue & 0xFF00) >> 8);
      this.Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", dblvalue);

      // The method ends by setting allowwrite true whatever its value was on entry, and the
      // backlight tab calls it without clearing the flag first.
      allowwrite = true;
    }





    /// <summary>
    /// Reloads the selected tab's controls from the device on each main tab change. The checks are
    /// separate ifs, but SelectedIndex holds one value, so at most one branch runs; indexes above
    /// 10 do nothing.
    /// </summary>
    private void tabControl1_SelectedIndexChanged (object sender, EventArgs e)
    {
      if (tabControl1.SelectedIndex == 0)               // Room control 
      {
        // Setting Checked, Text, Enabled or SelectedIndex from code can raise the controls' change
        // events, so allowwrite stays false for the whole load and becomes true only after it.
        allowwrite = false;

        presencemode();
        allowedmodes();
        setmodes();

        allowwrite = true;
      }
      if (tabControl1.SelectedIndex == 1)               // Operation mode 
      {
        allowwrite = false;

        allowedoperationsmodes();

        allowwrite = true;
      }
      if (tabControl1.SelectedIndex == 2)               // Thermostat settings
      {
        // This branch calls temperature without touching allowwrite.
        temperature();
      }

      if(tabControl1.SelectedIndex == 3)               // Inputs
      {
          allowwrite = false;

          inputss();

          allowwrite = true;
      }

      if(tabControl1.SelectedIndex == 4)               // Outputs
      {
          allowwrite = false;

          outputs();

          allowwrite = true;
      }

      if(tabControl1.SelectedIndex == 5)               // Serial Port
      {
        allowwrite = false;

        serialport();

        allowwrite = true;
      }

      if(tabControl1.SelectedIndex == 6)             // FAN mode
      {
        allowwrite = false;

        fanmode();

        allowwrite = true;
      }

      // Tabs 7 and 8 both load through regulatorsett, so either tab refreshes the full controller
      // block, including its bad-read message.
      if(tabControl1.SelectedIndex == 7)
      {
        allowwrite = false;

        regulatorsett();

        allowwrite = true;
      }

      if(tabControl1.SelectedIndex == 8)
      {
          allowwrite = false;

          regulatorsett();

          allowwrite = true;
      }

      if(tabControl1.SelectedIndex == 9)              // humidity corr register
      {

          allowwrite = false;

          RHsett();

          allowwrite = true;
      }

      if(tabControl1.SelectedIndex == 10)              // backlight register
      {

          readBacklight();

      }
    }

    /// <summary>
    /// Index 0 loads only the Allowed checkboxes from value 45. Index 1 loads the enabled and
    /// checked state of the Settings radio buttons through setmodes.
    /// </summary>
    private void tabControl2_SelectedIndexChanged (object sender, EventArgs e)
    {
      if (tabControl2.SelectedIndex == 0)               // Allowed
      {
        allowwrite = false;

        allowedmodes();

        allowwrite = true;
      }
      if (tabControl2.SelectedIndex == 1)               // Settings 
      {
        allowwrite = false;

        setmodes();

        allowwrite = true;
      }
    }


    /// <summary>
    /// Both inner fan tabs call fanmode with allowwrite cleared, so switching between them reloads
    /// the same data either way.
    /// </summary>
    private void tabControl3_SelectedIndexChanged (object sender, EventArgs e)
    {
      if (tabControl3.SelectedIndex == 0)               // Allowed
      {
        allowwrite = false;

        fanmode();

        allowwrite = true;
      }
      if (tabControl3.SelectedIndex == 1)               // Settings 
      {
        allowwrite = false;

        fanmode();

        allowwrite = true;
      }
    }

  }
}
