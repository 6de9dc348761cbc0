/*
 * Refreshes the MP7 and MP8 panels of the form from the device and writes operator edits of
 * setpoints and Vmin/Vmax limits back to it. Each read method clears allowwrite, reads the status
 * register at address 19 to set the active-device checkbox, then reads a 19-value block and fills
 * text boxes and combo boxes from it before setting allowwrite again. Most values are integers
 * scaled by 100 and shown with two decimals. The event handlers send edits through
 * SetValueFromControl, each with a fixed address, and the addresses for one device lie 20 above
 * those of the previous one. Enter handlers first copy the field's text into the shared lastvalue
 * field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Timers;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using Display_V2;



namespace Caldelio
{
	public partial class Form_id_0092_fw_0124 : System.Windows.Forms.Form {
/// <summary>
/// Two register reads in a fixed order: first the single status word that holds the active flag,
/// then the device's 19-value block. Each block is read only after mDriver.UpdateItem(mStatusItem)
/// has run for that registration. Index i of the block lines up with write address offset + i; for
/// example, index 13 gives 1121 + 13 = 1134, the address the CbMP7SetpointMinVmin handlers write
/// to.
/// </summary>
private void readMP7()
        {
            // Base address of the MP7 block; it is also the address
            // TbMP7Setpoint_SelectedIndexChanged writes the setpoint to. If it changes, the write
            // addresses in the handlers below must change with it.
            int offset = 1121;
            // Held false for the whole refresh and set back only on the last line. An exception
            // partway through leaves it false.
            allowwrite = false;
            
            // One variable at address 19, the status word shared by the devices; each device's
            // read method tests a different bit of it.
            CreateAndRegisterVariables100(19, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable) m100Variables[0]).GetInt64(ValueSelection.Value00, out this.attributes);
            // Bit 6 (value 64) is MP7's active flag; readMP8 tests bit 7 (128) of the same word.
            // For example, a status of 192 checks both boxes, and 64 checks only MP7.
            if ((longvalue & 64) == 0)
            {
                ChBMP7ActivedeviceMP7.Checked = false;
            }
            else ChBMP7ActivedeviceMP7.Checked = true;
            // The block is requested at offset-1 (1120), one below the write address 1121. From
            // here on, index 0 is the setpoint, the first of the 19 values.
            CreateAndRegisterVariables100(offset-1, 19);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable) m100Variables[0]).GetInt64(ValueSelection.Value00, out this.attributes);
            // A raw value of 2550 is shown as "25.50". The write handler passes factor 0.01 for
            // the same field.
            TbMP7Setpoint.Text = String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = ((CommunicationVariable) m100Variables[1]).GetInt64(ValueSelection.Value00, out this.attributes);
            // Only the low byte is used as the list position, so 0..255 can reach the ComboBox. A
            // value at or above the item count makes the SelectedIndex setter throw
            // ArgumentOutOfRangeException, and the rest of the refresh is skipped.
            CbMP7OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 255);
            longvalue = ((CommunicationVariable) m100Variables[2]).GetInt64(ValueSelection.Value00, out this.attributes);
            CbMP7ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 255);
            longvalue = ((CommunicationVariable) m100Variables[3]).GetInt64(ValueSelection.Value00, out this.attributes);
            // Same /100 scaling with a percent sign appended; for example, 4567 is shown as
            // "45.67%".
            TbMP7ActualPosition.Text = String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
            longvalue = ((CommunicationVariable) m100Variables[4]).GetInt64(ValueSelection.Value00, out this.attributes);
            TbMP7RelativeFlow.Text = String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
            longvalue = ((CommunicationVariable) m100Variables[5]).GetInt64(ValueSelection.Value00, out this.attributes);
            // The raw error word is shown in binary, padded on the left to 16 digits. For example,
            // 8256 becomes "0010000001000000". Longer values are not cut, so a negative value
            // produces 64 digits.
            LbMP7ErrorValue.Text= Convert.ToString(longvalue,2).PadLeft(16,'0');
            // Each of bits 13, 12, 11, 9, 8, 7 and 6 shows its own label when set and hides it
            // when clear. With 8256 (8192 + 64), only LbMP7ErrorBit13 and LbMP7ErrorBit6 are
            // visible.
            if ((longvalue & 8192) == 0)
            {
                LbMP7ErrorBit13.Hide();
            }
            else LbMP7ErrorBit13.Show();
            if ((longvalue & 4096) == 0)
            {
                LbMP7ErrorBit12.Hide();
            }
            else LbMP7ErrorBit12.Show();
            if ((longvalue & 2048) == 0)
            {
                LbMP7ErrorBit11.Hide();
            }
            else LbMP7ErrorBit11.Show();
            if ((longvalue & 512) == 0)
            {
                LbMP7ErrorBit9.Hide();
            }
            else LbMP7ErrorBit9.Show();
            if ((longvalue & 256) == 0)
            {
                LbMP7ErrorBit8.Hide();
            }
            else LbMP7ErrorBit8.Show();
            if ((longvalue & 128) == 0)
            {
                LbMP7ErrorBit7.Hide();
            }
            else LbMP7ErrorBit7.Show();
            if ((longvalue & 64) == 0)
            {
                LbMP7ErrorBit6.Hide();
            }
            else LbMP7ErrorBit6.Show();
                // Indices 6 and 7 come right after the error word and are reused from the same
                // block without another driver update.
                longvalue = ((CommunicationVariable) m100Variables[6]).GetInt64(ValueSelection.Value00, out this.attributes);
            CbMP7SensorType.SelectedIndex = Convert.ToInt16(longvalue & 255);
            longvalue = ((CommunicationVariable) m100Variables[7]).GetInt64(ValueSelection.Value00, out this.attributes);
            // Shown as the raw integer with no scaling or unit.
            TbMP7OActualValue.Text = longvalue.ToString();
            // Index 11 feeds the actuator type combo box, so the block position jumps from 7 to 11
            // here.
            longvalue = ((CommunicationVariable) m100Variables[11]).GetInt64(ValueSelection.Value00, out this.attributes);
            CbMP7ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 255);
            longvalue = ((CommunicationVariable) m100Variables[12]).GetInt64(ValueSelection.Value00, out this.attributes);
            // Dividing by 1 with format F0 shows the raw count in whole seconds; 30 becomes "30
            // s".
            TbTimeMonitoringMP7.Text =String.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s" ;
            longvalue = ((CommunicationVariable) m100Variables[13]).GetInt64(ValueSelection.Value00, out this.attributes);
            // Indices 13 and 14 are the Vmin and Vmax limits, which the handlers below write to at
            // 1134 and 1135 (offset + 13 and offset + 14).
            CbMP7SetpointMinVmin.Text = String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = ((CommunicationVariable) m100Variables[14]).GetInt64(ValueSelection.Value00, out this.attributes);
            CbMP7SetpointMaxVmax.Text = String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = ((CommunicationVariable) m100Variables[15]).GetInt64(ValueSelection.Value00, out this.attributes);
            TbAbsoluteflowMP7.Text = String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = ((CommunicationVariable) m100Variables[16]).GetInt64(ValueSelection.Value00, out this.attributes);
            TbNominalflowMP7.Text = String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
                    // Writes are allowed again only after every control has been filled.
                    allowwrite = true;
        }
		/// <summary>
		/// Same sequence as readMP7 for the MP8 block, 20 addresses higher, with its active flag in
		/// bit 7 of the status word.
		/// </summary>
		private void readMP8()
        {
            int offset = 1141;
            allowwrite = false;
       
            CreateAndRegisterVariables100(19, 1);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable) m100Variables[0]).GetInt64(ValueSelection.Value00, out this.attributes);
            // Bit 7 (value 128) of status word 19 is MP8's active flag.
            if ((longvalue & 128) == 0)
            {
                ChBMP8ActivedeviceMP8.Checked = false;
            }
            else ChBMP8ActivedeviceMP8.Checked = true;
            // The block starts at 1140. Vmin at index 13 matches write address 1154 (1141 + 13).
            CreateAndRegisterVariables100(offset-1, 19);
            mDriver.UpdateItem(mStatusItem);
            longvalue = ((CommunicationVariable) m100Variables[0]).GetInt64(ValueSelection.Value00, out this.attributes);
            TbMP8Setpoint.Text = String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = ((CommunicationVariable) m100Variables[1]).GetInt64(ValueSelection.Value00, out this.attributes);
            CbMP8OverrideControl.SelectedIndex = Convert.ToInt16(longvalue & 255);
            longvalue = ((CommunicationVariable) m100Variables[2]).GetInt64(ValueSelection.Value00, out this.attributes);
            CbMP8ServiceCommand.SelectedIndex = Convert.ToInt16(longvalue & 255);
            longvalue = ((CommunicationVariable) m100Variables[3]).GetInt64(ValueSelection.Value00, out this.attributes);
            TbMP8ActualPosition.Text = String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
            longvalue = ((CommunicationVariable) m100Variables[4]).GetInt64(ValueSelection.Value00, out this.attributes);
            TbMP8RelativeFlow.Text = String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100) + "%";
            longvalue = ((CommunicationVariable) m100Variables[5]).GetInt64(ValueSelection.Value00, out this.attributes);
            // Same binary display and bit-to-label mapping as for MP7, using the MP8 labels.
            LbMP8ErrorValue.Text= Convert.ToString(longvalue,2).PadLeft(16,'0');
            if ((longvalue & 8192) == 0)
            {
                LbMP8ErrorBit13.Hide();
            }
            else LbMP8ErrorBit13.Show();
            if ((longvalue & 4096) == 0)
            {
                LbMP8ErrorBit12.Hide();
            }
            else LbMP8ErrorBit12.Show();
            if ((longvalue & 2048) == 0)
            {
                LbMP8ErrorBit11.Hide();
            }
            else LbMP8ErrorBit11.Show();
            if ((longvalue & 512) == 0)
            {
                LbMP8ErrorBit9.Hide();
            }
            else LbMP8ErrorBit9.Show();
            if ((longvalue & 256) == 0)
            {
                LbMP8ErrorBit8.Hide();
            }
            else LbMP8ErrorBit8.Show();
            if ((longvalue & 128) == 0)
            {
                LbMP8ErrorBit7.Hide();
            }
            else LbMP8ErrorBit7.Show();
            if ((longvalue & 64) == 0)
            {
                LbMP8ErrorBit6.Hide();
            }
            else LbMP8ErrorBit6.Show();
            longvalue = ((CommunicationVariable) m100Variables[6]).GetInt64(ValueSelection.Value00, out this.attributes);
            CbMP8SensorType.SelectedIndex = Convert.ToInt16(longvalue & 255);
            longvalue = ((CommunicationVariable) m100Variables[7]).GetInt64(ValueSelection.Value00, out this.attributes);
            TbMP8OActualValue.Text = longvalue.ToString();
            longvalue = ((CommunicationVariable) m100Variables[11]).GetInt64(ValueSelection.Value00, out this.attributes);
            CbMP8ActuatorType.SelectedIndex = Convert.ToInt16(longvalue & 255);
            longvalue = ((CommunicationVariable) m100Variables[12]).GetInt64(ValueSelection.Value00, out this.attributes);
            TbTimeMonitoringMP8.Text =String.Format("{0:F0}", Convert.ToDouble(longvalue) / 1) + " s" ;
            longvalue = ((CommunicationVariable) m100Variables[13]).GetInt64(ValueSelection.Value00, out this.attributes);
            CbMP8SetpointMinVmin.Text = String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = ((CommunicationVariable) m100Variables[14]).GetInt64(ValueSelection.Value00, out this.attributes);
            CbMP8SetpointMaxVmax.Text = String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = ((CommunicationVariable) m100Variables[15]).GetInt64(ValueSelection.Value00, out this.attributes);
            TbAbsoluteflowMP8.Text = String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);
            longvalue = ((CommunicationVariable) m100Variables[16]).GetInt64(ValueSelection.Value00, out this.attributes);
            TbNominalflowMP8.Text = String.Format("{0:F2}", Convert.ToDouble(longvalue) / 100);

  
                    // Restored only after all MP8 controls are filled.
                    allowwrite = true;
        }
	/// <summary>
	/// Setpoint handlers for MP1 to MP8 write to addresses 1001 + 20 × (n − 1), so MP1 uses 1001
	/// and MP8 uses 1141. Each passes factor 0.01, which mirrors the /100 the read methods apply.
	/// </summary>
	private void TbMP1Setpoint_SelectedIndexChanged(object sender, System.EventArgs e)
			{
            SetValueFromControl(TbMP1Setpoint, 1001, "WORD", 0, 100, 0.01);
			}
	private void TbMP2Setpoint_SelectedIndexChanged(object sender, System.EventArgs e)
			{
            SetValueFromControl(TbMP2Setpoint, 1021, "WORD", 0, 100, 0.01); 
			}
		private void TbMP3Setpoint_SelectedIndexChanged(object sender, System.EventArgs e)
			{
            SetValueFromControl(TbMP3Setpoint, 1041, "WORD", 0, 100, 0.01);
			}
		private void TbMP4Setpoint_SelectedIndexChanged(object sender, System.EventArgs e)
			{
            SetValueFromControl(TbMP4Setpoint, 1061, "WORD", 0, 100, 0.01);
			}
		private void TbMP5Setpoint_SelectedIndexChanged(object sender, System.EventArgs e)
			{
            SetValueFromControl(TbMP5Setpoint, 1081, "WORD", 0, 100, 0.01);
			}
		private void TbMP6Setpoint_SelectedIndexChanged(object sender, System.EventArgs e)
			{
            SetValueFromControl(TbMP6Setpoint, 1101, "WORD", 0, 100, 0.01);
			}
		private void TbMP7Setpoint_SelectedIndexChanged(object sender, System.EventArgs e)
			{
            // Same address as the offset in readMP7, whose block read starts one lower, at 1120.
            SetValueFromControl(TbMP7Setpoint, 1121, "WORD", 0, 100, 0.01);
			}
		private void TbMP8Setpoint_SelectedIndexChanged(object sender, System.EventArgs e)
			{
            // 1141 matches the offset used by readMP8.
            SetValueFromControl(TbMP8Setpoint, 1141, "WORD", 0, 100, 0.01);
			}

		
	
		/// <summary>
		/// Copies the text on focus into the single lastvalue field shared by every field's Enter
		/// handler. Only the most recently entered field's text is kept.
		/// </summary>
		private void CbMP1SetpointMinVmin_Enter(object sender, System.EventArgs e)
			{
				lastvalue =CbMP1SetpointMinVmin.Text;
			}
		/// <summary>
		/// Vmin for MP1 sits at base 1001 + 13 = 1014. The Leave, Enter-key and
		/// SelectedIndexChanged handlers all write the same address.
		/// </summary>
		private void CbMP1SetpointMinVmin_Leave(object sender, System.EventArgs e)
			{
            SetValueFromControl(CbMP1SetpointMinVmin, 1014, "WORD", 0, 100, 0.01);
			}
		private void CbMP1SetpointMinVmin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				// Only the Enter key triggers the write. Pressing Enter and then leaving the field
				// calls SetValueFromControl twice with the same value.
				if (e.KeyCode == Keys.Enter)
				{
                SetValueFromControl(CbMP1SetpointMinVmin, 1014, "WORD", 0, 100, 0.01);
				}			
			}

		/// <summary>
		/// Picking an item from the list writes at once, without waiting for focus to leave.
		/// </summary>
		private void CbMP1SetpointMinVmin_SelectedIndexChanged(object sender, System.EventArgs e)
			{
            SetValueFromControl(CbMP1SetpointMinVmin, 1014, "WORD", 0, 100, 0.01);
			}

		private void CbMP1SetpointmaxVmax_Enter(object sender, System.EventArgs e)
			{
				lastvalue =CbMP1SetpointMaxVmax.Text;
			}

		/// <summary>
		/// Vmax is always one address above Vmin for the same device (1015 for MP1).
		/// </summary>
		private void CbMP1SetpointmaxVmax_Leave(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP1SetpointMaxVmax, 1015, "WORD", 0, 100, 0.01);
			}

		private void CbMP1SetpointmaxVmax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
				{
                SetValueFromControl(CbMP1SetpointMaxVmax, 1015, "WORD", 0, 100, 0.01);
				}			
			}

		private void CbMP1SetpointmaxVmax_SelectedIndexChanged(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP1SetpointMaxVmax, 1015, "WORD", 0, 100, 0.01);
			}

		/// <summary>
		/// MP2 uses the same four-handler pattern 20 addresses higher: Vmin at 1034, Vmax at 1035.
		/// </summary>
		private void CbMP2SetpointMinVmin_Enter(object sender, System.EventArgs e)
			{
				lastvalue =CbMP2SetpointMinVmin.Text;
			}
		private void CbMP2SetpointMinVmin_Leave(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP2SetpointMinVmin, 1034, "WORD", 0, 100, 0.01);
			}
		private void CbMP2SetpointMinVmin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
				{
                SetValueFromControl(CbMP2SetpointMinVmin, 1034, "WORD", 0, 100, 0.01);
				}			
			}

		private void CbMP2SetpointMinVmin_SelectedIndexChanged(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP2SetpointMinVmin, 1034, "WORD", 0, 100, 0.01);
			}

		private void CbMP2SetpointmaxVmax_Enter(object sender, System.EventArgs e)
			{
				lastvalue =CbMP2SetpointMaxVmax.Text;
			}
		private void CbMP2SetpointmaxVmax_Leave(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP2SetpointMaxVmax, 1035, "WORD", 0, 100, 0.01);
			}
		private void CbMP2SetpointmaxVmax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
				{
                SetValueFromControl(CbMP2SetpointMaxVmax, 1035, "WORD", 0, 100, 0.01);
				}			
			}

		private void CbMP2SetpointmaxVmax_SelectedIndexChanged(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP2SetpointMaxVmax, 1035, "WORD", 0, 100, 0.01);
			}

		/// <summary>
		/// MP3: Vmin 1054, Vmax 1055.
		/// </summary>
		private void CbMP3SetpointMinVmin_Enter(object sender, System.EventArgs e)
			{
				lastvalue =CbMP3SetpointMinVmin.Text;
			}
		private void CbMP3SetpointMinVmin_Leave(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP3SetpointMinVmin, 1054, "WORD", 0, 100, 0.01);
			}
		private void CbMP3SetpointMinVmin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
				{
                SetValueFromControl(CbMP3SetpointMinVmin, 1054, "WORD", 0, 100, 0.01);
				}			
			}

		private void CbMP3SetpointMinVmin_SelectedIndexChanged(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP3SetpointMinVmin, 1054, "WORD", 0, 100, 0.01);
			}

		private void CbMP3SetpointmaxVmax_Enter(object sender, System.EventArgs e)
			{
				lastvalue =CbMP3SetpointMaxVmax.Text;
			}
		private void CbMP3SetpointmaxVmax_Leave(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP3SetpointMaxVmax, 1055, "WORD", 0, 100, 0.01);
			}
		private void CbMP3SetpointmaxVmax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
				{
                SetValueFromControl(CbMP3SetpointMaxVmax, 1055, "WORD", 0, 100, 0.01);
				}			
			}

		private void CbMP3SetpointmaxVmax_SelectedIndexChanged(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP3SetpointMaxVmax, 1055, "WORD", 0, 100, 0.01);
			}

		/// <summary>
		/// MP4: Vmin 1074, Vmax 1075.
		/// </summary>
		private void CbMP4SetpointMinVmin_Enter(object sender, System.EventArgs e)
			{
				lastvalue =CbMP4SetpointMinVmin.Text;
			}
		private void CbMP4SetpointMinVmin_Leave(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP4SetpointMinVmin, 1074, "WORD", 0, 100, 0.01);
			}
		private void CbMP4SetpointMinVmin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
				{
                SetValueFromControl(CbMP4SetpointMinVmin, 1074, "WORD", 0, 100, 0.01);
				}			
			}

		private void CbMP4SetpointMinVmin_SelectedIndexChanged(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP4SetpointMinVmin, 1074, "WORD", 0, 100, 0.01);
			}

		private void CbMP4SetpointmaxVmax_Enter(object sender, System.EventArgs e)
			{
				lastvalue =CbMP4SetpointMaxVmax.Text;
			}
		private void CbMP4SetpointmaxVmax_Leave(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP4SetpointMaxVmax, 1075, "WORD", 0, 100, 0.01);
			}
		private void CbMP4SetpointmaxVmax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
				{
                SetValueFromControl(CbMP4SetpointMaxVmax, 1075, "WORD", 0, 100, 0.01);
				}			
			}

		private void CbMP4SetpointmaxVmax_SelectedIndexChanged(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP4SetpointMaxVmax, 1075, "WORD", 0, 100, 0.01);
			}

		/// <summary>
		/// MP5: Vmin 1094, Vmax 1095.
		/// </summary>
		private void CbMP5SetpointMinVmin_Enter(object sender, System.EventArgs e)
			{
				lastvalue =CbMP5SetpointMinVmin.Text;
			}
		private void CbMP5SetpointMinVmin_Leave(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP5SetpointMinVmin, 1094, "WORD", 0, 100, 0.01);
			}
		private void CbMP5SetpointMinVmin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
				{
                SetValueFromControl(CbMP5SetpointMinVmin, 1094, "WORD", 0, 100, 0.01);
				}			
			}

		private void CbMP5SetpointMinVmin_SelectedIndexChanged(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP5SetpointMinVmin, 1094, "WORD", 0, 100, 0.01);
			}

		private void CbMP5SetpointmaxVmax_Enter(object sender, System.EventArgs e)
			{
				lastvalue =CbMP5SetpointMaxVmax.Text;
			}
		private void CbMP5SetpointmaxVmax_Leave(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP5SetpointMaxVmax, 1095, "WORD", 0, 100, 0.01);
			}
		private void CbMP5SetpointmaxVmax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
				{
                SetValueFromControl(CbMP5SetpointMaxVmax, 1095, "WORD", 0, 100, 0.01);
				}			
			}

		private void CbMP5SetpointmaxVmax_SelectedIndexChanged(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP5SetpointMaxVmax, 1095, "WORD", 0, 100, 0.01);
			}

		/// <summary>
		/// MP6: Vmin 1114, Vmax 1115.
		/// </summary>
		private void CbMP6SetpointMinVmin_Enter(object sender, System.EventArgs e)
			{
				lastvalue =CbMP6SetpointMinVmin.Text;
			}
		private void CbMP6SetpointMinVmin_Leave(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP6SetpointMinVmin, 1114, "WORD", 0, 100, 0.01);
			}
		private void CbMP6SetpointMinVmin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
				{
                SetValueFromControl(CbMP6SetpointMinVmin, 1114, "WORD", 0, 100, 0.01);
				}			
			}

		private void CbMP6SetpointMinVmin_SelectedIndexChanged(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP6SetpointMinVmin, 1114, "WORD", 0, 100, 0.01);
			}

		private void CbMP6SetpointmaxVmax_Enter(object sender, System.EventArgs e)
			{
				lastvalue =CbMP6SetpointMaxVmax.Text;
			}
		private void CbMP6SetpointmaxVmax_Leave(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP6SetpointMaxVmax, 1115, "WORD", 0, 100, 0.01);
			}
		private void CbMP6SetpointmaxVmax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
				{
                SetValueFromControl(CbMP6SetpointMaxVmax, 1115, "WORD", 0, 100, 0.01);
				}			
			}

		private void CbMP6SetpointmaxVmax_SelectedIndexChanged(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP6SetpointMaxVmax, 1115, "WORD", 0, 100, 0.01);
			}

		/// <summary>
		/// MP7: Vmin 1134 and Vmax 1135, the values readMP7 reads back at block indices 13 and 14.
		/// </summary>
		private void CbMP7SetpointMinVmin_Enter(object sender, System.EventArgs e)
			{
				lastvalue =CbMP7SetpointMinVmin.Text;
			}
		private void CbMP7SetpointMinVmin_Leave(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP7SetpointMinVmin, 1134, "WORD", 0, 100, 0.01);
			}
		private void CbMP7SetpointMinVmin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
				{
                SetValueFromControl(CbMP7SetpointMinVmin, 1134, "WORD", 0, 100, 0.01);
				}			
			}

		private void CbMP7SetpointMinVmin_SelectedIndexChanged(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP7SetpointMinVmin, 1134, "WORD", 0, 100, 0.01);
			}

		private void CbMP7SetpointmaxVmax_Enter(object sender, System.EventArgs e)
			{
				lastvalue =CbMP7SetpointMaxVmax.Text;
			}
		private void CbMP7SetpointmaxVmax_Leave(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP7SetpointMaxVmax, 1135, "WORD", 0, 100, 0.01);
			}
		private void CbMP7SetpointmaxVmax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
				{
                SetValueFromControl(CbMP7SetpointMaxVmax, 1135, "WORD", 0, 100, 0.01);
				}			
			}

		private void CbMP7SetpointmaxVmax_SelectedIndexChanged(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP7SetpointMaxVmax, 1135, "WORD", 0, 100, 0.01);
			}

		private void CbMP8SetpointMinVmin_Enter(object sender, System.EventArgs e)
			{
				lastvalue =CbMP8SetpointMinVmin.Text;
			}

		/// <summary>
		/// MP8 Vmin at 1154, which readMP8 reads back at block index 13.
		/// </summary>
		private void CbMP8SetpointMinVmin_Leave(object sender, System.EventArgs e)
			{
                SetValueFromControl(CbMP8SetpointMinVmin, 1154, "WORD", 0, 100, 0.01);
			}
					
		/// <summary>
		/// Records the field's text on focus in the shared lastvalue field, like the limit fields.
		/// </summary>
		private void TbSettingsMPTOnormal_Enter(object sender, System.EventArgs e)
		{
			lastvalue = TbSettingsMPTOnormal.Text;
		}


		/// <summary>
		/// For this field, only the Enter key sends the value; these handlers have no Leave write.
		/// </summary>
		private void TbSettingsMPTOnormal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
            if (e.KeyCode == Keys.Enter)
				{
                // Address 23 is in the low register range near status word 19, not in a device
                // block. It is written with factor 1.0 and bounds 0 and 65535, the full range of a
                // 16-bit unsigned word.
                SetValueFromControl(TbSettingsMPTOnormal, 23, "WORD", 0, 65535, 1.0);
				}			
			}
	}
}
