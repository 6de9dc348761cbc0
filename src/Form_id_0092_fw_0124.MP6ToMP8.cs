/*
 * Handles the form's events for the MP6, MP7 and MP8 device blocks, passing each edit on to
 * SetMaskValue, SetValueFromControl or writealltoeeprom with a fixed number per field. Combo boxes
 * pass their SelectedIndex with mask 0xFFFF, the active-device checkboxes pass a single-bit mask
 * at 19, and the setpoint text boxes pass their text when Return is pressed or focus leaves. Each
 * actuator-type combo box also decides which of its block's labels, text boxes and combo boxes are
 * visible. The field numbers of each block are 20 above the previous block's. The checkbox
 * handlers also read the shared allowwrite flag, and the setpoint handlers write the shared
 * lastvalue field.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0124 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passes the override-control selection for MP6 with number 1101. SelectedIndexChanged
        /// also fires when code assigns SelectedIndex, so loading a value into this box from
        /// elsewhere runs this call as well.
        /// </summary>
        private void CbMP6OverrideControl_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 when the box has no selection. Nothing here checks for that, so
            // -1 is passed to SetMaskValue unchanged.
            SetMaskValue(0xFFFF, CbMP6OverrideControl.SelectedIndex, 1101);
        }

        /// <summary>
        /// Same pattern as the override handler, with number 1102 for the MP6 service command
        /// selection.
        /// </summary>
        private void CbMP6ServiceCommand_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // The full 0xFFFF mask goes with the raw index, so index 3 is passed as value 3 with
            // mask 0xFFFF and number 1102.
            SetMaskValue(0xFFFF, CbMP6ServiceCommand.SelectedIndex, 1102);
        }

        /// <summary>
        /// Passes the MP6 sensor-type selection with number 1106. The actuator-type handler below
        /// hides this box for actuator types 0, 4 and 6. Hiding does not change SelectedIndex, so
        /// this event does not fire then, and the last selection remains as it was.
        /// </summary>
        private void CbMP6SensorType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFFFF, CbMP6SensorType.SelectedIndex, 1106);
        }

        /// <summary>
        /// Passes the MP6 actuator-type selection and then rebuilds the visibility of the whole MP6
        /// block to match it. The layout therefore follows the box whether the user changed it or
        /// code assigned SelectedIndex.
        /// </summary>
        private void CbMP6ActuatorType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // This runs before the switch and for every index, including -1 for no selection and
            // any index above 6. Those indexes reach the default layout below.
            SetMaskValue(0xFFFF, CbMP6ActuatorType.SelectedIndex, 1111);

            // Every branch sets Show or Hide on each control in the block, so the result never
            // depends on the previous layout. A control added to the block must be added to all
            // eight branches, or it keeps whatever state the last branch left. For example, index
            // 4 shows the setpoint but disables it and hides sensor type and actual value.
            switch (CbMP6ActuatorType.SelectedIndex)
            {
                // Index 0 hides the whole block. TbMP6Setpoint.Enabled is not touched here. Every
                // branch that shows the box sets Enabled again, so the value left from an earlier
                // branch is never visible.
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

                // Indexes 1, 2 and 3 give the same layout: everything is shown and the setpoint is
                // editable, except for the relative-flow label and text box.
                case 1:
                    LbSetPointMP6.Show();
                    TbMP6Setpoint.Show();
                    // Needed because index 4 disables this box. Without this line, switching from
                    // 4 to 1 would leave a visible setpoint that the user cannot edit.
                    TbMP6Setpoint.Enabled = true;
                    LbSetPointPercentMP6.Show();
                    LbActualPositionMP6.Show();
                    TbMP6ActualPosition.Show();
                    // The relative-flow pair is shown only by index 5 and by the default branch.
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

                // Identical to index 1, line for line. Changing one of the three branches for 1, 2
                // and 3 without the others makes these types lay out differently.
                case 2:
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

                // Identical to indexes 1 and 2.
                case 3:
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

                // Index 4 keeps the setpoint visible but read-only and hides the sensor-type and
                // actual-value pairs. Override and service command stay visible.
                case 4:
                    LbSetPointMP6.Show();
                    TbMP6Setpoint.Show();
                    // A disabled text box still shows its text but cannot take focus or input, so
                    // the user cannot type a setpoint for this actuator type.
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
                    // Sensor type and actual value are hidden together here and in index 6. In
                    // each of the other non-zero branches they are shown together.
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

                // Index 5 is the only numbered branch that shows the relative-flow pair. Its
                // layout is the same as the default branch.
                case 5:
                    LbSetPointMP6.Show();
                    TbMP6Setpoint.Show();
                    TbMP6Setpoint.Enabled = true;
                    LbSetPointPercentMP6.Show();
                    LbActualPositionMP6.Show();
                    TbMP6ActualPosition.Show();
                    // Relative flow is shown in addition to everything that indexes 1 to 3 show.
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

                // Index 6 hides the override-control pair as well as sensor type, actual value and
                // relative flow. The service command, min/max, flow and time-monitor controls stay
                // visible, and the setpoint stays editable.
                case 6:
                    LbSetPointMP6.Show();
                    TbMP6Setpoint.Show();
                    TbMP6Setpoint.Enabled = true;
                    LbSetPointPercentMP6.Show();
                    LbActualPositionMP6.Show();
                    TbMP6ActualPosition.Show();
                    LbRelativeFlowMP6.Hide();
                    TbMP6RelativeFlow.Hide();
                    // This is the only non-zero index that hides the override-control box. As with
                    // sensor type, hiding it leaves its SelectedIndex as it was.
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

                // Reached for SelectedIndex -1, when nothing is selected, and for any index above
                // 6. It shows every control with the setpoint editable, which is the same layout
                // as index 5.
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

        /// <summary>
        /// Passes the MP7 active-device checkbox state as bit 0x40 at 19. The MP8 checkbox uses
        /// 0x80 at the same 19, so the two boxes differ only in their mask bit.
        /// </summary>
        private void ChBMP7ActivedeviceMP7_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // When allowwrite is false, the checkbox still changes on screen but no call is made.
            // CheckedChanged also fires when code sets Checked, so this flag decides whether such
            // changes are passed on too.
            if (allowwrite)
            {
                if (ChBMP7ActivedeviceMP7.Checked)
                {
                    // Checked passes a value equal to the mask (0x40 with mask 0x40).
                    SetMaskValue(0x40, 0x40, 19);
                }
                else
                {
                    // Unchecked passes the same mask with value 0. The mask stays 0x40 in both
                    // cases, and only the value changes.
                    SetMaskValue(0x40, 0, 19);
                }
            }
        }

        /// <summary>
        /// Saves the text the setpoint box held when it got focus. lastvalue is one field shared by
        /// the setpoint boxes shown here, so each Enter overwrites it. It therefore holds the text
        /// of whichever box was entered most recently.
        /// </summary>
        private void TbMP7Setpoint_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = TbMP7Setpoint.Text;
        }

        /// <summary>
        /// Passes the MP7 setpoint text when Return is pressed, with number 1121, type string
        /// "WORD" and the numbers 0, 100 and 0.01. Other keys do nothing here. The KeyCode check
        /// means Return with modifiers also matches, because KeyCode excludes modifier flags.
        /// </summary>
        private void TbMP7Setpoint_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return does not move focus away. If the user presses Return and then tabs out,
                // SetValueFromControl runs twice with the same arguments: once here and once from
                // Leave.
                SetValueFromControl(TbMP7Setpoint, 1121, "WORD", 0, 100, 0.01);
            }
        }

        /// <summary>
        /// Leave passes the same arguments as the Return path, so a value is passed whenever focus
        /// leaves, even if the text did not change. The two calls must be kept identical, or Return
        /// and focus loss will pass different values.
        /// </summary>
        private void TbMP7Setpoint_Leave(System.Object sender, System.EventArgs e)
        {
            // Leave also runs when focus moves because of a click elsewhere on the form, not only
            // on Tab.
            SetValueFromControl(TbMP7Setpoint, 1121, "WORD", 0, 100, 0.01);
        }

        /// <summary>
        /// Passes the MP7 override-control selection. Number 1121 is MP6's 1101 plus 20, and is the
        /// same number the MP7 setpoint box passes.
        /// </summary>
        private void CbMP7OverrideControl_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFFFF, CbMP7OverrideControl.SelectedIndex, 1121);
        }

        /// <summary>
        /// MP7 service command, number 1122 (MP6's 1102 plus 20).
        /// </summary>
        private void CbMP7ServiceCommand_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFFFF, CbMP7ServiceCommand.SelectedIndex, 1122);
        }

        /// <summary>
        /// MP7 sensor type, number 1126 (MP6's 1106 plus 20). The box is hidden for actuator types
        /// 0, 4 and 6, with no change to its selection.
        /// </summary>
        private void CbMP7SensorType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFFFF, CbMP7SensorType.SelectedIndex, 1126);
        }

        /// <summary>
        /// Passes the MP7 actuator-type selection with number 1131 (MP6's 1111 plus 20), then
        /// applies the same eight-branch layout table as the MP6 handler to the MP7 controls.
        /// </summary>
        private void CbMP7ActuatorType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Runs for every index before the layout is chosen, so -1 and unlisted indexes are
            // passed as well.
            SetMaskValue(0xFFFF, CbMP7ActuatorType.SelectedIndex, 1131);

            // Branch for branch, this is the MP6 table with MP6 replaced by MP7. A layout change
            // for one device has to be repeated in the other two switches to keep the blocks
            // alike.
            switch (CbMP7ActuatorType.SelectedIndex)
            {
                // Hides every MP7 control and leaves TbMP7Setpoint.Enabled unchanged. Every
                // showing branch sets Enabled again.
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

                // Indexes 1, 2 and 3 again share one layout: all shown except relative flow, with
                // the setpoint editable.
                case 1:
                    LbSetPointMP7.Show();
                    TbMP7Setpoint.Show();
                    // Re-enables the setpoint after index 4 has disabled it.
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

                // Same as index 1.
                case 2:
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

                // Same as indexes 1 and 2.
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

                // Read-only setpoint; sensor-type, actual-value and relative-flow pairs are
                // hidden.
                case 4:
                    LbSetPointMP7.Show();
                    TbMP7Setpoint.Show();
                    // While disabled, TbMP7Setpoint cannot get focus, so its Enter, KeyDown and
                    // Leave handlers above do not run. No setpoint is passed from this box while
                    // the actuator type is 4.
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

                // Shows relative flow as well as everything else, matching the default branch.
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

                // Hides override control, sensor type, actual value and relative flow, and keeps
                // the setpoint editable.
                case 6:
                    LbSetPointMP7.Show();
                    TbMP7Setpoint.Show();
                    TbMP7Setpoint.Enabled = true;
                    LbSetPointPercentMP7.Show();
                    LbActualPositionMP7.Show();
                    TbMP7ActualPosition.Show();
                    LbRelativeFlowMP7.Hide();
                    TbMP7RelativeFlow.Hide();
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

                // Covers no selection (-1) and indexes above 6 with the full layout, the same as
                // index 5.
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

        /// <summary>
        /// Passes the MP8 active-device state as bit 0x80 at 19, the bit next to MP7's 0x40 at the
        /// same number.
        /// </summary>
        private void ChBMP8ActivedeviceMP8_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Same allowwrite gate as the MP7 checkbox: with the flag false, a checkbox change is
            // not passed on here.
            if (allowwrite)
            {
                if (ChBMP8ActivedeviceMP8.Checked)
                {
                    // Checked passes value 0x80 with mask 0x80.
                    SetMaskValue(0x80, 0x80, 19);
                }
                else
                {
                    // Unchecked passes 0 with the same 0x80 mask.
                    SetMaskValue(0x80, 0, 19);
                }
            }
        }

        /// <summary>
        /// Overwrites the shared lastvalue with the MP8 setpoint text when this box gets focus,
        /// replacing any text saved earlier by another setpoint box.
        /// </summary>
        private void TbMP8Setpoint_Enter(System.Object sender, System.EventArgs e)
        {
            lastvalue = TbMP8Setpoint.Text;
        }

        /// <summary>
        /// Return passes the MP8 setpoint with number 1141 (MP7's 1121 plus 20) and the same
        /// "WORD", 0, 100 and 0.01 arguments as MP7.
        /// </summary>
        private void TbMP8Setpoint_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // As for MP7, pressing Return and then leaving the box makes two identical calls.
                SetValueFromControl(TbMP8Setpoint, 1141, "WORD", 0, 100, 0.01);
            }
        }

        /// <summary>
        /// Focus loss passes the same arguments as the Return path. The two calls must be kept
        /// identical.
        /// </summary>
        private void TbMP8Setpoint_Leave(System.Object sender, System.EventArgs e)
        {
            SetValueFromControl(TbMP8Setpoint, 1141, "WORD", 0, 100, 0.01);
        }

        /// <summary>
        /// MP8 override control, number 1141, which the MP8 setpoint box also passes. MP6's 1101
        /// plus 40.
        /// </summary>
        private void CbMP8OverrideControl_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFFFF, CbMP8OverrideControl.SelectedIndex, 1141);
        }

        /// <summary>
        /// MP8 service command, number 1142.
        /// </summary>
        private void CbMP8ServiceCommand_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFFFF, CbMP8ServiceCommand.SelectedIndex, 1142);
        }

        /// <summary>
        /// MP8 sensor type, number 1146. It is hidden by actuator types 0, 4 and 6 without its
        /// selection changing.
        /// </summary>
        private void CbMP8SensorType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            SetMaskValue(0xFFFF, CbMP8SensorType.SelectedIndex, 1146);
        }

        /// <summary>
        /// Passes the MP8 actuator-type selection with number 1151, then applies the same layout
        /// table to the MP8 controls.
        /// </summary>
        private void CbMP8ActuatorType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Passed before the switch, for every index including -1.
            SetMaskValue(0xFFFF, CbMP8ActuatorType.SelectedIndex, 1151);

            // Same table as the MP6 and MP7 switches. Keep all three in step when changing a
            // layout.
            switch (CbMP8ActuatorType.SelectedIndex)
            {
                // Hides all MP8 controls. The setpoint's Enabled state is left as the previous
                // branch set it.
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

                // Indexes 1 to 3: everything except relative flow, with the setpoint editable.
                case 1:
                    LbSetPointMP8.Show();
                    TbMP8Setpoint.Show();
                    // Undoes the disable that index 4 applies.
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

                // Same as index 1.
                case 2:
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

                // Same as indexes 1 and 2.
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

                // Read-only setpoint, with sensor type, actual value and relative flow hidden.
                case 4:
                    LbSetPointMP8.Show();
                    TbMP8Setpoint.Show();
                    // While disabled, the MP8 setpoint cannot take focus, so the Enter, Return and
                    // Leave handlers above make no call for it.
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

                // Full layout including relative flow, matching the default branch.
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

                // Hides override control, sensor type, actual value and relative flow, and keeps
                // the setpoint editable.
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

                // Catches -1 and indexes above 6 and shows everything, the same as index 5.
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

        /// <summary>
        /// Passes the click straight to writealltoeeprom, with no arguments and no allowwrite check
        /// in this handler. Every click makes one call.
        /// </summary>
        private void BtWriteAllToEeprom_Click(System.Object sender, System.EventArgs e)
        {
            writealltoeeprom();
        }

    }

}
