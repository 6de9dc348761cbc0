/*
 * Reads settings through mDriver and copies them into this form's checkboxes, radio buttons, combo
 * boxes, text boxes and group boxes. Each block is read the same way:
 * CreateAndRegisterVariables100 (or CreateAndRegisterVariables) is called with a start number,
 * mDriver.UpdateItem(mStatusItem) is called, and each value is read as an Int64 process value with
 * no transformation from m100Variables or mStatus. The code then splits each 16-bit word into
 * single-bit flags, bytes or signed tenths. Every read comes right after its own register and
 * update calls, so indexes 0, 1 and 2 always belong to the block just requested.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
	public partial class Form_id_F04F_fw_0106 : Form
	{
    /// <summary>
    /// Fills the Outputs page from three blocks: 9 (manual overrides), 153 (analog output sources)
    /// and 157 (analog output limits). Each block's values are read before the next
    /// CreateAndRegisterVariables100 call.
    /// </summary>
    private void outputs()
    {
      // A count of 2 matches the reads of m100Variables[0] and m100Variables[1] below.
      CreateAndRegisterVariables100(9, 2);
      mDriver.UpdateItem(mStatusItem);
      RuntimeValueAttributes RVA;
      Int64 tmp = m100Variables[0].GetInt64(ValueSelection.ProcessValue, out RVA, ValueTransformation.NoTransformation);
      // Bits 0x0001, 0x0002, 0x0004 and 0x0020 of the first word drive the four manual-override
      // checkboxes; the high byte carries the VAV value.
      if ((tmp & 0x0001) > 0)
      {
        Chb_Outputs_ManualOverVAV.Checked = true;
      }
      else
      {
        Chb_Outputs_ManualOverVAV.Checked = false;
      }
      if ((tmp & 0x0002) > 0)
      {
        Chb_Outputs_ManualOverHeat.Checked = true;
      }
      else
      {
        Chb_Outputs_ManualOverHeat.Checked = false;
      }
      if ((tmp & 0x0004) > 0)
      {
        Chb_Outputs_ManualOverCool.Checked = true;
      }
      else
      {
        Chb_Outputs_ManualOverCool.Checked = false;
      }
      if ((tmp & 0x0020) > 0)
      {
        ChbOutputsManualSWCO.Checked = true;
      }
      else
      {
        ChbOutputsManualSWCO.Checked = false;
      }
      // The high byte is shifted down and shown as an unsigned decimal number, e.g. tmp = 0x1A23
      // gives 0x1A, shown as "26".
      Cb_Outputs_ManualOverVAV_Value.Text = Convert.ToString((tmp & 0xFF00) >> 8);
      tmp = m100Variables[1].GetInt64(ValueSelection.ProcessValue, out RVA, ValueTransformation.NoTransformation);
      // The second word packs two bytes: the low byte is the heating value and the high byte is
      // the cooling value, e.g. 0x3C14 shows Heat "20" and Cool "60".
      Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(((tmp & 0x00FF) >> 0));
      Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((tmp & 0xFF00) >> 8);


      // Block 153 has two words of source flags for the analog outputs AO1, AO2 and AO3.
      CreateAndRegisterVariables100(153, 2);
      mDriver.UpdateItem(mStatusItem);
      tmp = m100Variables[0].GetInt64(ValueSelection.ProcessValue, out RVA, ValueTransformation.NoTransformation);
      // In the first word, AO1 uses the low byte: 0x01 heating, 0x02 cooling, 0x04 DID heating,
      // 0x08 DID cooling, 0x10 CO2, 0x80 manual.
      if ((tmp & 0x0001) > 0)
      {
        CbAO1Heating.Checked = true;
      }
      else
      {
        CbAO1Heating.Checked = false;
      }
      if ((tmp & 0x0002) > 0)
      {
        CbAO1Cooling.Checked = true;
      }
      else
      {
        CbAO1Cooling.Checked = false;
      }
      if ((tmp & 0x0004) > 0)
      {
        CbAO1DIDHeating.Checked = true;
      }
      else
      {
        CbAO1DIDHeating.Checked = false;
      }
      if ((tmp & 0x0008) > 0)
      {
        CbAO1DIDCooling.Checked = true;
      }
      else
      {
        CbAO1DIDCooling.Checked = false;
      }
      if ((tmp & 0x0010) > 0)
      {
        CbAO1CO2.Checked = true;
      }
      else
      {
        CbAO1CO2.Checked = false;
      }
      if ((tmp & 0x0080) > 0)
      {
        CbAO1Manual.Checked = true;
      }
      else
      {
        CbAO1Manual.Checked = false;
      }
      // AO2 uses the same layout as AO1, moved up by 8 bits into the high byte (0x0100 to 0x1000
      // and 0x8000).
      if ((tmp & 0x0100) > 0)
      {
        CbAO2Heating.Checked = true;
      }
      else
      {
        CbAO2Heating.Checked = false;
      }
      if ((tmp & 0x0200) > 0)
      {
        CbAO2Cooling.Checked = true;
      }
      else
      {
        CbAO2Cooling.Checked = false;
      }
      if ((tmp & 0x0400) > 0)
      {
        CbAO2DIDHeating.Checked = true;
      }
      else
      {
        CbAO2DIDHeating.Checked = false;
      }
      if ((tmp & 0x0800) > 0)
      {
        CbAO2DIDCooling.Checked = true;
      }
      else
      {
        CbAO2DIDCooling.Checked = false;
      }
      if ((tmp & 0x1000) > 0)
      {
        CbAO2CO2.Checked = true;
      }
      else
      {
        CbAO2CO2.Checked = false;
      }
      if ((tmp & 0x8000) > 0)
      {
        CbAO2Manual.Checked = true;
      }
      else
      {
        CbAO2Manual.Checked = false;
      }
      // AO3 uses the low byte of the second word with the same layout as AO1.
      tmp = m100Variables[1].GetInt64(ValueSelection.ProcessValue, out RVA, ValueTransformation.NoTransformation);
      if ((tmp & 0x0001) > 0)
      {
        CbAO3Heating.Checked = true;
      }
      else
      {
        CbAO3Heating.Checked = false;
      }
      if ((tmp & 0x0002) > 0)
      {
        CbAO3Cooling.Checked = true;
      }
      else
      {
        CbAO3Cooling.Checked = false;
      }
      if ((tmp & 0x0004) > 0)
      {
        CbAO3DIDHeating.Checked = true;
      }
      else
      {
        CbAO3DIDHeating.Checked = false;
      }
      if ((tmp & 0x0008) > 0)
      {
        CbAO3DIDCooling.Checked = true;
      }
      else
      {
        CbAO3DIDCooling.Checked = false;
      }
      if ((tmp & 0x0010) > 0)
      {
        CbAO3CO2.Checked = true;
      }
      else
      {
        CbAO3CO2.Checked = false;
      }
      if ((tmp & 0x0080) > 0)
      {
        CbAO3Manual.Checked = true;
      }
      else
      {
        CbAO3Manual.Checked = false;
      }
      // The high byte of that same second word is the DID volume setpoint, shown unsigned, e.g.
      // 0x4B00 gives "75".
      Cb_Outputs_DIDVolumeSetpoint.Text = Convert.ToString((tmp & 0xFF00) >> 8);

      // Block 157 has three words, one per analog output. In each word the low byte is the minimum
      // and the high byte is the maximum, both signed and in tenths.
      CreateAndRegisterVariables100(157, 3);
      mDriver.UpdateItem(mStatusItem);
      tmp = m100Variables[0].GetInt64(ValueSelection.ProcessValue, out RVA, ValueTransformation.NoTransformation);
      // The low byte is taken as 0 to 255 and the SByte cast turns 128 to 255 into negative
      // values. For example, low byte 0xF6 (246) becomes -10, then -1.0 after dividing by 10.
      long txMin = (Int16)tmp & 0x00FF;
      SByte tmp1 = (SByte)txMin;
      double txt1 = (double)tmp1 / 10;
      // "F1" gives one decimal place, and String.Format uses the current culture's decimal
      // separator.
      TbAO1OutputsMin.Text = String.Format("{0:F1}", txt1);
      // The high byte is masked, cast to Int16 and shifted right by 8. For example, 0x8C00 becomes
      // -29696 as Int16 and -116 after the shift, so the text is -11.6. For 0x3200 the result is
      // 50, shown as 5.0.
      long txMax = (Int16)(tmp & 0xFF00) >> 8;
      SByte tmp1max = (SByte)txMax;
      double txt1max = (double)tmp1max / 10;
      TbAO1OutputsMax.Text = String.Format("{0:F1}", txt1max);

      // AO2 limits are decoded exactly like AO1's, from the second word.
      tmp = m100Variables[1].GetInt64(ValueSelection.ProcessValue, out RVA, ValueTransformation.NoTransformation);
      txMin = (Int16)tmp & 0x00FF;
      tmp1 = (SByte)txMin;
      txt1 = (double)tmp1 / 10;
      TbAO2OutputsMin.Text = String.Format("{0:F1}", txt1);
      txMax = (Int16)(tmp & 0xFF00) >> 8;
      tmp1max = (SByte)txMax;
      txt1max = (double)tmp1max / 10;
      TbAO2OutputsMax.Text = String.Format("{0:F1}", txt1max);

      // AO3 limits come from the third word, which is why this block was registered with a count
      // of 3.
      tmp = m100Variables[2].GetInt64(ValueSelection.ProcessValue, out RVA, ValueTransformation.NoTransformation);
      txMin = (Int16)tmp & 0x00FF;
      tmp1 = (SByte)txMin;
      txt1 = (double)tmp1 / 10;
      TbAO3OutputsMin.Text = String.Format("{0:F1}", txt1);
      txMax = (Int16)(tmp & 0xFF00) >> 8;
      tmp1max = (SByte)txMax;
      txt1max = (double)tmp1max / 10;
      TbAO3OutputsMax.Text = String.Format("{0:F1}", txt1max);

    }
    /// <summary>
    /// Sets the parity and stop-bit combo boxes from the single word of block 4.
    /// </summary>
    private void serialport()
    {
      CreateAndRegisterVariables100(4, 1);
      mDriver.UpdateItem(mStatusItem);
      RuntimeValueAttributes RVA;
      Int64 tmp = m100Variables[0].GetInt64(ValueSelection.ProcessValue, out RVA, ValueTransformation.NoTransformation);
      // The checks run in order and the last match wins. A byte with both 0x01 and 0x10 set shows
      // "Mark".
      if ((tmp & 0x0001) > 0)
      {
        Cb_SerialPortSettings_Parity.Text = "Even";
      }
      if ((tmp & 0x0010) > 0)
      {
        Cb_SerialPortSettings_Parity.Text = "Mark";
      }
      // "None" is written only when both parity bits, 0x01 and 0x10, are clear. This makes the
      // three parity checks cover every combination of those two bits.
      if ((tmp & 0x0011) == 0x0000)
      {
        Cb_SerialPortSettings_Parity.Text = "None";
      }
      // Bit 0x02 alone chooses the stop bits, with "Two" when set and "One" when clear, so exactly
      // one of the two branches runs.
      if ((tmp & 0x0002) > 0)
      {
        Cb_SerialPortSettings_StopBits.Text = "Two";
      }
      if ((tmp & 0x0002) == 0x0000)
      {
        Cb_SerialPortSettings_StopBits.Text = "One";
      }

    }

    /// <summary>
    /// Two passes over the presence-mode radio buttons. Block 45 decides which modes are enabled,
    /// together with their picture boxes, and block 22 decides which are checked.
    /// </summary>
    private void setmodes()
    {
      CreateAndRegisterVariables100(45, 1);
      mDriver.UpdateItem(mStatusItem);
      RuntimeValueAttributes RVA;
      Int64 tmp = m100Variables[0].GetInt64(ValueSelection.ProcessValue, out RVA, ValueTransformation.NoTransformation);
      // Each bit covers a pair of modes that share one flag, such as Day and Comfort for 0x0001.
      // Both buttons of a pair are enabled or disabled together.
      if ((tmp & 0x0001) > 0)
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
      if ((tmp & 0x0002) > 0)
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
      if ((tmp & 0x0004) > 0)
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
      if ((tmp & 0x0008) > 0)
      {
        Rb_PresenceMode_SET_Auto.Enabled = true;
        pictureBox8.Enabled = true;
      }
      else
      {
        Rb_PresenceMode_SET_Auto.Enabled = false;
        pictureBox8.Enabled = false;
      }
      if ((tmp & 0x0010) > 0)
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


      // Block 22 uses the same bit layout as block 45, so a mode may be checked here even though
      // block 45 left it disabled.
      CreateAndRegisterVariables100(22, 1);
      mDriver.UpdateItem(mStatusItem);
      tmp = m100Variables[0].GetInt64(ValueSelection.ProcessValue, out RVA, ValueTransformation.NoTransformation);
      // Changing Checked on a RadioButton raises its CheckedChanged event, so any handler on these
      // buttons runs during this refresh.
      if ((tmp & 0x0001) > 0)
      {
        Rb_PresenceMode_SET_Comfort.Checked = true;
        Rb_PresenceMode_SET_Day.Checked = true;
      }
      else
      {
        Rb_PresenceMode_SET_Comfort.Checked = false;
        Rb_PresenceMode_SET_Day.Checked = false;
      }
      if ((tmp & 0x0002) > 0)
      {
        Rb_PresenceMode_SET_Precomfort.Checked = true;
        Rb_PresenceMode_SET_Night.Checked = true;
      }
      else
      {
        Rb_PresenceMode_SET_Precomfort.Checked = false;
        Rb_PresenceMode_SET_Night.Checked = false;
      }
      if ((tmp & 0x0004) > 0)
      {
        Rb_PresenceMode_SET_Economy.Checked = true;
        Rb_PresenceMode_SET_Depression.Checked = true;
      }
      else
      {
        Rb_PresenceMode_SET_Economy.Checked = false;
        Rb_PresenceMode_SET_Depression.Checked = false;
      }
      if ((tmp & 0x0008) > 0)
      {
        Rb_PresenceMode_SET_Auto.Checked = true;
      }
      else
      {
        Rb_PresenceMode_SET_Auto.Checked = false;
      }
      if ((tmp & 0x0010) > 0)
      {
        Rb_PresenceMode_SET_Party.Checked = true;
      }
      else
      {
        Rb_PresenceMode_SET_Party.Checked = false;
      }
    }


    /// <summary>
    /// Reads the same block 45 as setmodes, with the same bit pairs. Here the bits set the Allowed
    /// checkboxes instead of enabling the radio buttons.
    /// </summary>
    private void allowedmodes()
    {
      CreateAndRegisterVariables100(45, 1);
      mDriver.UpdateItem(mStatusItem);
      RuntimeValueAttributes RVA;
      Int64 tmp = m100Variables[0].GetInt64(ValueSelection.ProcessValue, out RVA, ValueTransformation.NoTransformation);
      if ((tmp & 0x0001) > 0)
      {
        Chb_PresenceMode_Allowed_Comfort.Checked = true;
        Chb_PresenceMode_Allowed_Day.Checked = true;
      }
      else
      {
        Chb_PresenceMode_Allowed_Comfort.Checked = false;
        Chb_PresenceMode_Allowed_Day.Checked = false;
      }
      if ((tmp & 0x0002) > 0)
      {
        Chb_PresenceMode_Allowed_Night.Checked = true;
        Chb_PresenceMode_Allowed_Precomfort.Checked = true;
      }
      else
      {
        Chb_PresenceMode_Allowed_Night.Checked = false;
        Chb_PresenceMode_Allowed_Precomfort.Checked = false;
      }
      if ((tmp & 0x0004) > 0)
      {
        Chb_PresenceMode_Allowed_Depression.Checked = true;
        Chb_PresenceMode_Allowed_Economy.Checked = true;
      }
      else
      {
        Chb_PresenceMode_Allowed_Depression.Checked = false;
        Chb_PresenceMode_Allowed_Economy.Checked = false;
      }
      if ((tmp & 0x0008) > 0)
      {
        Chb_PresenceMode_Allowed_Auto.Checked = true;
      }
      else
      {
        Chb_PresenceMode_Allowed_Auto.Checked = false;
      }
      if ((tmp & 0x0010) > 0)
      {
        Chb_PresenceMode_Allowed_Party.Checked = true;
      }
      else
      {
        Chb_PresenceMode_Allowed_Party.Checked = false;
      }
    }
    /// <summary>
    /// Block 44 holds one bit per editable setting, from 0x0001 (temperature correction) to 0x0400
    /// (time program). Each of the eleven checkboxes follows one bit. Bits above 0x0400 are not
    /// tested.
    /// </summary>
    private void allowedoperationsmodes()
    {
      CreateAndRegisterVariables100(44, 1);
      mDriver.UpdateItem(mStatusItem);
      RuntimeValueAttributes RVA;
      Int64 tmp = m100Variables[0].GetInt64(ValueSelection.ProcessValue, out RVA, ValueTransformation.NoTransformation);
      if ((tmp & 0x0001) > 0)
      {
        Chb_EditModes_TempCorrection.Checked = true;
      }
      else
      {
        Chb_EditModes_TempCorrection.Checked = false;
      }
      if ((tmp & 0x0002) > 0)
      {
        Chb_EditModes_DayTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_DayTemp.Checked = false;
      }
      if ((tmp & 0x0004) > 0)
      {
        Chb_EditModes_NightTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_NightTemp.Checked = false;
      }
      if ((tmp & 0x0008) > 0)
      {
        Chb_EditModes_DepressTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_DepressTemp.Checked = false;
      }
      if ((tmp & 0x0010) > 0)
      {
        Chb_EditModes_CoolingDayTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_CoolingDayTemp.Checked = false;
      }
      if ((tmp & 0x0020) > 0)
      {
        Chb_EditModes_CoolingNightTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_CoolingNightTemp.Checked = false;
      }
      if ((tmp & 0x0040) > 0)
      {
        Chb_EditModes_CoolingDepressTemp.Checked = true;
      }
      else
      {
        Chb_EditModes_CoolingDepressTemp.Checked = false;
      }
      if ((tmp & 0x0080) > 0)
      {
        Chb_EditModes_Time.Checked = true;
      }
      else
      {
        Chb_EditModes_Time.Checked = false;
      }
      if ((tmp & 0x0100) > 0)
      {
        Chb_EditModes_PresenceMode.Checked = true;
      }
      else
      {
        Chb_EditModes_PresenceMode.Checked = false;
      }
      if ((tmp & 0x0200) > 0)
      {
        Chb_EditModes_FanMode.Checked = true;
      }
      else
      {
        Chb_EditModes_FanMode.Checked = false;
      }
      if ((tmp & 0x0400) > 0)
      {
        Chb_EditModes_TimeProgram.Checked = true;
      }
      else
      {
        Chb_EditModes_TimeProgram.Checked = false;
      }
    }


    /// <summary>
    /// Chooses which group boxes are enabled from bit 0x0001 of block 25.
    /// </summary>
    private void presencemode()
    {
      // allowwrite is cleared while the group boxes are toggled and restored afterwards. Any
      // handler that tests it therefore sees false during this refresh.
      bool previousAllowWrite = allowwrite;
      allowwrite = false;
      CreateAndRegisterVariables100(25, 1);
      mDriver.UpdateItem(mStatusItem);
      RuntimeValueAttributes RVA;
      Int64 tmp = m100Variables[0].GetInt64(ValueSelection.ProcessValue, out RVA, ValueTransformation.NoTransformation);
      // The boxes are switched in pairs. When the bit is set, groupBox10 and groupBox13 are on and
      // groupBox9 and groupBox12 are off; when it is clear the opposite holds. In both cases
      // exactly two of the four are enabled.
      if ((tmp & 0x0001) > 0)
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
    /// Fills the digital-input settings from three reads. Block 25 gives regulation and normal
    /// state, item 37 gives the latch state, and item 30 decides whether each latch is enabled.
    /// </summary>
    private void inputss()
    {
      CreateAndRegisterVariables100(25, 1);
      mDriver.UpdateItem(mStatusItem);
      RuntimeValueAttributes RVA;
      Int64 tmp = m100Variables[0].GetInt64(ValueSelection.ProcessValue, out RVA, ValueTransformation.NoTransformation);
      // Only the high byte of block 25 is used here: 0x0100 and 0x0200 set regulation for DI1 and
      // DI2, and 0x0400 and 0x0800 set their normal state. The low byte is what presencemode
      // reads.
      if ((tmp & 0x0100) > 0)
      {
        Cb_Inputs_DI1_regulation.Text = "Regulation enable";
      }
      else
      {
        Cb_Inputs_DI1_regulation.Text = "Regulation disable";
      }
      if ((tmp & 0x0200) > 0)
      {
        Cb_Inputs_DI2_regulation.Text = "Regulation enable";
      }
      else
      {
        Cb_Inputs_DI2_regulation.Text = "Regulation disable";
      }
      if ((tmp & 0x0400) > 0)
      {
        Cb_Inputs_DI1_NormalState.Text = "Normally open";
      }
      else
      {
        Cb_Inputs_DI1_NormalState.Text = "Normally close";
      }
      if ((tmp & 0x0800) > 0)
      {
        Cb_Inputs_DI2_NormalState.Text = "Normally open";
      }
      else
      {
        Cb_Inputs_DI2_NormalState.Text = "Normally close";
      }
      // From here the value is read through CreateAndRegisterVariables and mStatus rather than
      // m100Variables.
      CreateAndRegisterVariables(37);
      mDriver.UpdateItem(mStatusItem);
      tmp = mStatus.GetInt64(ValueSelection.ProcessValue, out RVA, ValueTransformation.NoTransformation);
      // Bit 0x0001 is DI1's latch state and bit 0x0002 is DI2's. Each input gets "Log(0)" or
      // "Log(1)" because the == 0 and > 0 tests cover both cases.
      if ((tmp & 0x0001) == 0)
      {
        Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
      }
      if ((tmp & 0x0001) > 0)
      {
        Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
      }
      if ((tmp & 0x0002) == 0)
      {
        Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
      }
      if ((tmp & 0x0002) > 0)
      {
        Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
      }
      // This read must come after item 37. "Disabled" is written over the latch text set above, so
      // if the order were swapped a disabled latch would show a log state instead.
      CreateAndRegisterVariables(30);
      mDriver.UpdateItem(mStatusItem);
      tmp = mStatus.GetInt64(ValueSelection.ProcessValue, out RVA, ValueTransformation.NoTransformation);
      // If an input's bit is clear, its latch text becomes "Disabled" and its Clear button is
      // turned off. If the bit is set, the Log text from item 37 stays and the button is enabled.
      if ((tmp & 0x0001) == 0)
      {
        Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
        Bt_Digital_LatchDI1Clear.Enabled = false;
      }
      else
      {
        Bt_Digital_LatchDI1Clear.Enabled = true;
      }
      if ((tmp & 0x0002) == 0)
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
