/*
 * These are event handlers and readers for a form that edits a module's settings and shows the
 * state of devices MP1 to MP3. The baudrate and address handlers pass a value and a bit mask to
 * SetMaskValue with the argument 3. The readers register a block of variables with
 * CreateAndRegisterVariables100 and refresh them through mDriver. They then decode each raw value
 * into a checkbox, combo index, text box or label. The shared allowwrite flag is false while a
 * reader fills the controls, so the change handlers do not write back what was just read;
 * longvalue is a shared scratch field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0124 : Form
    {
        /// <summary>
        /// This runs when the baudrate box loses focus rather than on each edit, and only when
        /// allowwrite is true. It turns the chosen rate into a code from 10 to 17 and writes it.
        /// </summary>
        private void CbBaudrate_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Text that matches no case leaves br at whatever value it held before, and that
                // old code is still written.
                switch (CbBaudrate.Text)
                {
                    case "1200": br = 10; break;
                    case "2400": br = 11; break;
                    case "4800": br = 12; break;
                    case "9600": br = 13; break;
                    case "19200": br = 14; break;
                    case "38400": br = 15; break;
                    case "57600": br = 16; break;
                    case "115200": br = 17; break;
                }
                // The code goes into the high byte, matching the 0xFF00 mask passed with it; for
                // example, 9600 gives 13, and 13 << 8 = 0x0D00.
                ushort m = (ushort)(br << 8);
                SetMaskValue(0xFF00L, m, 3);
                // This clears any highlight colour on the box once the value has been passed on.
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        private void CbNewAddress_TextChanged(object sender, EventArgs e)
        {
            // Typed text is written when the box is left, so no prefix of an address reaches the
            // module on the way; while a read fills the box, allowwrite is false.
            if (!allowwrite || CbNewAddress.Focused) return;
            // Convert.ToInt16 throws on empty text, non-digits or values outside the short range.
            // The empty catch then drops the edit: nothing is written and the text stays.
            try
            {
                short address = Convert.ToInt16(CbNewAddress.Text);
                // Only addresses 1 to 255 are accepted, so the value fits the low byte covered by
                // the 0xFF mask.
                if (address > 255 || address <= 0)
                {
                    // Restoring the last accepted text changes Text again and re-enters this
                    // handler with that earlier value.
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort m = (ushort)address;
                    SetMaskValue(0xFFL, m, 3);
                    // lastvalue is updated only after a successful write, so it always holds the
                    // last address that was passed on.
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
            }
        }

        // Reads one registered variable as a raw 64-bit value.
        private long ReadVariable(int index)
        {
            // The out parameter overwrites the attributes field on every read.
            return ((CommunicationVariable)m100Variables[index]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Raw);
        }

        /// <summary>
        /// The raw value is a count of hundredths; for example, 1234 becomes "12.34", with the
        /// decimal separator taken from the current culture.
        /// </summary>
        private static string FormatHundredths(long value)
        {
            return string.Format("{0:F2}", Convert.ToDouble(value) / 100d);
        }

        /// <summary>
        /// The value is formatted as a whole number with no decimals, such as 250 becoming "250".
        /// </summary>
        private static string FormatWhole(long value)
        {
            return string.Format("{0:F0}", Convert.ToDouble(value));
        }

        /// <summary>
        /// The label is visible only while the given bit is set in the value.
        /// </summary>
        private static void ShowWhenSet(Control label, long value, long bit)
        {
            if ((value & bit) == 0L)
            {
                label.Hide();
            }
            else
            {
                label.Show();
            }
        }

        /// <summary>
        /// This fills the general settings tab from six variables registered from 19. Every reader
        /// here updates through the driver between registering and the first read; keep that order.
        /// </summary>
        private void readtabsettings()
        {
            allowwrite = false;
            CreateAndRegisterVariables100(19, 6);
            mDriver.UpdateItem(mStatusItem);

            // Bit n of variable 0 checks device n+1; for example, 5 (binary 101) checks MP1 and
            // MP3 and clears the rest.
            longvalue = ReadVariable(0);
            ChBSettingsActivedeviceMP1.Checked = (longvalue & 1L) != 0L;
            ChBSettingsActivedeviceMP2.Checked = (longvalue & 2L) != 0L;
            ChBSettingsActivedeviceMP3.Checked = (longvalue & 4L) != 0L;
            ChBSettingsActivedeviceMP4.Checked = (longvalue & 8L) != 0L;
            ChBSettingsActivedeviceMP5.Checked = (longvalue & 16L) != 0L;
            ChBSettingsActivedeviceMP6.Checked = (longvalue & 32L) != 0L;
            ChBSettingsActivedeviceMP7.Checked = (longvalue & 64L) != 0L;
            ChBSettingsActivedeviceMP8.Checked = (longvalue & 128L) != 0L;

            longvalue = ReadVariable(1);
            // Only the low four bits are used, so the index is in the range 0 to 15.
            CbSettingsRetries.SelectedIndex = Convert.ToUInt16(longvalue & 15L);
            longvalue = ReadVariable(2);
            CbSettingsComplexMode.SelectedIndex = Convert.ToUInt16(longvalue & 15L);
            longvalue = ReadVariable(3);
            TbSettingsMPTOnormal.Text = FormatWhole(longvalue);
            longvalue = ReadVariable(4);
            TbSettingsMPTObroadcast.Text = FormatWhole(longvalue);
            longvalue = ReadVariable(5);
            TbSettingsMPCommandDelay.Text = FormatWhole(longvalue);
            allowwrite = true;
        }

        /// <summary>
        /// This shows MP1 using two blocks: the active flag from 19, then nineteen variables
        /// starting at e - 1.
        /// </summary>
        private void readMP1()
        {
            // The devices' blocks are 20 apart, with starts 1000, 1020 and 1040 for MP1 to MP3.
            int e = 1001;
            allowwrite = false;
            CreateAndRegisterVariables100(19, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ReadVariable(0);
            // Bit value 1 is the same flag that readtabsettings shows on
            // ChBSettingsActivedeviceMP1.
            ChBMP1ActivedeviceMP1.Checked = (longvalue & 1L) != 0L;

            // The second registration replaces what index 0 refers to, so ReadVariable(0) now
            // reads the first variable of the device block.
            CreateAndRegisterVariables100(e - 1, 19);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ReadVariable(0);
            TbMP1Setpoint.Text = FormatHundredths(longvalue);
            longvalue = ReadVariable(1);
            // Only the low byte is used as the index, which keeps it in the range 0 to 255.
            CbMP1OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 255L);
            longvalue = ReadVariable(2);
            CbMP1ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 255L);
            longvalue = ReadVariable(3);
            TbMP1ActualPosition.Text = FormatHundredths(longvalue) + "%";
            longvalue = ReadVariable(4);
            TbMP1RelativeFlow.Text = FormatHundredths(longvalue) + "%";

            longvalue = ReadVariable(5);
            // This shows at least 16 binary digits; for example, 8256 shows "0010000001000000" and
            // reveals only LbMP1ErrorBit13 and LbMP1ErrorBit6.
            LbMP1ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');
            ShowWhenSet(LbMP1ErrorBit13, longvalue, 8192L);
            ShowWhenSet(LbMP1ErrorBit12, longvalue, 4096L);
            ShowWhenSet(LbMP1ErrorBit11, longvalue, 2048L);
            ShowWhenSet(LbMP1ErrorBit9, longvalue, 512L);
            ShowWhenSet(LbMP1ErrorBit8, longvalue, 256L);
            ShowWhenSet(LbMP1ErrorBit7, longvalue, 128L);
            ShowWhenSet(LbMP1ErrorBit6, longvalue, 64L);

            longvalue = ReadVariable(6);
            CbMP1SensorType.SelectedIndex = Convert.ToInt16(longvalue & 255L);
            longvalue = ReadVariable(7);
            // Unlike the other values, this one is shown unscaled, with no unit.
            TbMP1OActualValue.Text = longvalue.ToString();
            longvalue = ReadVariable(11);
            CbMP1ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 255L);
            longvalue = ReadVariable(12);
            // This is a whole number of seconds.
            TbTimeMonitoringMP1.Text = FormatWhole(longvalue) + " s";
            longvalue = ReadVariable(13);
            CbMP1SetpointMinVmin.Text = FormatHundredths(longvalue);
            longvalue = ReadVariable(14);
            CbMP1SetpointMaxVmax.Text = FormatHundredths(longvalue);
            longvalue = ReadVariable(15);
            TbAbsoluteflowMP1.Text = FormatHundredths(longvalue);
            longvalue = ReadVariable(16);
            TbNominalflowMP1.Text = FormatHundredths(longvalue);
            // allowwrite turns back on only after every control is filled.
            allowwrite = true;
        }

        /// <summary>
        /// This is the same sequence as readMP1, but for the block starting at 1020, with active
        /// bit value 2.
        /// </summary>
        private void readMP2()
        {
            int e = 1021;
            allowwrite = false;
            CreateAndRegisterVariables100(19, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ReadVariable(0);
            // Bit value 2 matches ChBSettingsActivedeviceMP2 in readtabsettings.
            ChBMP2ActivedeviceMP2.Checked = (longvalue & 2L) != 0L;

            CreateAndRegisterVariables100(e - 1, 19);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ReadVariable(0);
            TbMP2Setpoint.Text = FormatHundredths(longvalue);
            longvalue = ReadVariable(1);
            CbMP2OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 255L);
            longvalue = ReadVariable(2);
            CbMP2ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 255L);
            longvalue = ReadVariable(3);
            TbMP2ActualPosition.Text = FormatHundredths(longvalue) + "%";
            longvalue = ReadVariable(4);
            TbMP2RelativeFlow.Text = FormatHundredths(longvalue) + "%";

            longvalue = ReadVariable(5);
            // The same binary display and label mapping are used as for MP1, here for MP2's error
            // word.
            LbMP2ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');
            ShowWhenSet(LbMP2ErrorBit13, longvalue, 8192L);
            ShowWhenSet(LbMP2ErrorBit12, longvalue, 4096L);
            ShowWhenSet(LbMP2ErrorBit11, longvalue, 2048L);
            ShowWhenSet(LbMP2ErrorBit9, longvalue, 512L);
            ShowWhenSet(LbMP2ErrorBit8, longvalue, 256L);
            ShowWhenSet(LbMP2ErrorBit7, longvalue, 128L);
            ShowWhenSet(LbMP2ErrorBit6, longvalue, 64L);

            longvalue = ReadVariable(6);
            CbMP2SensorType.SelectedIndex = Convert.ToInt16(longvalue & 255L);
            longvalue = ReadVariable(7);
            TbMP2OActualValue.Text = longvalue.ToString();
            longvalue = ReadVariable(11);
            CbMP2ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 255L);
            longvalue = ReadVariable(12);
            TbTimeMonitoringMP2.Text = FormatWhole(longvalue) + " s";
            longvalue = ReadVariable(13);
            CbMP2SetpointMinVmin.Text = FormatHundredths(longvalue);
            longvalue = ReadVariable(14);
            CbMP2SetpointMaxVmax.Text = FormatHundredths(longvalue);
            longvalue = ReadVariable(15);
            TbAbsoluteflowMP2.Text = FormatHundredths(longvalue);
            longvalue = ReadVariable(16);
            TbNominalflowMP2.Text = FormatHundredths(longvalue);
            allowwrite = true;
        }

        /// <summary>
        /// This is the same sequence as readMP1, but for the block starting at 1040, with active
        /// bit value 4.
        /// </summary>
        private void readMP3()
        {
            int e = 1041;
            allowwrite = false;
            CreateAndRegisterVariables100(19, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ReadVariable(0);
            // Bit value 4 matches ChBSettingsActivedeviceMP3 in readtabsettings.
            ChBMP3ActivedeviceMP3.Checked = (longvalue & 4L) != 0L;

            CreateAndRegisterVariables100(e - 1, 19);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ReadVariable(0);
            TbMP3Setpoint.Text = FormatHundredths(longvalue);
            longvalue = ReadVariable(1);
            CbMP3OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 255L);
            longvalue = ReadVariable(2);
            CbMP3ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 255L);
            longvalue = ReadVariable(3);
            TbMP3ActualPosition.Text = FormatHundredths(longvalue) + "%";
            longvalue = ReadVariable(4);
            TbMP3RelativeFlow.Text = FormatHundredths(longvalue) + "%";

            longvalue = ReadVariable(5);
            // The same binary display and label mapping are used as for MP1, here for MP3's error
            // word.
            LbMP3ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');
            ShowWhenSet(LbMP3ErrorBit13, longvalue, 8192L);
            ShowWhenSet(LbMP3ErrorBit12, longvalue, 4096L);
            ShowWhenSet(LbMP3ErrorBit11, longvalue, 2048L);
            ShowWhenSet(LbMP3ErrorBit9, longvalue, 512L);
            ShowWhenSet(LbMP3ErrorBit8, longvalue, 256L);
            ShowWhenSet(LbMP3ErrorBit7, longvalue, 128L);
            ShowWhenSet(LbMP3ErrorBit6, longvalue, 64L);

            longvalue = ReadVariable(6);
            CbMP3SensorType.SelectedIndex = Convert.ToInt16(longvalue & 255L);
            longvalue = ReadVariable(7);
            TbMP3OActualValue.Text = longvalue.ToString();
            longvalue = ReadVariable(11);
            CbMP3ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 255L);
            longvalue = ReadVariable(12);
            TbTimeMonitoringMP3.Text = FormatWhole(longvalue) + " s";
            longvalue = ReadVariable(13);
            CbMP3SetpointMinVmin.Text = FormatHundredths(longvalue);
            longvalue = ReadVariable(14);
            CbMP3SetpointMaxVmax.Text = FormatHundredths(longvalue);
            longvalue = ReadVariable(15);
            TbAbsoluteflowMP3.Text = FormatHundredths(longvalue);
            longvalue = ReadVariable(16);
            TbNominalflowMP3.Text = FormatHundredths(longvalue);
            // This re-enables the write-back handlers once MP3's controls are filled.
            allowwrite = true;
        }
    }
}
