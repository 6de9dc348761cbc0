/*
 * Reads the settings and status of three devices, MP4, MP5 and MP6, from the Modbus driver and
 * shows them on the form, one method per device, with identical steps. Each method first fetches
 * one shared register holding an activity bit per device, then fetches that device's own block of
 * 19 registers and maps each one onto a control. Blocks start 20 apart, at 1061, 1081 and 1101.
 * The shared fields allowwrite, longvalue, attributes, m100Variables, mDriver and mStatusItem are
 * reused by every method, so these reads must run one at a time.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;


namespace Caldelio
{
    public partial class Form_id_0092_fw_0124 : Form
    {
        /// <summary>
        /// Refreshes the MP4 controls. allowwrite is false while controls are being filled and is
        /// set back to true only after the last assignment.
        /// </summary>
        private void readMP4()
        {
            int startindex = 1061;
            allowwrite = false;
            // The shared status register is fetched alone, so afterwards it sits at
            // m100Variables[0]. The code reads the values right after UpdateItem, so the variables
            // must be refreshed by then.
            CreateAndRegisterVariables100(19, 1);
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64(0, out attributes);
            // Bit 3 (0x0008) of the shared register is MP4's flag. MP5 uses bit 4 and MP6 bit 5 of
            // the same register.
            if ((longvalue & 0x0008) == 0)
                ChBMP4ActivedeviceMP4.Checked = false;
            else
                ChBMP4ActivedeviceMP4.Checked = true;

            // Re-registers m100Variables for 19 consecutive registers starting at 1060 (startindex
            // - 1). From here on, index 0 is the first register of the block, not the status
            // register.
            CreateAndRegisterVariables100(startindex - 1, 19);
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64(0, out attributes);
            // Scaled values are stored in hundredths, so a raw 1234 is shown as "12.34".
            TbMP4Setpoint.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = m100Variables[1].GetInt64(0, out attributes);
            // Only the low byte becomes the combo box index: a raw 0x0103 selects item 3. A byte
            // larger than the last item index makes SelectedIndex throw
            // ArgumentOutOfRangeException.
            CbMP4OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 0x00FF);
            longvalue = m100Variables[2].GetInt64(0, out attributes);
            CbMP4ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 0x00FF);
            longvalue = m100Variables[3].GetInt64(0, out attributes);
            // Position and relative flow use the same hundredths scaling with a percent sign, so
            // 5025 is shown as "50.25%".
            TbMP4ActualPosition.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
            longvalue = m100Variables[4].GetInt64(0, out attributes);
            TbMP4RelativeFlow.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";

            longvalue = m100Variables[5].GetInt64(0, out attributes);
            // Shows the error word in binary, padded to at least 16 digits. For example, 0x2040
            // becomes "0010000001000000".
            LbMP4ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');
            // Each error label is shown only while its bit is set. With 0x2040, only Bit13 and
            // Bit6 are visible. Bit 10 and bits 0 to 5 have no label here.
            if ((longvalue & 0x2000) == 0)
                LbMP4ErrorBit13.Hide();
            else
                LbMP4ErrorBit13.Show();
            if ((longvalue & 0x1000) == 0)
                LbMP4ErrorBit12.Hide();
            else
                LbMP4ErrorBit12.Show();
            if ((longvalue & 0x0800) == 0)
                LbMP4ErrorBit11.Hide();
            else
                LbMP4ErrorBit11.Show();
            if ((longvalue & 0x0200) == 0)
                LbMP4ErrorBit9.Hide();
            else
                LbMP4ErrorBit9.Show();
            if ((longvalue & 0x0100) == 0)
                LbMP4ErrorBit8.Hide();
            else
                LbMP4ErrorBit8.Show();
            if ((longvalue & 0x0080) == 0)
                LbMP4ErrorBit7.Hide();
            else
                LbMP4ErrorBit7.Show();
            if ((longvalue & 0x0040) == 0)
                LbMP4ErrorBit6.Hide();
            else
                LbMP4ErrorBit6.Show();

            // Sensor type, actuator type and the other combo boxes all use the same
            // low-byte-to-index mapping.
            longvalue = m100Variables[6].GetInt64(0, out attributes);
            CbMP4SensorType.SelectedIndex = Convert.ToInt16(longvalue & 0x00FF);

            longvalue = m100Variables[7].GetInt64(0, out attributes);
            // This register is shown raw, with no scaling.
            TbMP4OActualValue.Text = longvalue.ToString();

            // Indices 8 to 10 are skipped, so the actuator type comes from the twelfth register of
            // the block.
            longvalue = m100Variables[11].GetInt64(0, out attributes);
            CbMP4ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 0x00FF);

            longvalue = m100Variables[12].GetInt64(0, out attributes);
            // Divided by 1 and shown with no decimals and an "s" suffix, so a raw 30 is shown as
            // "30 s".
            TbTimeMonitoringMP4.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s";
            longvalue = m100Variables[13].GetInt64(0, out attributes);
            // The minimum and maximum setpoints are written into the text of the combo boxes, not
            // chosen through SelectedIndex, using the hundredths scaling.
            CbMP4SetpointMinVmin.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = m100Variables[14].GetInt64(0, out attributes);
            CbMP4SetpointMaxVmax.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = m100Variables[15].GetInt64(0, out attributes);
            // Absolute and nominal flow use the same hundredths format as the setpoint, with no
            // unit suffix.
            TbAbsoluteflowMP4.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = m100Variables[16].GetInt64(0, out attributes);
            TbNominalflowMP4.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            // Writing is allowed again only after every control has been updated.
            allowwrite = true;
        }

        /// <summary>
        /// Same sequence as readMP4 for the MP5 block at 1081. Only the activity bit and the target
        /// controls differ.
        /// </summary>
        private void readMP5()
        {
            int startindex = 1081;
            allowwrite = false;
            CreateAndRegisterVariables100(19, 1);
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64(0, out attributes);
            // Bit 4 (0x0010) of the shared register is MP5's flag.
            if ((longvalue & 0x0010) == 0)
                ChBMP5ActivedeviceMP5.Checked = false;
            else
                ChBMP5ActivedeviceMP5.Checked = true;

            // Moves the variable set to the MP5 block (registers 1080 onward), replacing the
            // status register at index 0.
            CreateAndRegisterVariables100(startindex - 1, 19);
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64(0, out attributes);
            TbMP5Setpoint.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = m100Variables[1].GetInt64(0, out attributes);
            // Low byte as combo index. For example, 0x0002 selects the third item.
            CbMP5OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 0x00FF);
            longvalue = m100Variables[2].GetInt64(0, out attributes);
            CbMP5ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 0x00FF);
            longvalue = m100Variables[3].GetInt64(0, out attributes);
            TbMP5ActualPosition.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
            longvalue = m100Variables[4].GetInt64(0, out attributes);
            TbMP5RelativeFlow.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";

            longvalue = m100Variables[5].GetInt64(0, out attributes);
            // Uses the same binary display and per-bit label visibility as MP4. For example,
            // 0x0840 shows Bit11 and Bit6.
            LbMP5ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');
            if ((longvalue & 0x2000) == 0)
                LbMP5ErrorBit13.Hide();
            else
                LbMP5ErrorBit13.Show();
            if ((longvalue & 0x1000) == 0)
                LbMP5ErrorBit12.Hide();
            else
                LbMP5ErrorBit12.Show();
            if ((longvalue & 0x0800) == 0)
                LbMP5ErrorBit11.Hide();
            else
                LbMP5ErrorBit11.Show();
            if ((longvalue & 0x0200) == 0)
                LbMP5ErrorBit9.Hide();
            else
                LbMP5ErrorBit9.Show();
            if ((longvalue & 0x0100) == 0)
                LbMP5ErrorBit8.Hide();
            else
                LbMP5ErrorBit8.Show();
            if ((longvalue & 0x0080) == 0)
                LbMP5ErrorBit7.Hide();
            else
                LbMP5ErrorBit7.Show();
            if ((longvalue & 0x0040) == 0)
                LbMP5ErrorBit6.Hide();
            else
                LbMP5ErrorBit6.Show();

            longvalue = m100Variables[6].GetInt64(0, out attributes);
            CbMP5SensorType.SelectedIndex = Convert.ToInt16(longvalue & 0x00FF);

            longvalue = m100Variables[7].GetInt64(0, out attributes);
            // Raw value with no scaling, the same as for MP4.
            TbMP5OActualValue.Text = longvalue.ToString();

            longvalue = m100Variables[11].GetInt64(0, out attributes);
            CbMP5ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 0x00FF);

            longvalue = m100Variables[12].GetInt64(0, out attributes);
            // Whole seconds. For example, 120 is shown as "120 s".
            TbTimeMonitoringMP5.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s";
            longvalue = m100Variables[13].GetInt64(0, out attributes);
            CbMP5SetpointMinVmin.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = m100Variables[14].GetInt64(0, out attributes);
            CbMP5SetpointMaxVmax.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = m100Variables[15].GetInt64(0, out attributes);
            // Hundredths again: 250000 is shown as "2500.00".
            TbAbsoluteflowMP5.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = m100Variables[16].GetInt64(0, out attributes);
            TbNominalflowMP5.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            // Re-enables writing once MP5 is fully shown.
            allowwrite = true;
        }
        /// <summary>
        /// Same sequence for the MP6 block at 1101.
        /// </summary>
        private void readMP6()
        {
            int startindex = 1101;
            allowwrite = false;
            CreateAndRegisterVariables100(19, 1);
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64(0, out attributes);
            // Bit 5 (0x0020) of the shared register is MP6's flag.
            if ((longvalue & 0x0020) == 0)
                ChBMP6ActivedeviceMP6.Checked = false;
            else
                ChBMP6ActivedeviceMP6.Checked = true;

            // Switches the variables to the MP6 block (registers 1100 onward).
            CreateAndRegisterVariables100(startindex - 1, 19);
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64(0, out attributes);
            TbMP6Setpoint.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = m100Variables[1].GetInt64(0, out attributes);
            CbMP6OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 0x00FF);
            longvalue = m100Variables[2].GetInt64(0, out attributes);
            CbMP6ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 0x00FF);
            longvalue = m100Variables[3].GetInt64(0, out attributes);
            // Position in hundredths of a percent. For example, 10000 is shown as "100.00%".
            TbMP6ActualPosition.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
            longvalue = m100Variables[4].GetInt64(0, out attributes);
            TbMP6RelativeFlow.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";

            longvalue = m100Variables[5].GetInt64(0, out attributes);
            // Binary error word. For example, 0x0300 shows only Bit9 and Bit8.
            LbMP6ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');
            if ((longvalue & 0x2000) == 0)
                LbMP6ErrorBit13.Hide();
            else
                LbMP6ErrorBit13.Show();
            if ((longvalue & 0x1000) == 0)
                LbMP6ErrorBit12.Hide();
            else
                LbMP6ErrorBit12.Show();
            if ((longvalue & 0x0800) == 0)
                LbMP6ErrorBit11.Hide();
            else
                LbMP6ErrorBit11.Show();
            if ((longvalue & 0x0200) == 0)
                LbMP6ErrorBit9.Hide();
            else
                LbMP6ErrorBit9.Show();
            if ((longvalue & 0x0100) == 0)
                LbMP6ErrorBit8.Hide();
            else
                LbMP6ErrorBit8.Show();
            if ((longvalue & 0x0080) == 0)
                LbMP6ErrorBit7.Hide();
            else
                LbMP6ErrorBit7.Show();
            if ((longvalue & 0x0040) == 0)
                LbMP6ErrorBit6.Hide();
            else
                LbMP6ErrorBit6.Show();

            longvalue = m100Variables[6].GetInt64(0, out attributes);
            CbMP6SensorType.SelectedIndex = Convert.ToInt16(longvalue & 0x00FF);

            longvalue = m100Variables[7].GetInt64(0, out attributes);
            TbMP6OActualValue.Text = longvalue.ToString();

            longvalue = m100Variables[11].GetInt64(0, out attributes);
            // Register index 11 again, as for MP4 and MP5.
            CbMP6ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 0x00FF);

            longvalue = m100Variables[12].GetInt64(0, out attributes);
            TbTimeMonitoringMP6.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s";
            longvalue = m100Variables[13].GetInt64(0, out attributes);
            CbMP6SetpointMinVmin.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = m100Variables[14].GetInt64(0, out attributes);
            // The maximum setpoint uses the same hundredths scaling as the minimum.
            CbMP6SetpointMaxVmax.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = m100Variables[15].GetInt64(0, out attributes);
            TbAbsoluteflowMP6.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = m100Variables[16].GetInt64(0, out attributes);
            TbNominalflowMP6.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            // Re-enables writing after the MP6 read.
            allowwrite = true;
        }
    }
}
