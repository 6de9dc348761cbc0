/*
 * Turns user input on a configuration form for actuator blocks labelled MP3 to MP6 into writes
 * through SetMaskValue and SetValueFromControl. The actuator type selectors also choose which of a
 * block's controls are shown, hidden or read-only. The numbers passed step by 20 from block to
 * block: MP3, MP4 and MP5 type selections go to 1051, 1071 and 1091, and MP4, MP5 and MP6
 * setpoints go to 1061, 1081 and 1101. The active device check boxes each own one bit at 19 and
 * write only while the shared allowwrite flag is true. The setpoint boxes share the lastvalue
 * field, filled when a box gains focus.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio {
	public partial class Form_id_0092_fw_0120 : System.Windows.Forms.Form {
		#region Cb Special Actuator Type MP3
		/// <summary>
		/// Writes the chosen MP3 actuator type, then sets the visibility of the 25 controls of the
		/// MP3 block to match it. Every branch touches each of those 25 controls, so the layout
		/// depends only on the new index and not on the type chosen before. A control added to the
		/// block needs a line in every branch.
		/// </summary>
		private void CbMP3ActuatorType_SelectedIndexChanged(object sender, System.EventArgs e) {// aktuator typ
			// Mask 65535 covers all 16 bits of a word, so the whole selected index is sent as the
			// value; picking the sixth item sends 5. The write comes before the switch and has no
			// allowwrite check, so it also happens when code changes the selection, and sends -1
			// when the selection is cleared.
			SetMaskValue(65535, CbMP3ActuatorType.SelectedIndex, 1051);
			// SelectedIndex is -1 when no item is selected; that and any index above 6 fall to the
			// default branch.
			switch (CbMP3ActuatorType.SelectedIndex) {
				// Hides every control in the block, including the setpoint box, but leaves its
				// Enabled state alone. Each other branch sets Enabled itself, so no stale value
				// survives the next change.
				case 0: // Deactivated
					LbSetPointMP3.Hide();
					TbMP3Setpoint.Hide();
					LbSetPointPercentMP3.Hide();
					LbActualPositionMP3.Hide();
					TbMP3ActualPosition.Hide();
					LbRelativeFlowMP3.Hide();
					TbMP3RelativeFlow.Hide();
					LbOverrideControlMP3.Hide();
					CbMP3OverrideControl.Hide();
					LbServiceCommandMP3.Hide();
					CbMP3ServiceCommand.Hide();
					LbSensorTypeMP3.Hide();
					CbMP3SensorType.Hide();
					LbActualValueMP3.Hide();
					TbMP3OActualValue.Hide();
					LbMinVminMP3.Hide();
					LbMaxVmaxMP3.Hide();
					CbMP3SetpointMinVmin.Hide();
					CbMP3SetpointMaxVmax.Hide();
					LbAbsoluteFlowMP3.Hide();
					LbNominalFlowMP3.Hide();
					TbAbsoluteflowMP3.Hide();
					TbNominalflowMP3.Hide();
					LbTimeMonitorMP3.Hide();
					TbTimeMonitoringMP3.Hide();
					break;
				// Cases 1, 2 and 3 give the same layout: everything visible and the setpoint
				// editable, with only the relative flow pair hidden.
				case 1: // Air Damper On/Off
					LbSetPointMP3.Show();
					TbMP3Setpoint.Show();
					// Enabled is set again here because case 4 turns it off, and without this the
					// box would stay read-only after switching away from that type.
					TbMP3Setpoint.Enabled = true;
					LbSetPointPercentMP3.Show();
					LbActualPositionMP3.Show();
					TbMP3ActualPosition.Show();
					LbRelativeFlowMP3.Hide();
					TbMP3RelativeFlow.Hide();
					LbOverrideControlMP3.Show();
					CbMP3OverrideControl.Show();
					LbServiceCommandMP3.Show();
					CbMP3ServiceCommand.Show();
					LbSensorTypeMP3.Show();
					CbMP3SensorType.Show();
					LbActualValueMP3.Show();
					TbMP3OActualValue.Show();
					LbMinVminMP3.Show();
					LbMaxVmaxMP3.Show();
					CbMP3SetpointMinVmin.Show();
					CbMP3SetpointMaxVmax.Show();
					LbAbsoluteFlowMP3.Show();
					LbNominalFlowMP3.Show();
					TbAbsoluteflowMP3.Show();
					TbNominalflowMP3.Show();
					LbTimeMonitorMP3.Show();
					TbTimeMonitoringMP3.Show();
					break;
				case 2: // Air Damper 3 Position
					LbSetPointMP3.Show();
					TbMP3Setpoint.Show();
					TbMP3Setpoint.Enabled = true;
					LbSetPointPercentMP3.Show();
					LbActualPositionMP3.Show();
					TbMP3ActualPosition.Show();
					LbRelativeFlowMP3.Hide();
					TbMP3RelativeFlow.Hide();
					LbOverrideControlMP3.Show();
					CbMP3OverrideControl.Show();
					LbServiceCommandMP3.Show();
					CbMP3ServiceCommand.Show();
					LbSensorTypeMP3.Show();
					CbMP3SensorType.Show();
					LbActualValueMP3.Show();
					TbMP3OActualValue.Show();
					LbMinVminMP3.Show();
					LbMaxVmaxMP3.Show();
					CbMP3SetpointMinVmin.Show();
					CbMP3SetpointMaxVmax.Show();
					LbAbsoluteFlowMP3.Show();
					LbNominalFlowMP3.Show();
					TbAbsoluteflowMP3.Show();
					TbNominalflowMP3.Show();
					LbTimeMonitorMP3.Show();
					TbTimeMonitoringMP3.Show();
					break;
				case 3: // Air Damper Modulation
					LbSetPointMP3.Show();
					TbMP3Setpoint.Show();
					TbMP3Setpoint.Enabled = true;
					LbSetPointPercentMP3.Show();
					LbActualPositionMP3.Show();
					TbMP3ActualPosition.Show();
					LbRelativeFlowMP3.Hide();
					TbMP3RelativeFlow.Hide();
					LbOverrideControlMP3.Show();
					CbMP3OverrideControl.Show();
					LbServiceCommandMP3.Show();
					CbMP3ServiceCommand.Show();
					LbSensorTypeMP3.Show();
					CbMP3SensorType.Show();
					LbActualValueMP3.Show();
					TbMP3OActualValue.Show();
					LbMinVminMP3.Show();
					LbMaxVmaxMP3.Show();
					CbMP3SetpointMinVmin.Show();
					CbMP3SetpointMaxVmax.Show();
					LbAbsoluteFlowMP3.Show();
					LbNominalFlowMP3.Show();
					TbAbsoluteflowMP3.Show();
					TbNominalflowMP3.Show();
					LbTimeMonitorMP3.Show();
					TbTimeMonitoringMP3.Show();
					break;
				// Like the damper cases, but the sensor type and actual value pairs are hidden as
				// well.
				case 4: // Water Valve On/Off
					LbSetPointMP3.Show();
					TbMP3Setpoint.Show();
					// This is the only branch that makes the setpoint read-only; it stays on
					// screen showing its last text.
					TbMP3Setpoint.Enabled = false;
					LbSetPointPercentMP3.Show();
					LbActualPositionMP3.Show();
					TbMP3ActualPosition.Show();
					LbRelativeFlowMP3.Hide();
					TbMP3RelativeFlow.Hide();
					LbOverrideControlMP3.Show();
					CbMP3OverrideControl.Show();
					LbServiceCommandMP3.Show();
					CbMP3ServiceCommand.Show();
					// Sensor type and actual value are hidden together here and in case 6, and
					// shown together everywhere else except case 0.
					LbSensorTypeMP3.Hide();
					CbMP3SensorType.Hide();
					LbActualValueMP3.Hide();
					TbMP3OActualValue.Hide();
					LbMinVminMP3.Show();
					LbMaxVmaxMP3.Show();
					CbMP3SetpointMinVmin.Show();
					CbMP3SetpointMaxVmax.Show();
					LbAbsoluteFlowMP3.Show();
					LbNominalFlowMP3.Show();
					TbAbsoluteflowMP3.Show();
					TbNominalflowMP3.Show();
					LbTimeMonitorMP3.Show();
					TbTimeMonitoringMP3.Show();
					break;
				// This is the only numbered type that shows the relative flow pair, and its layout
				// is the same as the default branch.
				case 5: // Water Valve Modulation
					LbSetPointMP3.Show();
					TbMP3Setpoint.Show();
					TbMP3Setpoint.Enabled = true;
					LbSetPointPercentMP3.Show();
					LbActualPositionMP3.Show();
					TbMP3ActualPosition.Show();
					// Relative flow is visible only here and in the default branch.
					LbRelativeFlowMP3.Show();
					TbMP3RelativeFlow.Show();
					LbOverrideControlMP3.Show();
					CbMP3OverrideControl.Show();
					LbServiceCommandMP3.Show();
					CbMP3ServiceCommand.Show();
					LbSensorTypeMP3.Show();
					CbMP3SensorType.Show();
					LbActualValueMP3.Show();
					TbMP3OActualValue.Show();
					LbMinVminMP3.Show();
					LbMaxVmaxMP3.Show();
					CbMP3SetpointMinVmin.Show();
					CbMP3SetpointMaxVmax.Show();
					LbAbsoluteFlowMP3.Show();
					LbNominalFlowMP3.Show();
					TbAbsoluteflowMP3.Show();
					TbNominalflowMP3.Show();
					LbTimeMonitorMP3.Show();
					TbTimeMonitoringMP3.Show();
					break;
				// The override control, relative flow, sensor type and actual value pairs are
				// hidden. The setpoint, position, service command, limits, flows and time
				// monitoring stay visible.
				case 6: // Flow Bypass Valve Modulation
					LbSetPointMP3.Show();
					TbMP3Setpoint.Show();
					TbMP3Setpoint.Enabled = true;
					LbSetPointPercentMP3.Show();
					LbActualPositionMP3.Show();
					TbMP3ActualPosition.Show();
					LbRelativeFlowMP3.Hide();
					TbMP3RelativeFlow.Hide();
					// Case 6 is the only one that hides the override control while still showing
					// the rest of the block.
					LbOverrideControlMP3.Hide();
					CbMP3OverrideControl.Hide();
					LbServiceCommandMP3.Show();
					CbMP3ServiceCommand.Show();
					LbSensorTypeMP3.Hide();
					CbMP3SensorType.Hide();
					LbActualValueMP3.Hide();
					TbMP3OActualValue.Hide();
					LbMinVminMP3.Show();
					LbMaxVmaxMP3.Show();
					CbMP3SetpointMinVmin.Show();
					CbMP3SetpointMaxVmax.Show();
					LbAbsoluteFlowMP3.Show();
					LbNominalFlowMP3.Show();
					TbAbsoluteflowMP3.Show();
					TbNominalflowMP3.Show();
					LbTimeMonitorMP3.Show();
					TbTimeMonitoringMP3.Show();
					break;
				// Unknown indices, including -1, show the full set of controls with the setpoint
				// editable, the same as case 5.
				default: // Actuator type is not valid
					LbSetPointMP3.Show();
					TbMP3Setpoint.Show();
					TbMP3Setpoint.Enabled = true;
					LbSetPointPercentMP3.Show();
					LbActualPositionMP3.Show();
					TbMP3ActualPosition.Show();
					LbRelativeFlowMP3.Show();
					TbMP3RelativeFlow.Show();
					LbOverrideControlMP3.Show();
					CbMP3OverrideControl.Show();
					LbServiceCommandMP3.Show();
					CbMP3ServiceCommand.Show();
					LbSensorTypeMP3.Show();
					CbMP3SensorType.Show();
					LbActualValueMP3.Show();
					TbMP3OActualValue.Show();
					LbMinVminMP3.Show();
					LbMaxVmaxMP3.Show();
					CbMP3SetpointMinVmin.Show();
					CbMP3SetpointMaxVmax.Show();
					LbAbsoluteFlowMP3.Show();
					LbNominalFlowMP3.Show();
					TbAbsoluteflowMP3.Show();
					TbNominalflowMP3.Show();
					LbTimeMonitorMP3.Show();
					TbTimeMonitoringMP3.Show();
					break;
			}

		}

		#endregion

		#region Checkbox Control Device
		/// <summary>
		/// Sets or clears the MP4 flag in the bit field at 19, which the MP5 and MP6 check boxes
		/// also write to with their own masks.
		/// </summary>
		private void ChBMP4ActivedeviceMP4_CheckedChanged(object sender, System.EventArgs e) {// controldevice
			// ak sme boli vyvolany temito tak nepisej ani neposielaj tie prikazy
			if (allowwrite) {
				// When allowwrite is false, the new check state stays on screen and nothing is
				// written. Code can set Checked with the flag cleared without producing a write.
				if (this.ChBMP4ActivedeviceMP4.Checked) {
					// Mask 8 is binary 1000, bit 3. Value 8 sets that bit, and the else branch
					// sends 0 with the same mask. MP5 and MP6 use 16 and 32, bits 4 and 5, so each
					// block's call names a different bit.
					SetMaskValue(8, 8, 19); // 1d means active Actuator; 0 passive Actuator   
				} else {
					// Same mask as the checked case; the two calls differ only in the value, 8 or
					// 0.
					SetMaskValue(8, 0, 19);
				}
			}
		}

		#endregion

		#region Textbox Setpoint Write
		/// <summary>
		/// Runs when the MP4 setpoint box gains focus, before any edit, so the text it records is
		/// the value the user started from.
		/// </summary>
		private void TbMP4Setpoint_Enter(object sender, System.EventArgs e) {
			// lastvalue is shared by every setpoint box here, so it holds the text of whichever
			// box was entered most recently.
			lastvalue = TbMP4Setpoint.Text;
		}
		/// <summary>
		/// Lets Return commit the MP4 setpoint at once, without waiting for focus to move.
		/// </summary>
		private void TbMP4Setpoint_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Only Return triggers a write; every other key just edits the text.
			if (e.KeyCode == Keys.Return) {
				// Takes the same arguments as the Leave handler: target 1061, type name "WORD",
				// bounds 0 and 100, and 0.01.
				SetValueFromControl(TbMP4Setpoint, 1061, "WORD", 0, 100, 0.01);
			}
		}
		/// <summary>
		/// Leaving the box also sends the value, so a value confirmed with Return is passed to
		/// SetValueFromControl a second time when focus moves on. While the box is disabled by
		/// actuator type 4 it cannot take focus, so neither handler runs.
		/// </summary>
		private void TbMP4Setpoint_Leave(object sender, System.EventArgs e) {
			SetValueFromControl(TbMP4Setpoint, 1061, "WORD", 0, 100, 0.01);
		}

		#endregion

		#region Cb MP* OverrideControl ServiceCommand SensorType
		/// <summary>
		/// Sends the whole override control index with mask 65535; clearing the selection sends -1.
		/// </summary>
		private void CbMP4OverrideControl_SelectedIndexChanged(object sender, System.EventArgs e) {// Override control MP4
			SetMaskValue(65535, CbMP4OverrideControl.SelectedIndex, 1061);
		}
		/// <summary>
		/// Sends the whole service command index to 1062.
		/// </summary>
		private void CbMP4ServiceCommand_SelectedIndexChanged(object sender, System.EventArgs e) {// Service Command MP4
			SetMaskValue(65535, CbMP4ServiceCommand.SelectedIndex, 1062);
		}
		/// <summary>
		/// Sends the sensor type index to 1066. Hiding this box for types 4 and 6 does not change
		/// its index, so hiding it sends nothing.
		/// </summary>
		private void CbMP4SensorType_SelectedIndexChanged(object sender, System.EventArgs e) {// Sensor Type MP4
			SetMaskValue(65535, CbMP4SensorType.SelectedIndex, 1066);
		}

		#endregion

		#region Cb Special Actuator Type MP4
		/// <summary>
		/// Uses the same layout rules as the MP3 type handler, for the MP4 block, writing to 1071,
		/// twenty above MP3's 1051.
		/// </summary>
		private void CbMP4ActuatorType_SelectedIndexChanged(object sender, System.EventArgs e) {
			// As for MP3, the full index is sent before the layout changes and is not gated by
			// allowwrite.
			SetMaskValue(65535, CbMP4ActuatorType.SelectedIndex, 1071);
			switch (CbMP4ActuatorType.SelectedIndex) {
				// Hides all 25 MP4 controls and leaves the setpoint's Enabled flag as the previous
				// branch set it.
				case 0: // Deactivated
					LbSetPointMP4.Hide();
					TbMP4Setpoint.Hide();
					LbSetPointPercentMP4.Hide();
					LbActualPositionMP4.Hide();
					TbMP4ActualPosition.Hide();
					LbRelativeFlowMP4.Hide();
					TbMP4RelativeFlow.Hide();
					LbOverrideControlMP4.Hide();
					CbMP4OverrideControl.Hide();
					LbServiceCommandMP4.Hide();
					CbMP4ServiceCommand.Hide();
					LbSensorTypeMP4.Hide();
					CbMP4SensorType.Hide();
					LbActualValueMP4.Hide();
					TbMP4OActualValue.Hide();
					LbMinVminMP4.Hide();
					LbMaxVmaxMP4.Hide();
					CbMP4SetpointMinVmin.Hide();
					CbMP4SetpointMaxVmax.Hide();
					LbAbsoluteFlowMP4.Hide();
					LbNominalFlowMP4.Hide();
					TbAbsoluteflowMP4.Hide();
					TbNominalflowMP4.Hide();
					LbTimeMonitorMP4.Hide();
					TbTimeMonitoringMP4.Hide();
					break;
				// Damper types 1 to 3 share one layout; only the relative flow pair is hidden.
				case 1: // Air Damper On/Off
					LbSetPointMP4.Show();
					TbMP4Setpoint.Show();
					TbMP4Setpoint.Enabled = true;
					LbSetPointPercentMP4.Show();
					LbActualPositionMP4.Show();
					TbMP4ActualPosition.Show();
					LbRelativeFlowMP4.Hide();
					TbMP4RelativeFlow.Hide();
					LbOverrideControlMP4.Show();
					CbMP4OverrideControl.Show();
					LbServiceCommandMP4.Show();
					CbMP4ServiceCommand.Show();
					LbSensorTypeMP4.Show();
					CbMP4SensorType.Show();
					LbActualValueMP4.Show();
					TbMP4OActualValue.Show();
					LbMinVminMP4.Show();
					LbMaxVmaxMP4.Show();
					CbMP4SetpointMinVmin.Show();
					CbMP4SetpointMaxVmax.Show();
					LbAbsoluteFlowMP4.Show();
					LbNominalFlowMP4.Show();
					TbAbsoluteflowMP4.Show();
					TbNominalflowMP4.Show();
					LbTimeMonitorMP4.Show();
					TbTimeMonitoringMP4.Show();
					break;
				case 2: // Air Damper 3 Position
					LbSetPointMP4.Show();
					TbMP4Setpoint.Show();
					TbMP4Setpoint.Enabled = true;
					LbSetPointPercentMP4.Show();
					LbActualPositionMP4.Show();
					TbMP4ActualPosition.Show();
					LbRelativeFlowMP4.Hide();
					TbMP4RelativeFlow.Hide();
					LbOverrideControlMP4.Show();
					CbMP4OverrideControl.Show();
					LbServiceCommandMP4.Show();
					CbMP4ServiceCommand.Show();
					LbSensorTypeMP4.Show();
					CbMP4SensorType.Show();
					LbActualValueMP4.Show();
					TbMP4OActualValue.Show();
					LbMinVminMP4.Show();
					LbMaxVmaxMP4.Show();
					CbMP4SetpointMinVmin.Show();
					CbMP4SetpointMaxVmax.Show();
					LbAbsoluteFlowMP4.Show();
					LbNominalFlowMP4.Show();
					TbAbsoluteflowMP4.Show();
					TbNominalflowMP4.Show();
					LbTimeMonitorMP4.Show();
					TbTimeMonitoringMP4.Show();
					break;
				case 3: // Air Damper Modulation
					LbSetPointMP4.Show();
					TbMP4Setpoint.Show();
					TbMP4Setpoint.Enabled = true;
					LbSetPointPercentMP4.Show();
					LbActualPositionMP4.Show();
					TbMP4ActualPosition.Show();
					LbRelativeFlowMP4.Hide();
					TbMP4RelativeFlow.Hide();
					LbOverrideControlMP4.Show();
					CbMP4OverrideControl.Show();
					LbServiceCommandMP4.Show();
					CbMP4ServiceCommand.Show();
					LbSensorTypeMP4.Show();
					CbMP4SensorType.Show();
					LbActualValueMP4.Show();
					TbMP4OActualValue.Show();
					LbMinVminMP4.Show();
					LbMaxVmaxMP4.Show();
					CbMP4SetpointMinVmin.Show();
					CbMP4SetpointMaxVmax.Show();
					LbAbsoluteFlowMP4.Show();
					LbNominalFlowMP4.Show();
					TbAbsoluteflowMP4.Show();
					TbNominalflowMP4.Show();
					LbTimeMonitorMP4.Show();
					TbTimeMonitoringMP4.Show();
					break;
				// Hides sensor type and actual value and makes the setpoint read-only; the
				// override and service command pairs stay.
				case 4: // Water Valve On/Off
					LbSetPointMP4.Show();
					TbMP4Setpoint.Show();
					// A disabled TextBox cannot take focus, so the MP4 setpoint's Enter, KeyDown
					// and Leave handlers cannot send a value while this type is selected.
					TbMP4Setpoint.Enabled = false;
					LbSetPointPercentMP4.Show();
					LbActualPositionMP4.Show();
					TbMP4ActualPosition.Show();
					LbRelativeFlowMP4.Hide();
					TbMP4RelativeFlow.Hide();
					LbOverrideControlMP4.Show();
					CbMP4OverrideControl.Show();
					LbServiceCommandMP4.Show();
					CbMP4ServiceCommand.Show();
					LbSensorTypeMP4.Hide();
					CbMP4SensorType.Hide();
					LbActualValueMP4.Hide();
					TbMP4OActualValue.Hide();
					LbMinVminMP4.Show();
					LbMaxVmaxMP4.Show();
					CbMP4SetpointMinVmin.Show();
					CbMP4SetpointMaxVmax.Show();
					LbAbsoluteFlowMP4.Show();
					LbNominalFlowMP4.Show();
					TbAbsoluteflowMP4.Show();
					TbNominalflowMP4.Show();
					LbTimeMonitorMP4.Show();
					TbTimeMonitoringMP4.Show();
					break;
				// Every control is shown and the setpoint is editable, matching the default
				// branch.
				case 5: // Water Valve Modulation
					LbSetPointMP4.Show();
					TbMP4Setpoint.Show();
					TbMP4Setpoint.Enabled = true;
					LbSetPointPercentMP4.Show();
					LbActualPositionMP4.Show();
					TbMP4ActualPosition.Show();
					LbRelativeFlowMP4.Show();
					TbMP4RelativeFlow.Show();
					LbOverrideControlMP4.Show();
					CbMP4OverrideControl.Show();
					LbServiceCommandMP4.Show();
					CbMP4ServiceCommand.Show();
					LbSensorTypeMP4.Show();
					CbMP4SensorType.Show();
					LbActualValueMP4.Show();
					TbMP4OActualValue.Show();
					LbMinVminMP4.Show();
					LbMaxVmaxMP4.Show();
					CbMP4SetpointMinVmin.Show();
					CbMP4SetpointMaxVmax.Show();
					LbAbsoluteFlowMP4.Show();
					LbNominalFlowMP4.Show();
					TbAbsoluteflowMP4.Show();
					TbNominalflowMP4.Show();
					LbTimeMonitorMP4.Show();
					TbTimeMonitoringMP4.Show();
					break;
				// The service command stays, while override control, relative flow, sensor type
				// and actual value are hidden.
				case 6: // Flow Bypass Valve Modulation
					LbSetPointMP4.Show();
					TbMP4Setpoint.Show();
					TbMP4Setpoint.Enabled = true;
					LbSetPointPercentMP4.Show();
					LbActualPositionMP4.Show();
					TbMP4ActualPosition.Show();
					LbRelativeFlowMP4.Hide();
					TbMP4RelativeFlow.Hide();
					LbOverrideControlMP4.Hide();
					CbMP4OverrideControl.Hide();
					LbServiceCommandMP4.Show();
					CbMP4ServiceCommand.Show();
					LbSensorTypeMP4.Hide();
					CbMP4SensorType.Hide();
					LbActualValueMP4.Hide();
					TbMP4OActualValue.Hide();
					LbMinVminMP4.Show();
					LbMaxVmaxMP4.Show();
					CbMP4SetpointMinVmin.Show();
					CbMP4SetpointMaxVmax.Show();
					LbAbsoluteFlowMP4.Show();
					LbNominalFlowMP4.Show();
					TbAbsoluteflowMP4.Show();
					TbNominalflowMP4.Show();
					LbTimeMonitorMP4.Show();
					TbTimeMonitoringMP4.Show();
					break;
				// Indices outside 0 to 6, including -1 for no selection, show everything with the
				// setpoint editable.
				default: // Actuator type is not valid
					LbSetPointMP4.Show();
					TbMP4Setpoint.Show();
					TbMP4Setpoint.Enabled = true;
					LbSetPointPercentMP4.Show();
					LbActualPositionMP4.Show();
					TbMP4ActualPosition.Show();
					LbRelativeFlowMP4.Show();
					TbMP4RelativeFlow.Show();
					LbOverrideControlMP4.Show();
					CbMP4OverrideControl.Show();
					LbServiceCommandMP4.Show();
					CbMP4ServiceCommand.Show();
					LbSensorTypeMP4.Show();
					CbMP4SensorType.Show();
					LbActualValueMP4.Show();
					TbMP4OActualValue.Show();
					LbMinVminMP4.Show();
					LbMaxVmaxMP4.Show();
					CbMP4SetpointMinVmin.Show();
					CbMP4SetpointMaxVmax.Show();
					LbAbsoluteFlowMP4.Show();
					LbNominalFlowMP4.Show();
					TbAbsoluteflowMP4.Show();
					TbNominalflowMP4.Show();
					LbTimeMonitorMP4.Show();
					TbTimeMonitoringMP4.Show();
					break;
			}
		}

		#endregion

		#region Checkbox Control Device MP5
		/// <summary>
		/// This is the MP5 active device check box, using mask 16 (binary 10000, bit 4) at 19.
		/// </summary>
		private void ChBMP5ActivedeviceMP5_CheckedChanged(object sender, System.EventArgs e) {// controldevice
			// ak sme boli vyvolany temito tak nepisej ani neposielaj tie prikazy
			if (allowwrite) {
				// As for MP4, a check change made while allowwrite is false is not written.
				if (this.ChBMP5ActivedeviceMP5.Checked) {
					// Checked sends 16 under mask 16.
					SetMaskValue(16, 16, 19); // 1d means active Actuator; 0 passive Actuator   
				} else {
					// Same mask 16 with value 0; the checked and unchecked calls differ only in
					// the value.
					SetMaskValue(16, 0, 19);
				}
			}
		}

		#endregion

		#region Textbox Setpoint Write MP5
		/// <summary>
		/// Keeps the pre-edit MP5 text in lastvalue, replacing whatever another setpoint box stored
		/// there.
		/// </summary>
		private void TbMP5Setpoint_Enter(object sender, System.EventArgs e) {
			lastvalue = TbMP5Setpoint.Text;
		}
		/// <summary>
		/// Return sends the MP5 setpoint to 1081 with the same bounds, type name and factor as the
		/// other blocks.
		/// </summary>
		private void TbMP5Setpoint_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				SetValueFromControl(TbMP5Setpoint, 1081, "WORD", 0, 100, 0.01);
			}
		}
		/// <summary>
		/// Leave sends it too, so Return followed by a focus change passes the value twice.
		/// </summary>
		private void TbMP5Setpoint_Leave(object sender, System.EventArgs e) {
			SetValueFromControl(TbMP5Setpoint, 1081, "WORD", 0, 100, 0.01);
		}

		#endregion

		#region Cb MP* OverrideControl ServiceCommand SensorType MP5
		/// <summary>
		/// Sends the whole MP5 override control index with the 16-bit mask.
		/// </summary>
		private void CbMP5OverrideControl_SelectedIndexChanged(object sender, System.EventArgs e) {// Override control
			SetMaskValue(65535, CbMP5OverrideControl.SelectedIndex, 1081);
		}
		/// <summary>
		/// Sends the service command index to 1082, twenty above the MP4 one at 1062.
		/// </summary>
		private void CbMP5ServiceCommand_SelectedIndexChanged(object sender, System.EventArgs e) {// Service Command
			SetMaskValue(65535, CbMP5ServiceCommand.SelectedIndex, 1082);
		}
		/// <summary>
		/// Sends the sensor type index to 1086, four above the service command, the same spacing as
		/// 1062 and 1066 in the MP4 block.
		/// </summary>
		private void CbMP5SensorType_SelectedIndexChanged(object sender, System.EventArgs e) {// Sensor Type
			SetMaskValue(65535, CbMP5SensorType.SelectedIndex, 1086);
		}

		#endregion

		#region Cb Special Actuator Type MP5
		/// <summary>
		/// Applies the MP3 and MP4 layout rules to the MP5 block, writing the type to 1091.
		/// </summary>
		private void CbMP5ActuatorType_SelectedIndexChanged(object sender, System.EventArgs e) {
			// The type is written first and without an allowwrite check, so selection changes made
			// from code produce a write as well.
			SetMaskValue(65535, CbMP5ActuatorType.SelectedIndex, 1091);
			switch (CbMP5ActuatorType.SelectedIndex) {
				// Hides all 25 MP5 controls; the setpoint's Enabled flag is left as the last
				// branch set it.
				case 0: // Deactivated
					LbSetPointMP5.Hide();
					TbMP5Setpoint.Hide();
					LbSetPointPercentMP5.Hide();
					LbActualPositionMP5.Hide();
					TbMP5ActualPosition.Hide();
					LbRelativeFlowMP5.Hide();
					TbMP5RelativeFlow.Hide();
					LbOverrideControlMP5.Hide();
					CbMP5OverrideControl.Hide();
					LbServiceCommandMP5.Hide();
					CbMP5ServiceCommand.Hide();
					LbSensorTypeMP5.Hide();
					CbMP5SensorType.Hide();
					LbActualValueMP5.Hide();
					TbMP5OActualValue.Hide();
					LbMinVminMP5.Hide();
					LbMaxVmaxMP5.Hide();
					CbMP5SetpointMinVmin.Hide();
					CbMP5SetpointMaxVmax.Hide();
					LbAbsoluteFlowMP5.Hide();
					LbNominalFlowMP5.Hide();
					TbAbsoluteflowMP5.Hide();
					TbNominalflowMP5.Hide();
					LbTimeMonitorMP5.Hide();
					TbTimeMonitoringMP5.Hide();
					break;
				// Damper types 1 to 3 give identical layouts here too, with relative flow hidden.
				case 1: // Air Damper On/Off
					LbSetPointMP5.Show();
					TbMP5Setpoint.Show();
					TbMP5Setpoint.Enabled = true;
					LbSetPointPercentMP5.Show();
					LbActualPositionMP5.Show();
					TbMP5ActualPosition.Show();
					LbRelativeFlowMP5.Hide();
					TbMP5RelativeFlow.Hide();
					LbOverrideControlMP5.Show();
					CbMP5OverrideControl.Show();
					LbServiceCommandMP5.Show();
					CbMP5ServiceCommand.Show();
					LbSensorTypeMP5.Show();
					CbMP5SensorType.Show();
					LbActualValueMP5.Show();
					TbMP5OActualValue.Show();
					LbMinVminMP5.Show();
					LbMaxVmaxMP5.Show();
					CbMP5SetpointMinVmin.Show();
					CbMP5SetpointMaxVmax.Show();
					LbAbsoluteFlowMP5.Show();
					LbNominalFlowMP5.Show();
					TbAbsoluteflowMP5.Show();
					TbNominalflowMP5.Show();
					LbTimeMonitorMP5.Show();
					TbTimeMonitoringMP5.Show();
					break;
				case 2: // Air Damper 3 Position
					LbSetPointMP5.Show();
					TbMP5Setpoint.Show();
					TbMP5Setpoint.Enabled = true;
					LbSetPointPercentMP5.Show();
					LbActualPositionMP5.Show();
					TbMP5ActualPosition.Show();
					LbRelativeFlowMP5.Hide();
					TbMP5RelativeFlow.Hide();
					LbOverrideControlMP5.Show();
					CbMP5OverrideControl.Show();
					LbServiceCommandMP5.Show();
					CbMP5ServiceCommand.Show();
					LbSensorTypeMP5.Show();
					CbMP5SensorType.Show();
					LbActualValueMP5.Show();
					TbMP5OActualValue.Show();
					LbMinVminMP5.Show();
					LbMaxVmaxMP5.Show();
					CbMP5SetpointMinVmin.Show();
					CbMP5SetpointMaxVmax.Show();
					LbAbsoluteFlowMP5.Show();
					LbNominalFlowMP5.Show();
					TbAbsoluteflowMP5.Show();
					TbNominalflowMP5.Show();
					LbTimeMonitorMP5.Show();
					TbTimeMonitoringMP5.Show();
					break;
				case 3: // Air Damper Modulation
					LbSetPointMP5.Show();
					TbMP5Setpoint.Show();
					TbMP5Setpoint.Enabled = true;
					LbSetPointPercentMP5.Show();
					LbActualPositionMP5.Show();
					TbMP5ActualPosition.Show();
					LbRelativeFlowMP5.Hide();
					TbMP5RelativeFlow.Hide();
					LbOverrideControlMP5.Show();
					CbMP5OverrideControl.Show();
					LbServiceCommandMP5.Show();
					CbMP5ServiceCommand.Show();
					LbSensorTypeMP5.Show();
					CbMP5SensorType.Show();
					LbActualValueMP5.Show();
					TbMP5OActualValue.Show();
					LbMinVminMP5.Show();
					LbMaxVmaxMP5.Show();
					CbMP5SetpointMinVmin.Show();
					CbMP5SetpointMaxVmax.Show();
					LbAbsoluteFlowMP5.Show();
					LbNominalFlowMP5.Show();
					TbAbsoluteflowMP5.Show();
					TbNominalflowMP5.Show();
					LbTimeMonitorMP5.Show();
					TbTimeMonitoringMP5.Show();
					break;
				// Sensor type and actual value are hidden for this type, as in the MP3 and MP4
				// blocks.
				case 4: // Water Valve On/Off
					LbSetPointMP5.Show();
					TbMP5Setpoint.Show();
					// This is the only branch that makes the MP5 setpoint read-only, which also
					// keeps its focus and key handlers from sending.
					TbMP5Setpoint.Enabled = false;
					LbSetPointPercentMP5.Show();
					LbActualPositionMP5.Show();
					TbMP5ActualPosition.Show();
					LbRelativeFlowMP5.Hide();
					TbMP5RelativeFlow.Hide();
					LbOverrideControlMP5.Show();
					CbMP5OverrideControl.Show();
					LbServiceCommandMP5.Show();
					CbMP5ServiceCommand.Show();
					LbSensorTypeMP5.Hide();
					CbMP5SensorType.Hide();
					LbActualValueMP5.Hide();
					TbMP5OActualValue.Hide();
					LbMinVminMP5.Show();
					LbMaxVmaxMP5.Show();
					CbMP5SetpointMinVmin.Show();
					CbMP5SetpointMaxVmax.Show();
					LbAbsoluteFlowMP5.Show();
					LbNominalFlowMP5.Show();
					TbAbsoluteflowMP5.Show();
					TbNominalflowMP5.Show();
					LbTimeMonitorMP5.Show();
					TbTimeMonitoringMP5.Show();
					break;
				// Full layout with relative flow shown, identical to the default branch.
				case 5: // Water Valve Modulation
					LbSetPointMP5.Show();
					TbMP5Setpoint.Show();
					TbMP5Setpoint.Enabled = true;
					LbSetPointPercentMP5.Show();
					LbActualPositionMP5.Show();
					TbMP5ActualPosition.Show();
					LbRelativeFlowMP5.Show();
					TbMP5RelativeFlow.Show();
					LbOverrideControlMP5.Show();
					CbMP5OverrideControl.Show();
					LbServiceCommandMP5.Show();
					CbMP5ServiceCommand.Show();
					LbSensorTypeMP5.Show();
					CbMP5SensorType.Show();
					LbActualValueMP5.Show();
					TbMP5OActualValue.Show();
					LbMinVminMP5.Show();
					LbMaxVmaxMP5.Show();
					CbMP5SetpointMinVmin.Show();
					CbMP5SetpointMaxVmax.Show();
					LbAbsoluteFlowMP5.Show();
					LbNominalFlowMP5.Show();
					TbAbsoluteflowMP5.Show();
					TbNominalflowMP5.Show();
					LbTimeMonitorMP5.Show();
					TbTimeMonitoringMP5.Show();
					break;
				// The service command stays, but override control, sensor type, actual value and
				// relative flow are hidden.
				case 6: // Flow Bypass Valve Modulation
					LbSetPointMP5.Show();
					TbMP5Setpoint.Show();
					TbMP5Setpoint.Enabled = true;
					LbSetPointPercentMP5.Show();
					LbActualPositionMP5.Show();
					TbMP5ActualPosition.Show();
					LbRelativeFlowMP5.Hide();
					TbMP5RelativeFlow.Hide();
					LbOverrideControlMP5.Hide();
					CbMP5OverrideControl.Hide();
					LbServiceCommandMP5.Show();
					CbMP5ServiceCommand.Show();
					LbSensorTypeMP5.Hide();
					CbMP5SensorType.Hide();
					LbActualValueMP5.Hide();
					TbMP5OActualValue.Hide();
					LbMinVminMP5.Show();
					LbMaxVmaxMP5.Show();
					CbMP5SetpointMinVmin.Show();
					CbMP5SetpointMaxVmax.Show();
					LbAbsoluteFlowMP5.Show();
					LbNominalFlowMP5.Show();
					TbAbsoluteflowMP5.Show();
					TbNominalflowMP5.Show();
					LbTimeMonitorMP5.Show();
					TbTimeMonitoringMP5.Show();
					break;
				// Fallback for -1 and indices past 6: all controls shown and the setpoint
				// editable.
				default: // Actuator type is not valid
					LbSetPointMP5.Show();
					TbMP5Setpoint.Show();
					TbMP5Setpoint.Enabled = true;
					LbSetPointPercentMP5.Show();
					LbActualPositionMP5.Show();
					TbMP5ActualPosition.Show();
					LbRelativeFlowMP5.Show();
					TbMP5RelativeFlow.Show();
					LbOverrideControlMP5.Show();
					CbMP5OverrideControl.Show();
					LbServiceCommandMP5.Show();
					CbMP5ServiceCommand.Show();
					LbSensorTypeMP5.Show();
					CbMP5SensorType.Show();
					LbActualValueMP5.Show();
					TbMP5OActualValue.Show();
					LbMinVminMP5.Show();
					LbMaxVmaxMP5.Show();
					CbMP5SetpointMinVmin.Show();
					CbMP5SetpointMaxVmax.Show();
					LbAbsoluteFlowMP5.Show();
					LbNominalFlowMP5.Show();
					TbAbsoluteflowMP5.Show();
					TbNominalflowMP5.Show();
					LbTimeMonitorMP5.Show();
					TbTimeMonitoringMP5.Show();
					break;
			}
		}

		#endregion

		#region Checkbox Control Device MP6
		/// <summary>
		/// This is the MP6 active device check box, using mask 32 (binary 100000, bit 5) at 19, the
		/// highest of the three bits handled by these check boxes.
		/// </summary>
		private void ChBMP6ActivedeviceMP6_CheckedChanged(object sender, System.EventArgs e) {// controldevice
			// ak sme boli vyvolany temito tak nepisej ani neposielaj tie prikazy
			if (allowwrite) {
				// Checked sends 32 and unchecked sends 0, both with mask 32; nothing is written
				// while allowwrite is false.
				if (this.ChBMP6ActivedeviceMP6.Checked) {
					SetMaskValue(32, 32, 19); // 1d means active Actuator; 0 passive Actuator   
				} else {
					SetMaskValue(32, 0, 19);
				}
			}
		}

		#endregion

		#region Textbox Setpoint Write MP6
		/// <summary>
		/// Stores the MP6 text on entry in the shared lastvalue field, overwriting the text another
		/// setpoint box left there.
		/// </summary>
		private void TbMP6Setpoint_Enter(object sender, System.EventArgs e) {
			lastvalue = TbMP6Setpoint.Text;
		}
		/// <summary>
		/// Return commits the MP6 setpoint to 1101, twenty above MP5's 1081, with the same 0 to 100
		/// bounds and 0.01 as the other blocks.
		/// </summary>
		private void TbMP6Setpoint_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				SetValueFromControl(TbMP6Setpoint, 1101, "WORD", 0, 100, 0.01);
			}
		}
		/// <summary>
		/// Leave makes the same call, so both ways of finishing an edit produce the same write, and
		/// Return then Tab produces it twice.
		/// </summary>
		private void TbMP6Setpoint_Leave(object sender, System.EventArgs e) {
			SetValueFromControl(TbMP6Setpoint, 1101, "WORD", 0, 100, 0.01);
		}

		#endregion
	}
}
