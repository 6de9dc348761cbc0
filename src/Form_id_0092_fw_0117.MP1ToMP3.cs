/*
 * Event handlers for the controls of three devices labelled MP1, MP2 and MP3, each turning a
 * control change into a write at a fixed number. Setpoint text boxes save their text into the
 * shared lastvalue field on entry and hand the box to SetValueFromControl when Return is pressed
 * or focus leaves. Combo boxes pass their SelectedIndex to SetMaskValue with a 0xFFFF mask, and
 * the active-device check boxes set or clear one bit at number 19, but only while allowwrite is
 * true. Each device's numbers follow one layout spaced 20 apart (setpoint 1001, 1021, 1041;
 * service command +1; sensor type +5; actuator type +10). The actuator-type handlers also show,
 * hide or disable that device's other controls to match the chosen index.
 */
#region Using Directives

using System;
using System.Windows.Forms;

#endregion

namespace Caldelio
{
	/// <summary>
	/// Summary description for "id_0092_fw_0117".
	/// </summary>

	public partial class Form_id_0092_fw_0117 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs when the MP1 setpoint box gains focus and keeps the text it had at that moment. The
		/// MP2 and MP3 setpoint boxes write the same lastvalue field, so it only ever holds the
		/// text of whichever box was entered most recently.
		/// </summary>
		private void TbMP1Setpoint_Enter(object sender, System.EventArgs e)
		{
			lastvalue=TbMP1Setpoint.Text;
		}

		/// <summary>
		/// Commits the MP1 setpoint only on the Return key; every other key is left to the text
		/// box. Pressing Return and then tabbing away commits twice, because the Leave handler
		/// below calls the same method with the same arguments.
		/// </summary>
		private void TbMP1Setpoint_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) 
			{
				// Passes the box, number 1001, the type string "WORD" and the values 0, 100 and
				// 0.01. The MP2 and MP3 handlers pass the same type and values and differ only in
				// the number, 1021 and 1041.
				SetValueFromControl(TbMP1Setpoint,1001,"WORD",0,100,0.01);
			} 
		}

		/// <summary>
		/// Commits the MP1 setpoint whenever focus leaves the box, so a value typed without
		/// pressing Return is still passed on when the user clicks elsewhere.
		/// </summary>
		private void TbMP1Setpoint_Leave(object sender, System.EventArgs e)
		{
			SetValueFromControl(TbMP1Setpoint,1001,"WORD",0,100,0.01);
		}

		/// <summary>
		/// Unlike the check-box handlers, this has no allowwrite test, so setting SelectedIndex
		/// from code also triggers the write.
		/// </summary>
		private void CbMP1OverrideControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The 0xFFFF mask covers all 16 bits, so the whole selected index is passed as the
			// value; for example, index 2 is sent as 2 at number 1001.
			SetMaskValue(0xFFFFL, CbMP1OverrideControl.SelectedIndex, 1001);
		}

		/// <summary>
		/// Sends the selected MP1 service-command index as the full 16-bit value at 1002, one above
		/// the MP1 setpoint number.
		/// </summary>
		private void CbMP1ServiceCommand_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xFFFFL, CbMP1ServiceCommand.SelectedIndex, 1002);
		}

		/// <summary>
		/// Sends the selected MP1 sensor-type index at 1006, five above the MP1 setpoint number.
		/// </summary>
		private void CbMP1SensorType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xFFFFL, CbMP1SensorType.SelectedIndex, 1006);
		}

		/// <summary>
		/// Sends the MP1 actuator type and then rebuilds which MP1 controls are visible and whether
		/// the setpoint box can be edited.
		/// </summary>
		private void CbMP1ActuatorType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The write happens before and regardless of the switch, so every index, including -1
			// when nothing is selected, is passed to SetMaskValue.
			SetMaskValue(0xFFFFL, CbMP1ActuatorType.SelectedIndex, 1011);
			// Every case sets the visibility of the full group of MP1 labels and inputs, so the
			// layout depends only on the current index and not on the one chosen before.
			switch(CbMP1ActuatorType.SelectedIndex)
			{
				// Index 0 hides every MP1 control in the group. It leaves TbMP1Setpoint.Enabled
				// untouched, because each case that shows the box sets Enabled again.
				case 0:
					LbSetPointMP1.Hide();
					TbMP1Setpoint.Hide();
					LbSetPointPercentMP1.Hide();
					LbActualPositionMP1.Hide();
					TbMP1ActualPosition.Hide();
					LbRelativeFlowMP1.Hide();
					TbMP1RelativeFlow.Hide();

					LbOverrideControlMP1.Hide();  
					CbMP1OverrideControl.Hide();
					LbServiceCommandMP1.Hide();
					CbMP1ServiceCommand.Hide();
					LbSensorTypeMP1.Hide();
					CbMP1SensorType.Hide();
					LbActualValueMP1.Hide();
					TbMP1OActualValue.Hide();
					LbMinVminMP1.Hide();
					LbMaxVmaxMP1.Hide();
					CbMP1SetpointMinVmin.Hide();
					CbMP1SetpointMaxVmax.Hide();
					LbAbsoluteFlowMP1.Hide();
					LbNominalFlowMP1.Hide();
					TbAbsoluteflowMP1.Hide();
					TbNominalflowMP1.Hide();
					LbTimeMonitorMP1.Hide();
					TbTimeMonitoringMP1.Hide();	
					break;
				// Indexes 1, 2 and 3 give the same layout: everything is shown except the
				// relative-flow label and box.
				case 1: 
					LbSetPointMP1.Show();
					TbMP1Setpoint.Show();
					// Enabled is set again in each showing case because index 4 turns it off;
					// without this, moving from 4 to 1 would leave a visible setpoint box that
					// cannot be edited.
					TbMP1Setpoint.Enabled=true;
					LbSetPointPercentMP1.Show();
					LbActualPositionMP1.Show();
					TbMP1ActualPosition.Show();
					LbRelativeFlowMP1.Hide();
					TbMP1RelativeFlow.Hide();

					LbOverrideControlMP1.Show();  
					CbMP1OverrideControl.Show();
					LbServiceCommandMP1.Show();
					CbMP1ServiceCommand.Show();
					LbSensorTypeMP1.Show();
					CbMP1SensorType.Show();
					LbActualValueMP1.Show();
					TbMP1OActualValue.Show();
					LbMinVminMP1.Show();
					LbMaxVmaxMP1.Show();
					CbMP1SetpointMinVmin.Show();
					CbMP1SetpointMaxVmax.Show();
					LbAbsoluteFlowMP1.Show();
					LbNominalFlowMP1.Show();
					TbAbsoluteflowMP1.Show();
					TbNominalflowMP1.Show();
					LbTimeMonitorMP1.Show();
					TbTimeMonitoringMP1.Show();	
					break;							
				case 2:
					LbSetPointMP1.Show();
					TbMP1Setpoint.Show();
					TbMP1Setpoint.Enabled=true;
					LbSetPointPercentMP1.Show();
					LbActualPositionMP1.Show();
					TbMP1ActualPosition.Show();
					LbRelativeFlowMP1.Hide();
					TbMP1RelativeFlow.Hide();
				
					LbOverrideControlMP1.Show();  
					CbMP1OverrideControl.Show();
					LbServiceCommandMP1.Show();
					CbMP1ServiceCommand.Show();
					LbSensorTypeMP1.Show();
					CbMP1SensorType.Show();
					LbActualValueMP1.Show();
					TbMP1OActualValue.Show();
					LbMinVminMP1.Show();
					LbMaxVmaxMP1.Show();
					CbMP1SetpointMinVmin.Show();
					CbMP1SetpointMaxVmax.Show();
					LbAbsoluteFlowMP1.Show();
					LbNominalFlowMP1.Show();
					TbAbsoluteflowMP1.Show();
					TbNominalflowMP1.Show();
					LbTimeMonitorMP1.Show();
					TbTimeMonitoringMP1.Show();	
					break;
				case 3: 
					LbSetPointMP1.Show();
					TbMP1Setpoint.Show();
					TbMP1Setpoint.Enabled=true;
					LbSetPointPercentMP1.Show();
					LbActualPositionMP1.Show();
					TbMP1ActualPosition.Show();
					LbRelativeFlowMP1.Hide();
					TbMP1RelativeFlow.Hide();
				
					LbOverrideControlMP1.Show();  
					CbMP1OverrideControl.Show();
					LbServiceCommandMP1.Show();
					CbMP1ServiceCommand.Show();
					LbSensorTypeMP1.Show();
					CbMP1SensorType.Show();
					LbActualValueMP1.Show();
					TbMP1OActualValue.Show();
					LbMinVminMP1.Show();
					LbMaxVmaxMP1.Show();
					CbMP1SetpointMinVmin.Show();
					CbMP1SetpointMaxVmax.Show();
					LbAbsoluteFlowMP1.Show();
					LbNominalFlowMP1.Show();
					TbAbsoluteflowMP1.Show();
					TbNominalflowMP1.Show();
					LbTimeMonitorMP1.Show();
					TbTimeMonitoringMP1.Show();	
					break;
				// Index 4 shows the setpoint but makes it read-only, and it hides the
				// relative-flow, sensor-type and actual-value pairs.
				case 4: 
					LbSetPointMP1.Show();
					TbMP1Setpoint.Show();
					TbMP1Setpoint.Enabled=false;
					LbSetPointPercentMP1.Show();
					LbActualPositionMP1.Show();
					TbMP1ActualPosition.Show();
					LbRelativeFlowMP1.Hide();
					TbMP1RelativeFlow.Hide();
				
					LbOverrideControlMP1.Show();  
					CbMP1OverrideControl.Show();
					LbServiceCommandMP1.Show();
					CbMP1ServiceCommand.Show();
					LbSensorTypeMP1.Hide();
					CbMP1SensorType.Hide();
					LbActualValueMP1.Hide();
					TbMP1OActualValue.Hide();
					LbMinVminMP1.Show();
					LbMaxVmaxMP1.Show();
					CbMP1SetpointMinVmin.Show();
					CbMP1SetpointMaxVmax.Show();
					LbAbsoluteFlowMP1.Show();
					LbNominalFlowMP1.Show();
					TbAbsoluteflowMP1.Show();
					TbNominalflowMP1.Show();
					LbTimeMonitorMP1.Show();
					TbTimeMonitoringMP1.Show();	
					break;
				// Index 5 is the only numbered case that shows the relative-flow label and box
				// along with every other control.
				case 5: 
					LbSetPointMP1.Show();
					TbMP1Setpoint.Show();
					TbMP1Setpoint.Enabled=true;
					LbSetPointPercentMP1.Show();
					LbActualPositionMP1.Show();
					TbMP1ActualPosition.Show();
					LbRelativeFlowMP1.Show();
					TbMP1RelativeFlow.Show();
										
					LbOverrideControlMP1.Show();  
					CbMP1OverrideControl.Show();
					LbServiceCommandMP1.Show();
					CbMP1ServiceCommand.Show();
					LbSensorTypeMP1.Show();
					CbMP1SensorType.Show();
					LbActualValueMP1.Show();
					TbMP1OActualValue.Show();
					LbMinVminMP1.Show();
					LbMaxVmaxMP1.Show();
					CbMP1SetpointMinVmin.Show();
					CbMP1SetpointMaxVmax.Show();
					LbAbsoluteFlowMP1.Show();
					LbNominalFlowMP1.Show();
					TbAbsoluteflowMP1.Show();
					TbNominalflowMP1.Show();
					LbTimeMonitorMP1.Show();
					TbTimeMonitoringMP1.Show();	
					break;
				// Index 6 keeps the setpoint editable but hides the override-control, sensor-type,
				// actual-value and relative-flow pairs, while the service command, limits, flow
				// and time-monitor fields stay visible.
				case 6:
					LbSetPointMP1.Show();
					TbMP1Setpoint.Show();
					TbMP1Setpoint.Enabled=true;
					LbSetPointPercentMP1.Show();
					LbActualPositionMP1.Show();
					TbMP1ActualPosition.Show();
					LbRelativeFlowMP1.Hide();
					TbMP1RelativeFlow.Hide();

					LbOverrideControlMP1.Hide();  
					CbMP1OverrideControl.Hide();
					LbServiceCommandMP1.Show();
					CbMP1ServiceCommand.Show();
					LbSensorTypeMP1.Hide();
					CbMP1SensorType.Hide();
					LbActualValueMP1.Hide();
					TbMP1OActualValue.Hide();
					LbMinVminMP1.Show();
					LbMaxVmaxMP1.Show();
					CbMP1SetpointMinVmin.Show();
					CbMP1SetpointMaxVmax.Show();
					LbAbsoluteFlowMP1.Show();
					LbNominalFlowMP1.Show();
					TbAbsoluteflowMP1.Show();
					TbNominalflowMP1.Show();
					LbTimeMonitorMP1.Show();
					TbTimeMonitoringMP1.Show();	
					break;
				   // Catches every other index, such as 7 or the -1 a ComboBox reports with no
				   // selection, and shows the full MP1 group with an editable setpoint, the same
				   // as index 5.
				   default:
						LbSetPointMP1.Show();
						TbMP1Setpoint.Show();
						TbMP1Setpoint.Enabled=true;
						LbSetPointPercentMP1.Show();
						LbActualPositionMP1.Show();
						TbMP1ActualPosition.Show();
						LbRelativeFlowMP1.Show();
						TbMP1RelativeFlow.Show();
					
						LbOverrideControlMP1.Show();  
						CbMP1OverrideControl.Show();
						LbServiceCommandMP1.Show();
						CbMP1ServiceCommand.Show();
						LbSensorTypeMP1.Show();
						CbMP1SensorType.Show();
						LbActualValueMP1.Show();
						TbMP1OActualValue.Show();
						LbMinVminMP1.Show();
						LbMaxVmaxMP1.Show();
						CbMP1SetpointMinVmin.Show();
						CbMP1SetpointMaxVmax.Show();
						LbAbsoluteFlowMP1.Show();
						LbNominalFlowMP1.Show();
						TbAbsoluteflowMP1.Show();
						TbNominalflowMP1.Show();
						LbTimeMonitorMP1.Show();
						TbTimeMonitoringMP1.Show();	
						break;
				}											
		}

		/// <summary>
		/// Toggles bit 0x0002 at number 19 for MP2, and the MP3 box uses bit 0x0004 at the same
		/// number. With allowwrite false, changing Checked only updates the box on screen and
		/// nothing is passed on.
		/// </summary>
		private void ChBMP2ActivedeviceMP2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(ChBMP2ActivedeviceMP2.Checked)
				{
					// The value equals the mask, so only bit 0x0002 is set and the other bits at
					// 19 are outside the mask.
					SetMaskValue(0x0002L, 0x0002L, 19);
				}
				else
				{
					// A value of zero under the same mask clears bit 0x0002 alone.
					SetMaskValue(0x0002L, 0x0000L, 19);
				}
			}
		}

		/// <summary>
		/// Saves the MP2 setpoint text on entry into the same lastvalue field the MP1 and MP3 boxes
		/// use.
		/// </summary>
		private void TbMP2Setpoint_Enter(object sender, System.EventArgs e)
		{
			lastvalue=TbMP2Setpoint.Text;
		}

		/// <summary>
		/// Commits the MP2 setpoint on Return, at number 1021, with the same type and values as
		/// MP1.
		/// </summary>
		private void TbMP2Setpoint_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) 
			{
				SetValueFromControl(TbMP2Setpoint,1021,"WORD",0,100,0.01);
			} 
		}

		/// <summary>
		/// Commits the MP2 setpoint again on focus loss, so Return followed by leaving the box
		/// commits twice.
		/// </summary>
		private void TbMP2Setpoint_Leave(object sender, System.EventArgs e)
		{
			SetValueFromControl(TbMP2Setpoint,1021,"WORD",0,100,0.01);
		}

		/// <summary>
		/// Sends the selected MP2 override-control index as a full 16-bit value at 1021.
		/// </summary>
		private void CbMP2OverrideControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xFFFFL, CbMP2OverrideControl.SelectedIndex, 1021);
		}

		/// <summary>
		/// Sends the MP2 service-command index at 1022, following the MP1 layout shifted by 20.
		/// </summary>
		private void CbMP2ServiceCommand_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xFFFFL, CbMP2ServiceCommand.SelectedIndex, 1022);
		}

		/// <summary>
		/// Sends the MP2 sensor-type index at 1026, which is 1006 plus 20.
		/// </summary>
		private void CbMP2SensorType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xFFFFL, CbMP2SensorType.SelectedIndex, 1026);
		}

		/// <summary>
		/// Mirrors the MP1 actuator handler for the MP2 controls: it writes the index at 1031, then
		/// sets the visibility of every MP2 control in the group. Any layout change must be made in
		/// both handlers to keep the devices alike.
		/// </summary>
		private void CbMP2ActuatorType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xFFFFL, CbMP2ActuatorType.SelectedIndex, 1031);
			// The case layout matches MP1 exactly: 0 hides all, 1 to 3 hide only relative flow, 4
			// disables the setpoint, 5 and default show all, and 6 hides override, sensor and
			// actual value.
			switch(CbMP2ActuatorType.SelectedIndex)
			{
				// Hides the whole MP2 group without touching Enabled on the setpoint box; the
				// showing cases reset it.
				case 0:
					LbSetPointMP2.Hide();
					TbMP2Setpoint.Hide();
					LbSetPointPercentMP2.Hide();
					LbActualPositionMP2.Hide();
					TbMP2ActualPosition.Hide();
					LbRelativeFlowMP2.Hide();
					TbMP2RelativeFlow.Hide();

					LbOverrideControlMP2.Hide();  
					CbMP2OverrideControl.Hide();
					LbServiceCommandMP2.Hide();
					CbMP2ServiceCommand.Hide();
					LbSensorTypeMP2.Hide();
					CbMP2SensorType.Hide();
					LbActualValueMP2.Hide();
					TbMP2OActualValue.Hide();
					LbMinVminMP2.Hide();
					LbMaxVmaxMP2.Hide();
					CbMP2SetpointMinVmin.Hide();
					CbMP2SetpointMaxVmax.Hide();
					LbAbsoluteFlowMP2.Hide();
					LbNominalFlowMP2.Hide();
					TbAbsoluteflowMP2.Hide();
					TbNominalflowMP2.Hide();
					LbTimeMonitorMP2.Hide();
					TbTimeMonitoringMP2.Hide();	
					break;
				case 1: 
					LbSetPointMP2.Show();
					TbMP2Setpoint.Show();
					TbMP2Setpoint.Enabled=true;
					LbSetPointPercentMP2.Show();
					LbActualPositionMP2.Show();
					TbMP2ActualPosition.Show();
					LbRelativeFlowMP2.Hide();
					TbMP2RelativeFlow.Hide();

					LbOverrideControlMP2.Show();  
					CbMP2OverrideControl.Show();
					LbServiceCommandMP2.Show();
					CbMP2ServiceCommand.Show();
					LbSensorTypeMP2.Show();
					CbMP2SensorType.Show();
					LbActualValueMP2.Show();
					TbMP2OActualValue.Show();
					LbMinVminMP2.Show();
					LbMaxVmaxMP2.Show();
					CbMP2SetpointMinVmin.Show();
					CbMP2SetpointMaxVmax.Show();
					LbAbsoluteFlowMP2.Show();
					LbNominalFlowMP2.Show();
					TbAbsoluteflowMP2.Show();
					TbNominalflowMP2.Show();
					LbTimeMonitorMP2.Show();
					TbTimeMonitoringMP2.Show();	
					break;							
				case 2:
					LbSetPointMP2.Show();
					TbMP2Setpoint.Show();
					TbMP2Setpoint.Enabled=true;
					LbSetPointPercentMP2.Show();
					LbActualPositionMP2.Show();
					TbMP2ActualPosition.Show();
					LbRelativeFlowMP2.Hide();
					TbMP2RelativeFlow.Hide();
				
					LbOverrideControlMP2.Show();  
					CbMP2OverrideControl.Show();
					LbServiceCommandMP2.Show();
					CbMP2ServiceCommand.Show();
					LbSensorTypeMP2.Show();
					CbMP2SensorType.Show();
					LbActualValueMP2.Show();
					TbMP2OActualValue.Show();
					LbMinVminMP2.Show();
					LbMaxVmaxMP2.Show();
					CbMP2SetpointMinVmin.Show();
					CbMP2SetpointMaxVmax.Show();
					LbAbsoluteFlowMP2.Show();
					LbNominalFlowMP2.Show();
					TbAbsoluteflowMP2.Show();
					TbNominalflowMP2.Show();
					LbTimeMonitorMP2.Show();
					TbTimeMonitoringMP2.Show();	
					break;
				case 3: 
					LbSetPointMP2.Show();
					TbMP2Setpoint.Show();
					TbMP2Setpoint.Enabled=true;
					LbSetPointPercentMP2.Show();
					LbActualPositionMP2.Show();
					TbMP2ActualPosition.Show();
					LbRelativeFlowMP2.Hide();
					TbMP2RelativeFlow.Hide();
				
					LbOverrideControlMP2.Show();  
					CbMP2OverrideControl.Show();
					LbServiceCommandMP2.Show();
					CbMP2ServiceCommand.Show();
					LbSensorTypeMP2.Show();
					CbMP2SensorType.Show();
					LbActualValueMP2.Show();
					TbMP2OActualValue.Show();
					LbMinVminMP2.Show();
					LbMaxVmaxMP2.Show();
					CbMP2SetpointMinVmin.Show();
					CbMP2SetpointMaxVmax.Show();
					LbAbsoluteFlowMP2.Show();
					LbNominalFlowMP2.Show();
					TbAbsoluteflowMP2.Show();
					TbNominalflowMP2.Show();
					LbTimeMonitorMP2.Show();
					TbTimeMonitoringMP2.Show();	
					break;
				// The only MP2 case that disables the setpoint box; it also hides the sensor-type
				// and actual-value pairs.
				case 4: 
					LbSetPointMP2.Show();
					TbMP2Setpoint.Show();
					TbMP2Setpoint.Enabled=false;
					LbSetPointPercentMP2.Show();
					LbActualPositionMP2.Show();
					TbMP2ActualPosition.Show();
					LbRelativeFlowMP2.Hide();
					TbMP2RelativeFlow.Hide();
				
					LbOverrideControlMP2.Show();  
					CbMP2OverrideControl.Show();
					LbServiceCommandMP2.Show();
					CbMP2ServiceCommand.Show();
					LbSensorTypeMP2.Hide();
					CbMP2SensorType.Hide();
					LbActualValueMP2.Hide();
					TbMP2OActualValue.Hide();
					LbMinVminMP2.Show();
					LbMaxVmaxMP2.Show();
					CbMP2SetpointMinVmin.Show();
					CbMP2SetpointMaxVmax.Show();
					LbAbsoluteFlowMP2.Show();
					LbNominalFlowMP2.Show();
					TbAbsoluteflowMP2.Show();
					TbNominalflowMP2.Show();
					LbTimeMonitorMP2.Show();
					TbTimeMonitoringMP2.Show();	
					break;
				// Like the default branch, it shows the relative-flow pair that every other
				// numbered case hides.
				case 5: 
					LbSetPointMP2.Show();
					TbMP2Setpoint.Show();
					TbMP2Setpoint.Enabled=true;
					LbSetPointPercentMP2.Show();
					LbActualPositionMP2.Show();
					TbMP2ActualPosition.Show();
					LbRelativeFlowMP2.Show();
					TbMP2RelativeFlow.Show();
										
					LbOverrideControlMP2.Show();  
					CbMP2OverrideControl.Show();
					LbServiceCommandMP2.Show();
					CbMP2ServiceCommand.Show();
					LbSensorTypeMP2.Show();
					CbMP2SensorType.Show();
					LbActualValueMP2.Show();
					TbMP2OActualValue.Show();
					LbMinVminMP2.Show();
					LbMaxVmaxMP2.Show();
					CbMP2SetpointMinVmin.Show();
					CbMP2SetpointMaxVmax.Show();
					LbAbsoluteFlowMP2.Show();
					LbNominalFlowMP2.Show();
					TbAbsoluteflowMP2.Show();
					TbNominalflowMP2.Show();
					LbTimeMonitorMP2.Show();
					TbTimeMonitoringMP2.Show();	
					break;
				// Keeps the service command but hides the override-control pair, which every other
				// showing case keeps visible.
				case 6:
					LbSetPointMP2.Show();
					TbMP2Setpoint.Show();
					TbMP2Setpoint.Enabled=true;
					LbSetPointPercentMP2.Show();
					LbActualPositionMP2.Show();
					TbMP2ActualPosition.Show();
					LbRelativeFlowMP2.Hide();
					TbMP2RelativeFlow.Hide();

					LbOverrideControlMP2.Hide();  
					CbMP2OverrideControl.Hide();
					LbServiceCommandMP2.Show();
					CbMP2ServiceCommand.Show();
					LbSensorTypeMP2.Hide();
					CbMP2SensorType.Hide();
					LbActualValueMP2.Hide();
					TbMP2OActualValue.Hide();
					LbMinVminMP2.Show();
					LbMaxVmaxMP2.Show();
					CbMP2SetpointMinVmin.Show();
					CbMP2SetpointMaxVmax.Show();
					LbAbsoluteFlowMP2.Show();
					LbNominalFlowMP2.Show();
					TbAbsoluteflowMP2.Show();
					TbNominalflowMP2.Show();
					LbTimeMonitorMP2.Show();
					TbTimeMonitoringMP2.Show();	
					break;
				// Also reached for -1 when the combo has no selection, so an empty actuator choice
				// shows every MP2 control.
				default:
					LbSetPointMP2.Show();
					TbMP2Setpoint.Show();
					TbMP2Setpoint.Enabled=true;
					LbSetPointPercentMP2.Show();
					LbActualPositionMP2.Show();
					TbMP2ActualPosition.Show();
					LbRelativeFlowMP2.Show();
					TbMP2RelativeFlow.Show();
				
					LbOverrideControlMP2.Show();  
					CbMP2OverrideControl.Show();
					LbServiceCommandMP2.Show();
					CbMP2ServiceCommand.Show();
					LbSensorTypeMP2.Show();
					CbMP2SensorType.Show();
					LbActualValueMP2.Show();
					TbMP2OActualValue.Show();
					LbMinVminMP2.Show();
					LbMaxVmaxMP2.Show();
					CbMP2SetpointMinVmin.Show();
					CbMP2SetpointMaxVmax.Show();
					LbAbsoluteFlowMP2.Show();
					LbNominalFlowMP2.Show();
					TbAbsoluteflowMP2.Show();
					TbNominalflowMP2.Show();
					LbTimeMonitorMP2.Show();
					TbTimeMonitoringMP2.Show();	
					break;
				}											
		}

		/// <summary>
		/// Same pattern as the MP2 box, but on bit 0x0004 at number 19, so the two boxes change
		/// different bits at the same number.
		/// </summary>
		private void ChBMP3ActivedeviceMP3_CheckedChanged(object sender, System.EventArgs e)
		{
			if(allowwrite)
			{
				if(ChBMP3ActivedeviceMP3.Checked)
				{
					// Sets bit 0x0004 only, leaving bit 0x0002 from the MP2 box as it was.
					SetMaskValue(0x0004L, 0x0004L, 19);
				}
				else
				{
					SetMaskValue(0x0004L, 0x0000L, 19);
				}
			}
		}

		/// <summary>
		/// Saves the MP3 setpoint text into lastvalue, replacing whatever an earlier MP1 or MP2
		/// entry left there.
		/// </summary>
		private void TbMP3Setpoint_Enter(object sender, System.EventArgs e)
		{
			lastvalue=TbMP3Setpoint.Text;
		}

		/// <summary>
		/// Commits the MP3 setpoint on Return at 1041, which is 20 above the MP2 number.
		/// </summary>
		private void TbMP3Setpoint_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) 
			{
				SetValueFromControl(TbMP3Setpoint,1041,"WORD",0,100,0.01);
			} 
		}

		/// <summary>
		/// Commits the MP3 setpoint on focus loss with the same arguments as the Return path.
		/// </summary>
		private void TbMP3Setpoint_Leave(object sender, System.EventArgs e)
		{
			SetValueFromControl(TbMP3Setpoint,1041,"WORD",0,100,0.01);
		}

		/// <summary>
		/// Sends the selected MP3 override-control index as a full 16-bit value at 1041.
		/// </summary>
		private void CbMP3OverrideControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xFFFFL, CbMP3OverrideControl.SelectedIndex, 1041);
		}

		/// <summary>
		/// Sends the MP3 service-command index at 1042, one above the MP3 setpoint number.
		/// </summary>
		private void CbMP3ServiceCommand_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xFFFFL, CbMP3ServiceCommand.SelectedIndex, 1042);
		}

		/// <summary>
		/// Sends the MP3 sensor-type index at 1046, following the same offset of five used for MP1
		/// and MP2.
		/// </summary>
		private void CbMP3SensorType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetMaskValue(0xFFFFL, CbMP3SensorType.SelectedIndex, 1046);
		}
	}
}
