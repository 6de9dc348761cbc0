/*
 * Turns user actions on the MP6, MP7 and MP8 channel controls of this form into register writes
 * through SetMaskValue and SetValueFromControl. Each combo box handler sends its SelectedIndex
 * under mask 0xFFFF to a fixed address. Each channel uses the same address layout moved up by
 * 0x14, so MP6's actuator type at 0x0457 becomes 0x046B for MP7 and 0x047F for MP8. The
 * actuator-type handlers write the new value first, then show, hide or disable the channel's 25
 * related labels and inputs to suit the chosen type. The active-device checkboxes each change one
 * bit of address 0x0013, and only while the shared allowwrite flag is true; the setpoint boxes
 * save their text into the shared lastvalue field on entry and commit on Enter or when focus
 * leaves.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace Caldelio
{
	public partial class Form_id_0092_fw_0120 : Form
	{
        
        
        
        /// <summary>
        /// Writes the MP6 override-control choice to 0x044D. The list position itself is the value
        /// sent, so the order of items in the combo box decides which number reaches the register;
        /// reordering the items changes what is written. A cleared selection gives SelectedIndex
        /// -1, which is passed on as it is.
        /// </summary>
        private void CbMP6OverrideControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Mask 0xFFFF covers a full 16-bit word, unlike the single-bit masks the active-device
            // checkboxes use on 0x0013.
            SetMaskValue(0xFFFF,CbMP6OverrideControl.SelectedIndex, 0x044D);
		}
        /// <summary>
        /// Service command for MP6 goes to 0x044E, one address above the override control, again
        /// using the item position as the value.
        /// </summary>
        private void CbMP6ServiceCommand_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            SetMaskValue(0xFFFF,CbMP6ServiceCommand.SelectedIndex, 0x044E);
		}
        /// <summary>
        /// Sensor type for MP6 is written to 0x0452. The actuator-type handler hides this box in
        /// the override-control and open/close layouts, but nothing here checks for that: a change
        /// made while it is visible is written straight away.
        /// </summary>
        private void CbMP6SensorType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            SetMaskValue(0xFFFF,CbMP6SensorType.SelectedIndex, 0x0452);
		}
        /// <summary>
        /// Sets the MP6 actuator type and then rebuilds the channel's panel so that only the inputs
        /// that fit that type stay visible and editable.
        /// </summary>
        private void CbMP6ActuatorType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // The write comes before the layout switch, so the register is updated for every
            // index, including values that only reach the default branch.
            SetMaskValue(0xFFFF,CbMP6ActuatorType.SelectedIndex, 0x0457);
            // Indexes 0 to 6 each have their own layout. -1 (no selection) and any index above 6
            // fall to default, which shows every control. For example, SelectedIndex 7 writes 7 to
            // 0x0457 and then shows the full panel.
            switch (CbMP6ActuatorType.SelectedIndex)
            {
                //No actuator
                case 0: {
                    // No actuator: all 25 controls of the channel are hidden. The setpoint box's
                    // Enabled state is left as it was; this has no visible effect because every
                    // other branch sets Enabled again before the box is shown.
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
                }
                //Modulating
                case 1: {
                    // Modulating shows every control except the relative-flow pair. Only flow rate
                    // control (case 5) and the default branch display that pair.
                    LbSetPointMP6.Show();
                    TbMP6Setpoint.Show();
                    // Enabled is set back to true here so that a box disabled by the
                    // override-control case becomes editable again when the type is changed.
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
                }
                //2-positions
                case 2: {
                    // 2-positions uses the same layout as Modulating and 3-positions. The three
                    // cases are separate copies, so a layout change in one of them does not carry
                    // over to the others.
                    LbSetPointMP6.Show();
                    TbMP6Setpoint.Show();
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
                }
                //3-positions
                case 3: {
                    // 3-positions is a third copy of the Modulating layout: the setpoint is
                    // editable and relative flow is hidden.
                    LbSetPointMP6.Show();
                    TbMP6Setpoint.Show();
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
                }
                //Override-control
                case 4: {
                    // Override control keeps the setpoint visible but read-only. It hides the
                    // sensor-type and actual-value inputs as well as relative flow. The override
                    // and service command boxes, the min/max boxes and the flow and time fields
                    // stay visible.
                    LbSetPointMP6.Show();
                    TbMP6Setpoint.Show();
                    TbMP6Setpoint.Enabled = false;  //for the override control there isn't sense to change the setpoint -> so disable it
                    LbSetPointPercentMP6.Show();
                    LbActualPositionMP6.Show();
                    TbMP6ActualPosition.Show();
                    LbRelativeFlowMP6.Hide();
                    TbMP6RelativeFlow.Hide();
                    LbOverrideControlMP6.Show();
                    CbMP6OverrideControl.Show();
                    LbServiceCommandMP6.Show();
                    CbMP6ServiceCommand.Show();
                    LbSensorTypeMP6.Hide();     //override control there isn't sense for the sensor input -> so hide it
                    CbMP6SensorType.Hide();
                    // The actual-value pair is hidden together with the sensor type, so no sensor
                    // field is visible in this mode.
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
                }
                //Flow rate control
                case 5: {
                    // Flow rate control is the only numbered case that shows the relative-flow
                    // pair. Apart from that it matches the default layout control for control.
                    LbSetPointMP6.Show();
                    TbMP6Setpoint.Show();
                    TbMP6Setpoint.Enabled = true;
                    LbSetPointPercentMP6.Show();
                    LbActualPositionMP6.Show();
                    TbMP6ActualPosition.Show();
                    // Relative flow becomes visible here and stays visible until a type other than
                    // 5 or the default is chosen.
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
                //OpenClose
                case 6: {
                    // Open/close keeps the setpoint editable and the service command visible. It
                    // hides override control, sensor type, actual value and relative flow, which
                    // leaves the fewest visible inputs of any actuator type except "no actuator".
                    LbSetPointMP6.Show();
                    TbMP6Setpoint.Show();
                    TbMP6Setpoint.Enabled = true;
                    LbSetPointPercentMP6.Show();
                    LbActualPositionMP6.Show();
                    TbMP6ActualPosition.Show();
                    LbRelativeFlowMP6.Hide();
                    TbMP6RelativeFlow.Hide();
                    LbOverrideControlMP6.Hide();     // for internal the openclose actuator doesn't sense for using the override control -> so hide it
                    CbMP6OverrideControl.Hide();
                    LbServiceCommandMP6.Show();
                    CbMP6ServiceCommand.Show();
                    LbSensorTypeMP6.Hide();       // openclose actuator know only 0/1 -> doesn't sense to set sensor type -> so hide it
                    CbMP6SensorType.Hide();
                    LbActualValueMP6.Hide();      // openclose actuator know only 0/1 -> doesn't sense to select value -> so hide it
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
                }
                // Reached for -1 after the selection is cleared, or for any index above 6. Every
                // control is shown and the setpoint is enabled, the same layout as case 5.
                default: {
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
		}
        
        
        
        
        
         /// <summary>
         /// Turns the MP7 active flag on or off as bit 6 (mask 0x40) of address 0x0013. MP8 uses
         /// bit 7 (0x80) of the same address, so both channels share this register and differ only
         /// in the bit they touch.
         /// </summary>
         private void ChBMP7ActivedeviceMP7_CheckedChanged(object sender, System.EventArgs e)
		{
            // When allowwrite is false, nothing is written and the change shows only in the
            // checkbox. The combo box and setpoint handlers in this file have no such check.
            if (allowwrite)
            {
                if  (ChBMP7ActivedeviceMP7.Checked) {
                    // The value equals the mask, so bit 6 is passed as set: 0x40 under mask 0x40.
                    SetMaskValue(0x40,0x40, 0x0013);
                }
                else {
                    // Passes 0x00 under the same mask to clear that bit.
                    SetMaskValue(0x40,0x00, 0x0013);
                }
            }
		}
        /// <summary>
        /// Saves the box's text into the shared lastvalue field when it gains focus. Every setpoint
        /// box in this file overwrites that field on entry, so it holds the text of whichever box
        /// was entered most recently.
        /// </summary>
        private void TbMP7Setpoint_Enter(object sender, System.EventArgs e)
		{
            lastvalue = TbMP7Setpoint.Text;
        }
        /// <summary>
        /// Only the Enter key commits. Other keys are left to the text box's normal editing.
        /// </summary>
        private void TbMP7Setpoint_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Enter) {
               // Uses exactly the same arguments as the Leave handler. Pressing Enter and then
               // moving focus away therefore runs the commit twice for the same text.
               SetValueFromControl(TbMP7Setpoint,0x0461,"WORD",0,100,0.01);
            }
		}
		
		/// <summary>
		/// Commits whenever focus leaves the box, even if the text was not changed since entry. The
		/// lastvalue saved on entry is still in place at this point, as long as no other setpoint
		/// box was entered in between.
		/// </summary>
		private void TbMP7Setpoint_Leave(object sender, System.EventArgs e)
		{
            // Targets address 0x0461 with type "WORD" and the numbers 0, 100 and 0.01, the same
            // values the MP8 setpoint uses at 0x0475.
            SetValueFromControl(TbMP7Setpoint,0x0461,"WORD",0,100,0.01);
        }
        /// <summary>
        /// MP7 counterpart of the MP6 override handler, at 0x044D + 0x14 = 0x0461.
        /// </summary>
        private void CbMP7OverrideControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            SetMaskValue(0xFFFF,CbMP7OverrideControl.SelectedIndex, 0x0461);
		}
        /// <summary>
        /// MP7 service command: 0x044E + 0x14 = 0x0462.
        /// </summary>
        private void CbMP7ServiceCommand_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            SetMaskValue(0xFFFF,CbMP7ServiceCommand.SelectedIndex, 0x0462);
		}
        /// <summary>
        /// MP7 sensor type: 0x0452 + 0x14 = 0x0466.
        /// </summary>
        private void CbMP7SensorType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            SetMaskValue(0xFFFF,CbMP7SensorType.SelectedIndex, 0x0466);
		}
        /// <summary>
        /// Sets the MP7 actuator type at 0x046B (0x0457 + 0x14) and applies the same visibility
        /// table as the MP6 handler, using the MP7 controls.
        /// </summary>
        private void CbMP7ActuatorType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Written before the panel is rearranged, as for MP6, so the register follows the
            // selection for every index.
            SetMaskValue(0xFFFF,CbMP7ActuatorType.SelectedIndex, 0x046B);
            // Same branching as MP6: cases 0 to 6 by type, with -1 or indexes above 6 falling to
            // default.
            switch (CbMP7ActuatorType.SelectedIndex)
            {
                //No actuator
                case 0: {
                    // No actuator hides all 25 MP7 controls and leaves the setpoint's Enabled
                    // state untouched.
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
                }
                //Modulating
                case 1: {
                    // Modulating: everything is visible except relative flow, and the setpoint is
                    // re-enabled.
                    LbSetPointMP7.Show();
                    TbMP7Setpoint.Show();
                    // Resetting Enabled here undoes a disable left over from an earlier
                    // override-control selection.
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
                }
                //2-positions
                case 2: {
                    // 2-positions repeats the Modulating layout exactly.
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
                }
                //3-positions
                case 3: {
                    // 3-positions repeats the Modulating layout exactly.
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
                }
                //Override-control
                case 4: {
                    // Override control: the setpoint is shown but cannot be edited, and the
                    // sensor-type, actual-value and relative-flow pairs are hidden.
                    LbSetPointMP7.Show();
                    TbMP7Setpoint.Show();
                    TbMP7Setpoint.Enabled = false;  //for the override control there isn't sense to change the setpoint -> so disable it
                    LbSetPointPercentMP7.Show();
                    LbActualPositionMP7.Show();
                    TbMP7ActualPosition.Show();
                    LbRelativeFlowMP7.Hide();
                    TbMP7RelativeFlow.Hide();
                    LbOverrideControlMP7.Show();
                    CbMP7OverrideControl.Show();
                    LbServiceCommandMP7.Show();
                    CbMP7ServiceCommand.Show();
                    LbSensorTypeMP7.Hide();     //override control there isn't sense for the sensor input -> so hide it
                    CbMP7SensorType.Hide();
                    // The actual value is hidden along with the sensor type in this mode.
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
                }
                //Flow rate control
                case 5: {
                    // Flow rate control shows the relative-flow pair in addition to the Modulating
                    // layout.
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
                //OpenClose
                case 6: {
                    // Open/close hides override control, sensor type, actual value and relative
                    // flow, and keeps the setpoint editable.
                    LbSetPointMP7.Show();
                    TbMP7Setpoint.Show();
                    TbMP7Setpoint.Enabled = true;
                    LbSetPointPercentMP7.Show();
                    LbActualPositionMP7.Show();
                    TbMP7ActualPosition.Show();
                    LbRelativeFlowMP7.Hide();
                    TbMP7RelativeFlow.Hide();
                    LbOverrideControlMP7.Hide();     // for internal the openclose actuator doesn't sense for using the override control -> so hide it
                    CbMP7OverrideControl.Hide();
                    LbServiceCommandMP7.Show();
                    CbMP7ServiceCommand.Show();
                    LbSensorTypeMP7.Hide();       // openclose actuator know only 0/1 -> doesn't sense to set sensor type -> so hide it
                    CbMP7SensorType.Hide();
                    LbActualValueMP7.Hide();      // openclose actuator know only 0/1 -> doesn't sense to select value -> so hide it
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
                }
                // Default: shows everything and enables the setpoint, matching case 5. This covers
                // a cleared selection (-1) or any index above 6.
                default: {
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
		}
        
        
        
        
        
        /// <summary>
        /// Turns the MP8 active flag on or off as bit 7 (mask 0x80) of the same address 0x0013 that
        /// MP7 uses for bit 6.
        /// </summary>
        private void ChBMP8ActivedeviceMP8_CheckedChanged(object sender, System.EventArgs e)
		{
            // As for MP7, nothing is written while allowwrite is false.
            if (allowwrite)
            {
                if  (ChBMP8ActivedeviceMP8.Checked) {
                    // Passes 0x80 as both mask and value to set bit 7.
                    SetMaskValue(0x80,0x80, 0x0013);
                }
                else {
                    // Passes 0x00 under mask 0x80 to clear bit 7.
                    SetMaskValue(0x80,0x00, 0x0013);
                }
            }
		}
        /// <summary>
        /// Overwrites the shared lastvalue with the MP8 setpoint text, replacing whatever an MP7
        /// box stored there before.
        /// </summary>
        private void TbMP8Setpoint_Enter(object sender, System.EventArgs e)
		{
            lastvalue = TbMP8Setpoint.Text;
        }
        /// <summary>
        /// Commits the MP8 setpoint on the Enter key only.
        /// </summary>
        private void TbMP8Setpoint_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Enter) {
               // Address 0x0475 is the MP7 setpoint address 0x0461 plus 0x14. The type and the
               // three numbers match the MP7 call.
               SetValueFromControl(TbMP8Setpoint,0x0475,"WORD",0,100,0.01);
            }
		}
		
		/// <summary>
		/// Commits again on focus loss, so Enter followed by leaving calls SetValueFromControl
		/// twice with the same arguments.
		/// </summary>
		private void TbMP8Setpoint_Leave(object sender, System.EventArgs e)
		{
            SetValueFromControl(TbMP8Setpoint,0x0475,"WORD",0,100,0.01);
        }
        /// <summary>
        /// MP8 override control: 0x0461 + 0x14 = 0x0475.
        /// </summary>
        private void CbMP8OverrideControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            SetMaskValue(0xFFFF,CbMP8OverrideControl.SelectedIndex, 0x0475);
		}
        /// <summary>
        /// MP8 service command: 0x0462 + 0x14 = 0x0476.
        /// </summary>
        private void CbMP8ServiceCommand_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            SetMaskValue(0xFFFF,CbMP8ServiceCommand.SelectedIndex, 0x0476);
		}
        /// <summary>
        /// MP8 sensor type: 0x0466 + 0x14 = 0x047A.
        /// </summary>
        private void CbMP8SensorType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            SetMaskValue(0xFFFF,CbMP8SensorType.SelectedIndex, 0x047A);
		}
        /// <summary>
        /// Sets the MP8 actuator type at 0x047F (0x046B + 0x14) and applies the same visibility
        /// table to the MP8 controls.
        /// </summary>
        private void CbMP8ActuatorType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // As for the other channels, the write happens before the panel is rebuilt.
            SetMaskValue(0xFFFF,CbMP8ActuatorType.SelectedIndex, 0x047F);
            // Cases 0 to 6 pick a layout; -1 and indexes above 6 use default.
            switch (CbMP8ActuatorType.SelectedIndex)
            {
                //No actuator
                case 0: {
                    // No actuator hides all 25 MP8 controls and leaves the setpoint's Enabled
                    // state as it was.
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
                }
                //Modulating
                case 1: {
                    // Modulating: every control is visible except relative flow.
                    LbSetPointMP8.Show();
                    TbMP8Setpoint.Show();
                    // Re-enables the setpoint in case the override-control layout disabled it
                    // earlier.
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
                }
                //2-positions
                case 2: {
                    // 2-positions is the same layout as Modulating.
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
                }
                //3-positions
                case 3: {
                    // 3-positions is the same layout as Modulating.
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
                }
                //Override-control
                case 4: {
                    // Override control makes the setpoint read-only and hides sensor type, actual
                    // value and relative flow.
                    LbSetPointMP8.Show();
                    TbMP8Setpoint.Show();
                    TbMP8Setpoint.Enabled = false;  //for the override control there isn't sense to change the setpoint -> so disable it
                    LbSetPointPercentMP8.Show();
                    LbActualPositionMP8.Show();
                    TbMP8ActualPosition.Show();
                    LbRelativeFlowMP8.Hide();
                    TbMP8RelativeFlow.Hide();
                    LbOverrideControlMP8.Show();
                    CbMP8OverrideControl.Show();
                    LbServiceCommandMP8.Show();
                    CbMP8ServiceCommand.Show();
                    LbSensorTypeMP8.Hide();     //override control there isn't sense for the sensor input -> so hide it
                    CbMP8SensorType.Hide();
                    // The actual value is hidden with the sensor type, as in the MP6 and MP7
                    // override layouts.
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
                }
                //Flow rate control
                case 5: {
                    // Flow rate control is the only numbered case that shows relative flow for
                    // MP8.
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
                //OpenClose
                case 6: {
                    // Open/close hides override control, sensor type, actual value and relative
                    // flow, and leaves the setpoint editable.
                    LbSetPointMP8.Show();
                    TbMP8Setpoint.Show();
                    TbMP8Setpoint.Enabled = true;
                    LbSetPointPercentMP8.Show();
                    LbActualPositionMP8.Show();
                    TbMP8ActualPosition.Show();
                    LbRelativeFlowMP8.Hide();
                    TbMP8RelativeFlow.Hide();
                    LbOverrideControlMP8.Hide();     // for internal the openclose actuator doesn't sense for using the override control -> so hide it
                    CbMP8OverrideControl.Hide();
                    LbServiceCommandMP8.Show();
                    CbMP8ServiceCommand.Show();
                    LbSensorTypeMP8.Hide();       // openclose actuator know only 0/1 -> doesn't sense to set sensor type -> so hide it
                    CbMP8SensorType.Hide();
                    LbActualValueMP8.Hide();      // openclose actuator know only 0/1 -> doesn't sense to select value -> so hide it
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
                }
                // Default matches case 5: all controls are visible and the setpoint is enabled,
                // for -1 or any index above 6.
                default: {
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
		}
        /// <summary>
        /// Button handler with no logic of its own. It calls writealltoeeprom directly, with no
        /// allowwrite check and no confirmation.
        /// </summary>
        void BtWriteAllToEeprom_Click(object sender, System.EventArgs e)
		{
            writealltoeeprom();
		}
	}
}
