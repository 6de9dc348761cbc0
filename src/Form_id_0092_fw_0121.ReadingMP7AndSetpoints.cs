/*
 * Reads the status and configuration of two devices labelled MP7 and MP8 from the communication
 * driver into form controls, and sends operator edits of setpoints, setpoint limits and one
 * general setting to device addresses. Each read first registers a single variable at address 19,
 * whose bits give the active flags, then registers a 19-variable block starting one below the
 * device's base address. After refreshing each registration through mDriver.UpdateItem, it copies
 * scaled values into text boxes, combo boxes and error-bit labels. The reads share the form fields
 * m100Variables, longvalue, attributes and allowwrite; allowwrite stays false while controls are
 * being filled and is set to true only at the end. The write handlers all call SetValueFromControl
 * with an address, the type "WORD", two range arguments and a factor. Edit boxes store their text
 * in lastvalue on Enter, and write on Leave, on Return or on a list selection.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using Microsoft.Win32;

namespace Caldelio
{
	public partial class Form_id_0092_fw_0121 : Form
	{
        #region MP7

        /// <summary>
        /// Fills the MP7 page. The active flag comes from the word at address 19; everything else
        /// comes from a 19-variable block whose element i pairs with write address 1121 + i. So the
        /// setpoint (i = 0) pairs with 1121 and the minimum limit (i = 13) with 1134, the addresses
        /// the write handlers below use. Most values are integers in hundredths, so a raw 4550
        /// shows as 45.50.
        /// </summary>
        private void readMP7()
        {
            // Base address of MP7. It is also the setpoint address used by
            // TbMP7Setpoint_SelectedIndexChanged; the block registration below starts one lower,
            // at 1120.
            int start_adr = 1121;
            // Cleared before any control is touched, because the Checked, Text and SelectedIndex
            // assignments below raise the controls' change events, and handlers in this file
            // respond to those events by calling SetValueFromControl.
            allowwrite = false;

            // Registers one variable at address 19 and refreshes it through UpdateItem before
            // GetInt64 reads it. Every read in this method follows that order: register, update,
            // then read.
            CreateAndRegisterVariables100(19, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Bit 6 (mask 0x0040) of the word at address 19 is MP7's active flag; readMP8 tests
            // bit 7 of the same word. A word of 0x00C0 checks both boxes, while 0x0080 checks only
            // MP8's.
            if ((longvalue & 0x0040) == 0)
            {
                ChBMP7ActivedeviceMP7.Checked = false;
            }
            else
            {
                ChBMP7ActivedeviceMP7.Checked = true;
            }

            // Registers 19 consecutive variables from address 1120 and refreshes them once. From
            // here on, m100Variables[0] is the first element of this block, not the address-19
            // word read above.
            CreateAndRegisterVariables100(start_adr - 1, 19);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // The raw value is in hundredths, so 2575 becomes 25.75. F2 formats with the current
            // culture, so the decimal separator may be a comma.
            TbMP7Setpoint.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Only the low byte is used as the list position, so a raw 0x0103 selects index 3.
            // ComboBox throws ArgumentOutOfRangeException if that index is not below its item
            // count, which ends the read before allowwrite is set back to true.
            CbMP7OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Same low-byte selection as the override list.
            CbMP7ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Same hundredths scaling with a percent sign appended, so 10000 gives 100.00%.
            TbMP7ActualPosition.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";


            longvalue = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            TbMP7RelativeFlow.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";

            longvalue = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Shows the raw error word as a binary string padded to at least 16 digits, so 0x2040
            // becomes 0010000001000000. A negative value renders as 64 digits, because
            // Convert.ToString uses the full two's-complement width of a long, and PadLeft never
            // shortens a string.
            LbMP7ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');

            // Each label follows one bit of the same error word: bits 13, 12, 11, 9, 8, 7 and 6,
            // tested from the highest down. A label is hidden when its bit is clear, so with
            // 0x2040 only LbMP7ErrorBit13 and LbMP7ErrorBit6 are shown.
            if ((longvalue & 0x2000) == 0)
            {
                LbMP7ErrorBit13.Hide();
            }
            else
            {
                LbMP7ErrorBit13.Show();
            }

            if ((longvalue & 0x1000) == 0)
            {
                LbMP7ErrorBit12.Hide();
            }
            else
            {
                LbMP7ErrorBit12.Show();
            }

            if ((longvalue & 0x0800) == 0)
            {
                LbMP7ErrorBit11.Hide();
            }
            else
            {
                LbMP7ErrorBit11.Show();
            }

            if ((longvalue & 0x0200) == 0)
            {
                LbMP7ErrorBit9.Hide();
            }
            else
            {
                LbMP7ErrorBit9.Show();
            }

            if ((longvalue & 0x0100) == 0)
            {
                LbMP7ErrorBit8.Hide();
            }
            else
            {
                LbMP7ErrorBit8.Show();
            }

            if ((longvalue & 0x0080) == 0)
            {
                LbMP7ErrorBit7.Hide();
            }
            else
            {
                LbMP7ErrorBit7.Show();
            }

            if ((longvalue & 0x0040) == 0)
            {
                LbMP7ErrorBit6.Hide();
            }
            else
            {
                LbMP7ErrorBit6.Show();
            }

            longvalue = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Low byte used as the list index, as for the override and service command lists.
            CbMP7SensorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Shown as a plain integer, without the division by 100 used for the neighbouring
            // values.
            TbMP7OActualValue.Text = longvalue.ToString();

            longvalue = ((CommunicationVariable)m100Variables[11]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Element 11 pairs with write address 1132; its low byte is the list index.
            CbMP7ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = ((CommunicationVariable)m100Variables[12]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Whole seconds: dividing by 1 leaves the value unchanged and F0 prints no decimals,
            // so 120 shows as "120 s".
            TbTimeMonitoringMP7.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s";

            longvalue = ((CommunicationVariable)m100Variables[13]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Minimum limit, element 13, which pairs with write address 1134 used by the
            // CbMP7SetpointMinVmin handlers; scaled by 1/100 like the setpoint.
            CbMP7SetpointMinVmin.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = ((CommunicationVariable)m100Variables[14]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Maximum limit, element 14, which pairs with write address 1135 used by the
            // CbMP7SetpointMaxVmax handlers.
            CbMP7SetpointMaxVmax.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = ((CommunicationVariable)m100Variables[15]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // The flows in elements 15 and 16 are in hundredths but are shown without a percent
            // sign.
            TbAbsoluteflowMP7.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = ((CommunicationVariable)m100Variables[16]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            TbNominalflowMP7.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            // Set back to true only here. There is no try/finally, so an exception in any earlier
            // step, such as a list index out of range, leaves allowwrite false.
            allowwrite = true;

        }

        #endregion

        #region MP8

        /// <summary>
        /// Follows the same sequence as readMP7, for MP8 at base 1141. The block starts at 1140, so
        /// element i pairs with write address 1141 + i: the minimum limit at 1154 and the maximum
        /// at 1155.
        /// </summary>
        private void readMP8()
        {
            // MP8's setpoint address, 20 above MP7's 1121; the setpoint addresses are spaced 20
            // apart starting at 1001.
            int start_adr = 1141;
            allowwrite = false;

            CreateAndRegisterVariables100(19, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // MP8's active flag is bit 7 (0x0080) of the word at address 19, one bit above MP7's
            // flag.
            if ((longvalue & 0x0080) == 0)
            {
                ChBMP8ActivedeviceMP8.Checked = false;
            }
            else
            {
                ChBMP8ActivedeviceMP8.Checked = true;
            }

            // Registers the 19-variable block from 1140 and refreshes it; the indices below refer
            // to this block.
            CreateAndRegisterVariables100(start_adr - 1, 19);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            TbMP8Setpoint.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Low byte only, so 0x0201 selects index 1; an index at or beyond the item count
            // throws.
            CbMP8OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            CbMP8ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            TbMP8ActualPosition.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";

            longvalue = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            TbMP8RelativeFlow.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";

            longvalue = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Binary string of the error word, at least 16 digits; the bit tests below use this
            // same value.
            LbMP8ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');

            // Bits 13, 12, 11, 9, 8, 7 and 6 each drive one label, as in readMP7.
            if ((longvalue & 0x2000) == 0)
            {
                LbMP8ErrorBit13.Hide();
            }
            else
            {
                LbMP8ErrorBit13.Show();
            }

            if ((longvalue & 0x1000) == 0)
            {
                LbMP8ErrorBit12.Hide();
            }
            else
            {
                LbMP8ErrorBit12.Show();
            }

            if ((longvalue & 0x0800) == 0)
            {
                LbMP8ErrorBit11.Hide();
            }
            else
            {
                LbMP8ErrorBit11.Show();
            }

            if ((longvalue & 0x0200) == 0)
            {
                LbMP8ErrorBit9.Hide();
            }
            else
            {
                LbMP8ErrorBit9.Show();
            }

            if ((longvalue & 0x0100) == 0)
            {
                LbMP8ErrorBit8.Hide();
            }
            else
            {
                LbMP8ErrorBit8.Show();
            }

            if ((longvalue & 0x0080) == 0)
            {
                LbMP8ErrorBit7.Hide();
            }
            else
            {
                LbMP8ErrorBit7.Show();
            }

            if ((longvalue & 0x0040) == 0)
            {
                LbMP8ErrorBit6.Hide();
            }
            else
            {
                LbMP8ErrorBit6.Show();
            }

            longvalue = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            CbMP8SensorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Raw integer, with no scaling.
            TbMP8OActualValue.Text = longvalue.ToString();

            longvalue = ((CommunicationVariable)m100Variables[11]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            CbMP8ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 0xFF);

            longvalue = ((CommunicationVariable)m100Variables[12]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Seconds, with no scaling or decimals.
            TbTimeMonitoringMP8.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s";

            longvalue = ((CommunicationVariable)m100Variables[13]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            // Element 13 pairs with write address 1154, the address CbMP8SetpointMinVmin_Leave
            // writes.
            CbMP8SetpointMinVmin.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = ((CommunicationVariable)m100Variables[14]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            CbMP8SetpointMaxVmax.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = ((CommunicationVariable)m100Variables[15]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            TbAbsoluteflowMP8.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            longvalue = ((CommunicationVariable)m100Variables[16]).GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Scaled);
            TbNominalflowMP8.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

            // Set to true only after every control has been filled.
            allowwrite = true;

        }

        
        
        #endregion

        #region Write MP Setpoint
        /// <summary>
        /// Setpoint writes use address 1001 + 20 × (n − 1) for MP n, for example 1121 for MP7, the
        /// same base readMP7 reads the setpoint from. The factor 0.01 matches the division by 100
        /// the read methods apply when showing the setpoint.
        /// </summary>
        private void TbMP1Setpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(TbMP1Setpoint, 1001, "WORD", 0, 100, 0.01);
        }

        private void TbMP2Setpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(TbMP2Setpoint, 1021, "WORD", 0, 100, 0.01);
        }

        private void TbMP3Setpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(TbMP3Setpoint, 1041, "WORD", 0, 100, 0.01);
        }

        private void TbMP4Setpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(TbMP4Setpoint, 1061, "WORD", 0, 100, 0.01);
        }

        private void TbMP5Setpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(TbMP5Setpoint, 1081, "WORD", 0, 100, 0.01);
        }

        private void TbMP6Setpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(TbMP6Setpoint, 1101, "WORD", 0, 100, 0.01);
        }

        private void TbMP7Setpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(TbMP7Setpoint, 1121, "WORD", 0, 100, 0.01);
        }

        private void TbMP8Setpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MP8 setpoint at 1141, the same value as readMP8's start_adr.
            SetValueFromControl(TbMP8Setpoint, 1141, "WORD", 0, 100, 0.01);
        }
        #endregion

        #region Write Setpoint Settings


        /// <summary>
        /// Stores the text on entry in the shared lastvalue field. Every Enter handler in this file
        /// overwrites it, so it holds the text of whichever box was entered last.
        /// </summary>
        private void CbMP1SetpointMinVmin_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP1SetpointMinVmin.Text;
        }

        private void CbMP1SetpointMinVmin_Leave(object sender, EventArgs e)
        {
            // MP1's minimum limit is at 1014, 13 above the MP1 setpoint address 1001. Leave,
            // Return and a list selection each write, so pressing Return and then leaving the box
            // calls SetValueFromControl twice with the same arguments.
            SetValueFromControl(CbMP1SetpointMinVmin, 1014, "WORD", 0, 100, 0.01);
        }

        private void CbMP1SetpointMinVmin_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return triggers a write; other keys just edit the text.
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP1SetpointMinVmin, 1014, "WORD", 0, 100, 0.01);
            }
        }

        private void CbMP1SetpointMinVmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing an entry from the drop-down writes straight away, with the same arguments
            // as Leave.
            SetValueFromControl(CbMP1SetpointMinVmin, 1014, "WORD", 0, 100, 0.01);
        }

        private void CbMP1SetpointmaxVmax_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP1SetpointMaxVmax.Text;
        }

        private void CbMP1SetpointmaxVmax_Leave(object sender, EventArgs e)
        {
            // MP1's maximum limit is at 1015, one above the minimum.
            SetValueFromControl(CbMP1SetpointMaxVmax, 1015, "WORD", 0, 100, 0.01);
        }

        private void CbMP1SetpointmaxVmax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP1SetpointMaxVmax, 1015, "WORD", 0, 100, 0.01);
            }
        }

        private void CbMP1SetpointmaxVmax_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP1SetpointMaxVmax, 1015, "WORD", 0, 100, 0.01);
        }

        private void CbMP2SetpointMinVmin_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP2SetpointMinVmin.Text;
        }

        private void CbMP2SetpointMinVmin_Leave(object sender, EventArgs e)
        {
            // MP2's limits are at 1034 and 1035, that is 1021 + 13 and 1021 + 14.
            SetValueFromControl(CbMP2SetpointMinVmin, 1034, "WORD", 0, 100, 0.01);
        }

        private void CbMP2SetpointMinVmin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP2SetpointMinVmin, 1034, "WORD", 0, 100, 0.01);
            }
        }

        private void CbMP2SetpointMinVmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP2SetpointMinVmin, 1034, "WORD", 0, 100, 0.01);
        }

        private void CbMP2SetpointmaxVmax_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP2SetpointMaxVmax.Text;
        }

        private void CbMP2SetpointmaxVmax_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP2SetpointMaxVmax, 1035, "WORD", 0, 100, 0.01);
        }

        private void CbMP2SetpointmaxVmax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP2SetpointMaxVmax, 1035, "WORD", 0, 100, 0.01);
            }
        }

        private void CbMP2SetpointmaxVmax_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP2SetpointMaxVmax, 1035, "WORD", 0, 100, 0.01);
        }

        private void CbMP3SetpointMinVmin_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP3SetpointMinVmin.Text;
        }

        private void CbMP3SetpointMinVmin_Leave(object sender, EventArgs e)
        {
            // MP3's limits are at 1054 and 1055, following the same offsets of 13 and 14 from
            // 1041.
            SetValueFromControl(CbMP3SetpointMinVmin, 1054, "WORD", 0, 100, 0.01);
        }

        private void CbMP3SetpointMinVmin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP3SetpointMinVmin, 1054, "WORD", 0, 100, 0.01);
            }
        }

        private void CbMP3SetpointMinVmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP3SetpointMinVmin, 1054, "WORD", 0, 100, 0.01);
        }

        private void CbMP3SetpointmaxVmax_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP3SetpointMaxVmax.Text;
        }

        private void CbMP3SetpointmaxVmax_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP3SetpointMaxVmax, 1055, "WORD", 0, 100, 0.01);
        }

        private void CbMP3SetpointmaxVmax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP3SetpointMaxVmax, 1055, "WORD", 0, 100, 0.01);
            }
        }

        private void CbMP3SetpointmaxVmax_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP3SetpointMaxVmax, 1055, "WORD", 0, 100, 0.01);
        }

        private void CbMP4SetpointMinVmin_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP4SetpointMinVmin.Text;
        }

        private void CbMP4SetpointMinVmin_Leave(object sender, EventArgs e)
        {
            // MP4's limits are at 1074 and 1075, from base 1061.
            SetValueFromControl(CbMP4SetpointMinVmin, 1074, "WORD", 0, 100, 0.01);
        }

        private void CbMP4SetpointMinVmin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP4SetpointMinVmin, 1074, "WORD", 0, 100, 0.01);
            }
        }

        private void CbMP4SetpointMinVmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP4SetpointMinVmin, 1074, "WORD", 0, 100, 0.01);
        }

        private void CbMP4SetpointmaxVmax_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP4SetpointMaxVmax.Text;
        }

        private void CbMP4SetpointmaxVmax_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP4SetpointMaxVmax, 1075, "WORD", 0, 100, 0.01);
        }

        private void CbMP4SetpointmaxVmax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP4SetpointMaxVmax, 1075, "WORD", 0, 100, 0.01);
            }
        }

        private void CbMP4SetpointmaxVmax_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP4SetpointMaxVmax, 1075, "WORD", 0, 100, 0.01);
        }

        private void CbMP5SetpointMinVmin_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP5SetpointMinVmin.Text;
        }

        private void CbMP5SetpointMinVmin_Leave(object sender, EventArgs e)
        {
            // MP5's limits are at 1094 and 1095, from base 1081.
            SetValueFromControl(CbMP5SetpointMinVmin, 1094, "WORD", 0, 100, 0.01);
        }

        private void CbMP5SetpointMinVmin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP5SetpointMinVmin, 1094, "WORD", 0, 100, 0.01);
            }
        }

        private void CbMP5SetpointMinVmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP5SetpointMinVmin, 1094, "WORD", 0, 100, 0.01);
        }

        private void CbMP5SetpointmaxVmax_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP5SetpointMaxVmax.Text;
        }

        private void CbMP5SetpointmaxVmax_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP5SetpointMaxVmax, 1095, "WORD", 0, 100, 0.01);
        }

        private void CbMP5SetpointmaxVmax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP5SetpointMaxVmax, 1095, "WORD", 0, 100, 0.01);
            }
        }

        private void CbMP5SetpointmaxVmax_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP5SetpointMaxVmax, 1095, "WORD", 0, 100, 0.01);
        }

        private void CbMP6SetpointMinVmin_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP6SetpointMinVmin.Text;
        }

        private void CbMP6SetpointMinVmin_Leave(object sender, EventArgs e)
        {
            // MP6's limits are at 1114 and 1115, from base 1101.
            SetValueFromControl(CbMP6SetpointMinVmin, 1114, "WORD", 0, 100, 0.01);
        }

        private void CbMP6SetpointMinVmin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP6SetpointMinVmin, 1114, "WORD", 0, 100, 0.01);
            }
        }

        private void CbMP6SetpointMinVmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP6SetpointMinVmin, 1114, "WORD", 0, 100, 0.01);
        }

        private void CbMP6SetpointmaxVmax_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP6SetpointMaxVmax.Text;
        }

        private void CbMP6SetpointmaxVmax_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP6SetpointMaxVmax, 1115, "WORD", 0, 100, 0.01);
        }

        private void CbMP6SetpointmaxVmax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP6SetpointMaxVmax, 1115, "WORD", 0, 100, 0.01);
            }
        }

        private void CbMP6SetpointmaxVmax_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP6SetpointMaxVmax, 1115, "WORD", 0, 100, 0.01);
        }

        private void CbMP7SetpointMinVmin_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP7SetpointMinVmin.Text;
        }

        private void CbMP7SetpointMinVmin_Leave(object sender, EventArgs e)
        {
            // MP7's limits are at 1134 and 1135, the write addresses paired with elements 13 and
            // 14 of the block readMP7 reads, so a value shown there is written back to the same
            // place.
            SetValueFromControl(CbMP7SetpointMinVmin, 1134, "WORD", 0, 100, 0.01);
        }

        private void CbMP7SetpointMinVmin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP7SetpointMinVmin, 1134, "WORD", 0, 100, 0.01);
            }
        }

        private void CbMP7SetpointMinVmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP7SetpointMinVmin, 1134, "WORD", 0, 100, 0.01);
        }

        private void CbMP7SetpointmaxVmax_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP7SetpointMaxVmax.Text;
        }

        private void CbMP7SetpointmaxVmax_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP7SetpointMaxVmax, 1135, "WORD", 0, 100, 0.01);
        }

        private void CbMP7SetpointmaxVmax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SetValueFromControl(CbMP7SetpointMaxVmax, 1135, "WORD", 0, 100, 0.01);
            }
        }

        private void CbMP7SetpointmaxVmax_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetValueFromControl(CbMP7SetpointMaxVmax, 1135, "WORD", 0, 100, 0.01);
        }

        private void CbMP8SetpointMinVmin_Enter(object sender, EventArgs e)
        {
            lastvalue = CbMP8SetpointMinVmin.Text;
        }

        private void CbMP8SetpointMinVmin_Leave(object sender, EventArgs e)
        {
            // MP8's minimum limit is at 1154, which is 1141 + 13.
            SetValueFromControl(CbMP8SetpointMinVmin, 1154, "WORD", 0, 100, 0.01);
        }


		#endregion

        #region Write Settings

        private void TbSettingsMPTOnormal_Enter(object sender, EventArgs e)
        {
            // Stores the entry text in lastvalue, the same field the limit boxes use.
            lastvalue = TbSettingsMPTOnormal.Text;
        }

        private void TbSettingsMPTOnormal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Writes the general setting at address 23, and only when Return is pressed. The
                // range 0 to 65535 spans all unsigned 16-bit values, and the factor is 1 instead
                // of the 0.01 used for setpoints.
                SetValueFromControl(TbSettingsMPTOnormal, 23, "WORD", 0, 65535, 1);
            }
        }

        #endregion
    }
}
