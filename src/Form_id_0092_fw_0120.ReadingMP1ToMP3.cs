/*
 * Moves settings between this form and a device reached through mDriver. Two handlers encode the
 * baud rate and the new address into the high and low byte of one masked value. Four read methods
 * fill the settings tab and the MP1, MP2 and MP3 pages. Each read method clears allowwrite,
 * registers variables with CreateAndRegisterVariables100, refreshes them through
 * mDriver.UpdateItem(mStatusItem), decodes m100Variables by index into controls, and then sets
 * allowwrite again. The handlers test allowwrite, so controls filled by a read are not written
 * back. The fields longvalue, attributes, br and lastvalue are shared working state.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
       public partial class Form_id_0092_fw_0120 : Form
    {
        //Baudrate change event
        private void CbBaudrate_Leave(object sender, EventArgs e)
        {
            // Nothing is written while allowwrite is false, and the read methods hold it false
            // while they load controls.
            if (allowwrite == true)
            {
                // Each accepted rate text maps to a code from 10 to 17, in the order of the list
                // from 1200 to 115200. Text matching none of the eight leaves br at whatever it
                // held before, so that earlier code is written again.
                if (CbBaudrate.Text == "1200")
                {
                    br = 10;
                }
                if (CbBaudrate.Text == "2400")
                {
                    br = 11;
                }
                if (CbBaudrate.Text == "4800")
                {
                    br = 12;
                }
                if (CbBaudrate.Text == "9600")
                {
                    br = 13;
                }
                if (CbBaudrate.Text == "19200")
                {
                    br = 14;
                }
                if (CbBaudrate.Text == "38400")
                {
                    br = 15;
                }
                if (CbBaudrate.Text == "57600")
                {
                    br = 16;
                }
                if (CbBaudrate.Text == "115200")
                {
                    br = 17;
                }
                // The code moves into the high byte: for "9600", br 13 becomes 13 << 8 = 3328,
                // that is 0x0D00.
                ushort shifted = (ushort)(br << 8);//posunut 8 bitov dolava
                // Mask 65280 is 0xFF00, the byte the shift filled. CbNewAddress_TextChanged writes
                // the address with mask 255 (0x00FF) and the same third argument 3, so the two
                // settings share one value, with the baud code above and the address below.
                SetMaskValue(65280, shifted, 3);//zapis
                // The box goes back to the standard window background once the value has been
                // sent.
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        //New address change event
        private void CbNewAddress_TextChanged(object sender, EventArgs e)
        {
            // Typed text is written when the box is left, so no prefix of an address reaches the
            // module on the way; while a read fills the box, allowwrite is false.
            if (!allowwrite || CbNewAddress.Focused) return;
            try
            {
                // The accepted range is 1 to 255, so the address fits the low byte written below.
                // Text that is not a whole number, or that lies outside the Int16 range such as
                // "40000", throws in Convert.ToInt16. The empty catch absorbs it, leaving the text
                // as typed and writing nothing.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    // Out-of-range input is replaced by the last address written. Setting Text to
                    // a different string raises this handler again, which validates the restored
                    // text once more.
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    // For example "5" gives 5, written into the low byte under mask 255.
                    ushort address = Convert.ToUInt16(CbNewAddress.Text);
                    SetMaskValue(255, address, 3);//zapis
                    // lastvalue changes only after a successful write, so it holds the last
                    // address this handler accepted.
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
            }
        }

        //Read Settings page
        private void readtabsettings()
        {
            // allowwrite stays false while the controls below are set, so write handlers such as
            // CbNewAddress_TextChanged send nothing back. An exception before the last line leaves
            // it false, and writes stay blocked.
            allowwrite = false;
            //obsah command "Read all settings"
            CreateAndRegisterVariables100(19, 6);
            // The order is registration, then this driver update, then the GetInt64 reads; every
            // read method here uses the same order.
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Raw);//read bits
            // Bits 0 to 7 of the first value drive the eight active-device boxes, MP1 to MP8 in
            // bit order. For example, 0x05 checks MP1 and MP3 and clears the other six.
            if ((longvalue & 0x01) == 0)
            {
                ChBSettingsActivedeviceMP1.Checked = false;
            }
            else
            {
                ChBSettingsActivedeviceMP1.Checked = true;
            }
            if ((longvalue & 0x02) == 0)
            {
                ChBSettingsActivedeviceMP2.Checked = false;
            }
            else
            {
                ChBSettingsActivedeviceMP2.Checked = true;
            }
            if ((longvalue & 0x04) == 0)
            {
                ChBSettingsActivedeviceMP3.Checked = false;
            }
            else
            {
                ChBSettingsActivedeviceMP3.Checked = true;
            }
            if ((longvalue & 0x08) == 0)
            {
                ChBSettingsActivedeviceMP4.Checked = false;
            }
            else
            {
                ChBSettingsActivedeviceMP4.Checked = true;
            }
            if ((longvalue & 0x10) == 0)
            {
                ChBSettingsActivedeviceMP5.Checked = false;
            }
            else
            {
                ChBSettingsActivedeviceMP5.Checked = true;
            }
            if ((longvalue & 0x20) == 0)
            {
                ChBSettingsActivedeviceMP6.Checked = false;
            }
            else
            {
                ChBSettingsActivedeviceMP6.Checked = true;
            }
            if ((longvalue & 0x40) == 0)
            {
                ChBSettingsActivedeviceMP7.Checked = false;
            }
            else
            {
                ChBSettingsActivedeviceMP7.Checked = true;
            }
            if ((longvalue & 0x80) == 0)
            {
                ChBSettingsActivedeviceMP8.Checked = false;
            }
            else
            {
                ChBSettingsActivedeviceMP8.Checked = true;
            }
            longvalue = m100Variables[1].GetInt64(0, out attributes, ValueTransformation.Raw); //retries
            // Only the low four bits are used as the list index, 0 to 15. An index past the list's
            // item count makes the SelectedIndex setter throw an ArgumentOutOfRangeException.
            CbSettingsRetries.SelectedIndex = Convert.ToUInt16(longvalue & 0x0F);
            longvalue = m100Variables[2].GetInt64(0, out attributes, ValueTransformation.Raw); //Complex mode
            // The complex mode index is taken the same way from the low four bits.
            CbSettingsComplexMode.SelectedIndex = Convert.ToUInt16(longvalue & 0x0F);
            longvalue = m100Variables[3].GetInt64(0, out attributes, ValueTransformation.Raw); // MPT Normal
            // The three timing values are shown raw as whole numbers: F0 prints 250 as "250", with
            // no scaling.
            TbSettingsMPTOnormal.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue));
            longvalue = m100Variables[4].GetInt64(0, out attributes, ValueTransformation.Raw); // MPT Broadcast
            TbSettingsMPTObroadcast.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue));
            longvalue = m100Variables[5].GetInt64(0, out attributes, ValueTransformation.Raw); // MP Commands delay
            TbSettingsMPCommandDelay.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue));
            // Writes are allowed again only once every control on the tab holds the read values.
            allowwrite = true;
        }

        /// <summary>
        /// Fills the MP1 page from two reads: the active-device bit, then the block registered from
        /// baseadr - 1. Of that block, indices 0 to 7 and 11 to 16 are decoded; 8 to 10, 17 and 18
        /// are not used here.
        /// </summary>
        private void readMP1()
        {
            // Pages are 20 apart (MP2 uses 1021 and MP3 uses 1041), so the block registrations
            // start at 1000, 1020 and 1040.
            int baseadr = 1000 + 1; // register 0 is on base address 1001
            allowwrite = false;
            //obsah commandu "Read actuator settings"
            CreateAndRegisterVariables100(19, 1);
            mDriver.UpdateItem(mStatusItem);
            // Index 0 holds the active-device value here and must be read before the next
            // registration, because afterwards the code reads index 0 as the setpoint.
            longvalue = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Raw);//read activedevice Mp1
            // Bit 0 belongs to MP1, the same bit the settings tab uses for its MP1 box.
            if ((longvalue & 0x01) == 0)
            {
                ChBMP1ActivedeviceMP1.Checked = false;
            }
            else
            {
                ChBMP1ActivedeviceMP1.Checked = true;
            }

            CreateAndRegisterVariables100(baseadr - 1, 19);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Raw); // Actuatorstelspannung
            // The value is in raw hundredths: 4550 shows as "45.50".
            TbMP1Setpoint.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = m100Variables[1].GetInt64(0, out attributes, ValueTransformation.Raw); // control word
            // The low byte selects the list entry; after masking with 0xFF, Convert.ToInt16 cannot
            // overflow.
            CbMP1OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[2].GetInt64(0, out attributes, ValueTransformation.Raw); // ServiceCmmd
            CbMP1ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[3].GetInt64(0, out attributes, ValueTransformation.Raw); // Actual position
            // Position and relative flow use the same hundredths scale with a percent sign, so
            // 1234 gives "12.34%".
            TbMP1ActualPosition.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
            longvalue = m100Variables[4].GetInt64(0, out attributes, ValueTransformation.Raw); // Relative flow
            TbMP1RelativeFlow.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
            longvalue = m100Variables[5].GetInt64(0, out attributes, ValueTransformation.Raw); // Error
            // The error word is shown as binary padded to 16 digits, so 0x2040 becomes
            // "0010000001000000". PadLeft never shortens, so a longer binary string is shown
            // whole.
            LbMP1ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');
            // Only bits 13, 12, 11, 9, 8, 7 and 6 have a label, each shown when set and hidden
            // when clear. With 0x2040 the labels for bits 13 and 6 appear and the other five are
            // hidden.
            if ((longvalue & 0x2000) == 0)
            {
                LbMP1ErrorBit13.Hide();
            }
            else
            {
                LbMP1ErrorBit13.Show();
            }
            if ((longvalue & 0x1000) == 0)
            {
                LbMP1ErrorBit12.Hide();
            }
            else
            {
                LbMP1ErrorBit12.Show();
            }
            if ((longvalue & 0x0800) == 0)
            {
                LbMP1ErrorBit11.Hide();
            }
            else
            {
                LbMP1ErrorBit11.Show();
            }
            if ((longvalue & 0x0200) == 0)
            {
                LbMP1ErrorBit9.Hide();
            }
            else
            {
                LbMP1ErrorBit9.Show();
            }
            if ((longvalue & 0x0100) == 0)
            {
                LbMP1ErrorBit8.Hide();
            }
            else
            {
                LbMP1ErrorBit8.Show();
            }
            if ((longvalue & 0x0080) == 0)
            {
                LbMP1ErrorBit7.Hide();
            }
            else
            {
                LbMP1ErrorBit7.Show();
            }
            if ((longvalue & 0x0040) == 0)
            {
                LbMP1ErrorBit6.Hide();
            }
            else
            {
                LbMP1ErrorBit6.Show();
            }
            longvalue = m100Variables[6].GetInt64(0, out attributes, ValueTransformation.Raw); // sensortypeID
            // The sensor type index comes from the low byte, like the control and service lists.
            CbMP1SensorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[7].GetInt64(0, out attributes, ValueTransformation.Raw); // OptionalSensorData_actualValue
            // The optional sensor value is shown as the raw integer, without the divide by 100.
            TbMP1OActualValue.Text = longvalue.ToString();

            longvalue = m100Variables[11].GetInt64(0, out attributes, ValueTransformation.Raw); // ActuatorType
            CbMP1ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[12].GetInt64(0, out attributes, ValueTransformation.Raw); // Time monitoring
            // Dividing by 1 leaves the value unchanged, so F0 prints whole seconds: 30 shows as
            // "30 s".
            TbTimeMonitoringMP1.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s";
            longvalue = m100Variables[13].GetInt64(0, out attributes, ValueTransformation.Raw); // SetpointMinVmin
            // The setpoint limits go into the Text of combo boxes, using the same two-decimal
            // hundredths scale.
            CbMP1SetpointMinVmin.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = m100Variables[14].GetInt64(0, out attributes, ValueTransformation.Raw); // SetpointMaxVmax
            CbMP1SetpointMaxVmax.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = m100Variables[15].GetInt64(0, out attributes, ValueTransformation.Raw); // AbsoluteFlow
            // Absolute and nominal flow also use hundredths, without a percent sign.
            TbAbsoluteflowMP1.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = m100Variables[16].GetInt64(0, out attributes, ValueTransformation.Raw); // NominalFlow
            TbNominalflowMP1.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            // Writes are enabled again only after every MP1 control is filled.
            allowwrite = true;
        }
        /// <summary>
        /// Follows the same sequence as readMP1 for MP2; only the tested bit and the base address
        /// differ.
        /// </summary>
        private void readMP2()
        {
            // The block registration below starts at 1020, 20 above MP1.
            int baseadr = 1000 + 21; // register 0 is on base address 1021
            allowwrite = false;
            //obsah commandu "Read actuator settings"
            CreateAndRegisterVariables100(19, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Raw);//read activedevice
            // Bit 1 (0x02) is the MP2 flag in the value registered at 19, matching
            // ChBSettingsActivedeviceMP2 on the settings tab.
            if ((longvalue & 0x02) == 0)
            {
                ChBMP2ActivedeviceMP2.Checked = false;
            }
            else
            {
                ChBMP2ActivedeviceMP2.Checked = true;
            }

            // This registration replaces what index 0 meant, so the active bit above has to be
            // taken first.
            CreateAndRegisterVariables100(baseadr - 1, 19);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Raw); // Actuatorstelspannung
            TbMP2Setpoint.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = m100Variables[1].GetInt64(0, out attributes, ValueTransformation.Raw); // control word
            CbMP2OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[2].GetInt64(0, out attributes, ValueTransformation.Raw); // ServiceCmmd
            CbMP2ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[3].GetInt64(0, out attributes, ValueTransformation.Raw); // Actual position
            TbMP2ActualPosition.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
            longvalue = m100Variables[4].GetInt64(0, out attributes, ValueTransformation.Raw); // Relative flow
            TbMP2RelativeFlow.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
            longvalue = m100Variables[5].GetInt64(0, out attributes, ValueTransformation.Raw); // Error
            // The error word decodes as for MP1, into the MP2 labels.
            LbMP2ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');
            if ((longvalue & 0x2000) == 0)
            {
                LbMP2ErrorBit13.Hide();
            }
            else
            {
                LbMP2ErrorBit13.Show();
            }
            if ((longvalue & 0x1000) == 0)
            {
                LbMP2ErrorBit12.Hide();
            }
            else
            {
                LbMP2ErrorBit12.Show();
            }
            if ((longvalue & 0x0800) == 0)
            {
                LbMP2ErrorBit11.Hide();
            }
            else
            {
                LbMP2ErrorBit11.Show();
            }
            if ((longvalue & 0x0200) == 0)
            {
                LbMP2ErrorBit9.Hide();
            }
            else
            {
                LbMP2ErrorBit9.Show();
            }
            if ((longvalue & 0x0100) == 0)
            {
                LbMP2ErrorBit8.Hide();
            }
            else
            {
                LbMP2ErrorBit8.Show();
            }
            if ((longvalue & 0x0080) == 0)
            {
                LbMP2ErrorBit7.Hide();
            }
            else
            {
                LbMP2ErrorBit7.Show();
            }
            if ((longvalue & 0x0040) == 0)
            {
                LbMP2ErrorBit6.Hide();
            }
            else
            {
                LbMP2ErrorBit6.Show();
            }
            longvalue = m100Variables[6].GetInt64(0, out attributes, ValueTransformation.Raw); // sensortypeID
            CbMP2SensorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[7].GetInt64(0, out attributes, ValueTransformation.Raw); // OptionalSensorData_actualValue
            TbMP2OActualValue.Text = longvalue.ToString();

            longvalue = m100Variables[11].GetInt64(0, out attributes, ValueTransformation.Raw); // ActuatorType
            CbMP2ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[12].GetInt64(0, out attributes, ValueTransformation.Raw); // Time monitoring
            // Whole seconds, as for MP1.
            TbTimeMonitoringMP2.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s";
            longvalue = m100Variables[13].GetInt64(0, out attributes, ValueTransformation.Raw); // SetpointMinVmin
            CbMP2SetpointMinVmin.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = m100Variables[14].GetInt64(0, out attributes, ValueTransformation.Raw); // SetpointMaxVmax
            CbMP2SetpointMaxVmax.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = m100Variables[15].GetInt64(0, out attributes, ValueTransformation.Raw); // AbsoluteFlow
            TbAbsoluteflowMP2.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = m100Variables[16].GetInt64(0, out attributes, ValueTransformation.Raw); // NominalFlow
            TbNominalflowMP2.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            allowwrite = true;
        }
        /// <summary>
        /// Follows the same sequence again for MP3, with bit 2 and base address 1041.
        /// </summary>
        private void readMP3()
        {
            int baseadr = 1000 + 41; // register 0 is on base address 1041
            allowwrite = false;
            //obsah commandu "Read actuator settings"
            CreateAndRegisterVariables100(19, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Raw);//read activedevice
            // Bit 2 (0x04) is the same flag the settings tab shows in ChBSettingsActivedeviceMP3.
            if ((longvalue & 0x04) == 0)
            {
                ChBMP3ActivedeviceMP3.Checked = false;
            }
            else
            {
                ChBMP3ActivedeviceMP3.Checked = true;
            }

            // The block starts at 1040. It is registered after the active bit is read, since index
            // 0 is reused.
            CreateAndRegisterVariables100(baseadr - 1, 19);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Raw); // Actuatorstelspannung
            TbMP3Setpoint.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = m100Variables[1].GetInt64(0, out attributes, ValueTransformation.Raw); // control word
            CbMP3OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[2].GetInt64(0, out attributes, ValueTransformation.Raw); // ServiceCmmd
            CbMP3ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[3].GetInt64(0, out attributes, ValueTransformation.Raw); // Actual position
            TbMP3ActualPosition.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
            longvalue = m100Variables[4].GetInt64(0, out attributes, ValueTransformation.Raw); // Relative flow
            TbMP3RelativeFlow.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
            longvalue = m100Variables[5].GetInt64(0, out attributes, ValueTransformation.Raw); // Error
            // Error bits decode as for MP1; bits 0 to 5, 10, 14 and 15 have no label on this page.
            LbMP3ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');
            if ((longvalue & 0x2000) == 0)
            {
                LbMP3ErrorBit13.Hide();
            }
            else
            {
                LbMP3ErrorBit13.Show();
            }
            if ((longvalue & 0x1000) == 0)
            {
                LbMP3ErrorBit12.Hide();
            }
            else
            {
                LbMP3ErrorBit12.Show();
            }
            if ((longvalue & 0x0800) == 0)
            {
                LbMP3ErrorBit11.Hide();
            }
            else
            {
                LbMP3ErrorBit11.Show();
            }
            if ((longvalue & 0x0200) == 0)
            {
                LbMP3ErrorBit9.Hide();
            }
            else
            {
                LbMP3ErrorBit9.Show();
            }
            if ((longvalue & 0x0100) == 0)
            {
                LbMP3ErrorBit8.Hide();
            }
            else
            {
                LbMP3ErrorBit8.Show();
            }
            if ((longvalue & 0x0080) == 0)
            {
                LbMP3ErrorBit7.Hide();
            }
            else
            {
                LbMP3ErrorBit7.Show();
            }
            if ((longvalue & 0x0040) == 0)
            {
                LbMP3ErrorBit6.Hide();
            }
            else
            {
                LbMP3ErrorBit6.Show();
            }
            longvalue = m100Variables[6].GetInt64(0, out attributes, ValueTransformation.Raw); // sensortypeID
            CbMP3SensorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[7].GetInt64(0, out attributes, ValueTransformation.Raw); // OptionalSensorData_actualValue
            TbMP3OActualValue.Text = longvalue.ToString();

            longvalue = m100Variables[11].GetInt64(0, out attributes, ValueTransformation.Raw); // ActuatorType
            CbMP3ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[12].GetInt64(0, out attributes, ValueTransformation.Raw); // Time monitoring
            // Whole seconds, as for MP1.
            TbTimeMonitoringMP3.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s";
            longvalue = m100Variables[13].GetInt64(0, out attributes, ValueTransformation.Raw); // SetpointMinVmin
            CbMP3SetpointMinVmin.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = m100Variables[14].GetInt64(0, out attributes, ValueTransformation.Raw); // SetpointMaxVmax
            CbMP3SetpointMaxVmax.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = m100Variables[15].GetInt64(0, out attributes, ValueTransformation.Raw); // AbsoluteFlow
            TbAbsoluteflowMP3.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = m100Variables[16].GetInt64(0, out attributes, ValueTransformation.Raw); // NominalFlow
            TbNominalflowMP3.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            // Writes resume once the MP3 page is filled.
            allowwrite = true;
        }

    }
}
