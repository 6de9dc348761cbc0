/*
 * Event handlers for three panels of a partial WinForms form, named MP6, MP7 and MP8, each turning
 * user input into writes through the form's SetMaskValue and SetValueFromControl helpers. Each
 * write pairs a value with a fixed number, and the MP7 and MP8 numbers are the MP6 ones plus 20
 * and plus 40 (1102, 1122, 1142). When an actuator type is picked, the handler first writes the
 * index and then shows, hides or disables 25 labels and inputs for that panel. The active-device
 * checkboxes share number 19 and touch separate bits of it. The setpoint boxes share the lastvalue
 * field and commit on Return or on losing focus.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
	/// <summary>
	/// Summary description for Form_id_0092_fw_0121.
	/// </summary>
	public partial class Form_id_0092_fw_0121 : Form
	{
		/// <summary>
		/// Writes the MP6 override selection with the full 0xffff mask, so all 16 bits take the
		/// index. There is no allowwrite check, and SelectedIndexChanged also fires when code sets
		/// SelectedIndex, so filling the combo box from code triggers this write too.
		/// </summary>
		private void CbMP6OverrideControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// With nothing selected, SelectedIndex is -1, and that value is passed as it stands.
			SetMaskValue( 0xffff, CbMP6OverrideControl.SelectedIndex, 1101 );
		}
		/// <summary>
		/// Same pattern as the override handler, one number higher (1102).
		/// </summary>
		private void CbMP6ServiceCommand_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetMaskValue( 0xffff, CbMP6ServiceCommand.SelectedIndex, 1102 );
		}
		/// <summary>
		/// Sensor type goes to 1106, which is not next to 1102. The panel's numbers are not a dense
		/// block.
		/// </summary>
		private void CbMP6SensorType_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetMaskValue( 0xffff, CbMP6SensorType.SelectedIndex, 1106 );
		}
		#region MP6
		
		/// <summary>
		/// Keeps the MP6 layout in step with the actuator type. It writes first and then picks one
		/// of six visibility patterns by index. Every branch sets all 25 controls, so the result
		/// never depends on the layout shown before.
		/// </summary>
		private void CbMP6ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The write comes before the layout switch and runs for every index, including 0 and
			// -1.
			SetMaskValue( 0xffff, CbMP6ActuatorType.SelectedIndex, 1111 );
			switch (CbMP6ActuatorType.SelectedIndex)
			{
				// Index 0 hides all 25 controls. It leaves TbMP6Setpoint.Enabled unchanged, which
				// is harmless because each other branch sets it again.
				case 0:
					LbSetPointMP6.Hide();
					TbMP6Setpoint.Hide();
					LbSetPointPercentMP6.Hide();
					LbActualPositionMP6.Hide();
					TbMP6ActualPosition.Hide();
					LbRelativeFlowMP6.Hide();
					TbMP6RelativeFlow.Hide();
					LbOverrideControlMP6.Hide();
					CbMP6OverrideControl.Hide();
					LbServiceCommandMP6.Hide();
					CbMP6ServiceCommand.Hide();
					LbSensorTypeMP6.Hide();
					CbMP6SensorType.Hide();
					LbActualValueMP6.Hide();
					TbMP6OActualValue.Hide();
					LbMinVminMP6.Hide();
					LbMaxVmaxMP6.Hide();
					CbMP6SetpointMinVmin.Hide();
					CbMP6SetpointMaxVmax.Hide();
					LbAbsoluteFlowMP6.Hide();
					LbNominalFlowMP6.Hide();
					TbAbsoluteflowMP6.Hide();
					TbNominalflowMP6.Hide();
					LbTimeMonitorMP6.Hide();
					TbTimeMonitoringMP6.Hide();
					break;
				// Indices 1, 2 and 3 fall through to one layout: everything is visible except the
				// relative-flow pair.
				case 1:
				case 2:
				case 3:
					LbSetPointMP6.Show();
					TbMP6Setpoint.Show();
					// Enabled is set on purpose here because case 4 clears it. Without this line,
					// moving from type 4 to type 2 would leave the setpoint box greyed out.
					TbMP6Setpoint.Enabled = true;
					LbSetPointPercentMP6.Show();
					LbActualPositionMP6.Show();
					TbMP6ActualPosition.Show();
					LbRelativeFlowMP6.Hide();
					TbMP6RelativeFlow.Hide();
					LbOverrideControlMP6.Show();
					CbMP6OverrideControl.Show();
					LbServiceCommandMP6.Show();
					CbMP6ServiceCommand.Show();
					LbSensorTypeMP6.Show();
					CbMP6SensorType.Show();
					LbActualValueMP6.Show();
					TbMP6OActualValue.Show();
					LbMinVminMP6.Show();
					LbMaxVmaxMP6.Show();
					CbMP6SetpointMinVmin.Show();
					CbMP6SetpointMaxVmax.Show();
					LbAbsoluteFlowMP6.Show();
					LbNominalFlowMP6.Show();
					TbAbsoluteflowMP6.Show();
					TbNominalflowMP6.Show();
					LbTimeMonitorMP6.Show();
					TbTimeMonitoringMP6.Show();
					break;
				// Type 4 shows the setpoint read-only. It also hides relative flow, sensor type
				// and actual value, while override, service command and the min/max, flow and time
				// fields stay visible.
				case 4:
					LbSetPointMP6.Show();
					TbMP6Setpoint.Show();
					// Disabling, rather than hiding, keeps the setpoint readable while blocking
					// edits, so its Enter/KeyDown/Leave handlers cannot commit from this box.
					TbMP6Setpoint.Enabled = false;
					LbSetPointPercentMP6.Show();
					LbActualPositionMP6.Show();
					TbMP6ActualPosition.Show();
					LbRelativeFlowMP6.Hide();
					TbMP6RelativeFlow.Hide();
					LbOverrideControlMP6.Show();
					CbMP6OverrideControl.Show();
					LbServiceCommandMP6.Show();
					CbMP6ServiceCommand.Show();
					LbSensorTypeMP6.Hide();
					CbMP6SensorType.Hide();
					LbActualValueMP6.Hide();
					TbMP6OActualValue.Hide();
					LbMinVminMP6.Show();
					LbMaxVmaxMP6.Show();
					CbMP6SetpointMinVmin.Show();
					CbMP6SetpointMaxVmax.Show();
					LbAbsoluteFlowMP6.Show();
					LbNominalFlowMP6.Show();
					TbAbsoluteflowMP6.Show();
					TbNominalflowMP6.Show();
					LbTimeMonitorMP6.Show();
					TbTimeMonitoringMP6.Show();
					break;
				// Type 5 is the only numbered case that shows the relative-flow pair, and it shows
				// every control.
				case 5:
					LbSetPointMP6.Show();
					TbMP6Setpoint.Show();
					TbMP6Setpoint.Enabled = true;
					LbSetPointPercentMP6.Show();
					LbActualPositionMP6.Show();
					TbMP6ActualPosition.Show();
					LbRelativeFlowMP6.Show();
					TbMP6RelativeFlow.Show();
					LbOverrideControlMP6.Show();
					CbMP6OverrideControl.Show();
					LbServiceCommandMP6.Show();
					CbMP6ServiceCommand.Show();
					LbSensorTypeMP6.Show();
					CbMP6SensorType.Show();
					LbActualValueMP6.Show();
					TbMP6OActualValue.Show();
					LbMinVminMP6.Show();
					LbMaxVmaxMP6.Show();
					CbMP6SetpointMinVmin.Show();
					CbMP6SetpointMaxVmax.Show();
					LbAbsoluteFlowMP6.Show();
					LbNominalFlowMP6.Show();
					TbAbsoluteflowMP6.Show();
					TbNominalflowMP6.Show();
					LbTimeMonitorMP6.Show();
					TbTimeMonitoringMP6.Show();
					break;
				// Type 6 matches types 1–3, except that override control, sensor type and actual
				// value are hidden.
				case 6:
					LbSetPointMP6.Show();
					TbMP6Setpoint.Show();
					TbMP6Setpoint.Enabled = true;
					LbSetPointPercentMP6.Show();
					LbActualPositionMP6.Show();
					TbMP6ActualPosition.Show();
					LbRelativeFlowMP6.Hide();
					TbMP6RelativeFlow.Hide();
					// Override control is hidden only for type 0 and type 6.
					LbOverrideControlMP6.Hide();
					CbMP6OverrideControl.Hide();
					LbServiceCommandMP6.Show();
					CbMP6ServiceCommand.Show();
					LbSensorTypeMP6.Hide();
					CbMP6SensorType.Hide();
					LbActualValueMP6.Hide();
					TbMP6OActualValue.Hide();
					LbMinVminMP6.Show();
					LbMaxVmaxMP6.Show();
					CbMP6SetpointMinVmin.Show();
					CbMP6SetpointMaxVmax.Show();
					LbAbsoluteFlowMP6.Show();
					LbNominalFlowMP6.Show();
					TbAbsoluteflowMP6.Show();
					TbNominalflowMP6.Show();
					LbTimeMonitorMP6.Show();
					TbTimeMonitoringMP6.Show();
					break;
				// Default catches -1 (no selection) and any index above 6, and shows every control
				// like type 5.
				default:
					LbSetPointMP6.Show();
					TbMP6Setpoint.Show();
					TbMP6Setpoint.Enabled = true;
					LbSetPointPercentMP6.Show();
					LbActualPositionMP6.Show();
					TbMP6ActualPosition.Show();
					LbRelativeFlowMP6.Show();
					TbMP6RelativeFlow.Show();
					LbOverrideControlMP6.Show();
					CbMP6OverrideControl.Show();
					LbServiceCommandMP6.Show();
					CbMP6ServiceCommand.Show();
					LbSensorTypeMP6.Show();
					CbMP6SensorType.Show();
					LbActualValueMP6.Show();
					TbMP6OActualValue.Show();
					LbMinVminMP6.Show();
					LbMaxVmaxMP6.Show();
					CbMP6SetpointMinVmin.Show();
					CbMP6SetpointMaxVmax.Show();
					LbAbsoluteFlowMP6.Show();
					LbNominalFlowMP6.Show();
					TbAbsoluteflowMP6.Show();
					TbNominalflowMP6.Show();
					LbTimeMonitorMP6.Show();
					TbTimeMonitoringMP6.Show();
					break;
			}
		
		}
		
		#endregion MP6
		/// <summary>
		/// Sets or clears bit 6 (mask 0x0040) of number 19. The MP8 handler uses bit 7 of the same
		/// number.
		/// </summary>
		private void ChBMP7ActivedeviceMP7_CheckedChanged(object sender, EventArgs e)
		{
			// The else pairs with the inner if, so when allowwrite is false neither the set nor
			// the clear runs. Unlike the combo box handlers, this one respects the flag.
			if(allowwrite)
				if( ChBMP7ActivedeviceMP7.Checked )
					SetMaskValue(0x0040,0x0040,19);
				else
					SetMaskValue(0x0040,0,19);
		}
		/// <summary>
		/// Saves the box's text at the moment it gains focus. There is one lastvalue field for both
		/// the MP7 and MP8 setpoint boxes, so entering one overwrites what the other stored.
		/// </summary>
		private void TbMP7Setpoint_Enter(object sender, EventArgs e)
		{
			lastvalue =  TbMP7Setpoint.Text;
		}
		/// <summary>
		/// Commits on Return without waiting for focus to leave.
		/// </summary>
		private void TbMP7Setpoint_KeyDown(object sender, KeyEventArgs e)
		{
			// The arguments match the Leave handler exactly: number 1121, type "WORD", then 0, 100
			// and 0.01. Pressing Return and then tabbing away runs the same commit twice.
			if(e.KeyCode == Keys.Return)
				SetValueFromControl(TbMP7Setpoint, 1121,"WORD",0,100,0.01);
		}
		/// <summary>
		/// Commits when focus moves away, so a value typed without pressing Return is still
		/// written.
		/// </summary>
		private void TbMP7Setpoint_Leave(object sender, EventArgs e)
		{
			SetValueFromControl(TbMP7Setpoint, 1121,"WORD",0,100,0.01);
		}
		/// <summary>
		/// MP7 override control: 1101 + 20 = 1121. The setpoint handlers above also pass 1121.
		/// </summary>
		private void CbMP7OverrideControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetMaskValue( 0xffff, CbMP7OverrideControl.SelectedIndex, 1121 );
		}
		/// <summary>
		/// 1102 + 20 = 1122.
		/// </summary>
		private void CbMP7ServiceCommand_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetMaskValue( 0xffff, CbMP7ServiceCommand.SelectedIndex, 1122 );
		}
		/// <summary>
		/// 1106 + 20 = 1126.
		/// </summary>
		private void CbMP7SensorType_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetMaskValue( 0xffff, CbMP7SensorType.SelectedIndex, 1126 );
		}
		#region MP7
		
		/// <summary>
		/// Same index-to-layout table as MP6, applied to the MP7 controls. A change to one panel's
		/// table has to be made in all three.
		/// </summary>
		private void CbMP7ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// 1111 + 20 = 1131, written before the layout changes.
			SetMaskValue( 0xffff, CbMP7ActuatorType.SelectedIndex, 1131 );
			switch (CbMP7ActuatorType.SelectedIndex)
			{
				// Hides the whole MP7 panel body and leaves only the actuator selector.
				case 0:
					LbSetPointMP7.Hide();
					TbMP7Setpoint.Hide();
					LbSetPointPercentMP7.Hide();
					LbActualPositionMP7.Hide();
					TbMP7ActualPosition.Hide();
					LbRelativeFlowMP7.Hide();
					TbMP7RelativeFlow.Hide();
					LbOverrideControlMP7.Hide();
					CbMP7OverrideControl.Hide();
					LbServiceCommandMP7.Hide();
					CbMP7ServiceCommand.Hide();
					LbSensorTypeMP7.Hide();
					CbMP7SensorType.Hide();
					LbActualValueMP7.Hide();
					TbMP7OActualValue.Hide();
					LbMinVminMP7.Hide();
					LbMaxVmaxMP7.Hide();
					CbMP7SetpointMinVmin.Hide();
					CbMP7SetpointMaxVmax.Hide();
					LbAbsoluteFlowMP7.Hide();
					LbNominalFlowMP7.Hide();
					TbAbsoluteflowMP7.Hide();
					TbNominalflowMP7.Hide();
					LbTimeMonitorMP7.Hide();
					TbTimeMonitoringMP7.Hide();
					break;
				// Relative flow stays hidden for these three types.
				case 1:
				case 2:
				case 3:
					LbSetPointMP7.Show();
					TbMP7Setpoint.Show();
					TbMP7Setpoint.Enabled = true;
					LbSetPointPercentMP7.Show();
					LbActualPositionMP7.Show();
					TbMP7ActualPosition.Show();
					LbRelativeFlowMP7.Hide();
					TbMP7RelativeFlow.Hide();
					LbOverrideControlMP7.Show();
					CbMP7OverrideControl.Show();
					LbServiceCommandMP7.Show();
					CbMP7ServiceCommand.Show();
					LbSensorTypeMP7.Show();
					CbMP7SensorType.Show();
					LbActualValueMP7.Show();
					TbMP7OActualValue.Show();
					LbMinVminMP7.Show();
					LbMaxVmaxMP7.Show();
					CbMP7SetpointMinVmin.Show();
					CbMP7SetpointMaxVmax.Show();
					LbAbsoluteFlowMP7.Show();
					LbNominalFlowMP7.Show();
					TbAbsoluteflowMP7.Show();
					TbNominalflowMP7.Show();
					LbTimeMonitorMP7.Show();
					TbTimeMonitoringMP7.Show();
					break;
				case 4:
					LbSetPointMP7.Show();
					TbMP7Setpoint.Show();
					// Type 4 greys out the MP7 setpoint. Every other non-zero branch turns it back
					// on.
					TbMP7Setpoint.Enabled = false;
					LbSetPointPercentMP7.Show();
					LbActualPositionMP7.Show();
					TbMP7ActualPosition.Show();
					LbRelativeFlowMP7.Hide();
					TbMP7RelativeFlow.Hide();
					LbOverrideControlMP7.Show();
					CbMP7OverrideControl.Show();
					LbServiceCommandMP7.Show();
					CbMP7ServiceCommand.Show();
					LbSensorTypeMP7.Hide();
					CbMP7SensorType.Hide();
					LbActualValueMP7.Hide();
					TbMP7OActualValue.Hide();
					LbMinVminMP7.Show();
					LbMaxVmaxMP7.Show();
					CbMP7SetpointMinVmin.Show();
					CbMP7SetpointMaxVmax.Show();
					LbAbsoluteFlowMP7.Show();
					LbNominalFlowMP7.Show();
					TbAbsoluteflowMP7.Show();
					TbNominalflowMP7.Show();
					LbTimeMonitorMP7.Show();
					TbTimeMonitoringMP7.Show();
					break;
				// Full layout, including relative flow.
				case 5:
					LbSetPointMP7.Show();
					TbMP7Setpoint.Show();
					TbMP7Setpoint.Enabled = true;
					LbSetPointPercentMP7.Show();
					LbActualPositionMP7.Show();
					TbMP7ActualPosition.Show();
					LbRelativeFlowMP7.Show();
					TbMP7RelativeFlow.Show();
					LbOverrideControlMP7.Show();
					CbMP7OverrideControl.Show();
					LbServiceCommandMP7.Show();
					CbMP7ServiceCommand.Show();
					LbSensorTypeMP7.Show();
					CbMP7SensorType.Show();
					LbActualValueMP7.Show();
					TbMP7OActualValue.Show();
					LbMinVminMP7.Show();
					LbMaxVmaxMP7.Show();
					CbMP7SetpointMinVmin.Show();
					CbMP7SetpointMaxVmax.Show();
					LbAbsoluteFlowMP7.Show();
					LbNominalFlowMP7.Show();
					TbAbsoluteflowMP7.Show();
					TbNominalflowMP7.Show();
					LbTimeMonitorMP7.Show();
					TbTimeMonitoringMP7.Show();
					break;
				case 6:
					LbSetPointMP7.Show();
					TbMP7Setpoint.Show();
					TbMP7Setpoint.Enabled = true;
					LbSetPointPercentMP7.Show();
					LbActualPositionMP7.Show();
					TbMP7ActualPosition.Show();
					LbRelativeFlowMP7.Hide();
					TbMP7RelativeFlow.Hide();
					// As on MP6, override control is hidden for type 6.
					LbOverrideControlMP7.Hide();
					CbMP7OverrideControl.Hide();
					LbServiceCommandMP7.Show();
					CbMP7ServiceCommand.Show();
					LbSensorTypeMP7.Hide();
					CbMP7SensorType.Hide();
					LbActualValueMP7.Hide();
					TbMP7OActualValue.Hide();
					LbMinVminMP7.Show();
					LbMaxVmaxMP7.Show();
					CbMP7SetpointMinVmin.Show();
					CbMP7SetpointMaxVmax.Show();
					LbAbsoluteFlowMP7.Show();
					LbNominalFlowMP7.Show();
					TbAbsoluteflowMP7.Show();
					TbNominalflowMP7.Show();
					LbTimeMonitorMP7.Show();
					TbTimeMonitoringMP7.Show();
					break;
				// Handles -1 and out-of-range indices by showing everything.
				default:
					LbSetPointMP7.Show();
					TbMP7Setpoint.Show();
					TbMP7Setpoint.Enabled = true;
					LbSetPointPercentMP7.Show();
					LbActualPositionMP7.Show();
					TbMP7ActualPosition.Show();
					LbRelativeFlowMP7.Show();
					TbMP7RelativeFlow.Show();
					LbOverrideControlMP7.Show();
					CbMP7OverrideControl.Show();
					LbServiceCommandMP7.Show();
					CbMP7ServiceCommand.Show();
					LbSensorTypeMP7.Show();
					CbMP7SensorType.Show();
					LbActualValueMP7.Show();
					TbMP7OActualValue.Show();
					LbMinVminMP7.Show();
					LbMaxVmaxMP7.Show();
					CbMP7SetpointMinVmin.Show();
					CbMP7SetpointMaxVmax.Show();
					LbAbsoluteFlowMP7.Show();
					LbNominalFlowMP7.Show();
					TbAbsoluteflowMP7.Show();
					TbNominalflowMP7.Show();
					LbTimeMonitorMP7.Show();
					TbTimeMonitoringMP7.Show();
					break;
			}
		
		}
		
		#endregion MP7
		/// <summary>
		/// Bit 7 (0x0080) of number 19. Because its mask differs from the MP7 handler's 0x0040,
		/// each checkbox is meant to change only its own bit.
		/// </summary>
		private void ChBMP8ActivedeviceMP8_CheckedChanged(object sender, EventArgs e)
		{
			// Writes nothing while allowwrite is false, whether the box was checked or cleared.
			if(allowwrite)
				if( ChBMP8ActivedeviceMP8.Checked )
					SetMaskValue(0x0080,0x0080,19);
				else
					SetMaskValue(0x0080,0,19);
		}
		/// <summary>
		/// Overwrites the shared lastvalue that MP7's Enter handler also uses.
		/// </summary>
		private void TbMP8Setpoint_Enter(object sender, EventArgs e)
		{
			lastvalue =  TbMP8Setpoint.Text;
		}
		/// <summary>
		/// Return commits immediately with number 1141 (1121 + 20).
		/// </summary>
		private void TbMP8Setpoint_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
				SetValueFromControl(TbMP8Setpoint, 1141,"WORD",0,100,0.01);
		}
		/// <summary>
		/// Same commit as on Return, so leaving after Return writes a second time.
		/// </summary>
		private void TbMP8Setpoint_Leave(object sender, EventArgs e)
		{
			SetValueFromControl(TbMP8Setpoint, 1141,"WORD",0,100,0.01);
		}
		/// <summary>
		/// 1101 + 40 = 1141, the same number the MP8 setpoint handlers pass.
		/// </summary>
		private void CbMP8OverrideControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetMaskValue( 0xffff, CbMP8OverrideControl.SelectedIndex, 1141 );
		}
		/// <summary>
		/// 1102 + 40 = 1142.
		/// </summary>
		private void CbMP8ServiceCommand_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetMaskValue( 0xffff, CbMP8ServiceCommand.SelectedIndex, 1142 );
		}
		/// <summary>
		/// 1106 + 40 = 1146.
		/// </summary>
		private void CbMP8SensorType_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetMaskValue( 0xffff, CbMP8SensorType.SelectedIndex, 1146 );
		}
		#region MP8
		
		/// <summary>
		/// Third copy of the actuator-type table, applied to the MP8 controls.
		/// </summary>
		private void CbMP8ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// 1111 + 40 = 1151, written before any visibility change.
			SetMaskValue( 0xffff, CbMP8ActuatorType.SelectedIndex, 1151 );
			switch (CbMP8ActuatorType.SelectedIndex)
			{
				// Everything below the selector is hidden, and Enabled is left alone.
				case 0:
					LbSetPointMP8.Hide();
					TbMP8Setpoint.Hide();
					LbSetPointPercentMP8.Hide();
					LbActualPositionMP8.Hide();
					TbMP8ActualPosition.Hide();
					LbRelativeFlowMP8.Hide();
					TbMP8RelativeFlow.Hide();
					LbOverrideControlMP8.Hide();
					CbMP8OverrideControl.Hide();
					LbServiceCommandMP8.Hide();
					CbMP8ServiceCommand.Hide();
					LbSensorTypeMP8.Hide();
					CbMP8SensorType.Hide();
					LbActualValueMP8.Hide();
					TbMP8OActualValue.Hide();
					LbMinVminMP8.Hide();
					LbMaxVmaxMP8.Hide();
					CbMP8SetpointMinVmin.Hide();
					CbMP8SetpointMaxVmax.Hide();
					LbAbsoluteFlowMP8.Hide();
					LbNominalFlowMP8.Hide();
					TbAbsoluteflowMP8.Hide();
					TbNominalflowMP8.Hide();
					LbTimeMonitorMP8.Hide();
					TbTimeMonitoringMP8.Hide();
					break;
				// Types 1–3: setpoint editable, relative flow hidden, all else visible.
				case 1:
				case 2:
				case 3:
					LbSetPointMP8.Show();
					TbMP8Setpoint.Show();
					TbMP8Setpoint.Enabled = true;
					LbSetPointPercentMP8.Show();
					LbActualPositionMP8.Show();
					TbMP8ActualPosition.Show();
					LbRelativeFlowMP8.Hide();
					TbMP8RelativeFlow.Hide();
					LbOverrideControlMP8.Show();
					CbMP8OverrideControl.Show();
					LbServiceCommandMP8.Show();
					CbMP8ServiceCommand.Show();
					LbSensorTypeMP8.Show();
					CbMP8SensorType.Show();
					LbActualValueMP8.Show();
					TbMP8OActualValue.Show();
					LbMinVminMP8.Show();
					LbMaxVmaxMP8.Show();
					CbMP8SetpointMinVmin.Show();
					CbMP8SetpointMaxVmax.Show();
					LbAbsoluteFlowMP8.Show();
					LbNominalFlowMP8.Show();
					TbAbsoluteflowMP8.Show();
					TbNominalflowMP8.Show();
					LbTimeMonitorMP8.Show();
					TbTimeMonitoringMP8.Show();
					break;
				case 4:
					LbSetPointMP8.Show();
					TbMP8Setpoint.Show();
					// Read-only setpoint for type 4.
					TbMP8Setpoint.Enabled = false;
					LbSetPointPercentMP8.Show();
					LbActualPositionMP8.Show();
					TbMP8ActualPosition.Show();
					LbRelativeFlowMP8.Hide();
					TbMP8RelativeFlow.Hide();
					LbOverrideControlMP8.Show();
					CbMP8OverrideControl.Show();
					LbServiceCommandMP8.Show();
					CbMP8ServiceCommand.Show();
					LbSensorTypeMP8.Hide();
					CbMP8SensorType.Hide();
					LbActualValueMP8.Hide();
					TbMP8OActualValue.Hide();
					LbMinVminMP8.Show();
					LbMaxVmaxMP8.Show();
					CbMP8SetpointMinVmin.Show();
					CbMP8SetpointMaxVmax.Show();
					LbAbsoluteFlowMP8.Show();
					LbNominalFlowMP8.Show();
					TbAbsoluteflowMP8.Show();
					TbNominalflowMP8.Show();
					LbTimeMonitorMP8.Show();
					TbTimeMonitoringMP8.Show();
					break;
				// Type 5 and default give identical layouts.
				case 5:
					LbSetPointMP8.Show();
					TbMP8Setpoint.Show();
					TbMP8Setpoint.Enabled = true;
					LbSetPointPercentMP8.Show();
					LbActualPositionMP8.Show();
					TbMP8ActualPosition.Show();
					LbRelativeFlowMP8.Show();
					TbMP8RelativeFlow.Show();
					LbOverrideControlMP8.Show();
					CbMP8OverrideControl.Show();
					LbServiceCommandMP8.Show();
					CbMP8ServiceCommand.Show();
					LbSensorTypeMP8.Show();
					CbMP8SensorType.Show();
					LbActualValueMP8.Show();
					TbMP8OActualValue.Show();
					LbMinVminMP8.Show();
					LbMaxVmaxMP8.Show();
					CbMP8SetpointMinVmin.Show();
					CbMP8SetpointMaxVmax.Show();
					LbAbsoluteFlowMP8.Show();
					LbNominalFlowMP8.Show();
					TbAbsoluteflowMP8.Show();
					TbNominalflowMP8.Show();
					LbTimeMonitorMP8.Show();
					TbTimeMonitoringMP8.Show();
					break;
				// Type 6 hides override control, sensor type, actual value and relative flow.
				case 6:
					LbSetPointMP8.Show();
					TbMP8Setpoint.Show();
					TbMP8Setpoint.Enabled = true;
					LbSetPointPercentMP8.Show();
					LbActualPositionMP8.Show();
					TbMP8ActualPosition.Show();
					LbRelativeFlowMP8.Hide();
					TbMP8RelativeFlow.Hide();
					LbOverrideControlMP8.Hide();
					CbMP8OverrideControl.Hide();
					LbServiceCommandMP8.Show();
					CbMP8ServiceCommand.Show();
					LbSensorTypeMP8.Hide();
					CbMP8SensorType.Hide();
					LbActualValueMP8.Hide();
					TbMP8OActualValue.Hide();
					LbMinVminMP8.Show();
					LbMaxVmaxMP8.Show();
					CbMP8SetpointMinVmin.Show();
					CbMP8SetpointMaxVmax.Show();
					LbAbsoluteFlowMP8.Show();
					LbNominalFlowMP8.Show();
					TbAbsoluteflowMP8.Show();
					TbNominalflowMP8.Show();
					LbTimeMonitorMP8.Show();
					TbTimeMonitoringMP8.Show();
					break;
				// Reached for -1 or indices above 6.
				default:
					LbSetPointMP8.Show();
					TbMP8Setpoint.Show();
					TbMP8Setpoint.Enabled = true;
					LbSetPointPercentMP8.Show();
					LbActualPositionMP8.Show();
					TbMP8ActualPosition.Show();
					LbRelativeFlowMP8.Show();
					TbMP8RelativeFlow.Show();
					LbOverrideControlMP8.Show();
					CbMP8OverrideControl.Show();
					LbServiceCommandMP8.Show();
					CbMP8ServiceCommand.Show();
					LbSensorTypeMP8.Show();
					CbMP8SensorType.Show();
					LbActualValueMP8.Show();
					TbMP8OActualValue.Show();
					LbMinVminMP8.Show();
					LbMaxVmaxMP8.Show();
					CbMP8SetpointMinVmin.Show();
					CbMP8SetpointMaxVmax.Show();
					LbAbsoluteFlowMP8.Show();
					LbNominalFlowMP8.Show();
					TbAbsoluteflowMP8.Show();
					TbNominalflowMP8.Show();
					LbTimeMonitorMP8.Show();
					TbTimeMonitoringMP8.Show();
					break;
			}
		
		}

		#endregion MP8

		/// <summary>
		/// Calls writealltoeeprom straight away. There is no allowwrite check and no confirmation
		/// in this handler.
		/// </summary>
		private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
		{
			writealltoeeprom();
		}
	}
}
