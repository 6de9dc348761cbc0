/*
 * Loads controller settings from numbered device registers into the form's controls, and writes
 * the device clock. Each loader calls CreateAndRegisterVariables100 with a start register and a
 * count, or CreateAndRegisterVariables for one register. It then calls
 * mDriver.UpdateItem(mStatusItem) and reads raw Int64 values from m100Variables or mStatus,
 * mapping single bits or bytes onto Checked, Enabled and Text. The three SelectedIndexChanged
 * handlers choose loaders by tab index, and for most tabs they clear allowwrite while the loader
 * runs and set it true afterwards. TimeSynchronize stops ReadingTimer, packs minutes, seconds,
 * weekday, hour, day, month and year as decimal digits, and writes them to registers 48 to 51 with
 * SetMaskValue, pausing between writes.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Media;

using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Runtime.Remoting.Messaging;

namespace Caldelio
{
  public partial class Form_id_F020_fw_0112 : Form
  {
    #region functions

    #region loadmodes

    /// <summary>
    /// Loads the set modes.
    /// </summary>
    private void setmodes()
    {
      //allowed modes
      CreateAndRegisterVariables100(45, 1);
      // Every loader here keeps the same order: register the variables, update the item, then read
      // the raw value. The value decoded below comes from m100Variables[0] after this update.
      mDriver.UpdateItem(mStatusItem);
      RuntimeValueAttributes Val_Attr;
      // Quality in Val_Attr is not checked in this method. Each of the low five bits enables one
      // group of mode controls. For 0x05, bits 0x01 and 0x04 are set, so the Day/Comfort and
      // Depression/Economy buttons and their pictures are enabled, while Night/Precomfort, Auto
      // and Party are disabled.
      Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out Val_Attr, ValueTransformation.Raw);

      // Bit 0x01 covers the Day and Comfort radio buttons and five picture boxes. Both branches
      // list the same controls, so a control added to one branch also needs to go in the other.
      if ((value & 0x01) > 0)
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

      if ((value & 0x02) > 0)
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

      if ((value & 0x04) > 0)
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

      if ((value & 0x08) > 0)
      {
        Rb_PresenceMode_SET_Auto.Enabled = true;
        pictureBox8.Enabled = true;
      }
      else
      {
        Rb_PresenceMode_SET_Auto.Enabled = false;
        pictureBox8.Enabled = false;
      }

      // Bits above 0x10 are never tested, so they have no effect on the Enabled states.
      if ((value & 0x10) > 0)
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
      //current mode
      CreateAndRegisterVariables100(22, 1);
      mDriver.UpdateItem(mStatusItem);
      // Register 22 uses the same bit layout as register 45, but it is decoded into Checked
      // instead of Enabled. A mode can therefore show as current while its button is disabled.
      value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out Val_Attr, ValueTransformation.Raw);

      // Both buttons of a pair take their state from the same bit. When several bits are set, each
      // matching button gets Checked set to true in the order of these tests.
      if ((value & 0x01) > 0)
      {
        Rb_PresenceMode_SET_Comfort.Checked = true;
        Rb_PresenceMode_SET_Day.Checked = true;
      }
      else
      {
        Rb_PresenceMode_SET_Comfort.Checked = false;
        Rb_PresenceMode_SET_Day.Checked = false;
      }

      if ((value & 0x02) > 0)
      {
        Rb_PresenceMode_SET_Precomfort.Checked = true;
        Rb_PresenceMode_SET_Night.Checked = true;
      }
      else
      {
        Rb_PresenceMode_SET_Precomfort.Checked = false;
        Rb_PresenceMode_SET_Night.Checked = false;
      }

      if ((value & 0x04) > 0)
      {
        Rb_PresenceMode_SET_Economy.Checked = true;
        Rb_PresenceMode_SET_Depression.Checked = true;
      }
      else
      {
        Rb_PresenceMode_SET_Economy.Checked = false;
        Rb_PresenceMode_SET_Depression.Checked = false;
      }

      if ((value & 0x08) > 0)
      {
        Rb_PresenceMode_SET_Auto.Checked = true;
      }
      else
      {
        Rb_PresenceMode_SET_Auto.Checked = false;
      }

      if ((value & 0x10) > 0)
      {
        Rb_PresenceMode_SET_Party.Checked = true;
      }
      else
      {
        Rb_PresenceMode_SET_Party.Checked = false;
      }

    }

    /// <summary>
    /// Loads the allowed modes settings.
    /// </summary>
    private void allowedmodes()
    {
      //allowed modes
      CreateAndRegisterVariables100(45, 1);
      mDriver.UpdateItem(mStatusItem);
      RuntimeValueAttributes Val_Attr;
      // This is the same register 45 that setmodes uses for enabling, shown here as check boxes.
      // For 0x12, only Night/Precomfort and Party are checked and the other boxes are cleared.
      Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out Val_Attr, ValueTransformation.Raw);

      if ((value & 0x01) > 0)
      {
        Chb_PresenceMode_Allowed_Comfort.Checked = true;
        Chb_PresenceMode_Allowed_Day.Checked = true;
      }
      else
      {
        Chb_PresenceMode_Allowed_Comfort.Checked = false;
        Chb_PresenceMode_Allowed_Day.Checked = false;
      }

      if ((value & 0x02) > 0)
      {
        Chb_PresenceMode_Allowed_Night.Checked = true;
        Chb_PresenceMode_Allowed_Precomfort.Checked = true;
      }
      else
      {
        Chb_PresenceMode_Allowed_Night.Checked = false;
        Chb_PresenceMode_Allowed_Precomfort.Checked = false;
      }

      if ((value & 0x04) > 0)
      {
        Chb_PresenceMode_Allowed_Depression.Checked = true;
        Chb_PresenceMode_Allowed_Economy.Checked = true;
      }
      else
      {
        Chb_PresenceMode_Allowed_Depression.Checked = false;
        Chb_PresenceMode_Allowed_Economy.Checked = false;
      }

      if ((value & 0x08) > 0)
      {
        Chb_PresenceMode_Allowed_Auto.Checked = true;
      }
      else
      {
        Chb_PresenceMode_Allowed_Auto.Checked = false;
      }

      if ((value & 0x10) > 0)
      {
        Chb_PresenceMode_Allowed_Party.Checked = true;
      }
      else
      {
        Chb_PresenceMode_Allowed_Party.Checked = false;
      }

    }

    /// <summary>
    /// Loads the allowed operations modes.
    /// </summary>
    private void allowedoperationsmodes()
    {
      /////allowed operations for edit modes
      CreateAndRegisterVariables100(44, 1);
      mDriver.UpdateItem(mStatusItem);
      RuntimeValueAttributes Val_Attr;

      // Register 44 holds eleven flags, bits 0x01 to 0x400, and each maps to one edit-mode check
      // box. For example, 0x181 checks TempCorrection, Time and PresenceMode and clears the other
      // eight.
      Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out Val_Attr, ValueTransformation.Raw);

      if ((value & 0x01) > 0)
      {
        Chb_EditModes_TempCorrection.Checked = true;
      }
      else
      {
        Chb_EditModes_TempCorrection.Checked = false;
      }

      if ((value & 0x02) > 0)
      {
        Chb_EditModes_DayTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_DayTemp.Checked = false;
      }

      if ((value & 0x04) > 0)
      {
        Chb_EditModes_NightTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_NightTemp.Checked = false;
      }

      if ((value & 0x08) > 0)
      {
        Chb_EditModes_DepressTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_DepressTemp.Checked = false;
      }

      if ((value & 0x10) > 0)
      {
        Chb_EditModes_CoolingDayTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_CoolingDayTemp.Checked = false;
      }

      if ((value & 0x20) > 0)
      {
        Chb_EditModes_CoolingNightTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_CoolingNightTemp.Checked = false;
      }

      if ((value & 0x40) > 0)
      {
        Chb_EditModes_CoolingDepressTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_CoolingDepressTemp.Checked = false;
      }

      if ((value & 0x80) > 0)
      {
        Chb_EditModes_Time.Checked = true;
      }
      else
      {
        Chb_EditModes_Time.Checked = false;
      }

      if ((value & 0x100) > 0)
      {
        Chb_EditModes_PresenceMode.Checked = true;
      }
      else
      {
        Chb_EditModes_PresenceMode.Checked = false;
      }

      if ((value & 0x200) > 0)
      {
        Chb_EditModes_FanMode.Checked = true;
      }
      else
      {
        Chb_EditModes_FanMode.Checked = false;
      }

      if ((value & 0x400) > 0)
      {
        Chb_EditModes_TimeProgram.Checked = true;
      }
      else
      {
        Chb_EditModes_TimeProgram.Checked = false;
      }
    }

    /// <summary>
    /// Loads the presencemode.
    /// </summary>
    private void presencemode()
    {
      // The caller's allowwrite is saved and restored at the end. When a handler has already
      // cleared it, the flag is still false on return.
      bool previousAllowWrite = allowwrite;
      allowwrite = false;
      //presence mode 
      CreateAndRegisterVariables100(25, 1);
      mDriver.UpdateItem(mStatusItem);
      RuntimeValueAttributes Val_Attr;

      Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out Val_Attr, ValueTransformation.Raw);

      // Bit 0x01 of register 25 decides which pair of group boxes is usable. Set enables
      // groupBox10 and groupBox13 and disables 9 and 12; clear does the reverse. regulatorsett
      // reads the same bit as the Residential/Hotel choice.
      if ((value & 0x01) > 0)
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
    /// Loads the inputs parameters.
    /// </summary>
    private void inputss()
    {
      //digital inputs
      CreateAndRegisterVariables100(25, 1);
      mDriver.UpdateItem(mStatusItem);
      RuntimeValueAttributes Val_Attr;

      // This reads register 25 again, using its second byte. Bits 0x100 and 0x200 give regulation
      // enable for DI1 and DI2, and bits 0x400 and 0x800 give their normal state. For 0x0500, DI1
      // shows enabled and normally open, while DI2 shows disabled and normally close.
      Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out Val_Attr, ValueTransformation.Raw);

      if ((value & 0x100) > 0)
      {
        Cb_Inputs_DI1_regulation.Text = "Regulation enable";
      }
      else
      {
        Cb_Inputs_DI1_regulation.Text = "Regulation disable";

      }

      if ((value & 0x200) > 0)
      {
        Cb_Inputs_DI2_regulation.Text = "Regulation enable";
      }
      else
      {
        Cb_Inputs_DI2_regulation.Text = "Regulation disable";
      }

      if ((value & 0x400) > 0)
      {
        Cb_Inputs_DI1_NormalState.Text = "Normally open";
      }
      else
      {
        Cb_Inputs_DI1_NormalState.Text = "Normally close";
      }

      if ((value & 0x800) > 0)
      {
        Cb_Inputs_DI2_NormalState.Text = "Normally open";
      }
      else
      {
        Cb_Inputs_DI2_NormalState.Text = "Normally close";
      }

      //status
      CreateAndRegisterVariables(37);
      // CreateAndRegisterVariables is followed by reads from mStatus instead of m100Variables, so
      // registers 37 and 30 are both read through mStatus.
      mDriver.UpdateItem(mStatusItem);
      value = ((CommunicationVariable)mStatus).GetInt64(0, out Val_Attr, ValueTransformation.Raw);

      // Bits 0x01 and 0x02 of register 37 give the latched level of DI1 and DI2. The paired == 0
      // and > 0 tests mean exactly one Log text is written for each input.
      if ((value & 0x01) == 0)
      {
        Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
      }

      if ((value & 0x01) > 0)
      {
        Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
      }

      if ((value & 0x02) == 0)
      {
        Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
      }

      if ((value & 0x02) > 0)
      {
        Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
      }

      // Order matters here: register 30 is read after 37. When its bit for an input is clear,
      // "Disabled" replaces the Log text just written and the clear button is switched off. With
      // 37 = 0x03 and 30 = 0x01, DI1 shows Log(1) with its clear button on, and DI2 shows Disabled
      // with its button off.
      CreateAndRegisterVariables(30);
      mDriver.UpdateItem(mStatusItem);
      value = ((CommunicationVariable)mStatus).GetInt64(0, out Val_Attr, ValueTransformation.Raw);

      if ((value & 0x01) == 0)
      {
        Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
        Bt_Digital_LatchDI1Clear.Enabled = false;
      }
      else
      {
        Bt_Digital_LatchDI1Clear.Enabled = true;
      }

      if ((value & 0x02) == 0)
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
    /// Loads the regulator sett.
    /// </summary>
    private void regulatorsett()
    {
      double ReadData;
      //phynical settings
      CreateAndRegisterVariables100(25, 4);
      // This reads four consecutive variables starting at 25. Index 0 holds the mode and fan
      // flags, indexes 1 and 2 feed PBand and Iconst, and index 3 holds more flags plus the slave
      // count.
      mDriver.UpdateItem(mStatusItem);
      RuntimeValueAttributes Val_Attr;
      Int64 value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out Val_Attr, ValueTransformation.Raw);
      // Only the first value's quality is checked. On Bad, the method shows a message and returns
      // before touching any control, so the tab keeps its previous contents and the later blocks
      // at 36 and 147 are not read.
      if ((Val_Attr.Quality & ValueQuality.Bad) == ValueQuality.Bad)
      {
        MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
        return;
      }

      // For each flag, only the radio button matching the bit's state is set to Checked. The
      // opposite button is not assigned here.
      if ((value & 0x01) > 0)
      {
        Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
      }
      else
      {
        Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
      }
      if ((value & 0x02) > 0)
      {
        Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
      }
      else
      {
        Rb_ControllerSettings_TempCorr_Relative.Checked = true;
      }

      if ((value & 0x04) > 0)
      {
        Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked = true;
      }
      else
      {
        Rb_ControllerSettings_StopFanWhenHeating_Disable.Checked = true;
      }

      if ((value & 0x08) > 0)
      {
        Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked = true;
      }
      else
      {
        Rb_ControllerSettings_StopFanWhenCooling_Disable.Checked = true;
      }

      // Bits 0x30 together give the fan stage count: 00 gives 3, 0x10 gives 2 and 0x20 gives 1. If
      // both bits are set, the 2-stage and then the 1-stage assignment both run, with the 1-stage
      // button last.
      if ((value & 0x30) == 0)
      {
        Rb_ControllerSettings_NumberFanStage_3.Checked = true;
      }
      if ((value & 0x10) > 0)
      {
        Rb_ControllerSettings_NumberFanStage_2.Checked = true;
      }
      if ((value & 0x20) > 0)
      {
        Rb_ControllerSettings_NumberFanStage_1.Checked = true;
      }

      if ((value & 0x40) > 0)
      {
        Rb_ControllerSettings_ValveExercise_On.Checked = true;
      }
      else
      {
        Rb_ControllerSettings_ValveExercise_Off.Checked = true;
      }

      if ((value & 0x80) > 0)
      {
        Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
      }
      else
      {
        Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
      }

      // The values at indexes 1, 2 and 3 get no quality check of their own.
      value = ((CommunicationVariable)m100Variables[1]).GetInt64(0, out Val_Attr, ValueTransformation.Raw);
      // PBand is stored in tenths, so a raw value of 235 is shown as 23.5.
      ReadData = Convert.ToDouble(value) / 10;
      Tb_ControllerSettings_PBand.Text = String.Format("{0:F1}", ReadData);

      value = ((CommunicationVariable)m100Variables[2]).GetInt64(0, out Val_Attr, ValueTransformation.Raw);
      Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", value);

      value = ((CommunicationVariable)m100Variables[3]).GetInt64(0, out Val_Attr, ValueTransformation.Raw);

      if ((value & 0x01) > 0)
      {
        Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
      }
      else
      {
        Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;
      }

      if ((value & 0x02) > 0)
      {
        Rb_ControllerSettings_Slave_Enable.Checked = true;
        // When slave is enabled, the slave count box is disabled; it can only be edited with slave
        // off.
        Tb_ControllerSettings_NumberOfSlave.Enabled = false;
      }
      else
      {
        Rb_ControllerSettings_Slave_Disable.Checked = true;
        Tb_ControllerSettings_NumberOfSlave.Enabled = true;
      }

      if ((value & 0x04) > 0)
      {
        Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
      }
      else
      {
        Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;
      }

      if ((value & 0x08) > 0)
      {
        Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
      }
      else
      {
        Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;
      }

      if ((value & 0x10) > 0)
      {
        Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
      }
      else
      {
        Rb_ControllerSettings_RegulationType_PI.Checked = true;
      }

      if ((value & 0x20) > 0)
      {
        Rb_ControllerSettings_ValvePolarityDO2_NO.Checked = true;
      }
      else
      {
        Rb_ControllerSettings_ValvePolarityDO2_NC.Checked = true;
      }

      if ((value & 0x40) > 0)
      {
        Rb_SettingsStates_InputLevel_Physical.Checked = true;
      }
      else
      {
        Rb_SettingsStates_InputLevel_Logical.Checked = true;
      }

      if ((value & 0x80) > 0)
      {
        Rb_ControllerType_FancoilType_4pipe.Checked = true;
      }
      else
      {
        Rb_ControllerType_FancoilType_2pipe.Checked = true;
      }

      // The slave count is the high byte of the fourth value. For example, 0x0380 shows 3 slaves
      // and also sets the 4-pipe fancoil bit 0x80.
      Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((value & 0xff00) >> 8);

      //time
      CreateAndRegisterVariables100(36, 8);
      // Eight variables from 36 are registered here, and the four from 25 are no longer read.
      // Index 3 of this set is never read.
      mDriver.UpdateItem(mStatusItem);
      value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out Val_Attr, ValueTransformation.Raw);
      // Casting to Int16 keeps the low 16 bits as a signed number, so negative corrections keep
      // their sign. Raw 0xFF9C becomes -100 and is shown as -1.00.
      Int64 v1 = (Int16)value;
      ReadData = Convert.ToDouble(v1) / 100;
      Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", ReadData);

      value = ((CommunicationVariable)m100Variables[1]).GetInt64(0, out Val_Attr, ValueTransformation.Raw);
      // Only the high byte is shown, so raw 0x0F2A displays 15 and the low byte is ignored.
      Tb_ControllerSettings_PresenceOffDelay.Text = Convert.ToString((value & 0xff00) >> 8);

      value = ((CommunicationVariable)m100Variables[2]).GetInt64(0, out Val_Attr, ValueTransformation.Raw);
      Int64 v2 = value;
      // One value carries two settings. For raw 0x0A32, the low byte 50 gives a temperature step
      // of 0.50 and the high byte 10 gives a time schedule step of 10.
      ReadData = Convert.ToDouble(v2 & 0xff) / 100;
      Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", ReadData);

      Int64 v3 = value;
      ReadData = Convert.ToDouble((v3 & 0xff00) >> 8);
      Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", ReadData);

      value = ((CommunicationVariable)m100Variables[4]).GetInt64(0, out Val_Attr, ValueTransformation.Raw);
      // All five show-mode boxes are cleared first. After that, only the set bits among 0x01 to
      // 0x10 check boxes again.
      Chb_ControllerSettings_ShowMode_Temp.Checked = false;
      Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
      Chb_ControllerSettings_ShowMode_Time.Checked = false;
      Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
      Chb_ControllerSettings_ShowMode_Humidity.Checked = false;

      if ((value & 0x01) > 0)
      {
        Chb_ControllerSettings_ShowMode_Temp.Checked = true;
      }
      if ((value & 0x02) > 0)
      {
        Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
      }
      if ((value & 0x04) > 0)
      {
        Chb_ControllerSettings_ShowMode_Time.Checked = true;
      }
      if ((value & 0x08) > 0)
      {
        Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;
      }
      if ((value & 0x10) > 0)
      {
        Chb_ControllerSettings_ShowMode_Humidity.Checked = true;
      }

      Int64 v4 = value;
      // The high byte is multiplied by 10, so 0x0300 shows a fan start delay of 30.
      ReadData = Convert.ToDouble((v4 & 0xff00) >> 8) * 10;
      Tb_ControllerSettings_FanStartDelay.Text = String.Format("{0:F0}", ReadData);

      value = ((CommunicationVariable)m100Variables[5]).GetInt64(0, out Val_Attr, ValueTransformation.Raw);

      Int64 v5 = value;
      // The low byte is in tenths and is printed with one decimal. The high byte is the edit
      // return time as stored.
      ReadData = Convert.ToDouble(v5 & 0xff) / 10;
      Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", ReadData);

      Int64 v6 = value;
      ReadData = Convert.ToDouble((v6 & 0xff00) >> 8);
      Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", ReadData);

      value = ((CommunicationVariable)m100Variables[6]).GetInt64(0, out Val_Attr, ValueTransformation.Raw);

      // The low byte selects the quick edit mode. Values other than 0, 1 and 2 check none of the
      // three buttons, so the earlier selection stays.
      if ((value & 0xff) == 0)
      {
        Rb_ControllerSettings_QuickEditMode_None.Checked = true;
      }
      if ((value & 0xff) == 1)
      {
        Rb_ControllerSettings_QuickEditMode_Presence.Checked = true;
      }
      if ((value & 0xff) == 2)
      {
        Rb_ControllerSettings_QuickEditMode_Fan.Checked = true;
      }

      // The high byte is shown unscaled as the change-over period.
      Int64 v7 = value;
      ReadData = Convert.ToDouble((v7 & 0xff00) >> 8);
      Tb_ControllerSettings_ChangeOverPeriod.Text = String.Format("{0:F0}", ReadData);

      value = ((CommunicationVariable)m100Variables[7]).GetInt64(0, out Val_Attr, ValueTransformation.Raw);

      Int64 v8 = value;
      ReadData = Convert.ToDouble(v8 & 0xff) / 10;
      Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", ReadData);

      Int64 v9 = value;
      // Both push times are in tenths. Raw 0x3214 gives a long push of 2.0 from the low byte 20
      // and a super long push of 5.0 from the high byte 50.
      ReadData = Convert.ToDouble((v9 & 0xff00) >> 8) / 10;
      Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", ReadData);

      // A single variable at 147 holds the regulation flags; it is registered and updated after
      // the block at 36.
      CreateAndRegisterVariables100(147, 1);
      mDriver.UpdateItem(mStatusItem);

      value = ((CommunicationVariable)m100Variables[0]).GetInt64(0, out Val_Attr, ValueTransformation.Raw);

      // Bits 0x01, 0x02 and 0x04 are assigned directly as booleans. For example, 0x05 checks split
      // AO1 and external temperature and clears split AO2.
      Chb_ControllerSettings_Regulation_SplitAO1.Checked = (value & 0x01) > 0;
      Chb_ControllerSettings_Regulation_SplitAO2.Checked = (value & 0x02) > 0;
      Chb_ControllerSettings_Regulation_ExternalTemp.Checked = (value & 0x04) > 0;
    }

    /// <summary>
    /// Changed on TabControl input, sets the parameters.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The tab index selects the loaders. Index 0 runs presencemode, allowedmodes and setmodes in
      // that order with allowwrite false, and indexes above 8 load nothing.
      if (tabControl1.SelectedIndex == 0)
      {
        allowwrite = false;
        presencemode();

        allowedmodes();

        setmodes();
        allowwrite = true;
      }
      if (tabControl1.SelectedIndex == 1)
      {
        allowwrite = false;
        allowedoperationsmodes();

        allowwrite = true;
      }
      // Index 2 calls temperature without clearing allowwrite around it, and it does not set
      // allowwrite afterwards either.
      if (tabControl1.SelectedIndex == 2)
      {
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
      if (tabControl1.SelectedIndex == 7)
      {
        allowwrite = false;
        regulatorsett();

        allowwrite = true;
      }
      // Index 8 loads through the same regulatorsett as index 7.
      if (tabControl1.SelectedIndex == 8)
      {
        allowwrite = false;
        regulatorsett();

        allowwrite = true;
      }

    }

    /// <summary>
    /// Changed on TabControl presence, sets the parameters.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Each inner presence tab reloads only its own part: index 0 the allowed check boxes, index
      // 1 the enabled and current modes.
      if (tabControl2.SelectedIndex == 0)
      {
        allowwrite = false;
        allowedmodes();

        allowwrite = true;
      }
      if (tabControl2.SelectedIndex == 1)
      {
        allowwrite = false;
        setmodes();
        allowwrite = true;
      }
    }

    /// <summary>
    /// Changed on TabControl fan mode, sets the parameters.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Both inner fan tabs reload everything through fanmode.
      if (tabControl3.SelectedIndex == 0)
      {
        allowwrite = false;
        fanmode();

        allowwrite = true;
      }
      if (tabControl3.SelectedIndex == 1)
      {
        allowwrite = false;
        fanmode();

        allowwrite = true;
      }
    }

    #endregion

    #region time
    /// <summary>
    /// Time synchronization.
    /// </summary>
    private void TimeSynchronize()
    {
      //disable butons
      BtSynchronize.Enabled = false;
      ReadingTimer.Enabled = false;
      // Refresh repaints the form at once, so the disabled button is drawn before this thread
      // blocks in the Thread.Sleep calls below.
      this.Refresh();
      // A FormatException or OverflowException from Convert.ToInt16 stops the sequence where it
      // happens. Registers already written keep their new values.
      try
      {

      //if checkbox synchronize with pc time is checked
      if (ChbSynchronizePCTime.Checked == true)
      {
        //odreduje den po cenu do korektnim zapise
        if (DateTime.Now.DayOfWeek.ToString() == "Monday")
        {
          // DayOfWeek.ToString returns the English enum name whatever the culture. Monday maps to
          // 1 through Sunday to 7, and den holds the weekday for the register 49 write.
          den = 1;
        }
        else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday")
        {
          den = 2;
        }
        else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday")
        {
          den = 3;
        }
        else if (DateTime.Now.DayOfWeek.ToString() == "Thursday")
        {
          den = 4;
        }
        else if (DateTime.Now.DayOfWeek.ToString() == "Friday")
        {
          den = 5;
        }
        else if (DateTime.Now.DayOfWeek.ToString() == "Saturday")
        {
          den = 6;
        }
        else if (DateTime.Now.DayOfWeek.ToString() == "Sunday")
        {
          den = 7;
        }

        //write data to register 48
        DateTime next = DateTime.Now.AddSeconds(1);
        // The encoded time is one second ahead of now. Each decimal digit takes its own 4 bits, so
        // 34 min 57 s gives (3<<12)+(4<<8)+(5<<4)+7 = 0x3457.
        Int64 value = ((next.Minute / 10) << 12) + ((next.Minute % 10) << 8) + ((next.Second / 10) << 4) +
          (next.Second % 10);
        SetMaskValue(1, 1, 0x2);//change state to write
        SetMaskValue(0xffff, value, 48);
        Thread.Sleep(300);

        //write data to register 49
        value = (den << 8) + (((DateTime.Now.Hour / 10) << 4) + (DateTime.Now.Hour % 10));
        // Register 49 takes the weekday in the high byte and the hour as two digits in the low
        // byte. Wednesday at 14 h gives (3<<8)+(1<<4)+4 = 0x0314.
        SetMaskValue(1, 1, 0x2);//change state to write
        SetMaskValue(0xffff, value, 49);
        Thread.Sleep(300);

        //write data to register 51
        value = (((Convert.ToInt16(DateTime.Now.Year) - 2000) / 10) << 4) + ((Convert.ToInt16(DateTime.Now.Year) - 2000) % 10);
        // Only the year minus 2000 is sent, as two digits in the low byte, so a remainder of 31
        // becomes 0x31. This branch writes 51 before 50.
        SetMaskValue(1, 1, 0x2);//change state to write
        SetMaskValue(0xffff, value, 51);
        Thread.Sleep(300);

        //write data to register 50
        value = (((DateTime.Now.Month) / 10) << 12) + (((DateTime.Now.Month) % 10) << 8) + ((DateTime.Now.Day / 10) << 4) + ((DateTime.Now.Day) % 10);
        // Register 50 holds the month in the high byte and the day of the month in the low byte,
        // each as two digits. Month 7, day 9 gives 0x0709.
        SetMaskValue(1, 1, 0x2);//change state to write
        SetMaskValue(0xffff, value, 50);
        Thread.Sleep(300);
      }
      //if checkbox synchronize with pc time is not checked
      else
      {
        //write data to register 48
        TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
        // One second is added to the typed seconds, and TimeSpan carries any overflow into
        // minutes. For example, 10 min 59 s becomes 11:00 and is encoded as 0x1100.
        Int64 value = ((entered.Minutes / 10) << 12) + ((entered.Minutes % 10) << 8) + ((entered.Seconds / 10) << 4) +
          (entered.Seconds % 10);
        SetMaskValue(1, 1, 0x2);//change state to write
        SetMaskValue(0xffff, value, 48);
        Thread.Sleep(300);

        //odreduje den po cenu do korektnim zapise
        if (CbSynchronizeDay.Text == "Monday")
        {
          // If the combo box text matches none of the seven names, den keeps the value it had
          // before.
          den = 1;
        }
        else if (CbSynchronizeDay.Text == "Tuesday")
        {
          den = 2;
        }
        else if (CbSynchronizeDay.Text == "Wednesday")
        {
          den = 3;
        }
        else if (CbSynchronizeDay.Text == "Thursday")
        {
          den = 4;
        }
        else if (CbSynchronizeDay.Text == "Friday")
        {
          den = 5;
        }
        else if (CbSynchronizeDay.Text == "Saturday")
        {
          den = 6;
        }
        else if (CbSynchronizeDay.Text == "Sunday")
        {
          den = 7;
        }

        //write data to register 49
        value = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) + (Convert.ToInt16(TbSynchronizeHour.Text) % 10));
        // The hour text is parsed once for each digit. The waits in this branch are 500 ms instead
        // of 300 ms.
        SetMaskValue(1, 1, 0x2);//change state to write
        SetMaskValue(0xffff, value, 49);
        Thread.Sleep(500);

        //write data to register 50
        value = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12)
          + ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8)
          + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4)
          + ((Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10));
        // Manual entry writes 50 before 51, the reverse of the PC-time branch.
        SetMaskValue(1, 1, 0x2);//change state to write
        SetMaskValue(0xffff, value, 50);
        Thread.Sleep(500);

        //write data to register 51
        value = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) + ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
        SetMaskValue(1, 1, 0x2);//change state to write
        SetMaskValue(0xffff, value, 51);
        Thread.Sleep(500);
      }
      }
      catch (FormatException)
      {
        // Both parse failures show this message, and the finally block then restores the button
        // and the timer.
        MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
      }
      catch (OverflowException)
      {
        MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
      }
      finally
      {
        //enables buttons
        BtSynchronize.Enabled = true;
        // Reading resumes after the four time registers, also when a write throws.
        ReadingTimer.Enabled = true;
      }

    }
    #endregion

    #endregion
  }
}
