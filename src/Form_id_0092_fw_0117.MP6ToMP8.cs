/*
 * Handles the WinForms events for the MP6, MP7 and MP8 settings on this form. Each combo-box,
 * checkbox or setpoint handler passes the control's new state to SetMaskValue or
 * SetValueFromControl together with a fixed number. Those numbers step by 20 from one point to the
 * next: for example, 1101, 1121 and 1141 are the override numbers for MP6, MP7 and MP8. Each
 * actuator-type handler first writes the selected index, then shows, hides or enables that point's
 * related controls to match. The handlers share two form fields: the checkbox handlers read
 * allowwrite, and the setpoint handlers set lastvalue. The last handler sends everything through
 * writealltoeeprom.
 */
namespace Caldelio
{
    using System;
    using System.Windows.Forms;

    public partial class Form_id_0092_fw_0117 : Form
    {
        /// <summary>
        /// Passes the selected index as the value with mask 65535, which has all 16 low bits set.
        /// The active-device checkboxes further down use single-bit masks instead. There is no
        /// check on the index at this level, so the -1 a ComboBox reports when its selection is
        /// cleared is passed on as it is.
        /// </summary>
        private void CbMP6OverrideControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMaskValue(65535, this.CbMP6OverrideControl.SelectedIndex, 1101);

        }

        /// <summary>
        /// Same pattern as the override handler, one number higher (1102). The matching MP7 and MP8
        /// handlers use 1122 and 1142, keeping the 20-step spacing between points.
        /// </summary>
        private void CbMP6ServiceCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMaskValue(65535, this.CbMP6ServiceCommand.SelectedIndex, 1102);

        }

        /// <summary>
        /// Sensor type goes to 1106, five above the override number. MP7 and MP8 keep that same
        /// offset from their own override numbers (1126 and 1146).
        /// </summary>
        private void CbMP6SensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMaskValue(65535, this.CbMP6SensorType.SelectedIndex, 1106);

        }

        /// <summary>
        /// Writes the actuator type, then sets which MP6 controls are visible. Every case sets the
        /// visibility of all 25 controls in the group. Every case that shows the setpoint box also
        /// sets its Enabled flag. So the resulting layout depends only on the new index and not on
        /// the layout that was there before.
        /// </summary>
        private void CbMP6ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The write comes before the switch, so it runs for every index: 0 to 7, -1 when the
            // selection is cleared, and anything the switch sends to default.
            SetMaskValue(65535, this.CbMP6ActuatorType.SelectedIndex, 1111);

            // Indices 1, 2 and 3 produce the same layout, and 5 produces the same layout as 7. Any
            // index not listed, for example -1 or 8, falls to default and shows every control.
            switch (this.CbMP6ActuatorType.SelectedIndex)
            {
                //No actuator
                case 0:

                    // Hides all 25 controls of the group. Enabled on the setpoint box is left as
                    // it was; this has no visible effect while the box is hidden, because each
                    // case that shows it sets Enabled again first.
                    this.LbSetPointMP6.Hide();
                    this.TbMP6Setpoint.Hide();
                    this.LbSetPointPercentMP6.Hide();
                    this.LbActualPositionMP6.Hide();
                    this.TbMP6ActualPosition.Hide();
                    this.LbRelativeFlowMP6.Hide();
                    this.TbMP6RelativeFlow.Hide();
                    this.LbOverrideControlMP6.Hide();
                    this.CbMP6OverrideControl.Hide();
                    this.LbServiceCommandMP6.Hide();
                    this.CbMP6ServiceCommand.Hide();
                    this.LbSensorTypeMP6.Hide();
                    this.CbMP6SensorType.Hide();
                    this.LbActualValueMP6.Hide();
                    this.TbMP6OActualValue.Hide();
                    this.LbMinVminMP6.Hide();
                    this.LbMaxVmaxMP6.Hide();
                    this.CbMP6SetpointMinVmin.Hide();
                    this.CbMP6SetpointMaxVmax.Hide();
                    this.LbAbsoluteFlowMP6.Hide();
                    this.LbNominalFlowMP6.Hide();
                    this.TbAbsoluteflowMP6.Hide();
                    this.TbNominalflowMP6.Hide();
                    this.LbTimeMonitorMP6.Hide();
                    this.TbTimeMonitoringMP6.Hide();
                    break;

                // 0-10V, 2-10V single-acting
                case 1:
                case 2:

                    // Shows the whole group with an editable setpoint, except the relative-flow
                    // label and box, which stay hidden. Index 1 and index 2 reach this same block.
                    this.LbSetPointMP6.Show();
                    this.TbMP6Setpoint.Show();
                    this.TbMP6Setpoint.Enabled = true;
                    this.LbSetPointPercentMP6.Show();
                    this.LbActualPositionMP6.Show();
                    this.TbMP6ActualPosition.Show();
                    this.LbRelativeFlowMP6.Hide();
                    this.TbMP6RelativeFlow.Hide();
                    this.LbOverrideControlMP6.Show();
                    this.CbMP6OverrideControl.Show();
                    this.LbServiceCommandMP6.Show();
                    this.CbMP6ServiceCommand.Show();
                    this.LbSensorTypeMP6.Show();
                    this.CbMP6SensorType.Show();
                    this.LbActualValueMP6.Show();
                    this.TbMP6OActualValue.Show();
                    this.LbMinVminMP6.Show();
                    this.LbMaxVmaxMP6.Show();
                    this.CbMP6SetpointMinVmin.Show();
                    this.CbMP6SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP6.Show();
                    this.LbNominalFlowMP6.Show();
                    this.TbAbsoluteflowMP6.Show();
                    this.TbNominalflowMP6.Show();
                    this.LbTimeMonitorMP6.Show();
                    this.TbTimeMonitoringMP6.Show();
                    break;

                // 0-10V, 2-10V double-acting
                case 3:

                    // Control for control, this is the same set of calls as the block for indices
                    // 1 and 2. Changing one layout therefore does not change the other; both
                    // blocks must be edited to keep them alike.
                    this.LbSetPointMP6.Show();
                    this.TbMP6Setpoint.Show();
                    this.TbMP6Setpoint.Enabled = true;
                    this.LbSetPointPercentMP6.Show();
                    this.LbActualPositionMP6.Show();
                    this.TbMP6ActualPosition.Show();
                    this.LbRelativeFlowMP6.Hide();
                    this.TbMP6RelativeFlow.Hide();
                    this.LbOverrideControlMP6.Show();
                    this.CbMP6OverrideControl.Show();
                    this.LbServiceCommandMP6.Show();
                    this.CbMP6ServiceCommand.Show();
                    this.LbSensorTypeMP6.Show();
                    this.CbMP6SensorType.Show();
                    this.LbActualValueMP6.Show();
                    this.TbMP6OActualValue.Show();
                    this.LbMinVminMP6.Show();
                    this.LbMaxVmaxMP6.Show();
                    this.CbMP6SetpointMinVmin.Show();
                    this.CbMP6SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP6.Show();
                    this.LbNominalFlowMP6.Show();
                    this.TbAbsoluteflowMP6.Show();
                    this.TbNominalflowMP6.Show();
                    this.LbTimeMonitorMP6.Show();
                    this.TbTimeMonitoringMP6.Show();
                    break;

                // Bacnet
                case 4:

                    // The setpoint box stays visible but is disabled, so it shows its text but
                    // cannot be edited. The sensor-type and actual-value pairs are hidden here,
                    // along with relative flow.
                    this.LbSetPointMP6.Show();
                    this.TbMP6Setpoint.Show();
                    this.TbMP6Setpoint.Enabled = false;
                    this.LbSetPointPercentMP6.Show();
                    this.LbActualPositionMP6.Show();
                    this.TbMP6ActualPosition.Show();
                    this.LbRelativeFlowMP6.Hide();
                    this.TbMP6RelativeFlow.Hide();
                    this.LbOverrideControlMP6.Show();
                    this.CbMP6OverrideControl.Show();
                    this.LbServiceCommandMP6.Show();
                    this.CbMP6ServiceCommand.Show();
                    this.LbSensorTypeMP6.Hide();
                    this.CbMP6SensorType.Hide();
                    this.LbActualValueMP6.Hide();
                    this.TbMP6OActualValue.Hide();
                    this.LbMinVminMP6.Show();
                    this.LbMaxVmaxMP6.Show();
                    this.CbMP6SetpointMinVmin.Show();
                    this.CbMP6SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP6.Show();
                    this.LbNominalFlowMP6.Show();
                    this.TbAbsoluteflowMP6.Show();
                    this.TbNominalflowMP6.Show();
                    this.LbTimeMonitorMP6.Show();
                    this.TbTimeMonitoringMP6.Show();
                    break;

                // Floating Control
                case 5:

                    // Shows every control with an editable setpoint, relative flow included. This
                    // produces the same layout as index 7 and the default branch.
                    this.LbSetPointMP6.Show();
                    this.TbMP6Setpoint.Show();
                    this.TbMP6Setpoint.Enabled = true;
                    this.LbSetPointPercentMP6.Show();
                    this.LbActualPositionMP6.Show();
                    this.TbMP6ActualPosition.Show();
                    this.LbRelativeFlowMP6.Show();
                    this.TbMP6RelativeFlow.Show();
                    this.LbOverrideControlMP6.Show();
                    this.CbMP6OverrideControl.Show();
                    this.LbServiceCommandMP6.Show();
                    this.CbMP6ServiceCommand.Show();
                    this.LbSensorTypeMP6.Show();
                    this.CbMP6SensorType.Show();
                    this.LbActualValueMP6.Show();
                    this.TbMP6OActualValue.Show();
                    this.LbMinVminMP6.Show();
                    this.LbMaxVmaxMP6.Show();
                    this.CbMP6SetpointMinVmin.Show();
                    this.CbMP6SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP6.Show();
                    this.LbNominalFlowMP6.Show();
                    this.TbAbsoluteflowMP6.Show();
                    this.TbNominalflowMP6.Show();
                    this.LbTimeMonitorMP6.Show();
                    this.TbTimeMonitoringMP6.Show();
                    break;

                // VAV
                case 6:

                    // Hides four pairs: relative flow, override control, sensor type and actual
                    // value. The setpoint, service command, min/max, flow and time-monitoring
                    // controls stay visible, and the setpoint stays editable.
                    this.LbSetPointMP6.Show();
                    this.TbMP6Setpoint.Show();
                    this.TbMP6Setpoint.Enabled = true;
                    this.LbSetPointPercentMP6.Show();
                    this.LbActualPositionMP6.Show();
                    this.TbMP6ActualPosition.Show();
                    this.LbRelativeFlowMP6.Hide();
                    this.TbMP6RelativeFlow.Hide();
                    this.LbOverrideControlMP6.Hide();
                    this.CbMP6OverrideControl.Hide();
                    this.LbServiceCommandMP6.Show();
                    this.CbMP6ServiceCommand.Show();
                    this.LbSensorTypeMP6.Hide();
                    this.CbMP6SensorType.Hide();
                    this.LbActualValueMP6.Hide();
                    this.TbMP6OActualValue.Hide();
                    this.LbMinVminMP6.Show();
                    this.LbMaxVmaxMP6.Show();
                    this.CbMP6SetpointMinVmin.Show();
                    this.CbMP6SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP6.Show();
                    this.LbNominalFlowMP6.Show();
                    this.TbAbsoluteflowMP6.Show();
                    this.TbNominalflowMP6.Show();
                    this.LbTimeMonitorMP6.Show();
                    this.TbTimeMonitoringMP6.Show();
                    break;

                // VAV+Cool+Heat
                case 7:
                // Index 7, -1 and any index above 7 all land here. They show every control of the
                // group with the setpoint editable.
                default:
                    this.LbSetPointMP6.Show();
                    this.TbMP6Setpoint.Show();
                    this.TbMP6Setpoint.Enabled = true;
                    this.LbSetPointPercentMP6.Show();
                    this.LbActualPositionMP6.Show();
                    this.TbMP6ActualPosition.Show();
                    this.LbRelativeFlowMP6.Show();
                    this.TbMP6RelativeFlow.Show();
                    this.LbOverrideControlMP6.Show();
                    this.CbMP6OverrideControl.Show();
                    this.LbServiceCommandMP6.Show();
                    this.CbMP6ServiceCommand.Show();
                    this.LbSensorTypeMP6.Show();
                    this.CbMP6SensorType.Show();
                    this.LbActualValueMP6.Show();
                    this.TbMP6OActualValue.Show();
                    this.LbMinVminMP6.Show();
                    this.LbMaxVmaxMP6.Show();
                    this.CbMP6SetpointMinVmin.Show();
                    this.CbMP6SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP6.Show();
                    this.LbNominalFlowMP6.Show();
                    this.TbAbsoluteflowMP6.Show();
                    this.TbNominalflowMP6.Show();
                    this.LbTimeMonitorMP6.Show();
                    this.TbTimeMonitoringMP6.Show();
                    break;
            }
        }

        /// <summary>
        /// Works on bit 6 (mask 64) at 19: checked passes 64 as the value and unchecked passes 0,
        /// so only that one bit is named in the call. When allowwrite is false, the checkbox still
        /// changes on screen but no call is made. The screen and the value can then differ until
        /// the box is toggled again with the flag set.
        /// </summary>
        private void ChBMP7ActivedeviceMP7_CheckedChanged(object sender, EventArgs e)
        {
            //Active device MP7
            if (allowwrite)
            {
                if (this.ChBMP7ActivedeviceMP7.Checked)
                {
                    SetMaskValue(64, 64, 19);
                }
                else
                {
                    SetMaskValue(64, 0, 19);
                }
            }
        }

        /// <summary>
        /// Stores the box's text as it was on entry in the form-wide lastvalue field. The MP8
        /// setpoint box writes the same field, so it holds the text of whichever setpoint box was
        /// entered most recently.
        /// </summary>
        private void TbMP7Setpoint_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.TbMP7Setpoint.Text;
        }

        /// <summary>
        /// Only the Return key triggers the call; other keys go on to normal TextBox editing.
        /// Return does not move focus, so leaving the box afterwards runs the Leave handler and
        /// makes the same call a second time with the same text.
        /// </summary>
        private void TbMP7Setpoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Passes the box itself, the number 1121, the type string "WORD" and the values 0,
                // 100 and 0.01. The Leave handler passes exactly the same arguments, so any change
                // here must be made in both places.
                SetValueFromControl(this.TbMP7Setpoint, 1121, "WORD", 0, 100, 0.01);

            }
        }

        /// <summary>
        /// Runs the same call whenever focus leaves the box. Text typed without pressing Return is
        /// therefore still handed to SetValueFromControl.
        /// </summary>
        private void TbMP7Setpoint_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(this.TbMP7Setpoint, 1121, "WORD", 0, 100, 0.01);
        }

        /// <summary>
        /// Full 16-bit mask with the selected index, 20 above the MP6 override number 1101. A
        /// cleared selection passes -1 here too.
        /// </summary>
        private void CbMP7OverrideControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMaskValue(65535, this.CbMP7OverrideControl.SelectedIndex, 1121);

        }

        /// <summary>
        /// Service command for MP7 at 1122, with the same full mask and no check on the index.
        /// </summary>
        private void CbMP7ServiceCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMaskValue(65535, this.CbMP7ServiceCommand.SelectedIndex, 1122);
        }

        /// <summary>
        /// Sensor type for MP7 at 1126, keeping the offset of 5 from the MP7 override number.
        /// </summary>
        private void CbMP7SensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMaskValue(65535, this.CbMP7SensorType.SelectedIndex, 1126);
        }

        /// <summary>
        /// Same write-then-layout sequence as the MP6 actuator handler, using 1131 and the MP7
        /// controls. Its case layouts match the MP6 ones group for group, so a layout change for
        /// one point must be repeated for the other two.
        /// </summary>
        private void CbMP7ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs before the switch, so the index is passed on even when it is -1 or beyond 7.
            SetMaskValue(65535, this.CbMP7ActuatorType.SelectedIndex, 1131);

            switch (this.CbMP7ActuatorType.SelectedIndex)
            {
                // No actuator
                case 0:
                    // No actuator: hides all 25 MP7 controls. Enabled on TbMP7Setpoint is not
                    // touched here, so it may still be false from an earlier BACnet choice while
                    // hidden.
                    this.LbSetPointMP7.Hide();
                    this.TbMP7Setpoint.Hide();
                    this.LbSetPointPercentMP7.Hide();
                    this.LbActualPositionMP7.Hide();
                    this.TbMP7ActualPosition.Hide();
                    this.LbRelativeFlowMP7.Hide();
                    this.TbMP7RelativeFlow.Hide();
                    this.LbOverrideControlMP7.Hide();
                    this.CbMP7OverrideControl.Hide();
                    this.LbServiceCommandMP7.Hide();
                    this.CbMP7ServiceCommand.Hide();
                    this.LbSensorTypeMP7.Hide();
                    this.CbMP7SensorType.Hide();
                    this.LbActualValueMP7.Hide();
                    this.TbMP7OActualValue.Hide();
                    this.LbMinVminMP7.Hide();
                    this.LbMaxVmaxMP7.Hide();
                    this.CbMP7SetpointMinVmin.Hide();
                    this.CbMP7SetpointMaxVmax.Hide();
                    this.LbAbsoluteFlowMP7.Hide();
                    this.LbNominalFlowMP7.Hide();
                    this.TbAbsoluteflowMP7.Hide();
                    this.TbNominalflowMP7.Hide();
                    this.LbTimeMonitorMP7.Hide();
                    this.TbTimeMonitoringMP7.Hide();
                    break;

                // 0-10V, 2-10V, single-acting
                case 1:
                case 2:

                    // Indices 1 and 2 share this block. It shows everything except the
                    // relative-flow pair, and it re-enables the setpoint, which undoes any earlier
                    // disable from index 4.
                    this.LbSetPointMP7.Show();
                    this.TbMP7Setpoint.Show();
                    this.TbMP7Setpoint.Enabled = true;
                    this.LbSetPointPercentMP7.Show();
                    this.LbActualPositionMP7.Show();
                    this.TbMP7ActualPosition.Show();
                    this.LbRelativeFlowMP7.Hide();
                    this.TbMP7RelativeFlow.Hide();
                    this.LbOverrideControlMP7.Show();
                    this.CbMP7OverrideControl.Show();
                    this.LbServiceCommandMP7.Show();
                    this.CbMP7ServiceCommand.Show();
                    this.LbSensorTypeMP7.Show();
                    this.CbMP7SensorType.Show();
                    this.LbActualValueMP7.Show();
                    this.TbMP7OActualValue.Show();
                    this.LbMinVminMP7.Show();
                    this.LbMaxVmaxMP7.Show();
                    this.CbMP7SetpointMinVmin.Show();
                    this.CbMP7SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP7.Show();
                    this.LbNominalFlowMP7.Show();
                    this.TbAbsoluteflowMP7.Show();
                    this.TbNominalflowMP7.Show();
                    this.LbTimeMonitorMP7.Show();
                    this.TbTimeMonitoringMP7.Show();
                    break;

                // 0-10V, 2-10V, double-acting
                case 3:
                    // Identical to the block for indices 1 and 2, including the hidden
                    // relative-flow pair and the enabled setpoint.
                    this.LbSetPointMP7.Show();
                    this.TbMP7Setpoint.Show();
                    this.TbMP7Setpoint.Enabled = true;
                    this.LbSetPointPercentMP7.Show();
                    this.LbActualPositionMP7.Show();
                    this.TbMP7ActualPosition.Show();
                    this.LbRelativeFlowMP7.Hide();
                    this.TbMP7RelativeFlow.Hide();
                    this.LbOverrideControlMP7.Show();
                    this.CbMP7OverrideControl.Show();
                    this.LbServiceCommandMP7.Show();
                    this.CbMP7ServiceCommand.Show();
                    this.LbSensorTypeMP7.Show();
                    this.CbMP7SensorType.Show();
                    this.LbActualValueMP7.Show();
                    this.TbMP7OActualValue.Show();
                    this.LbMinVminMP7.Show();
                    this.LbMaxVmaxMP7.Show();
                    this.CbMP7SetpointMinVmin.Show();
                    this.CbMP7SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP7.Show();
                    this.LbNominalFlowMP7.Show();
                    this.TbAbsoluteflowMP7.Show();
                    this.TbNominalflowMP7.Show();
                    this.LbTimeMonitorMP7.Show();
                    this.TbTimeMonitoringMP7.Show();
                    break;

                // Bacnet
                case 4:

                    // Disables the setpoint box. A disabled TextBox cannot take focus, so the
                    // Enter, KeyDown and Leave handlers above do not run and lastvalue is not
                    // updated from this box while this layout is shown. Sensor type, actual value
                    // and relative flow are hidden.
                    this.LbSetPointMP7.Show();
                    this.TbMP7Setpoint.Show();
                    this.TbMP7Setpoint.Enabled = false;
                    this.LbSetPointPercentMP7.Show();
                    this.LbActualPositionMP7.Show();
                    this.TbMP7ActualPosition.Show();
                    this.LbRelativeFlowMP7.Hide();
                    this.TbMP7RelativeFlow.Hide();
                    this.LbOverrideControlMP7.Show();
                    this.CbMP7OverrideControl.Show();
                    this.LbServiceCommandMP7.Show();
                    this.CbMP7ServiceCommand.Show();
                    this.LbSensorTypeMP7.Hide();
                    this.CbMP7SensorType.Hide();
                    this.LbActualValueMP7.Hide();
                    this.TbMP7OActualValue.Hide();
                    this.LbMinVminMP7.Show();
                    this.LbMaxVmaxMP7.Show();
                    this.CbMP7SetpointMinVmin.Show();
                    this.CbMP7SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP7.Show();
                    this.LbNominalFlowMP7.Show();
                    this.TbAbsoluteflowMP7.Show();
                    this.TbNominalflowMP7.Show();
                    this.LbTimeMonitorMP7.Show();
                    this.TbTimeMonitoringMP7.Show();
                    break;

                // Floating Control
                case 5:

                    // Shows every MP7 control with an editable setpoint; this is the same set of
                    // calls as index 7 and default.
                    this.LbSetPointMP7.Show();
                    this.TbMP7Setpoint.Show();
                    this.TbMP7Setpoint.Enabled = true;
                    this.LbSetPointPercentMP7.Show();
                    this.LbActualPositionMP7.Show();
                    this.TbMP7ActualPosition.Show();
                    this.LbRelativeFlowMP7.Show();
                    this.TbMP7RelativeFlow.Show();
                    this.LbOverrideControlMP7.Show();
                    this.CbMP7OverrideControl.Show();
                    this.LbServiceCommandMP7.Show();
                    this.CbMP7ServiceCommand.Show();
                    this.LbSensorTypeMP7.Show();
                    this.CbMP7SensorType.Show();
                    this.LbActualValueMP7.Show();
                    this.TbMP7OActualValue.Show();
                    this.LbMinVminMP7.Show();
                    this.LbMaxVmaxMP7.Show();
                    this.CbMP7SetpointMinVmin.Show();
                    this.CbMP7SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP7.Show();
                    this.LbNominalFlowMP7.Show();
                    this.TbAbsoluteflowMP7.Show();
                    this.TbNominalflowMP7.Show();
                    this.LbTimeMonitorMP7.Show();
                    this.TbTimeMonitoringMP7.Show();
                    break;

                // VAV
                case 6:

                    // Hides the relative-flow, override, sensor-type and actual-value pairs. The
                    // setpoint stays editable, and the remaining controls are shown.
                    this.LbSetPointMP7.Show();
                    this.TbMP7Setpoint.Show();
                    this.TbMP7Setpoint.Enabled = true;
                    this.LbSetPointPercentMP7.Show();
                    this.LbActualPositionMP7.Show();
                    this.TbMP7ActualPosition.Show();
                    this.LbRelativeFlowMP7.Hide();
                    this.TbMP7RelativeFlow.Hide();
                    this.LbOverrideControlMP7.Hide();
                    this.CbMP7OverrideControl.Hide();
                    this.LbServiceCommandMP7.Show();
                    this.CbMP7ServiceCommand.Show();
                    this.LbSensorTypeMP7.Hide();
                    this.CbMP7SensorType.Hide();
                    this.LbActualValueMP7.Hide();
                    this.TbMP7OActualValue.Hide();
                    this.LbMinVminMP7.Show();
                    this.LbMaxVmaxMP7.Show();
                    this.CbMP7SetpointMinVmin.Show();
                    this.CbMP7SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP7.Show();
                    this.LbNominalFlowMP7.Show();
                    this.TbAbsoluteflowMP7.Show();
                    this.TbNominalflowMP7.Show();
                    this.LbTimeMonitorMP7.Show();
                    this.TbTimeMonitoringMP7.Show();
                    break;

                // VAV+Cool+Heat
                case 7:
                default:
                    // Reached by index 7 and by every index not listed above, -1 included. It
                    // shows the whole group with the setpoint enabled.
                    this.LbSetPointMP7.Show();
                    this.TbMP7Setpoint.Show();
                    this.TbMP7Setpoint.Enabled = true;
                    this.LbSetPointPercentMP7.Show();
                    this.LbActualPositionMP7.Show();
                    this.TbMP7ActualPosition.Show();
                    this.LbRelativeFlowMP7.Show();
                    this.TbMP7RelativeFlow.Show();
                    this.LbOverrideControlMP7.Show();
                    this.CbMP7OverrideControl.Show();
                    this.LbServiceCommandMP7.Show();
                    this.CbMP7ServiceCommand.Show();
                    this.LbSensorTypeMP7.Show();
                    this.CbMP7SensorType.Show();
                    this.LbActualValueMP7.Show();
                    this.TbMP7OActualValue.Show();
                    this.LbMinVminMP7.Show();
                    this.LbMaxVmaxMP7.Show();
                    this.CbMP7SetpointMinVmin.Show();
                    this.CbMP7SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP7.Show();
                    this.LbNominalFlowMP7.Show();
                    this.TbAbsoluteflowMP7.Show();
                    this.TbNominalflowMP7.Show();
                    this.LbTimeMonitorMP7.Show();
                    this.TbTimeMonitoringMP7.Show();
                    break;
            }
        }

        /// <summary>
        /// Same guard and pattern as the MP7 checkbox, but on bit 7 (mask 128) at the same number
        /// 19. The masks 64 (0x40) and 128 (0x80) share no bits, so each checkbox's call names only
        /// its own bit of that one value.
        /// </summary>
        private void ChBMP8ActivedeviceMP8_CheckedChanged(object sender, EventArgs e)
        {
            //Active device MP8
            if (this.allowwrite)
            {
                if (this.ChBMP8ActivedeviceMP8.Checked)
                {
                    SetMaskValue(128, 128, 19);
                }
                else
                {
                    SetMaskValue(128, 0, 19);
                }
            }
        }

        private void TbMP8Setpoint_Enter(object sender, EventArgs e)
        {
            // Shares lastvalue with the MP7 setpoint box; entering this box overwrites whatever
            // that box stored.
            this.lastvalue = this.TbMP8Setpoint.Text;
        }

        /// <summary>
        /// Same key handling as MP7: only Return makes the call, and a following Leave makes it
        /// again.
        /// </summary>
        private void TbMP8Setpoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Same arguments as the MP7 setpoint except the number, 1141, which is 20 higher.
                // The Leave handler below must stay in step with this call.
                SetValueFromControl(this.TbMP8Setpoint, 1141, "WORD", 0, 100, 0.01);

            }
        }

        private void TbMP8Setpoint_Leave(object sender, EventArgs e)
        {
            // Runs on every focus loss, whether or not Return was pressed first.
            SetValueFromControl(this.TbMP8Setpoint, 1141, "WORD", 0, 100, 0.01);
        }

        private void CbMP8OverrideControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Override for MP8 at 1141 with the full 16-bit mask; a cleared selection passes -1.
            SetMaskValue(65535, this.CbMP8OverrideControl.SelectedIndex, 1141);

        }

        private void CbMP8ServiceCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Service command for MP8 at 1142, one above the MP8 override number, as for the other
            // points.
            SetMaskValue(65535, this.CbMP8ServiceCommand.SelectedIndex, 1142);
        }

        private void CbMP8SensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sensor type for MP8 at 1146, five above the MP8 override number.
            SetMaskValue(65535, this.CbMP8SensorType.SelectedIndex, 1146);
        }

        private void CbMP8ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the actuator type at 1151 (1111 + 40) before laying out the MP8 controls, so
            // the index is passed on for every value, -1 included.
            SetMaskValue(65535, this.CbMP8ActuatorType.SelectedIndex, 1151);

            switch (this.CbMP8ActuatorType.SelectedIndex)
            {
                // No actuator
                case 0:
                    // No actuator: hides the whole MP8 group and leaves the setpoint's Enabled
                    // flag as it was.
                    this.LbSetPointMP8.Hide();
                    this.TbMP8Setpoint.Hide();
                    this.LbSetPointPercentMP8.Hide();
                    this.LbActualPositionMP8.Hide();
                    this.TbMP8ActualPosition.Hide();
                    this.LbRelativeFlowMP8.Hide();
                    this.TbMP8RelativeFlow.Hide();
                    this.LbOverrideControlMP8.Hide();
                    this.CbMP8OverrideControl.Hide();
                    this.LbServiceCommandMP8.Hide();
                    this.CbMP8ServiceCommand.Hide();
                    this.LbSensorTypeMP8.Hide();
                    this.CbMP8SensorType.Hide();
                    this.LbActualValueMP8.Hide();
                    this.TbMP8OActualValue.Hide();
                    this.LbMinVminMP8.Hide();
                    this.LbMaxVmaxMP8.Hide();
                    this.CbMP8SetpointMinVmin.Hide();
                    this.CbMP8SetpointMaxVmax.Hide();
                    this.LbAbsoluteFlowMP8.Hide();
                    this.LbNominalFlowMP8.Hide();
                    this.TbAbsoluteflowMP8.Hide();
                    this.TbNominalflowMP8.Hide();
                    this.LbTimeMonitorMP8.Hide();
                    this.TbTimeMonitoringMP8.Hide();
                    break;

                // 0-10V, 2-10V single-acting
                case 1:
                case 2:

                    // Single-acting types 1 and 2: everything shown and editable except the
                    // relative-flow pair.
                    this.LbSetPointMP8.Show();
                    this.TbMP8Setpoint.Show();
                    this.TbMP8Setpoint.Enabled = true;
                    this.LbSetPointPercentMP8.Show();
                    this.LbActualPositionMP8.Show();
                    this.TbMP8ActualPosition.Show();
                    this.LbRelativeFlowMP8.Hide();
                    this.TbMP8RelativeFlow.Hide();
                    this.LbOverrideControlMP8.Show();
                    this.CbMP8OverrideControl.Show();
                    this.LbServiceCommandMP8.Show();
                    this.CbMP8ServiceCommand.Show();
                    this.LbSensorTypeMP8.Show();
                    this.CbMP8SensorType.Show();
                    this.LbActualValueMP8.Show();
                    this.TbMP8OActualValue.Show();
                    this.LbMinVminMP8.Show();
                    this.LbMaxVmaxMP8.Show();
                    this.CbMP8SetpointMinVmin.Show();
                    this.CbMP8SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP8.Show();
                    this.LbNominalFlowMP8.Show();
                    this.TbAbsoluteflowMP8.Show();
                    this.TbNominalflowMP8.Show();
                    this.LbTimeMonitorMP8.Show();
                    this.TbTimeMonitoringMP8.Show();
                    break;

                // 0-10V, 2-10V double-acting
                case 3:
                    // Same layout as indices 1 and 2, kept as a separate block that has to be
                    // edited on its own.
                    this.LbSetPointMP8.Show();
                    this.TbMP8Setpoint.Show();
                    this.TbMP8Setpoint.Enabled = true;
                    this.LbSetPointPercentMP8.Show();
                    this.LbActualPositionMP8.Show();
                    this.TbMP8ActualPosition.Show();
                    this.LbRelativeFlowMP8.Hide();
                    this.TbMP8RelativeFlow.Hide();
                    this.LbOverrideControlMP8.Show();
                    this.CbMP8OverrideControl.Show();
                    this.LbServiceCommandMP8.Show();
                    this.CbMP8ServiceCommand.Show();
                    this.LbSensorTypeMP8.Show();
                    this.CbMP8SensorType.Show();
                    this.LbActualValueMP8.Show();
                    this.TbMP8OActualValue.Show();
                    this.LbMinVminMP8.Show();
                    this.LbMaxVmaxMP8.Show();
                    this.CbMP8SetpointMinVmin.Show();
                    this.CbMP8SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP8.Show();
                    this.LbNominalFlowMP8.Show();
                    this.TbAbsoluteflowMP8.Show();
                    this.TbNominalflowMP8.Show();
                    this.LbTimeMonitorMP8.Show();
                    this.TbTimeMonitoringMP8.Show();
                    break;

                // Bacnet
                case 4:

                    // Setpoint visible but disabled, so its focus handlers do not fire. Sensor
                    // type, actual value and relative flow are hidden.
                    this.LbSetPointMP8.Show();
                    this.TbMP8Setpoint.Show();
                    this.TbMP8Setpoint.Enabled = false;
                    this.LbSetPointPercentMP8.Show();
                    this.LbActualPositionMP8.Show();
                    this.TbMP8ActualPosition.Show();
                    this.LbRelativeFlowMP8.Hide();
                    this.TbMP8RelativeFlow.Hide();
                    this.LbOverrideControlMP8.Show();
                    this.CbMP8OverrideControl.Show();
                    this.LbServiceCommandMP8.Show();
                    this.CbMP8ServiceCommand.Show();
                    this.LbSensorTypeMP8.Hide();
                    this.CbMP8SensorType.Hide();
                    this.LbActualValueMP8.Hide();
                    this.TbMP8OActualValue.Hide();
                    this.LbMinVminMP8.Show();
                    this.LbMaxVmaxMP8.Show();
                    this.CbMP8SetpointMinVmin.Show();
                    this.CbMP8SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP8.Show();
                    this.LbNominalFlowMP8.Show();
                    this.TbAbsoluteflowMP8.Show();
                    this.TbNominalflowMP8.Show();
                    this.LbTimeMonitorMP8.Show();
                    this.TbTimeMonitoringMP8.Show();
                    break;

                // Floating Control
                case 5:

                    // Full layout with relative flow and an editable setpoint, identical to index
                    // 7 and default.
                    this.LbSetPointMP8.Show();
                    this.TbMP8Setpoint.Show();
                    this.TbMP8Setpoint.Enabled = true;
                    this.LbSetPointPercentMP8.Show();
                    this.LbActualPositionMP8.Show();
                    this.TbMP8ActualPosition.Show();
                    this.LbRelativeFlowMP8.Show();
                    this.TbMP8RelativeFlow.Show();
                    this.LbOverrideControlMP8.Show();
                    this.CbMP8OverrideControl.Show();
                    this.LbServiceCommandMP8.Show();
                    this.CbMP8ServiceCommand.Show();
                    this.LbSensorTypeMP8.Show();
                    this.CbMP8SensorType.Show();
                    this.LbActualValueMP8.Show();
                    this.TbMP8OActualValue.Show();
                    this.LbMinVminMP8.Show();
                    this.LbMaxVmaxMP8.Show();
                    this.CbMP8SetpointMinVmin.Show();
                    this.CbMP8SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP8.Show();
                    this.LbNominalFlowMP8.Show();
                    this.TbAbsoluteflowMP8.Show();
                    this.TbNominalflowMP8.Show();
                    this.LbTimeMonitorMP8.Show();
                    this.TbTimeMonitoringMP8.Show();
                    break;

                // VAV
                case 6:

                    // Four pairs hidden (relative flow, override, sensor type, actual value); the
                    // rest shown with the setpoint editable.
                    this.LbSetPointMP8.Show();
                    this.TbMP8Setpoint.Show();
                    this.TbMP8Setpoint.Enabled = true;
                    this.LbSetPointPercentMP8.Show();
                    this.LbActualPositionMP8.Show();
                    this.TbMP8ActualPosition.Show();
                    this.LbRelativeFlowMP8.Hide();
                    this.TbMP8RelativeFlow.Hide();
                    this.LbOverrideControlMP8.Hide();
                    this.CbMP8OverrideControl.Hide();
                    this.LbServiceCommandMP8.Show();
                    this.CbMP8ServiceCommand.Show();
                    this.LbSensorTypeMP8.Hide();
                    this.CbMP8SensorType.Hide();
                    this.LbActualValueMP8.Hide();
                    this.TbMP8OActualValue.Hide();
                    this.LbMinVminMP8.Show();
                    this.LbMaxVmaxMP8.Show();
                    this.CbMP8SetpointMinVmin.Show();
                    this.CbMP8SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP8.Show();
                    this.LbNominalFlowMP8.Show();
                    this.TbAbsoluteflowMP8.Show();
                    this.TbNominalflowMP8.Show();
                    this.LbTimeMonitorMP8.Show();
                    this.TbTimeMonitoringMP8.Show();
                    break;

                // VAV+Cool+Heat
                case 7:
                default:
                    // Index 7, -1 and any unlisted index show every MP8 control with the setpoint
                    // enabled.
                    this.LbSetPointMP8.Show();
                    this.TbMP8Setpoint.Show();
                    this.TbMP8Setpoint.Enabled = true;
                    this.LbSetPointPercentMP8.Show();
                    this.LbActualPositionMP8.Show();
                    this.TbMP8ActualPosition.Show();
                    this.LbRelativeFlowMP8.Show();
                    this.TbMP8RelativeFlow.Show();
                    this.LbOverrideControlMP8.Show();
                    this.CbMP8OverrideControl.Show();
                    this.LbServiceCommandMP8.Show();
                    this.CbMP8ServiceCommand.Show();
                    this.LbSensorTypeMP8.Show();
                    this.CbMP8SensorType.Show();
                    this.LbActualValueMP8.Show();
                    this.TbMP8OActualValue.Show();
                    this.LbMinVminMP8.Show();
                    this.LbMaxVmaxMP8.Show();
                    this.CbMP8SetpointMinVmin.Show();
                    this.CbMP8SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP8.Show();
                    this.LbNominalFlowMP8.Show();
                    this.TbAbsoluteflowMP8.Show();
                    this.TbNominalflowMP8.Show();
                    this.LbTimeMonitorMP8.Show();
                    this.TbTimeMonitoringMP8.Show();
                    break;
            }
        }

        /// <summary>
        /// Calls writealltoeeprom directly, with no allowwrite check or confirmation at this level.
        /// Every click makes the call, including repeated clicks.
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }


    }
}
