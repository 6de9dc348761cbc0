/*
 * Reads the parameter blocks of three simulated devices, MP4, MP5 and MP6, from the Modbus driver
 * into the form's controls. Each read method follows the same order: clear allowwrite, register
 * one variable with the arguments 19 and 1, call mDriver.UpdateItem(mStatusItem), and read it to
 * set the device's active check box from a single bit. It then re-registers 19 variables from
 * start - 1, updates again and copies selected entries into text boxes, combo boxes and error
 * labels before setting allowwrite back to true. The methods share the fields m100Variables,
 * longvalue, attributes, mDriver and mStatusItem, so each method overwrites the values the
 * previous one left there.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.Graphs;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0121 : System.Windows.Forms.Form
    {

        #region Simulator MP4

        /// <summary>
        /// Fills the MP4 controls from the block based at start 1061, reading the active flag first
        /// and the parameter block second.
        /// </summary>
        private void readMP4()
        {
            // The block is registered from start - 1, so 1061 becomes 1060, and 1081 and 1101
            // follow in steps of 20 for MP5 and MP6.
            const int start = 1061;
            // allowwrite stays false for the whole read and is set back to true only on the last
            // line, after every control below has been assigned.
            allowwrite = false;
            // Registers the single variable that holds the per-device active flags; each of the
            // three methods reads a different bit of the same value.
            CreateAndRegisterVariables100(19, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // MP4 uses mask 0x8 (bit 3). For example, a raw value of 0x18 sets the MP4 and MP5
            // check boxes and clears the MP6 one.
            if ((longvalue & 0x8) == 0)
            {
                ChBMP4ActivedeviceMP4.Checked = false;
            }
            else
            {
                ChBMP4ActivedeviceMP4.Checked = true;
            }
            // This second registration replaces the one above, so from here on m100Variables[0] is
            // the first entry of the 19-variable block, not the flag word.
            CreateAndRegisterVariables100(start - 1, 19);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // Raw values are hundredths: 1234 becomes 12.34. F2 uses the current culture's decimal
            // separator.
            TbMP4Setpoint.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100));
            longvalue = m100Variables[1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // Only the low byte is used as the list index: 0x0102 selects index 2. An index beyond
            // the combo box's item count makes SelectedIndex throw ArgumentOutOfRangeException.
            CbMP4OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[2].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            CbMP4ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // Same hundredths scaling with a percent sign: 5000 shows as "50.00%".
            TbMP4ActualPosition.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100)) + "%";
            longvalue = m100Variables[4].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            TbMP4RelativeFlow.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100)) + "%";
            longvalue = m100Variables[5].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // Displays the error word as binary padded to 16 digits: 0x2040 becomes
            // "0010000001000000". A negative value produces 64 digits, since the conversion is on
            // a 64-bit value.
            LbMP4ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');
            // One label per tested bit is shown or hidden. Only bits 13, 12, 11, 9, 8, 7 and 6 are
            // tested, so bit 10 and bits 0 to 5 change only the binary text.
            if ((longvalue & 0x2000) == 0) { LbMP4ErrorBit13.Hide(); } else { LbMP4ErrorBit13.Show(); }
            if ((longvalue & 0x1000) == 0) { LbMP4ErrorBit12.Hide(); } else { LbMP4ErrorBit12.Show(); }
            if ((longvalue & 0x800) == 0) { LbMP4ErrorBit11.Hide(); } else { LbMP4ErrorBit11.Show(); }
            if ((longvalue & 0x200) == 0) { LbMP4ErrorBit9.Hide(); } else { LbMP4ErrorBit9.Show(); }
            if ((longvalue & 0x100) == 0) { LbMP4ErrorBit8.Hide(); } else { LbMP4ErrorBit8.Show(); }
            if ((longvalue & 0x80) == 0) { LbMP4ErrorBit7.Hide(); } else { LbMP4ErrorBit7.Show(); }
            if ((longvalue & 0x40) == 0) { LbMP4ErrorBit6.Hide(); } else { LbMP4ErrorBit6.Show(); }
            longvalue = m100Variables[6].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            CbMP4SensorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[7].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // The raw value is shown unscaled, with no decimal places.
            TbMP4OActualValue.Text = longvalue.ToString();
            // Entries 8 to 10 of the block are skipped, so the next entries read are 11 to 16;
            // entries 17 and 18 are registered but not read.
            longvalue = m100Variables[11].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            CbMP4ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[12].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // Dividing by 1 with F0 keeps whole seconds: 30 shows as "30 s".
            TbTimeMonitoringMP4.Text = string.Format("{0:F0}", (Convert.ToDouble(longvalue) / 1)) + " s";
            longvalue = m100Variables[13].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // The minimum and maximum setpoints are written to the combo boxes' Text, not
            // SelectedIndex, so they show values that need not be in the list.
            CbMP4SetpointMinVmin.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100));
            longvalue = m100Variables[14].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            CbMP4SetpointMaxVmax.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100));
            longvalue = m100Variables[15].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // The absolute and nominal flows use the same hundredths scaling as the setpoint,
            // without a unit suffix.
            TbAbsoluteflowMP4.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100));
            longvalue = m100Variables[16].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            TbNominalflowMP4.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100));
            allowwrite = true;
        }
        #endregion

        #region Simulator MP5

        /// <summary>
        /// Same sequence as readMP4, but for the block at start 1081 and with the MP5 controls.
        /// </summary>
        private void readMP5()
        {
            const int start = 1081;
            allowwrite = false;
            CreateAndRegisterVariables100(19, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // MP5 uses mask 0x10 (bit 4) of the shared flag word; a value of 0x08 leaves this box
            // unchecked.
            if ((longvalue & 0x10) == 0)
            {
                ChBMP5ActivedeviceMP5.Checked = false;
            }
            else
            {
                ChBMP5ActivedeviceMP5.Checked = true;
            }
            // 1081 - 1 gives a base of 1080; the index-to-field layout below matches MP4's, so a
            // change to that layout must be made in all three methods.
            CreateAndRegisterVariables100(start - 1, 19);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            TbMP5Setpoint.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100));
            longvalue = m100Variables[1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            CbMP5OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[2].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            CbMP5ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            TbMP5ActualPosition.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100)) + "%";
            longvalue = m100Variables[4].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            TbMP5RelativeFlow.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100)) + "%";
            longvalue = m100Variables[5].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // Same 16-digit binary display as for MP4: 0x0840 shows as "0000100001000000" and
            // makes the labels for bits 11 and 6 visible.
            LbMP5ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');
            if ((longvalue & 0x2000) == 0) { LbMP5ErrorBit13.Hide(); } else { LbMP5ErrorBit13.Show(); }
            if ((longvalue & 0x1000) == 0) { LbMP5ErrorBit12.Hide(); } else { LbMP5ErrorBit12.Show(); }
            if ((longvalue & 0x800) == 0) { LbMP5ErrorBit11.Hide(); } else { LbMP5ErrorBit11.Show(); }
            if ((longvalue & 0x200) == 0) { LbMP5ErrorBit9.Hide(); } else { LbMP5ErrorBit9.Show(); }
            if ((longvalue & 0x100) == 0) { LbMP5ErrorBit8.Hide(); } else { LbMP5ErrorBit8.Show(); }
            if ((longvalue & 0x80) == 0) { LbMP5ErrorBit7.Hide(); } else { LbMP5ErrorBit7.Show(); }
            if ((longvalue & 0x40) == 0) { LbMP5ErrorBit6.Hide(); } else { LbMP5ErrorBit6.Show(); }
            longvalue = m100Variables[6].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            CbMP5SensorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[7].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            TbMP5OActualValue.Text = longvalue.ToString();
            // Entries 8 to 10 are skipped here as well, which keeps the actuator type at index 11
            // for every device.
            longvalue = m100Variables[11].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            CbMP5ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[12].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // Whole seconds with an " s" suffix, the same as for MP4.
            TbTimeMonitoringMP5.Text = string.Format("{0:F0}", (Convert.ToDouble(longvalue) / 1)) + " s";
            longvalue = m100Variables[13].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            CbMP5SetpointMinVmin.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100));
            longvalue = m100Variables[14].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            CbMP5SetpointMaxVmax.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100));
            longvalue = m100Variables[15].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            TbAbsoluteflowMP5.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100));
            longvalue = m100Variables[16].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            TbNominalflowMP5.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100));
            // Re-enables allowwrite only after all MP5 controls hold the values just read.
            allowwrite = true;
        }
        #endregion

        #region Simulator MP6

        /// <summary>
        /// Same sequence as readMP4, but for the block at start 1101 and with the MP6 controls.
        /// </summary>
        private void readMP6()
        {
            const int start = 1101;
            allowwrite = false;
            CreateAndRegisterVariables100(19, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // MP6 uses mask 0x20 (bit 5); a flag word of 0x38 would check MP4, MP5 and MP6 alike.
            if ((longvalue & 0x20) == 0)
            {
                ChBMP6ActivedeviceMP6.Checked = false;
            }
            else
            {
                ChBMP6ActivedeviceMP6.Checked = true;
            }
            // 1101 - 1 gives a base of 1100, twenty positions after MP5's base.
            CreateAndRegisterVariables100(start - 1, 19);
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            TbMP6Setpoint.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100));
            longvalue = m100Variables[1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // The low byte is the index here too: a raw value of 0x0003 selects the fourth entry
            // of the override list.
            CbMP6OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[2].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            CbMP6ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            TbMP6ActualPosition.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100)) + "%";
            longvalue = m100Variables[4].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            TbMP6RelativeFlow.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100)) + "%";
            longvalue = m100Variables[5].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // The error labels below follow the same seven bits as for MP4 and MP5.
            LbMP6ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');
            if ((longvalue & 0x2000) == 0) { LbMP6ErrorBit13.Hide(); } else { LbMP6ErrorBit13.Show(); }
            if ((longvalue & 0x1000) == 0) { LbMP6ErrorBit12.Hide(); } else { LbMP6ErrorBit12.Show(); }
            if ((longvalue & 0x800) == 0) { LbMP6ErrorBit11.Hide(); } else { LbMP6ErrorBit11.Show(); }
            if ((longvalue & 0x200) == 0) { LbMP6ErrorBit9.Hide(); } else { LbMP6ErrorBit9.Show(); }
            if ((longvalue & 0x100) == 0) { LbMP6ErrorBit8.Hide(); } else { LbMP6ErrorBit8.Show(); }
            if ((longvalue & 0x80) == 0) { LbMP6ErrorBit7.Hide(); } else { LbMP6ErrorBit7.Show(); }
            if ((longvalue & 0x40) == 0) { LbMP6ErrorBit6.Hide(); } else { LbMP6ErrorBit6.Show(); }
            longvalue = m100Variables[6].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            CbMP6SensorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[7].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            TbMP6OActualValue.Text = longvalue.ToString();
            longvalue = m100Variables[11].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            CbMP6ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[12].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            // A raw value of 0 shows as "0 s".
            TbTimeMonitoringMP6.Text = string.Format("{0:F0}", (Convert.ToDouble(longvalue) / 1)) + " s";
            longvalue = m100Variables[13].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            CbMP6SetpointMinVmin.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100));
            longvalue = m100Variables[14].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            CbMP6SetpointMaxVmax.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100));
            longvalue = m100Variables[15].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            TbAbsoluteflowMP6.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100));
            longvalue = m100Variables[16].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
            TbNominalflowMP6.Text = string.Format("{0:F2}", (Convert.ToDouble(longvalue) / 100));
            // The final step of the MP6 read, after which allowwrite is true again.
            allowwrite = true;
        }
        #endregion
    }
}
