/*
 * Reads device settings into the form's controls. Each method requests a block of values with
 * CreateAndRegisterVariables100, or a single value with CreateAndRegisterVariables. It then calls
 * mDriver.UpdateItem(mStatusItem) and reads raw Int64 values, decoding bit flags and byte fields
 * into check boxes, radio buttons, combo-box text and enabled states. For each block, the request,
 * the update and the reads must happen in that order, because the indices read afterwards
 * (m100Variables[0], [1], [2] or mStatus) are treated as belonging to the block just requested.
 * All methods share the form's driver, status item and variable list, so each request replaces the
 * block the previous one set up. None of the methods keeps decoded values between calls, and
 * presencemode is the only one that touches the allowwrite flag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;


namespace Caldelio
{
    public partial class Form_id_050A_fw_0104 : System.Windows.Forms.Form
    {
        //OUTPUTS
        private void outputs()
        {
            // Two consecutive values are requested, and the code then reads m100Variables[0] and
            // [1]. The UpdateItem call has to come before those reads so they follow a driver
            // update.
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes xAttributes;
            // The low byte of the first value holds manual-override flags (bits 0x01, 0x02, 0x04
            // and 0x20; the other low bits are not read). The high byte holds the manual VAV
            // value.
            Int64 l0 = m100Variables[0].GetInt64(ValueSelection.RawValue, out xAttributes, ValueTransformation.ReadConversion);
            if ((l0 & 0x01) > 0)
            {
                Chb_Outputs_ManualOverVAV.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverVAV.Checked = false;
            }
            if ((l0 & 0x02) > 0)
            {
                Chb_Outputs_ManualOverHeat.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverHeat.Checked = false;
            }
            if ((l0 & 0x04) > 0)
            {
                Chb_Outputs_ManualOverCool.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverCool.Checked = false;
            }
            if ((l0 & 0x20) > 0)
            {
                ChbOutputsManualSWCO.Checked = true;
            }
            else
            {
                ChbOutputsManualSWCO.Checked = false;
            }
            // Example: l0 = 0x0A25 sets VAV (0x01), Cool (0x04) and SWCO (0x20) and clears Heat.
            // (0x0A25 & 0xFF00) >> 8 = 0x0A, so the combo shows "10". The byte is shown unsigned,
            // from 0 to 255.
            Cb_Outputs_ManualOverVAV_Value.Text = Convert.ToString((l0 & 0xFF00)>>8);

            // The second value splits into two unsigned bytes: the low byte is the heat value and
            // the high byte is the cool value. For example, 0x3214 shows heat 20 and cool 50.
            Int64 l1 = m100Variables[1].GetInt64(ValueSelection.RawValue, out xAttributes, ValueTransformation.ReadConversion);
            Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(l1 & 0xFF);
            Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((l1 & 0xFF00) >> 8);

            // A new two-value block is requested, and from here m100Variables[0] and [1] are read
            // as this block. l0 and l1 are reassigned, so the earlier values are no longer used.
            CreateAndRegisterVariables100(153, 2);
            mDriver.UpdateItem(mStatusItem);

            // The low byte configures AO1 and the high byte AO2, with the same layout: 0x01
            // heating, 0x02 cooling, 0x04 and 0x08 the DID variants, 0x10 CO2 and 0x80 manual.
            // Bits 0x20 and 0x40 of each byte are not read.
            l0 = m100Variables[0].GetInt64(ValueSelection.RawValue, out xAttributes, ValueTransformation.ReadConversion);
            if ((l0 & 0x01) > 0)
            {
                CbAO1Heating.Checked = true;
            }
            else
            {
                CbAO1Heating.Checked = false;
            }
            if ((l0 & 0x02) > 0)
            {
                CbAO1Cooling.Checked = true;
            }
            else
            {
                CbAO1Cooling.Checked = false;
            }
            if ((l0 & 0x04) > 0)
            {
                CbAO1DIDHeating.Checked = true;
            }
            else
            {
                CbAO1DIDHeating.Checked = false;
            }
            if ((l0 & 0x08) > 0)
            {
                CbAO1DIDCooling.Checked = true;
            }
            else
            {
                CbAO1DIDCooling.Checked = false;
            }
            if ((l0 & 0x10) > 0)
            {
                CbAO1CO2.Checked = true;
            }
            else
            {
                CbAO1CO2.Checked = false;
            }
            if ((l0 & 0x80) > 0)
            {
                CbAO1Manual.Checked = true;
            }
            else
            {
                CbAO1Manual.Checked = false;
            }
            // This is the AO1 layout shifted up by eight bits, so 0x100 here corresponds to 0x01
            // above.
            if ((l0 & 0x100) > 0)
            {
                CbAO2Heating.Checked = true;
            }
            else
            {
                CbAO2Heating.Checked = false;
            }
            if ((l0 & 0x200) > 0)
            {
                CbAO2Cooling.Checked = true;
            }
            else
            {
                CbAO2Cooling.Checked = false;
            }
            if ((l0 & 0x400) > 0)
            {
                CbAO2DIDHeating.Checked = true;
            }
            else
            {
                CbAO2DIDHeating.Checked = false;
            }
            if ((l0 & 0x800) > 0)
            {
                CbAO2DIDCooling.Checked = true;
            }
            else
            {
                CbAO2DIDCooling.Checked = false;
            }
            if ((l0 & 0x1000) > 0)
            {
                CbAO2CO2.Checked = true;
            }
            else
            {
                CbAO2CO2.Checked = false;
            }
            if ((l0 & 0x8000) > 0)
            {
                CbAO2Manual.Checked = true;
            }
            else
            {
                CbAO2Manual.Checked = false;
            }


            // The low byte of the second value uses the AO layout for AO3. Its high byte is not a
            // set of flags but the DID volume setpoint.
            l1 = m100Variables[1].GetInt64(ValueSelection.RawValue, out xAttributes, ValueTransformation.ReadConversion);

            if ((l1 & 0x01) > 0)
            {
                CbAO3Heating.Checked = true;
            }
            else
            {
                CbAO3Heating.Checked = false;
            }
            if ((l1 & 0x02) > 0)
            {
                CbAO3Cooling.Checked = true;
            }
            else
            {
                CbAO3Cooling.Checked = false;
            }
            if ((l1 & 0x04) > 0)
            {
                CbAO3DIDHeating.Checked = true;
            }
            else
            {
                CbAO3DIDHeating.Checked = false;
            }
            if ((l1 & 0x08) > 0)
            {
                CbAO3DIDCooling.Checked = true;
            }
            else
            {
                CbAO3DIDCooling.Checked = false;
            }
            if ((l1 & 0x10) > 0)
            {
                CbAO3CO2.Checked = true;
            }
            else
            {
                CbAO3CO2.Checked = false;
            }
            if ((l1 & 0x80) > 0)
            {
                CbAO3Manual.Checked = true;
            }
            else
            {
                CbAO3Manual.Checked = false;
            }
            // The high byte is shown unsigned; for example, 0x4B12 shows "75".
            Cb_Outputs_DIDVolumeSetpoint.Text = Convert.ToString((l1 & 0xFF00) >> 8);

            // Three values are requested, one per analog output. Each holds a minimum in its low
            // byte and a maximum in its high byte, both as signed tenths.
            CreateAndRegisterVariables100(157, 3);
            mDriver.UpdateItem(mStatusItem);

            l0 = m100Variables[0].GetInt64(ValueSelection.RawValue, out xAttributes, ValueTransformation.ReadConversion);

            // The low byte is reinterpreted as a signed byte and divided by 10. For example, a low
            // byte of 0xF6 gives 246, then sbyte -10, then "-1.0", while 0x64 gives "10.0". The
            // shown range is -12.8 to 12.7.
            Int64 l1a = ((short)l0 & 0xFF);
            sbyte l1b = (sbyte)(l1a);
            Double l1c = (l1b) / 10.0;
            // The F1 format always gives one decimal place and uses the current culture's decimal
            // separator.
            TbAO1OutputsMin.Text = String.Format("{0:F1}", l1c);

            // Casting to short before the shift keeps the sign of bit 15, and the sbyte cast then
            // keeps only the byte. For example, 0x8500 becomes -31488, shifts to -123 and shows
            // "-12.3", while 0x3200 shows "5.0".
            Int64 l1g = ((short)(l0 & 0xFF00) >> 8);
            sbyte l1h = (sbyte)(l1g);
            Double l1i = (l1h) / 10.0;
            TbAO1OutputsMax.Text = String.Format("{0:F1}", l1i);

            // AO2's minimum and maximum are decoded from the second value in the same way as AO1.
            l1 = m100Variables[1].GetInt64(ValueSelection.RawValue, out xAttributes, ValueTransformation.ReadConversion);

            Int64 l1d = ((short)l1 & 0xFF);
            sbyte l1e = (sbyte)(l1d);
            Double l1f = (l1e) / 10.0;
            TbAO2OutputsMin.Text = String.Format("{0:F1}", l1f);

            Int64 l1j = ((short)(l1 & 0xFF00) >> 8);
            sbyte l1k = (sbyte)(l1j);
            Double l1l = (l1k) / 10.0;
            TbAO2OutputsMax.Text = String.Format("{0:F1}", l1l);

            // AO3 is read from the third value, which is why the request above asks for three
            // values.
            Int64 l2 = m100Variables[2].GetInt64(ValueSelection.RawValue, out xAttributes, ValueTransformation.ReadConversion);

            Int64 l2a = ((short)l2 & 0xFF);
            sbyte l2b = (sbyte)(l2a);
            Double l2c = (l2b) / 10.0;
            TbAO3OutputsMin.Text = String.Format("{0:F1}", l2c);

            Int64 l2d = ((short)(l2 & 0xFF00) >> 8);
            sbyte l2e = (sbyte)(l2d);
            Double l2f = (l2e) / 10.0;
            TbAO3OutputsMax.Text = String.Format("{0:F1}", l2f);
        }

        /// <summary>
        /// Decodes one value into the parity and stop-bit combo texts. Only bits 0x01, 0x02 and
        /// 0x10 are read.
        /// </summary>
        private void serialport()
        {
            
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes xAttributes;
            Int64 l0 = m100Variables[0].GetInt64(ValueSelection.RawValue, out xAttributes, ValueTransformation.ReadConversion);
            // Order matters. If both 0x01 and 0x10 are set, the later check wins and "Mark" is
            // shown. "None" is shown when neither parity bit is set.
            if ((l0 & 0x01) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }
            if ((l0 & 0x10) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }
            if ((l0 & 0x11) == 0)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }
            // The stop-bit setting depends only on bit 0x02. The two checks are complementary, so
            // exactly one assignment runs.
            if ((l0 & 0x02) > 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }
            if ((l0 & 0x02) == 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }
        }

        /// <summary>
        /// Uses two values with the same five-bit presence-mode layout. The first decides which
        /// radio buttons and picture boxes are enabled, and the second decides which radio buttons
        /// are checked.
        /// </summary>
        private void setmodes()
        {
            // The bit layout is 0x01 Comfort/Day, 0x02 Precomfort/Night, 0x04 Economy/Depression,
            // 0x08 Auto and 0x10 Party. A set bit enables that mode's controls and a clear bit
            // disables them.
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes xAttributes;
            Int64 l0 = m100Variables[0].GetInt64(ValueSelection.RawValue, out xAttributes, ValueTransformation.ReadConversion);
            if ((l0 & 0x01) > 0)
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
            if ((l0 & 0x02) > 0)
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
            if ((l0 & 0x04) > 0)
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
            if ((l0 & 0x08) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            if ((l0 & 0x10) > 0)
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



            // The second block uses the same layout but sets Checked instead of Enabled. A mode
            // can therefore appear checked while disabled if the two values disagree.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);

            l0 = m100Variables[0].GetInt64(ValueSelection.RawValue, out xAttributes, ValueTransformation.ReadConversion);
            // Each bit drives a pair of radio buttons, and both buttons of a pair get the same
            // state.
            if ((l0 & 0x01) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((l0 & 0x02) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((l0 & 0x04) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if ((l0 & 0x08) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }
            if ((l0 & 0x10) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }

        /// <summary>
        /// Reads the same value as the first step of setmodes with the same bit layout. Here each
        /// mode is shown as allowed check boxes instead of as enabled radio buttons.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes xAttributes;
            Int64 l0 = m100Variables[0].GetInt64(ValueSelection.RawValue, out xAttributes, ValueTransformation.ReadConversion);


            // Each bit checks two boxes together, except Auto and Party. For example, l0 = 0x09
            // checks Comfort, Day and Auto and clears the rest.
            if ((l0 & 0x01) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((l0 & 0x02) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((l0 & 0x04) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((l0 & 0x08) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((l0 & 0x10) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }

        /// <summary>
        /// Eleven bits, 1 through 1024, each map to one edit-permission check box. A set bit means
        /// checked, and higher bits are not read.
        /// </summary>
        private void allowedoperationsmodes()
        {


            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);


            RuntimeValueAttributes xAttributes;
            Int64 l0 = m100Variables[0].GetInt64(ValueSelection.RawValue, out xAttributes, ValueTransformation.ReadConversion);

            // Example: l0 = 0x181 (385) checks TempCorrection (1), Time (128) and PresenceMode
            // (256) and clears the other eight boxes.
            if ((l0 & (Int64)1) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((l0 & (Int64)2) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }
            if ((l0 & (Int64)4) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }
            if ((l0 & (Int64)8) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }
            if ((l0 & (Int64)16) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }
            if ((l0 & (Int64)32) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }
            if ((l0 & (Int64)64) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }
            if ((l0 & (Int64)128) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }
            if ((l0 & (Int64)256) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((l0 & (Int64)512) > 0)
            {
                Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;
            }
            if ((l0 & (Int64)1024) > 0)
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
            // allowwrite stays false while the group boxes change and is restored at the
            // end. Code that checks the flag can tell these changes apart from user edits.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes xAttributes;
            Int64 l0 = m100Variables[0].GetInt64(ValueSelection.RawValue, out xAttributes, ValueTransformation.ReadConversion);
            // Bit 1 chooses between two pairs of group boxes. When it is set, groupBox10 and
            // groupBox13 are enabled and groupBox9 and groupBox12 are disabled; when it is clear,
            // the reverse happens. Exactly one box of each pair ends up enabled.
            if ((l0 & (Int64)1) > 0)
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
            // The saved value is restored rather than true, so a caller that had already cleared
            // allowwrite finds it still cleared.
            allowwrite = previousAllowWrite;
        }

        /// <summary>
        /// Fills the digital-input settings from three reads. The third read can overwrite text
        /// written by the second, so the order of the reads matters.
        /// </summary>
        private void inputss()
        {

            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes xAttributes;
            Int64 l0 = m100Variables[0].GetInt64(ValueSelection.RawValue, out xAttributes, ValueTransformation.ReadConversion);
            // Reads the same value as presencemode but uses its second byte: 0x100 and 0x200 are
            // regulation for DI1 and DI2, and 0x400 and 0x800 are their normal state. For example,
            // 0x0500 gives DI1 "Regulation enable" and "Normally open", and DI2 "Regulation
            // disable" and "Normally close".
            if ((l0 & (Int64)256) > 0)
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }
            if ((l0 & (Int64)512) > 0)
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }
            if ((l0 & (Int64)1024) > 0)
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }
            if ((l0 & (Int64)2048) > 0)
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }
            
            
            
            // This path registers a single value, which is read through mStatus instead of
            // m100Variables.
            CreateAndRegisterVariables(37);
            mDriver.UpdateItem(mStatusItem);

            Int64 l1 = mStatus.GetInt64(ValueSelection.RawValue, out xAttributes, ValueTransformation.ReadConversion);
            // Bit 1 holds the DI1 latch state and bit 2 the DI2 latch state, shown as "Log(0)" or
            // "Log(1)". Each pair of checks is complementary, so exactly one text is set per
            // input.
            if ((l1 & (Int64)1)==0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if ((l1 & (Int64)1) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }
            if ((l1 & (Int64)2) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if ((l1 & (Int64)2) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }



            // This read must stay after the latch-state read. When an input's enable bit is clear,
            // its text is replaced by "Disabled" and its clear button is disabled. For example, l2
            // = 2 leaves DI1 showing "Disabled" and DI2 showing its latch state.
            CreateAndRegisterVariables(30);
            mDriver.UpdateItem(mStatusItem);

            Int64 l2 = mStatus.GetInt64(ValueSelection.RawValue, out xAttributes, ValueTransformation.ReadConversion);
            if ((l2 & (Int64)1)==0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                // When the input is enabled, the latch text from the previous read is kept and
                // only the clear button changes.
                Bt_Digital_LatchDI1Clear.Enabled = true;
            }
            if ((l2 & (Int64)2)==0)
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
