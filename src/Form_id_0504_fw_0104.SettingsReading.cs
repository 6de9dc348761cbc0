/*
 * Reads settings from the device and shows them on the form's pages. Each method follows the same
 * sequence: it calls CreateAndRegisterVariables100 with a start number and a count, or
 * CreateAndRegisterVariables with one number, then calls mDriver.UpdateItem(mStatusItem), then
 * reads the results as 64-bit integers from m100Variables or mStatus. It then unpacks single bits
 * and 8-bit fields into check boxes, combo box text, text boxes and the Enabled state of controls.
 * Each method registers the values it needs before it reads them, so none depends on another
 * having run first. Only presencemode touches allowwrite.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class Form_id_0504_fw_0104 : Form
    {
        #region "Inicializacia"

        /// <summary>
        /// Fills the outputs page from three blocks: flags and manual values at 9, per-output mode
        /// flags at 153, and per-output min/max limits at 157. Every control is set explicitly to
        /// true or false, so a refresh also clears anything left from a previous read.
        /// </summary>
        private void outputs()
        {
            // Two values are requested, and the method reads indexes 0 and 1 of m100Variables
            // below. If the count is changed, the indexes used afterwards must stay below it.
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            long v = m100Variables[0].GetInt64(ValueSelection.Joined, out runtimeValueAttributes, ValueTransformation.ModbusSignedHighWord);

            // The masks are positive, so the test is unaffected by any upper bits in the signed
            // 64-bit result. Bits 0x0008 and 0x0010 of this value are not shown anywhere.
            if ((v & 0x0001) > 0)
            {
                Chb_Outputs_ManualOverVAV.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverVAV.Checked = false;
            }

            if ((v & 0x0002) > 0)
            {
                Chb_Outputs_ManualOverHeat.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverHeat.Checked = false;
            }

            if ((v & 0x0004) > 0)
            {
                Chb_Outputs_ManualOverCool.Checked = true;
            }
            else
            {
                Chb_Outputs_ManualOverCool.Checked = false;
            }

            if ((v & 0x0020) > 0)
            {
                ChbOutputsManualSWCO.Checked = true;
            }
            else
            {
                ChbOutputsManualSWCO.Checked = false;
            }

            // The high byte of the first value holds the VAV manual value. For example, v = 0x3205
            // gives (0x3200 >> 8) = 0x32 = 50. It is shown as an unsigned 0..255 number, unlike
            // the signed limits further down.
            Cb_Outputs_ManualOverVAV_Value.Text = Convert.ToString((v & 0xFF00) >> 8);

            // The second value packs two bytes: the low byte is the heating manual value and the
            // high byte is the cooling manual value. For example, 0x1E0A shows 10 for heat and 30
            // for cool.
            v = m100Variables[1].GetInt64(ValueSelection.Joined, out runtimeValueAttributes, ValueTransformation.ModbusSignedHighWord);

            Cb_Outputs_ManualOverHeat_Value.Text = Convert.ToString(v & 0xFF);
            Cb_Outputs_ManualOverCool_Value.Text = Convert.ToString((v & 0xFF00) >> 8);

            // The first value of this block holds the mode flags for two outputs. The low byte
            // belongs to AO1 and the high byte to AO2, with the same bit layout shifted by 8, so
            // AO1's 0x0001 matches AO2's 0x0100.
            CreateAndRegisterVariables100(153, 2);
            mDriver.UpdateItem(mStatusItem);
            v = m100Variables[0].GetInt64(ValueSelection.Joined, out runtimeValueAttributes, ValueTransformation.ModbusSignedHighWord);

            if ((v & 0x0001) > 0)
            {
                CbAO1Heating.Checked = true;
            }
            else
            {
                CbAO1Heating.Checked = false;
            }

            if ((v & 0x0002) > 0)
            {
                CbAO1Cooling.Checked = true;
            }
            else
            {
                CbAO1Cooling.Checked = false;
            }

            if ((v & 0x0004) > 0)
            {
                CbAO1DIDHeating.Checked = true;
            }
            else
            {
                CbAO1DIDHeating.Checked = false;
            }

            if ((v & 0x0008) > 0)
            {
                CbAO1DIDCooling.Checked = true;
            }
            else
            {
                CbAO1DIDCooling.Checked = false;
            }

            if ((v & 0x0010) > 0)
            {
                CbAO1CO2.Checked = true;
            }
            else
            {
                CbAO1CO2.Checked = false;
            }

            // Bits 0x0020 and 0x0040 are skipped for AO1; its manual flag is bit 7.
            if ((v & 0x0080) > 0)
            {
                CbAO1Manual.Checked = true;
            }
            else
            {
                CbAO1Manual.Checked = false;
            }

            if ((v & 0x0100) > 0)
            {
                CbAO2Heating.Checked = true;
            }
            else
            {
                CbAO2Heating.Checked = false;
            }

            if ((v & 0x0200) > 0)
            {
                CbAO2Cooling.Checked = true;
            }
            else
            {
                CbAO2Cooling.Checked = false;
            }

            if ((v & 0x0400) > 0)
            {
                CbAO2DIDHeating.Checked = true;
            }
            else
            {
                CbAO2DIDHeating.Checked = false;
            }

            if ((v & 0x0800) > 0)
            {
                CbAO2DIDCooling.Checked = true;
            }
            else
            {
                CbAO2DIDCooling.Checked = false;
            }

            if ((v & 0x1000) > 0)
            {
                CbAO2CO2.Checked = true;
            }
            else
            {
                CbAO2CO2.Checked = false;
            }

            // Bit 15 is AO2's manual flag, the same position as AO1's 0x0080 moved up a byte.
            // Because the mask is positive, the test still works when the transformed value is
            // negative.
            if ((v & 0x8000) > 0)
            {
                CbAO2Manual.Checked = true;
            }
            else
            {
                CbAO2Manual.Checked = false;
            }

            // The second value uses only the AO1 bit layout in its low byte, here for AO3. Its
            // high byte is a separate setpoint, not AO3 flags.
            v = m100Variables[1].GetInt64(ValueSelection.Joined, out runtimeValueAttributes, ValueTransformation.ModbusSignedHighWord);

            if ((v & 0x0001) > 0)
            {
                CbAO3Heating.Checked = true;
            }
            else
            {
                CbAO3Heating.Checked = false;
            }

            if ((v & 0x0002) > 0)
            {
                CbAO3Cooling.Checked = true;
            }
            else
            {
                CbAO3Cooling.Checked = false;
            }

            if ((v & 0x0004) > 0)
            {
                CbAO3DIDHeating.Checked = true;
            }
            else
            {
                CbAO3DIDHeating.Checked = false;
            }

            if ((v & 0x0008) > 0)
            {
                CbAO3DIDCooling.Checked = true;
            }
            else
            {
                CbAO3DIDCooling.Checked = false;
            }

            if ((v & 0x0010) > 0)
            {
                CbAO3CO2.Checked = true;
            }
            else
            {
                CbAO3CO2.Checked = false;
            }

            if ((v & 0x0080) > 0)
            {
                CbAO3Manual.Checked = true;
            }
            else
            {
                CbAO3Manual.Checked = false;
            }

            // The high byte of the second value is the DID volume setpoint, shown as an unsigned
            // 0..255 number. For example, 0x4B13 shows 75.
            Cb_Outputs_DIDVolumeSetpoint.Text = Convert.ToString((v & 0xFF00) >> 8);


            // Three values, one per analog output. Each holds a minimum in its low byte and a
            // maximum in its high byte, as signed bytes scaled by ten.
            CreateAndRegisterVariables100(157, 3);
            mDriver.UpdateItem(mStatusItem);

            v = m100Variables[0].GetInt64(ValueSelection.Joined, out runtimeValueAttributes, ValueTransformation.ModbusSignedHighWord);

            long ovsAo1 = (v & 0x00FF);
            // The unchecked cast reinterprets the byte as signed, so 0x00..0x7F stay positive and
            // 0x80..0xFF become negative. For example, 0xF6 becomes -10 and is shown as -1.0,
            // while 0x7F becomes 127 and is shown as 12.7.
            sbyte ovsAoSb1 = unchecked((sbyte)ovsAo1);
            double ovsAoDbl1 = Convert.ToDouble(ovsAoSb1) / 10;
            // F1 always shows one decimal place, using the decimal separator of the current
            // culture.
            TbAO1OutputsMin.Text = String.Format("{0:F1}", ovsAoDbl1);

            // The same decoding applied to the high byte gives the maximum. For example, v =
            // 0x64EC gives a min of 0xEC = -20, shown as -2.0, and a max of 0x64 = 100, shown as
            // 10.0.
            ovsAo1 = ((v & 0xFF00) >> 8);
            ovsAoSb1 = unchecked((sbyte)ovsAo1);
            ovsAoDbl1 = Convert.ToDouble(ovsAoSb1) / 10;
            TbAO1OutputsMax.Text = String.Format("{0:F1}", ovsAoDbl1);


            // Same min/max decoding as AO1, applied to the second value for AO2.
            v = m100Variables[1].GetInt64(ValueSelection.Joined, out runtimeValueAttributes, ValueTransformation.ModbusSignedHighWord);

            ovsAo1 = (v & 0x00FF);
            ovsAoSb1 = unchecked((sbyte)ovsAo1);
            ovsAoDbl1 = Convert.ToDouble(ovsAoSb1) / 10;
            TbAO2OutputsMin.Text = String.Format("{0:F1}", ovsAoDbl1);

            ovsAo1 = ((v & 0xFF00) >> 8);
            ovsAoSb1 = unchecked((sbyte)ovsAo1);
            ovsAoDbl1 = Convert.ToDouble(ovsAoSb1) / 10;
            TbAO2OutputsMax.Text = String.Format("{0:F1}", ovsAoDbl1);


            // Same min/max decoding applied to the third value for AO3.
            v = m100Variables[2].GetInt64(ValueSelection.Joined, out runtimeValueAttributes, ValueTransformation.ModbusSignedHighWord);

            ovsAo1 = (v & 0x00FF);
            ovsAoSb1 = unchecked((sbyte)ovsAo1);
            ovsAoDbl1 = Convert.ToDouble(ovsAoSb1) / 10;
            TbAO3OutputsMin.Text = String.Format("{0:F1}", ovsAoDbl1);

            ovsAo1 = ((v & 0xFF00) >> 8);
            ovsAoSb1 = unchecked((sbyte)ovsAo1);
            ovsAoDbl1 = Convert.ToDouble(ovsAoSb1) / 10;
            TbAO3OutputsMax.Text = String.Format("{0:F1}", ovsAoDbl1);
        }

        /// <summary>
        /// Shows the parity and stop-bit choices packed in the single value requested at 4. Parity
        /// uses bits 0x0001 and 0x0010, and stop bits use bit 0x0002.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            long v = m100Variables[0].GetInt64(ValueSelection.Joined, out runtimeValueAttributes, ValueTransformation.ModbusSignedHighWord);

            // The checks run in sequence and later ones win: if both 0x0001 and 0x0010 are set,
            // "Mark" is shown, and when neither parity bit is set "None" overrides both.
            if ((v & 0x0001) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Even";
            }
            if ((v & 0x0010) > 0)
            {
                Cb_SerialPortSettings_Parity.Text = "Mark";
            }
            // 0x0011 tests both parity bits at once, so "None" is chosen only when both are clear.
            if ((v & 0x0011) == 0)
            {
                Cb_SerialPortSettings_Parity.Text = "None";
            }
            // These two checks are exact opposites, so exactly one of them sets the stop-bits text
            // on every call.
            if ((v & 0x0002) > 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "Two";
            }
            if ((v & 0x0002) == 0)
            {
                Cb_SerialPortSettings_StopBits.Text = "One";
            }


        }

        /// <summary>
        /// First enables or disables each presence-mode radio button and its picture boxes from the
        /// value at 45. It then sets which ones are checked from the value at 22. Both values use
        /// the same five-bit layout: 0x0001 Comfort/Day, 0x0002 Precomfort/Night, 0x0004
        /// Economy/Depression, 0x0008 Auto, 0x0010 Party.
        /// </summary>
        private void setmodes()
        {
            // The value at 45 is the same one allowedmodes shows as check boxes. Here it controls
            // which mode buttons can be used.
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            long v = m100Variables[0].GetInt64(ValueSelection.Joined, out runtimeValueAttributes, ValueTransformation.ModbusSignedHighWord);

            if ((v & 0x0001) > 0)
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

            if ((v & 0x0002) > 0)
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

            if ((v & 0x0004) > 0)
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

            if ((v & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }

            if ((v & 0x0010) > 0)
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
            // This re-registers with the same count of one, so m100Variables[0] now refers to the
            // value at 22, not 45, and v is overwritten.
            CreateAndRegisterVariables100(22, 1);
            mDriver.UpdateItem(mStatusItem);
            v = m100Variables[0].GetInt64(ValueSelection.Joined, out runtimeValueAttributes, ValueTransformation.ModbusSignedHighWord);

            // Each pair of radio buttons is set together from one bit. Several bits may be set in
            // the value, and the code then sets Checked on several buttons in a row.
            if ((v & 0x0001) > 0)
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }

            if ((v & 0x0002) > 0)
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }

            if ((v & 0x0004) > 0)
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }

            if ((v & 0x0008) > 0)
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }

            if ((v & 0x0010) > 0)
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
        }

        /// <summary>
        /// Shows the value at 45 as check boxes, one bit per mode pair, with the same layout
        /// setmodes uses to enable the mode buttons.
        /// </summary>
        private void allowedmodes()
        {
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            long v = m100Variables[0].GetInt64(ValueSelection.Joined, out runtimeValueAttributes, ValueTransformation.ModbusSignedHighWord);

            if ((v & 0x0001) > 0)
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }

            if ((v & 0x0002) > 0)
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }

            if ((v & 0x0004) > 0)
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }

            if ((v & 0x0008) > 0)
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }

            if ((v & 0x0010) > 0)
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
        }

        /// <summary>
        /// Shows the value at 44 as check boxes, one for each of bits 0x0001 through 0x0400. Any
        /// higher bits are ignored.
        /// </summary>
        private void allowedoperationsmodes()
        {
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            long v = m100Variables[0].GetInt64(ValueSelection.Joined, out runtimeValueAttributes, ValueTransformation.ModbusSignedHighWord);

            if ((v & 0x0001) > 0)
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }

            if ((v & 0x0002) > 0)
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }

            if ((v & 0x0004) > 0)
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }

            if ((v & 0x0008) > 0)
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }

            if ((v & 0x0010) > 0)
            {
                Chb_EditModes_CoolingDayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDayTemp.Checked = false;
            }

            if ((v & 0x0020) > 0)
            {
                Chb_EditModes_CoolingNightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingNightTemp.Checked = false;
            }

            if ((v & 0x0040) > 0)
            {
                Chb_EditModes_CoolingDepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_CoolingDepressTemp.Checked = false;
            }

            if ((v & 0x0080) > 0)
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }

            if ((v & 0x0100) > 0)
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }

            if ((v & 0x0200) > 0)
            {
                Chb_EditModes_FanMode.Checked = true;
            }
            else
            {
                Chb_EditModes_FanMode.Checked = false;
            }

            if ((v & 0x0400) > 0)
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
        }

        /// <summary>
        /// Uses bit 0x0001 of the value at 25 to choose which of two pairs of group boxes is
        /// enabled.
        /// </summary>
        private void presencemode()
        {
            // allowwrite is cleared while the group boxes are toggled, so any handlers that check
            // it do not send values back to the device during the refresh. It is restored at the
            // end, but only if no exception is thrown before that.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            long v = m100Variables[0].GetInt64(ValueSelection.Joined, out runtimeValueAttributes, ValueTransformation.ModbusSignedHighWord);

            // In both branches, exactly one box of each pair (10/9 and 13/12) is enabled and the
            // other disabled, so the two choices are never active together.
            if ((v & 0x0001) > 0)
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
            // The value saved on entry is restored rather than forcing true, so a caller that had
            // already cleared allowwrite keeps it cleared.
            allowwrite = previousAllowWrite;
        }

        /// <summary>
        /// Shows digital input settings from the value at 25, then the latch states from the single
        /// value at 37, then whether each latch is enabled from the single value at 30.
        /// </summary>
        private void inputss()
        {
            // This is the same value presencemode reads. presencemode uses bit 0x0001, while this
            // method uses bits 0x0100 to 0x0800.
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes runtimeValueAttributes;
            long v = m100Variables[0].GetInt64(ValueSelection.Joined, out runtimeValueAttributes, ValueTransformation.ModbusSignedHighWord);


            // Bits 0x0100 and 0x0200 are the regulation flags for DI1 and DI2. Bits 0x0400 and
            // 0x0800 are their normal states, where a set bit is shown as normally open.
            if ((v & 0x0100) > 0)
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI1_regulation.Text = "Regulation disable";
            }

            if ((v & 0x0200) > 0)
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation enable";
            }
            else
            {
                Cb_Inputs_DI2_regulation.Text = "Regulation disable";
            }
            if ((v & 0x0400) > 0)
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI1_NormalState.Text = "Normally close";
            }

            if ((v & 0x0800) > 0)
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally open";
            }
            else
            {
                Cb_Inputs_DI2_NormalState.Text = "Normally close";
            }

            // This single-value call is read through mStatus, not m100Variables.
            CreateAndRegisterVariables(37);
            mDriver.UpdateItem(mStatusItem);
            v = mStatus.GetInt64(ValueSelection.Joined, out runtimeValueAttributes, ValueTransformation.ModbusSignedHighWord);

            // Bit 0x0001 holds the latch state of DI1 and bit 0x0002 that of DI2. Each pair of
            // checks is complementary, so one label is always written.
            if ((v & 0x0001) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(0)";
            }
            if ((v & 0x0001) > 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Log(1)";
            }

            if ((v & 0x0002) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(0)";
            }
            if ((v & 0x0002) > 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Log(1)";
            }

            // This must run after the latch states are read. When a latch is disabled, "Disabled"
            // overwrites the Log(0)/Log(1) text just written to the same combo box.
            CreateAndRegisterVariables(30);
            mDriver.UpdateItem(mStatusItem);
            v = mStatus.GetInt64(ValueSelection.Joined, out runtimeValueAttributes, ValueTransformation.ModbusSignedHighWord);

            // Only the disabled case changes the text. When the latch is enabled, the Log text
            // from the value at 37 stays and the clear button is enabled.
            if ((v & 0x0001) == 0)
            {
                Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
                Bt_Digital_LatchDI1Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI1Clear.Enabled = true;
            }
            if ((v & 0x0002) == 0)
            {
                Cb_Digital_LatchStateDI2Enabled.Text = "Disabled";
                Bt_Digital_LatchDI2Clear.Enabled = false;
            }
            else
            {
                Bt_Digital_LatchDI2Clear.Enabled = true;
            }
        }

        #endregion "Inicializacia"
    }
}
