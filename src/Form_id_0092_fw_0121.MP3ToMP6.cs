/*
 * Maps operator input on the MP3 to MP6 controls of one form onto numbered values, through two
 * helpers, SetMaskValue and SetValueFromControl. The active-device checkboxes each pass one
 * single-bit mask for number 19, and only while the allowwrite flag is true. The combo boxes pass
 * their SelectedIndex under a full 0xFFFF mask with no such check. The setpoint text boxes copy
 * their text into the shared lastvalue field on Enter and send a value on Return or on Leave. The
 * actuator type handlers first send the new index, then show, hide or disable that group's labels
 * and inputs according to the index.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0121 : Form
    {
        /// <summary>
        /// Runs on every selection change, whether the user picks an item or code sets
        /// SelectedIndex. The value is sent before any layout change, so it goes out even for index
        /// 0, which hides the whole group. The switch is a layout table. Index 0 hides all
        /// controls. Indices 1 to 3 show all but relative flow. Index 4 also hides sensor type and
        /// actual value and disables the setpoint. Index 5 and default show everything. Index 6
        /// hides relative flow, override, sensor type and actual value.
        /// </summary>
        private void CbMP3ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The mask 0xFFFF covers all sixteen low bits, unlike the one-bit masks 8, 16 and 32
            // the checkboxes use, so the whole index rather than one flag is given for number
            // 1051. With no item selected, SelectedIndex is -1, and that value is passed here as
            // it is.
            SetMaskValue(0xFFFF, CbMP3ActuatorType.SelectedIndex, 1051);
            // Index -1 (no selection) and any index above 6 reach the default branch, which gives
            // the same layout as index 5.
            switch (CbMP3ActuatorType.SelectedIndex)
            {
                // Hides every MP3 control, labels included, but leaves TbMP3Setpoint.Enabled as it
                // was. Every other branch sets Enabled explicitly, so a false left over from index
                // 4 is reset as soon as any type other than 0 is chosen.
                case 0:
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
                // Shows every control except the relative flow label and box, and enables the
                // setpoint box. Cases 2 and 3 below repeat this branch line for line.
                case 1:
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
                // Same layout as index 1. A change meant for indices 1 to 3 must be made in each
                // case separately, and again in the MP4 and MP5 handlers, which copy this table.
                case 2:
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
                // Identical to indices 1 and 2.
                case 3:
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
                // Keeps the setpoint label and box visible but disabled, and hides the sensor type
                // and actual value pairs. Override, service command, limits, flows and time
                // monitoring stay visible.
                case 4:
                    LbSetPointMP3.Show();
                    TbMP3Setpoint.Show();
                    // A disabled WinForms text box cannot take focus or typed input, so while this
                    // type is selected the box only displays its value.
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
                // The only numbered case that shows the relative flow label and box. It shows
                // every control and enables the setpoint, the same as default.
                case 5:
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
                // Keeps setpoint, actual position, service command, limits, flows and time
                // monitoring. Hides relative flow, override control, sensor type and actual value,
                // so among the non-zero types this one shows the fewest inputs.
                case 6:
                    LbSetPointMP3.Show();
                    TbMP3Setpoint.Show();
                    TbMP3Setpoint.Enabled = true;
                    LbSetPointPercentMP3.Show();
                    LbActualPositionMP3.Show();
                    TbMP3ActualPosition.Show();
                    LbRelativeFlowMP3.Hide();
                    TbMP3RelativeFlow.Hide();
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
                // Reached for -1 and for indices above 6. It shows everything with the setpoint
                // enabled, so an unexpected index leaves the whole group visible rather than
                // hidden.
                default:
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


        /// <summary>
        /// Turns the checkbox state into one bit of number 19. It passes mask 8 (binary 1000) with
        /// value 8 when checked and 0 when unchecked, so the two calls differ only in the value for
        /// that bit. The MP5 and MP6 checkboxes use masks 16 and 32 on the same number, the next
        /// two bits up, so the three masks never overlap.
        /// </summary>
        private void ChBMP4ActivedeviceMP4_CheckedChanged(object sender, EventArgs e)
        {
            // When allowwrite is false the handler does nothing, so a CheckedChanged raised then,
            // including one caused by code setting Checked, sends no value. The combo box and text
            // box handlers in this file have no such check.
            if (allowwrite)
            {
                if (ChBMP4ActivedeviceMP4.Checked)
                {
                    // Checked: value equals mask, 8 under mask 8.
                    SetMaskValue(8, 8, 19);
                }
                else
                {
                    // Unchecked: value 0 under the same mask 8.
                    SetMaskValue(8, 0, 19);
                }
            }
        }

        /// <summary>
        /// Runs when the box gains focus and copies its current text into lastvalue. That one field
        /// is also assigned by the MP5 and MP6 Enter handlers, so it holds the text of whichever
        /// setpoint box was entered most recently. Focus order means this runs before the same
        /// box's KeyDown and Leave handlers.
        /// </summary>
        private void TbMP4Setpoint_Enter(object sender, EventArgs e)
        {
            lastvalue = TbMP4Setpoint.Text;
        }
        /// <summary>
        /// Only Return triggers a send; other keys are ignored here. e.Handled is not set, so
        /// Return also continues through normal key processing.
        /// </summary>
        private void TbMP4Setpoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The arguments are the control, number 1061, the type name WORD, the bounds 0 and
                // 100, and the factor 0.01; how they are applied is up to SetValueFromControl.
                // Pressing Return and then moving focus away makes the Leave handler issue the
                // same call a second time.
                SetValueFromControl(TbMP4Setpoint, 1061, "WORD", 0, 100, 0.01);
            }
        }

        /// <summary>
        /// Leave fires whenever focus moves away, by Tab, mouse click or otherwise, so an edit is
        /// sent even without Return. It also fires when the text was not changed, and then the same
        /// call is made with the unchanged text.
        /// </summary>
        private void TbMP4Setpoint_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(TbMP4Setpoint, 1061, "WORD", 0, 100, 0.01);
        }

        /// <summary>
        /// Passes the selected index under the full 0xFFFF mask. There is no allowwrite check, so a
        /// selection set from code sends its index too.
        /// </summary>
        private void CbMP4OverrideControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFFFF, CbMP4OverrideControl.SelectedIndex, 1061);
        }

        /// <summary>
        /// Same pattern for the service command list, with number 1062.
        /// </summary>
        private void CbMP4ServiceCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFFFF, CbMP4ServiceCommand.SelectedIndex, 1062);
        }

        /// <summary>
        /// Same pattern for the sensor type list, with number 1066. The list is hidden for actuator
        /// types 0, 4 and 6, but hiding it does not stop this handler if code changes its
        /// selection.
        /// </summary>
        private void CbMP4SensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFFFF, CbMP4SensorType.SelectedIndex, 1066);
        }

        /// <summary>
        /// The same layout table as the MP3 handler, applied to the MP4 controls. The numbers here
        /// step by 20 per group: actuator type 1051, 1071, 1091 for MP3 to MP5, and setpoint 1061,
        /// 1081, 1101 for MP4 to MP6.
        /// </summary>
        private void CbMP4ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sent first and unconditionally, exactly as for MP3; -1 with no selection is passed
            // as it is.
            SetMaskValue(0xFFFF, CbMP4ActuatorType.SelectedIndex, 1071);
            // -1 and indices above 6 fall to default.
            switch (CbMP4ActuatorType.SelectedIndex)
            {
                // Hides every MP4 control; TbMP4Setpoint.Enabled is left as it was, because each
                // other branch sets it anyway.
                case 0:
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
                // Indices 1 to 3 share this layout: everything shown except relative flow,
                // setpoint enabled.
                case 1:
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
                case 2:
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
                case 3:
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
                // Setpoint visible but disabled; sensor type and actual value hidden. Without the
                // Enabled = false below, the box would stay editable, and its Return and Leave
                // handlers would still send values.
                case 4:
                    LbSetPointMP4.Show();
                    TbMP4Setpoint.Show();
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
                // The only numbered case that shows relative flow; it matches default.
                case 5:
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
                // Hides override, sensor type, actual value and relative flow, and keeps the
                // setpoint enabled.
                case 6:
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
                // Shows every MP4 control and enables the setpoint, so an out-of-range index
                // leaves the group fully visible.
                default:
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

        /// <summary>
        /// Bit 4 of number 19: mask 16 with value 16 when checked, 0 when unchecked.
        /// </summary>
        private void ChBMP5ActivedeviceMP5_CheckedChanged(object sender, EventArgs e)
        {
            // Skips the call entirely while allowwrite is false, as the MP4 and MP6 checkboxes do.
            if (allowwrite)
            {
                if (ChBMP5ActivedeviceMP5.Checked)
                {
                    SetMaskValue(16, 16, 19);
                }
                else
                {
                    SetMaskValue(16, 0, 19);
                }
            }
        }

        /// <summary>
        /// Overwrites the shared lastvalue with this box's text when it gains focus, replacing
        /// whatever an MP4 or MP6 box stored before.
        /// </summary>
        private void TbMP5Setpoint_Enter(object sender, EventArgs e)
        {
            lastvalue = TbMP5Setpoint.Text;
        }
        /// <summary>
        /// Return only; other keys do nothing here.
        /// </summary>
        private void TbMP5Setpoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Same call as for MP4 but with number 1081, 20 higher; the other arguments are
                // identical.
                SetValueFromControl(TbMP5Setpoint, 1081, "WORD", 0, 100, 0.01);
            }
        }
        /// <summary>
        /// Sends again when focus leaves, so Return followed by Tab makes two identical calls.
        /// </summary>
        private void TbMP5Setpoint_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(TbMP5Setpoint, 1081, "WORD", 0, 100, 0.01);
        }
        /// <summary>
        /// Full-mask index for number 1081, with no allowwrite check.
        /// </summary>
        private void CbMP5OverrideControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFFFF, CbMP5OverrideControl.SelectedIndex, 1081);
        }

        /// <summary>
        /// Service command index for 1082.
        /// </summary>
        private void CbMP5ServiceCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFFFF, CbMP5ServiceCommand.SelectedIndex, 1082);
        }

        /// <summary>
        /// Sensor type index for 1086.
        /// </summary>
        private void CbMP5SensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetMaskValue(0xFFFF, CbMP5SensorType.SelectedIndex, 1086);
        }

        /// <summary>
        /// MP5 copy of the layout table, with number 1091. The cases match the MP3 and MP4
        /// handlers, so a layout change must be repeated in all three.
        /// </summary>
        private void CbMP5ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is sent before the controls are rearranged, including -1 when nothing is
            // selected.
            SetMaskValue(0xFFFF, CbMP5ActuatorType.SelectedIndex, 1091);
            switch (CbMP5ActuatorType.SelectedIndex)
            {
                // Hides every MP5 control; Enabled of the setpoint box is not touched.
                case 0:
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
                // Indices 1 to 3 show everything but relative flow, with the setpoint enabled.
                case 1:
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
                case 2:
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
                case 3:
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
                // Setpoint shown but disabled; sensor type and actual value hidden.
                case 4:
                    LbSetPointMP5.Show();
                    TbMP5Setpoint.Show();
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
                // Shows everything, including relative flow.
                case 5:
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
                // Hides override, sensor type, actual value and relative flow.
                case 6:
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
                // Fallback for -1 and indices above 6; full layout.
                default:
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

        /// <summary>
        /// Bit 5 of number 19: mask 32 with value 32 or 0. It is the highest of the three masks
        /// these checkboxes use (8, 16, 32).
        /// </summary>
        private void ChBMP6ActivedeviceMP6_CheckedChanged(object sender, EventArgs e)
        {
            // No call while allowwrite is false.
            if (allowwrite)
            {
                if (ChBMP6ActivedeviceMP6.Checked)
                {
                    SetMaskValue(32, 32, 19);
                }
                else
                {
                    SetMaskValue(32, 0, 19);
                }
            }
        }

        /// <summary>
        /// Stores this box's text in the shared lastvalue on focus, replacing the MP4 or MP5 text
        /// stored before.
        /// </summary>
        private void TbMP6Setpoint_Enter(object sender, EventArgs e)
        {
            lastvalue = TbMP6Setpoint.Text;
        }
        /// <summary>
        /// Return is the only key that sends.
        /// </summary>
        private void TbMP6Setpoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Number 1101, again 20 above the MP5 setpoint, with the same WORD type, 0 to 100
                // bounds and 0.01 factor.
                SetValueFromControl(TbMP6Setpoint, 1101, "WORD", 0, 100, 0.01);
            }
        }

        /// <summary>
        /// Sends on every loss of focus, whether or not Return was pressed or the text changed.
        /// </summary>
        private void TbMP6Setpoint_Leave(object sender, EventArgs e)
        {
            SetValueFromControl(TbMP6Setpoint, 1101, "WORD", 0, 100, 0.01);
        }
    }
}
