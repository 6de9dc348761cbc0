/*
 * Moves settings between the form's controls and a device's numbered variables. Two handlers write
 * a baud-rate code and a station address into the upper and lower byte of value index 3 through
 * SetMaskValue. The read methods fill the controls from the device: each clears allowwrite,
 * registers a block of variables with CreateAndRegisterVariables100, refreshes it with
 * mDriver.UpdateItem(mStatusItem), and decodes m100Variables entries one by one through the shared
 * longvalue and attributes fields. Because both write handlers test allowwrite, values placed into
 * controls during a read are not sent back to the device. readMP1, readMP2 and readMP3 differ only
 * in the block start and the status bit they test.
 */
using System;

namespace Caldelio
{

	public partial class Form_id_0092_fw_0121 : System.Windows.Forms.Form
	{



		/// <summary>
		/// Runs when the baud-rate box loses focus and turns its text into a code from 10 to 17
		/// before writing it, so the write happens once per edit rather than on every keystroke.
		/// </summary>
		private void CbBaudrate_Leave(object sender, System.EventArgs e)
		{
			// allowwrite is false while a read method is filling controls, so a focus change
			// during a read does not write the displayed value back.
			if (this.allowwrite) {
				// The checks are independent ifs, and at most one can match. If the text matches
				// none of the eight rates, br keeps whatever value it had before and that older
				// code is written again.
				if (CbBaudrate.Text == "1200") {
					br = 10;
				}
				if (CbBaudrate.Text == "2400") {
					br = 11;
				}
				if (CbBaudrate.Text == "4800") {
					br = 12;
				}
				if (CbBaudrate.Text == "9600") {
					br = 13;
				}
				if (CbBaudrate.Text == "19200") {
					br = 14;
				}
				if (CbBaudrate.Text == "38400") {
					br = 15;
				}
				if (CbBaudrate.Text == "57600") {
					br = 16;
				}
				if (CbBaudrate.Text == "115200") {
					br = 17;
				}
				// The code is shifted into the upper byte, and the mask 65280 covers that byte.
				// For example, "9600" gives br = 13 and 13 << 8 = 3328. CbNewAddress_TextChanged
				// writes the lower byte of the same index 3 with mask 255, so the two settings
				// share one value.
				SetMaskValue(65280L, (ushort)(br << 8), 3);
				// Returns the box to the normal window color once the value has been written.
				CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
			}

		}

		/// <summary>
		/// Checks a typed station address and writes it to the lower byte of value index 3, or
		/// restores the last accepted address when the number is out of range.
		/// </summary>
		private void CbNewAddress_TextChanged(object sender, System.EventArgs e)
		{
			// Typed text is written when the box is left, so no prefix of an address reaches the
			// module on the way; while a read fills the box, allowwrite is false.
			if (!allowwrite || CbNewAddress.Focused) return;
			// Text that is not a whole number, or that lies outside the Int16 range, makes
			// Convert.ToInt16 throw. The empty catch then leaves the text as typed and writes
			// nothing.
			try {
				// Only 1 to 255 is accepted. The non-short-circuit | evaluates both conversions,
				// so each one parses the text. For example, "0" and "300" are both replaced with
				// lastvalue.
				if (System.Convert.ToInt16(CbNewAddress.Text) > 255 | System.Convert.ToInt16(CbNewAddress.Text) <= 0) {
					CbNewAddress.Text = lastvalue;
				} else {
					// Mask 255 confines the write to the lower byte, which leaves the baud code
					// that CbBaudrate_Leave placed in the upper byte untouched.
					SetMaskValue(255L, (ushort)Convert.ToInt16(CbNewAddress.Text), 3);
					// Remembers the accepted text as the value to fall back to on the next
					// out-of-range entry.
					lastvalue = CbNewAddress.Text;
				}

			} catch (Exception) {
			}
		}

		/// <summary>
		/// Loads the general settings tab from six consecutive device variables. The first is a bit
		/// field of active devices, followed by retries, complex mode, two timeouts and a command
		/// delay.
		/// </summary>
		private void readtabsettings()
		{
			// Blocks the write handlers while controls are being set. allowwrite is restored only
			// on the last line, after every control has been filled.
			allowwrite = false;
			// Registers the block that starts at 19 and holds six entries. The reads below use
			// m100Variables[0] to [5] in that order, so the count must cover index 5.
			CreateAndRegisterVariables100(19, 6);
			// Refreshes the registered variables before they are read. It is called after each
			// registration, so the values decoded below come from this update.
			mDriver.UpdateItem(mStatusItem);
			// Entry 0 is a bit field. Bit 0 (value 1) maps to device 1, and each following power
			// of two maps to the next device, up to 128 for device 8.
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			// Each bit sets its checkbox independently. For example, longvalue 5 (binary 101)
			// checks MP1 and MP3 and clears the other six.
			if ((longvalue & 1) == 0) {
				ChBSettingsActivedeviceMP1.Checked = false;
			} else {
				ChBSettingsActivedeviceMP1.Checked = true;
			}
			if ((longvalue & 2) == 0) {
				ChBSettingsActivedeviceMP2.Checked = false;
			} else {
				ChBSettingsActivedeviceMP2.Checked = true;
			}
			if ((longvalue & 4) == 0) {
				ChBSettingsActivedeviceMP3.Checked = false;
			} else {
				ChBSettingsActivedeviceMP3.Checked = true;
			}
			if ((longvalue & 8) == 0) {
				ChBSettingsActivedeviceMP4.Checked = false;
			} else {
				ChBSettingsActivedeviceMP4.Checked = true;
			}
			if ((longvalue & 16) == 0) {
				ChBSettingsActivedeviceMP5.Checked = false;
			} else {
				ChBSettingsActivedeviceMP5.Checked = true;
			}
			if ((longvalue & 32) == 0) {
				ChBSettingsActivedeviceMP6.Checked = false;
			} else {
				ChBSettingsActivedeviceMP6.Checked = true;
			}
			if ((longvalue & 64) == 0) {
				ChBSettingsActivedeviceMP7.Checked = false;
			} else {
				ChBSettingsActivedeviceMP7.Checked = true;
			}
			if ((longvalue & 128) == 0) {
				ChBSettingsActivedeviceMP8.Checked = false;
			} else {
				ChBSettingsActivedeviceMP8.Checked = true;
			}
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[1]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			// Only the low four bits are used, giving an index from 0 to 15. That index must exist
			// in the combo box's item list for SelectedIndex to accept it.
			CbSettingsRetries.SelectedIndex = Convert.ToUInt16(longvalue & 15);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[2]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			// Same four-bit masking as for retries. The result selects the complex-mode entry by
			// position.
			CbSettingsComplexMode.SelectedIndex = Convert.ToUInt16(longvalue & 15);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[3]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			// The raw integer is shown without scaling. The F0 format on the double prints it with
			// no decimals, so 250 becomes "250".
			TbSettingsMPTOnormal.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue));
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[4]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			TbSettingsMPTObroadcast.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue));
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[5]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			TbSettingsMPCommandDelay.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue));
			// Re-enables the write handlers now that all six controls reflect the device.
			allowwrite = true;
		}

		/// <summary>
		/// Loads the tab for device 1. It first reads the active-device bit field at 19, then reads
		/// a block of values starting at 1000, scaling and formatting each one into its control.
		/// </summary>
		private void readMP1()
		{
			// Device 1's block is addressed as offset - 1, which is 1000. readMP2 and readMP3 use
			// offsets 20 and 40 higher.
			int offset = 1001;
			allowwrite = false;
			// Registers a single entry at 19, the same first value that readtabsettings uses for
			// its active-device bit field. Only bit 0 is tested here.
			CreateAndRegisterVariables100(19, 1);
			mDriver.UpdateItem(mStatusItem);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			if ((longvalue & 1) == 0) {
				ChBMP1ActivedeviceMP1.Checked = false;
			} else {
				ChBMP1ActivedeviceMP1.Checked = true;
			}
			// Replaces the registration with 19 entries starting at 1000. From here on,
			// m100Variables indexes are relative to that start, so m100Variables[0] is a different
			// value than before.
			CreateAndRegisterVariables100(offset - 1, 19);
			mDriver.UpdateItem(mStatusItem);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			// Values shown with two decimals are stored in hundredths. For example, 4550 is
			// displayed as "45.50".
			TbMP1Setpoint.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[1]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			// The low byte selects the list entry by position and must be a valid index for that
			// combo box.
			CbMP1OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 255);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[2]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			CbMP1ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 255);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[3]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			// Position and relative flow use the same hundredths scaling with a percent sign
			// appended, so 7525 shows as "75.25%".
			TbMP1ActualPosition.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[4]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			TbMP1RelativeFlow.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[5]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			// The error word is shown as binary padded to 16 digits. For example, 10240 (bits 13
			// and 11) shows as "0010100000000000". PadLeft only pads, so a longer binary string is
			// shown in full.
			LbMP1ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');
			// Each label is shown or hidden by one bit of the same word: bit 13 is 8192, and the
			// checks go down to bit 6, which is 64. Bit 10 and bits 0 to 5 only appear in the
			// binary text.
			if ((longvalue & 8192) == 0) {
				LbMP1ErrorBit13.Hide();
			} else {
				LbMP1ErrorBit13.Show();
			}
			if ((longvalue & 4096) == 0) {
				LbMP1ErrorBit12.Hide();
			} else {
				LbMP1ErrorBit12.Show();
			}
			if ((longvalue & 2048) == 0) {
				LbMP1ErrorBit11.Hide();
			} else {
				LbMP1ErrorBit11.Show();
			}
			if ((longvalue & 512) == 0) {
				LbMP1ErrorBit9.Hide();
			} else {
				LbMP1ErrorBit9.Show();
			}
			if ((longvalue & 256) == 0) {
				LbMP1ErrorBit8.Hide();
			} else {
				LbMP1ErrorBit8.Show();
			}
			if ((longvalue & 128) == 0) {
				LbMP1ErrorBit7.Hide();
			} else {
				LbMP1ErrorBit7.Show();
			}
			if ((longvalue & 64) == 0) {
				LbMP1ErrorBit6.Hide();
			} else {
				LbMP1ErrorBit6.Show();
			}
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[6]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			// Sensor and actuator types are low-byte list positions, like the override and service
			// selections.
			CbMP1SensorType.SelectedIndex = Convert.ToInt16(longvalue & 255);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[7]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			// This value is shown as a plain decimal with no scaling.
			TbMP1OActualValue.Text = Convert.ToString(longvalue);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[11]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			CbMP1ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 255);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[12]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			// Dividing by 1 leaves the stored value as whole seconds. F0 drops the fraction, so 30
			// shows as "30 s".
			TbTimeMonitoringMP1.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s";
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[13]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			// The min and max setpoints use the hundredths scaling. They are written to the Text
			// of combo boxes rather than to a selected index.
			CbMP1SetpointMinVmin.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[14]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			CbMP1SetpointMaxVmax.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[15]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			// Absolute and nominal flow are also shown in hundredths, without a unit.
			TbAbsoluteflowMP1.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[16]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			TbNominalflowMP1.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
			// Re-enables the write handlers only after every device 1 control has been filled.
			allowwrite = true;
		}

		/// <summary>
		/// Loads device 2's tab with the same decoding as readMP1. Only the block start and the
		/// tested active-device bit differ.
		/// </summary>
		private void readMP2()
		{
			// offset - 1 gives a block start of 1020, twenty past device 1's block.
			int offset = 1021;
			allowwrite = false;
			CreateAndRegisterVariables100(19, 1);
			mDriver.UpdateItem(mStatusItem);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			// Device 2's active flag is bit 1, value 2, of the field read from 19, which matches
			// the bit that readtabsettings uses for ChBSettingsActivedeviceMP2.
			if ((longvalue & 2) == 0) {
				ChBMP2ActivedeviceMP2.Checked = false;
			} else {
				ChBMP2ActivedeviceMP2.Checked = true;
			}
			// Re-registers the 19-entry block so that m100Variables[0] becomes the first value of
			// device 2's block.
			CreateAndRegisterVariables100(offset - 1, 19);
			mDriver.UpdateItem(mStatusItem);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			TbMP2Setpoint.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[1]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			CbMP2OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 255);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[2]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			CbMP2ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 255);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[3]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			TbMP2ActualPosition.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[4]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			TbMP2RelativeFlow.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[5]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			// Same 16-digit binary display and the same bit-to-label mapping as readMP1, applied
			// to device 2's error word.
			LbMP2ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');
			if ((longvalue & 8192) == 0) {
				LbMP2ErrorBit13.Hide();
			} else {
				LbMP2ErrorBit13.Show();
			}
			if ((longvalue & 4096) == 0) {
				LbMP2ErrorBit12.Hide();
			} else {
				LbMP2ErrorBit12.Show();
			}
			if ((longvalue & 2048) == 0) {
				LbMP2ErrorBit11.Hide();
			} else {
				LbMP2ErrorBit11.Show();
			}
			if ((longvalue & 512) == 0) {
				LbMP2ErrorBit9.Hide();
			} else {
				LbMP2ErrorBit9.Show();
			}
			if ((longvalue & 256) == 0) {
				LbMP2ErrorBit8.Hide();
			} else {
				LbMP2ErrorBit8.Show();
			}
			if ((longvalue & 128) == 0) {
				LbMP2ErrorBit7.Hide();
			} else {
				LbMP2ErrorBit7.Show();
			}
			if ((longvalue & 64) == 0) {
				LbMP2ErrorBit6.Hide();
			} else {
				LbMP2ErrorBit6.Show();
			}
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[6]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			CbMP2SensorType.SelectedIndex = Convert.ToInt16(longvalue & 255);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[7]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			TbMP2OActualValue.Text = Convert.ToString(longvalue);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[11]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			CbMP2ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 255);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[12]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			TbTimeMonitoringMP2.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s";
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[13]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			CbMP2SetpointMinVmin.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[14]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			CbMP2SetpointMaxVmax.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[15]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			TbAbsoluteflowMP2.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[16]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			TbNominalflowMP2.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
			// allowwrite returns to true only after every device 2 control has been set.
			allowwrite = true;
		}

		/// <summary>
		/// Loads device 3's tab with the same steps and scaling as readMP1 and readMP2.
		/// </summary>
		private void readMP3()
		{
			// offset - 1 gives a block start of 1040, following the 20-value spacing between
			// devices.
			int offset = 1041;
			allowwrite = false;
			CreateAndRegisterVariables100(19, 1);
			mDriver.UpdateItem(mStatusItem);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			// Device 3's active flag is bit 2, value 4, of the field read from 19.
			if ((longvalue & 4) == 0) {
				ChBMP3ActivedeviceMP3.Checked = false;
			} else {
				ChBMP3ActivedeviceMP3.Checked = true;
			}
			// Registers device 3's block. The indexes below keep the same meaning as in readMP1,
			// relative to the new start.
			CreateAndRegisterVariables100(offset - 1, 19);
			mDriver.UpdateItem(mStatusItem);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			TbMP3Setpoint.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[1]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			CbMP3OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 255);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[2]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			CbMP3ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 255);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[3]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			TbMP3ActualPosition.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[4]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			TbMP3RelativeFlow.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[5]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			// The error word for device 3 gets the same binary text and label mapping as the other
			// devices.
			LbMP3ErrorValue.Text = Convert.ToString(longvalue, 2).PadLeft(16, '0');
			if ((longvalue & 8192) == 0) {
				LbMP3ErrorBit13.Hide();
			} else {
				LbMP3ErrorBit13.Show();
			}
			if ((longvalue & 4096) == 0) {
				LbMP3ErrorBit12.Hide();
			} else {
				LbMP3ErrorBit12.Show();
			}
			if ((longvalue & 2048) == 0) {
				LbMP3ErrorBit11.Hide();
			} else {
				LbMP3ErrorBit11.Show();
			}
			if ((longvalue & 512) == 0) {
				LbMP3ErrorBit9.Hide();
			} else {
				LbMP3ErrorBit9.Show();
			}
			if ((longvalue & 256) == 0) {
				LbMP3ErrorBit8.Hide();
			} else {
				LbMP3ErrorBit8.Show();
			}
			if ((longvalue & 128) == 0) {
				LbMP3ErrorBit7.Hide();
			} else {
				LbMP3ErrorBit7.Show();
			}
			if ((longvalue & 64) == 0) {
				LbMP3ErrorBit6.Hide();
			} else {
				LbMP3ErrorBit6.Show();
			}
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[6]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			CbMP3SensorType.SelectedIndex = Convert.ToInt16(longvalue & 255);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[7]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			TbMP3OActualValue.Text = Convert.ToString(longvalue);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[11]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			CbMP3ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 255);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[12]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			TbTimeMonitoringMP3.Text = string.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s";
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[13]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			CbMP3SetpointMinVmin.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[14]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			CbMP3SetpointMaxVmax.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[15]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			TbAbsoluteflowMP3.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
			longvalue = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[16]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Primary, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.AdjustToInt64);
			TbNominalflowMP3.Text = string.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
			// Re-enables writes once device 3's controls all hold the values just read.
			allowwrite = true;
		}
	}

}
