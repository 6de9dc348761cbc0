/*
 * Fills the form's controls for three devices, MP4, MP5 and MP6, from values read through mDriver,
 * with one method per device that follows the same steps. Each method first reads the status value
 * at address 19 and sets the device's active checkbox from one bit. It then reads a 19-value block
 * whose start is 20 higher for each device (1060, 1080, 1100), and scales or decodes each value
 * into a text box, combo box or error-bit label. The methods share the form members allowwrite,
 * longvalue, attributes, m100Variables, mDriver and mStatusItem, and keep allowwrite false while
 * the controls are filled. The WriteFunction symbol is defined for conditional compilation in this
 * file.
 */
#define WriteFunction

using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0120 : Form
    {
        #region ManualnaKorekcia




        #endregion

        /// <summary>
        /// Reads and shows the MP4 values; m100Variables is filled twice, so each index means
        /// something different before and after the second CreateAndRegisterVariables100 call.
        /// </summary>
        private void readMP4()
        {
            // The block is registered from one below this address, so after that call
            // m100Variables[k] holds the value at address 1060 + k.
            Int32 listStartAddress = 1061;
            // Set true again only on the method's last line, so an exception thrown between here
            // and there leaves it false.
            allowwrite = false;

        
            // One value from address 19 is registered and read here, and this must come before the
            // block below is registered, because that call changes what m100Variables[0] refers
            // to.
            CreateAndRegisterVariables100(19, 1); //status device item
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // Bit 3 (0x8) of the status value sets the MP4 box; for example a status of 0x18
            // checks MP4 and MP5 but not MP6, whose bit is 0x20.
            if ((longvalue & 0x8) == 0x0) ChBMP4ActivedeviceMP4.Checked = false; else ChBMP4ActivedeviceMP4.Checked = true;

            // Registers 19 consecutive values starting at 1060, so indices 0 to 18 cover addresses
            // 1060 to 1078.
            CreateAndRegisterVariables100(listStartAddress - 1, 19); //receive default values
            // Every read below comes after this update call for the newly registered block.
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // Raw values are hundredths, so 2550 is shown as "25.50" with two fixed decimals.
            TbMP4Setpoint.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2");
            longvalue = m100Variables[1].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // Only the low byte picks the item, so 0x0103 selects index 3; a byte past the combo
            // box's last item makes SelectedIndex throw ArgumentOutOfRangeException.
            CbMP4OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[2].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            CbMP4ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[3].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // Same hundredths scale with a percent sign added, so 4275 is shown as "42.75%".
            TbMP4ActualPosition.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2") + "%";
            longvalue = m100Variables[4].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            TbMP4RelativeFlow.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2") + "%";
            longvalue = m100Variables[5].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // Shows the error value in binary, padded on the left to 16 digits; for example 0x2040
            // gives "0010000001000000".
            LbMP4ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');

            // Each line below shows one label when its bit is set and hides it otherwise; with
            // 0x2040, only the bit 13 and bit 6 labels are visible.
            if ((longvalue & 0x2000) == 0x0) LbMP4ErrorBit13.Hide(); else LbMP4ErrorBit13.Show();
            if ((longvalue & 0x1000) == 0x0) LbMP4ErrorBit12.Hide(); else LbMP4ErrorBit12.Show();
            if ((longvalue & 0x0800) == 0x0) LbMP4ErrorBit11.Hide(); else LbMP4ErrorBit11.Show();
            if ((longvalue & 0x0200) == 0x0) LbMP4ErrorBit9.Hide(); else LbMP4ErrorBit9.Show();
            if ((longvalue & 0x0100) == 0x0) LbMP4ErrorBit8.Hide(); else LbMP4ErrorBit8.Show();
            if ((longvalue & 0x0080) == 0x0) LbMP4ErrorBit7.Hide(); else LbMP4ErrorBit7.Show();
            if ((longvalue & 0x0040) == 0x0) LbMP4ErrorBit6.Hide(); else LbMP4ErrorBit6.Show();
            longvalue = m100Variables[6].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            CbMP4SensorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[7].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // Shown as the raw integer, with no scaling.
            TbMP4OActualValue.Text = longvalue.ToString();
            // Index 11 maps to address 1071 in this block.
            longvalue = m100Variables[11].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            CbMP4ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[12].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // Dividing by 1 and formatting with F0 gives whole seconds, so 120 is shown as "120
            // s".
            TbTimeMonitoringMP4.Text = (Convert.ToDouble(longvalue) / 1).ToString("F0") + " s";

            longvalue = m100Variables[13].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // Although these are combo boxes, their Text is set straight to the hundredths-scaled
            // number rather than by choosing an item.
            CbMP4SetpointMinVmin.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2");
            longvalue = m100Variables[14].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            CbMP4SetpointMaxVmax.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2");
            longvalue = m100Variables[15].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // Index 15 (address 1075) and index 16 (address 1076) use the same hundredths scale,
            // without a percent sign.
            TbAbsoluteflowMP4.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2");
            longvalue = m100Variables[16].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            TbNominalflowMP4.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2");
            
            // Reached only after every MP4 control above has been filled.
            allowwrite = true;
        }

        /// <summary>
        /// Same steps as readMP4, but for MP5, with its own block start and status bit.
        /// </summary>
        private void readMP5()
        {
            // After the block registration, m100Variables[k] holds the value at address 1080 + k.
            Int32 listStartAddress = 1081;
            allowwrite = false;

            // As in readMP4, the status value has to be read before the block is registered,
            // because the block registration changes what index 0 refers to.
            CreateAndRegisterVariables100(19, 1); //status device item
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // MP5 uses bit 4 (0x10) of the same status value.
            if ((longvalue & 0x10) == 0x0) ChBMP5ActivedeviceMP5.Checked = false; else ChBMP5ActivedeviceMP5.Checked = true;


            // Indices 0 to 18 cover addresses 1080 to 1098.
            CreateAndRegisterVariables100(listStartAddress - 1, 19); //receive default values
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            TbMP5Setpoint.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2");
            longvalue = m100Variables[1].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // Low byte only; for example 0x0201 selects index 1.
            CbMP5OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[2].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            CbMP5ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[3].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            TbMP5ActualPosition.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2") + "%";
            longvalue = m100Variables[4].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            TbMP5RelativeFlow.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2") + "%";
            longvalue = m100Variables[5].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // Same 16-digit binary display and per-bit labels as for MP4.
            LbMP5ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');
            if ((longvalue & 0x2000) == 0x0) LbMP5ErrorBit13.Hide(); else LbMP5ErrorBit13.Show();
            if ((longvalue & 0x1000) == 0x0) LbMP5ErrorBit12.Hide(); else LbMP5ErrorBit12.Show();
            if ((longvalue & 0x0800) == 0x0) LbMP5ErrorBit11.Hide(); else LbMP5ErrorBit11.Show();
            if ((longvalue & 0x0200) == 0x0) LbMP5ErrorBit9.Hide(); else LbMP5ErrorBit9.Show();
            if ((longvalue & 0x0100) == 0x0) LbMP5ErrorBit8.Hide(); else LbMP5ErrorBit8.Show();
            if ((longvalue & 0x0080) == 0x0) LbMP5ErrorBit7.Hide(); else LbMP5ErrorBit7.Show();
            if ((longvalue & 0x0040) == 0x0) LbMP5ErrorBit6.Hide(); else LbMP5ErrorBit6.Show();
            longvalue = m100Variables[6].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            CbMP5SensorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[7].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // Shown as the raw integer, with no scaling.
            TbMP5OActualValue.Text = longvalue.ToString();
            longvalue = m100Variables[11].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            CbMP5ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[12].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // Whole seconds, as in readMP4.
            TbTimeMonitoringMP5.Text = (Convert.ToDouble(longvalue) / 1).ToString("F0") + " s";

            longvalue = m100Variables[13].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // The combo box text is set directly to the scaled number, so 1000 is shown as
            // "10.00".
            CbMP5SetpointMinVmin.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2");
            longvalue = m100Variables[14].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            CbMP5SetpointMaxVmax.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2");
            longvalue = m100Variables[15].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            TbAbsoluteflowMP5.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2");
            longvalue = m100Variables[16].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            TbNominalflowMP5.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2");
            // Reached only after the last MP5 control has been filled.
            allowwrite = true;
        }

        /// <summary>
        /// Same steps as readMP4, but for MP6.
        /// </summary>
        private void readMP6()
        {
            // The block is registered from 1100, so index 16 is address 1116.
            Int32 listStartAddress = 1101;
            allowwrite = false;

            CreateAndRegisterVariables100(19, 1); //status device item
            mDriver.UpdateItem(mStatusItem);
            longvalue = m100Variables[0].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // MP6 uses bit 5 (0x20); a status of 0x20 alone checks this box but not the MP4 or MP5
            // boxes.
            if ((longvalue & 0x20) == 0x0) ChBMP6ActivedeviceMP6.Checked = false; else ChBMP6ActivedeviceMP6.Checked = true;

            // Indices 0 to 18 cover addresses 1100 to 1118.
            CreateAndRegisterVariables100(listStartAddress - 1, 19); //receive default values
            mDriver.UpdateItem(mStatusItem);

            longvalue = m100Variables[0].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            TbMP6Setpoint.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2");
            longvalue = m100Variables[1].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // Only the low byte selects the item, as in the other two methods.
            CbMP6OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[2].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            CbMP6ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[3].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            TbMP6ActualPosition.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2") + "%";
            longvalue = m100Variables[4].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            TbMP6RelativeFlow.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2") + "%";
            longvalue = m100Variables[5].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // Binary error display padded to 16 digits, followed by the same bit-to-label mapping.
            LbMP6ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');
            if ((longvalue & 0x2000) == 0x0) LbMP6ErrorBit13.Hide(); else LbMP6ErrorBit13.Show();
            if ((longvalue & 0x1000) == 0x0) LbMP6ErrorBit12.Hide(); else LbMP6ErrorBit12.Show();
            if ((longvalue & 0x0800) == 0x0) LbMP6ErrorBit11.Hide(); else LbMP6ErrorBit11.Show();
            if ((longvalue & 0x0200) == 0x0) LbMP6ErrorBit9.Hide(); else LbMP6ErrorBit9.Show();
            if ((longvalue & 0x0100) == 0x0) LbMP6ErrorBit8.Hide(); else LbMP6ErrorBit8.Show();
            if ((longvalue & 0x0080) == 0x0) LbMP6ErrorBit7.Hide(); else LbMP6ErrorBit7.Show();
            if ((longvalue & 0x0040) == 0x0) LbMP6ErrorBit6.Hide(); else LbMP6ErrorBit6.Show();
            longvalue = m100Variables[6].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            CbMP6SensorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[7].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            TbMP6OActualValue.Text = longvalue.ToString();
            longvalue = m100Variables[11].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            CbMP6ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);
            longvalue = m100Variables[12].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            // Whole seconds, so 45 is shown as "45 s".
            TbTimeMonitoringMP6.Text = (Convert.ToDouble(longvalue) / 1).ToString("F0") + " s";

            longvalue = m100Variables[13].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            CbMP6SetpointMinVmin.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2");
            longvalue = m100Variables[14].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            CbMP6SetpointMaxVmax.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2");
            longvalue = m100Variables[15].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            TbAbsoluteflowMP6.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2");
            longvalue = m100Variables[16].GetInt64(ValueSelection.ProcessValue, out attributes, ValueTransformation.Raw);
            TbNominalflowMP6.Text = (Convert.ToDouble(longvalue) / 100).ToString("F2");
            // Reached only after the last MP6 control has been filled.
            allowwrite = true;
        }
    }
}
