/*
 * Turns operator input on the panels for measuring points 3 to 6 into device register writes, and
 * keeps each panel's visible fields matched to the chosen actuator type. Combo box handlers pass
 * the selected index to SetMaskValue with a full 16-bit mask. Checkbox handlers pass a single bit
 * of register 19. Setpoint text boxes hand their control to SetValueFromControl when the Enter key
 * is pressed or focus leaves the box. Each point's register numbers are the previous point's plus
 * 20, so 1051, 1071 and 1091 hold the actuator type for points 3, 4 and 5. The handlers share two
 * form fields: allowwrite gates only the checkbox writes, and lastvalue is overwritten by
 * whichever setpoint box gains focus.
 */
using System;
using System.Windows.Forms;
using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.RcWare.SCADA.Runtime.Shared;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0124 : Form
    {
        /// <summary>
        /// Actuator type handler for measuring point 3. It writes the chosen index to register
        /// 1051, then shows only the fields that this actuator type uses.
        /// </summary>
        private void CbMP3ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The register write comes before the layout switch, so the device gets the new type
            // even though every later step only changes the form. The 65535 mask covers all 16
            // bits, so the index replaces the whole register value. If nothing is selected,
            // SelectedIndex is -1.
            SetMaskValue(65535L, (long)this.CbMP3ActuatorType.SelectedIndex, 1051);
            // Every branch of the switch sets all 25 point-3 controls, so the resulting layout
            // depends only on this index and not on the one before it. The one exception is the
            // setpoint box's Enabled flag, which case 0 leaves alone. A control added to this
            // panel must be added to every branch, or it keeps whatever visibility the previous
            // selection gave it.
            int selectedIndex = this.CbMP3ActuatorType.SelectedIndex;
            // Layout per index: 0 hides everything. 1 to 3 show all fields except relative flow. 4
            // shows the setpoint as read-only and hides sensor type and actual value. 5 adds
            // relative flow. 6 hides override control, sensor type and actual value. Any other
            // index, including -1, shows every field.
            switch (selectedIndex)
            {
            // Index 0 hides every field, labels included. The switch never clears the Enabled
            // state of the setpoint box, so that box keeps whatever state an earlier selection
            // left.
            case 0:
                // Hide does not change a combo's SelectedIndex and raises no SelectedIndexChanged,
                // so hiding the point's combos sends nothing to the device. Each combo keeps its
                // last selection and shows it again when a later type makes it visible. The user
                // can't focus the hidden setpoint box either.
                this.LbSetPointMP3.Hide();
                this.TbMP3Setpoint.Hide();
                this.LbSetPointPercentMP3.Hide();
                this.LbActualPositionMP3.Hide();
                this.TbMP3ActualPosition.Hide();
                this.LbRelativeFlowMP3.Hide();
                this.TbMP3RelativeFlow.Hide();
                this.LbOverrideControlMP3.Hide();
                this.CbMP3OverrideControl.Hide();
                this.LbServiceCommandMP3.Hide();
                this.CbMP3ServiceCommand.Hide();
                this.LbSensorTypeMP3.Hide();
                this.CbMP3SensorType.Hide();
                this.LbActualValueMP3.Hide();
                this.TbMP3OActualValue.Hide();
                this.LbMinVminMP3.Hide();
                this.LbMaxVmaxMP3.Hide();
                this.CbMP3SetpointMinVmin.Hide();
                this.CbMP3SetpointMaxVmax.Hide();
                this.LbAbsoluteFlowMP3.Hide();
                this.LbNominalFlowMP3.Hide();
                this.TbAbsoluteflowMP3.Hide();
                this.TbNominalflowMP3.Hide();
                this.LbTimeMonitorMP3.Hide();
                this.TbTimeMonitoringMP3.Hide();
                break;
            // Cases 1, 2 and 3 set the same layout. Keep them matching if one of them changes.
            case 1:
                // Type 1 shows 23 of the 25 controls, and only the relative flow label and box
                // stay hidden.
                this.LbSetPointMP3.Show();
                this.TbMP3Setpoint.Show();
                // Enabled is set again in every visible case, because case 4 turns it off and the
                // state persists until another case resets it.
                this.TbMP3Setpoint.Enabled = true;
                this.LbSetPointPercentMP3.Show();
                this.LbActualPositionMP3.Show();
                this.TbMP3ActualPosition.Show();
                // Relative flow is hidden here even though type 1 never shows it, because the
                // previous selection may have been type 5 or the default branch, and both leave it
                // visible. Calling Show or Hide on a control already in that state leaves it as it
                // is.
                this.LbRelativeFlowMP3.Hide();
                this.TbMP3RelativeFlow.Hide();
                this.LbOverrideControlMP3.Show();
                this.CbMP3OverrideControl.Show();
                this.LbServiceCommandMP3.Show();
                this.CbMP3ServiceCommand.Show();
                this.LbSensorTypeMP3.Show();
                this.CbMP3SensorType.Show();
                this.LbActualValueMP3.Show();
                this.TbMP3OActualValue.Show();
                // The two range labels are toggled before their two combo boxes, and every branch
                // treats the four as one group: all shown, or all hidden in case 0. Handling them
                // separately in one branch would leave a label without its box.
                this.LbMinVminMP3.Show();
                this.LbMaxVmaxMP3.Show();
                this.CbMP3SetpointMinVmin.Show();
                this.CbMP3SetpointMaxVmax.Show();
                this.LbAbsoluteFlowMP3.Show();
                this.LbNominalFlowMP3.Show();
                this.TbAbsoluteflowMP3.Show();
                this.TbNominalflowMP3.Show();
                this.LbTimeMonitorMP3.Show();
                this.TbTimeMonitoringMP3.Show();
                break;
            case 2:
                this.LbSetPointMP3.Show();
                this.TbMP3Setpoint.Show();
                this.TbMP3Setpoint.Enabled = true;
                this.LbSetPointPercentMP3.Show();
                this.LbActualPositionMP3.Show();
                this.TbMP3ActualPosition.Show();
                this.LbRelativeFlowMP3.Hide();
                this.TbMP3RelativeFlow.Hide();
                this.LbOverrideControlMP3.Show();
                this.CbMP3OverrideControl.Show();
                this.LbServiceCommandMP3.Show();
                this.CbMP3ServiceCommand.Show();
                this.LbSensorTypeMP3.Show();
                this.CbMP3SensorType.Show();
                this.LbActualValueMP3.Show();
                this.TbMP3OActualValue.Show();
                this.LbMinVminMP3.Show();
                this.LbMaxVmaxMP3.Show();
                this.CbMP3SetpointMinVmin.Show();
                this.CbMP3SetpointMaxVmax.Show();
                this.LbAbsoluteFlowMP3.Show();
                this.LbNominalFlowMP3.Show();
                this.TbAbsoluteflowMP3.Show();
                this.TbNominalflowMP3.Show();
                this.LbTimeMonitorMP3.Show();
                this.TbTimeMonitoringMP3.Show();
                break;
            case 3:
                this.LbSetPointMP3.Show();
                this.TbMP3Setpoint.Show();
                this.TbMP3Setpoint.Enabled = true;
                this.LbSetPointPercentMP3.Show();
                this.LbActualPositionMP3.Show();
                this.TbMP3ActualPosition.Show();
                this.LbRelativeFlowMP3.Hide();
                this.TbMP3RelativeFlow.Hide();
                this.LbOverrideControlMP3.Show();
                this.CbMP3OverrideControl.Show();
                this.LbServiceCommandMP3.Show();
                this.CbMP3ServiceCommand.Show();
                this.LbSensorTypeMP3.Show();
                this.CbMP3SensorType.Show();
                this.LbActualValueMP3.Show();
                this.TbMP3OActualValue.Show();
                this.LbMinVminMP3.Show();
                this.LbMaxVmaxMP3.Show();
                this.CbMP3SetpointMinVmin.Show();
                this.CbMP3SetpointMaxVmax.Show();
                this.LbAbsoluteFlowMP3.Show();
                this.LbNominalFlowMP3.Show();
                this.TbAbsoluteflowMP3.Show();
                this.TbNominalflowMP3.Show();
                this.LbTimeMonitorMP3.Show();
                this.TbTimeMonitoringMP3.Show();
                break;
            // Type 4 keeps the setpoint visible but turns editing off, so its value can be read
            // but not typed in.
            case 4:
                this.LbSetPointMP3.Show();
                this.TbMP3Setpoint.Show();
                this.TbMP3Setpoint.Enabled = false;
                this.LbSetPointPercentMP3.Show();
                this.LbActualPositionMP3.Show();
                this.TbMP3ActualPosition.Show();
                this.LbRelativeFlowMP3.Hide();
                this.TbMP3RelativeFlow.Hide();
                this.LbOverrideControlMP3.Show();
                this.CbMP3OverrideControl.Show();
                this.LbServiceCommandMP3.Show();
                this.CbMP3ServiceCommand.Show();
                // Type 4 hides the sensor type and actual value pairs, the same two pairs that
                // type 6 hides. With relative flow also hidden, 19 of the 25 controls stay visible
                // for this type.
                this.LbSensorTypeMP3.Hide();
                this.CbMP3SensorType.Hide();
                this.LbActualValueMP3.Hide();
                this.TbMP3OActualValue.Hide();
                this.LbMinVminMP3.Show();
                this.LbMaxVmaxMP3.Show();
                this.CbMP3SetpointMinVmin.Show();
                this.CbMP3SetpointMaxVmax.Show();
                this.LbAbsoluteFlowMP3.Show();
                this.LbNominalFlowMP3.Show();
                this.TbAbsoluteflowMP3.Show();
                this.TbNominalflowMP3.Show();
                this.LbTimeMonitorMP3.Show();
                this.TbTimeMonitoringMP3.Show();
                break;
            // Only type 5 and the default branch show the relative flow field.
            case 5:
                // Type 5 is the only numbered type that shows all 25 controls.
                this.LbSetPointMP3.Show();
                this.TbMP3Setpoint.Show();
                this.TbMP3Setpoint.Enabled = true;
                this.LbSetPointPercentMP3.Show();
                this.LbActualPositionMP3.Show();
                this.TbMP3ActualPosition.Show();
                this.LbRelativeFlowMP3.Show();
                this.TbMP3RelativeFlow.Show();
                this.LbOverrideControlMP3.Show();
                this.CbMP3OverrideControl.Show();
                this.LbServiceCommandMP3.Show();
                this.CbMP3ServiceCommand.Show();
                this.LbSensorTypeMP3.Show();
                this.CbMP3SensorType.Show();
                this.LbActualValueMP3.Show();
                this.TbMP3OActualValue.Show();
                this.LbMinVminMP3.Show();
                this.LbMaxVmaxMP3.Show();
                this.CbMP3SetpointMinVmin.Show();
                this.CbMP3SetpointMaxVmax.Show();
                this.LbAbsoluteFlowMP3.Show();
                this.LbNominalFlowMP3.Show();
                this.TbAbsoluteflowMP3.Show();
                this.TbNominalflowMP3.Show();
                this.LbTimeMonitorMP3.Show();
                this.TbTimeMonitoringMP3.Show();
                break;
            // Type 6 is the only type that hides override control but still shows the service
            // command.
            case 6:
                this.LbSetPointMP3.Show();
                this.TbMP3Setpoint.Show();
                this.TbMP3Setpoint.Enabled = true;
                this.LbSetPointPercentMP3.Show();
                this.LbActualPositionMP3.Show();
                this.TbMP3ActualPosition.Show();
                this.LbRelativeFlowMP3.Hide();
                this.TbMP3RelativeFlow.Hide();
                this.LbOverrideControlMP3.Hide();
                this.CbMP3OverrideControl.Hide();
                this.LbServiceCommandMP3.Show();
                this.CbMP3ServiceCommand.Show();
                // With relative flow, override control, sensor type and actual value hidden, type
                // 6 leaves 17 of the 25 controls visible. That is the fewest of any type other
                // than 0, and the setpoint stays editable.
                this.LbSensorTypeMP3.Hide();
                this.CbMP3SensorType.Hide();
                this.LbActualValueMP3.Hide();
                this.TbMP3OActualValue.Hide();
                this.LbMinVminMP3.Show();
                this.LbMaxVmaxMP3.Show();
                this.CbMP3SetpointMinVmin.Show();
                this.CbMP3SetpointMaxVmax.Show();
                this.LbAbsoluteFlowMP3.Show();
                this.LbNominalFlowMP3.Show();
                this.TbAbsoluteflowMP3.Show();
                this.TbNominalflowMP3.Show();
                this.LbTimeMonitorMP3.Show();
                this.TbTimeMonitoringMP3.Show();
                break;
            // The default branch also handles index -1 (no selection) and any index above 6, and
            // shows every field.
            default:
                this.LbSetPointMP3.Show();
                this.TbMP3Setpoint.Show();
                // Enabled is forced back on here as well, so going from type 4 to an unknown index
                // or to no selection does not leave the setpoint box locked.
                this.TbMP3Setpoint.Enabled = true;
                this.LbSetPointPercentMP3.Show();
                this.LbActualPositionMP3.Show();
                this.TbMP3ActualPosition.Show();
                this.LbRelativeFlowMP3.Show();
                this.TbMP3RelativeFlow.Show();
                this.LbOverrideControlMP3.Show();
                this.CbMP3OverrideControl.Show();
                this.LbServiceCommandMP3.Show();
                this.CbMP3ServiceCommand.Show();
                this.LbSensorTypeMP3.Show();
                this.CbMP3SensorType.Show();
                this.LbActualValueMP3.Show();
                this.TbMP3OActualValue.Show();
                this.LbMinVminMP3.Show();
                this.LbMaxVmaxMP3.Show();
                this.CbMP3SetpointMinVmin.Show();
                this.CbMP3SetpointMaxVmax.Show();
                this.LbAbsoluteFlowMP3.Show();
                this.LbNominalFlowMP3.Show();
                this.TbAbsoluteflowMP3.Show();
                this.TbNominalflowMP3.Show();
                this.LbTimeMonitorMP3.Show();
                this.TbTimeMonitoringMP3.Show();
                break;
            }
        }

        /// <summary>
        /// Active-device flag for measuring point 4. It is bit 3 (value 8) of register 19. The mask
        /// limits the write to that bit, so the flags of the other points in the same register stay
        /// as they are.
        /// </summary>
        private void ChBMP4ActivedeviceMP4_CheckedChanged(object sender, EventArgs e)
        {
            // While allowwrite is false, a change to the box writes nothing to the register, for
            // example when the box is set from code rather than by the user.
            if (this.allowwrite)
            {
                // CheckedChanged is raised after the state has changed, so Checked here already
                // holds the new state.
                if (this.ChBMP4ActivedeviceMP4.Checked)
                {
                    // Both calls pass the same mask, 8, and differ only in the value: 8 when
                    // checked and 0 when unchecked. Points 5 and 6 use 16 and 32 the same way.
                    // Because each point uses its own bit, the three checkboxes can share register
                    // 19.
                    SetMaskValue(8L, 8L, 19);
                }
                else
                {
                    // Unchecking passes 0 under mask 8, which addresses bit 3 only. This handler
                    // does not read register 19 first.
                    SetMaskValue(8L, 0L, 19);
                }
            }
        }

        /// <summary>
        /// Stores the text as it was on entry. The lastvalue field is shared by all setpoint boxes,
        /// so it only holds the value of the box entered most recently.
        /// </summary>
        private void TbMP4Setpoint_Enter(object sender, EventArgs e)
        {
            // The Text string is taken when the box gains focus, and text typed later doesn't
            // reach lastvalue. So lastvalue holds the box's text from before editing, until
            // another setpoint box is entered.
            this.lastvalue = this.TbMP4Setpoint.Text;
        }

        /// <summary>
        /// Enter writes the value straight away. Leaving the box writes it again, so pressing Enter
        /// and then tabbing away sends the value twice.
        /// </summary>
        private void TbMP4Setpoint_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Return and Keys.Enter are the same enum value, so this matches the Enter key on
            // both the main keyboard and the numeric keypad. Other keys only edit the text and
            // cause no write. This handler does not set e.Handled, so the key press goes on to
            // normal processing after the write.
            if (e.KeyCode == Keys.Return)
            {
                // Setpoint for point 4 is written to register 1061 as a WORD. The range 0 to 100
                // and the factor 0.01 must match the ones in the Leave handler, so that both paths
                // write the same value.
                SetValueFromControl(this.TbMP4Setpoint, 1061, "WORD", 0, 100, 0.01);
            }
        }

        /// <summary>
        /// Leaving the box writes the value even if it was not edited, so focusing and leaving also
        /// produces a write.
        /// </summary>
        private void TbMP4Setpoint_Leave(object sender, EventArgs e)
        {
            // The user can't focus this box while actuator type 0 hides it or type 4 disables it.
            // In those states neither this handler nor the KeyDown one runs from user input.
            SetValueFromControl(this.TbMP4Setpoint, 1061, "WORD", 0, 100, 0.01);
        }

        /// <summary>
        /// Like the other combo handlers in this file, this one has no allowwrite check.
        /// SelectedIndexChanged also fires when SelectedIndex is set from code, so setting the
        /// combo from code writes register 1061 as well.
        /// </summary>
        private void CbMP4OverrideControl_SelectedIndexChanged(object sender, EventArgs e)
        {
                // Override control for point 4 is written to register 1061, the same register the
                // setpoint handlers for point 4 use. The full 16-bit mask replaces that register's
                // whole value with the selected index.
                SetMaskValue(65535L, (long)this.CbMP4OverrideControl.SelectedIndex, 1061);
        }

        /// <summary>
        /// Service command for point 4 is written to register 1062, one register after the setpoint
        /// register.
        /// </summary>
        private void CbMP4ServiceCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
                // A cleared selection gives SelectedIndex -1, which is cast to long and passed to
                // SetMaskValue as -1L. None of the combo handlers here checks for it before
                // writing.
                SetMaskValue(65535L, (long)this.CbMP4ServiceCommand.SelectedIndex, 1062);
        }

        /// <summary>
        /// Sensor type for point 4 is written to register 1066, five registers after the setpoint
        /// register.
        /// </summary>
        private void CbMP4SensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
                // While actuator type 0, 4 or 6 hides this combo, the user can't change it, so
                // this combo writes nothing to register 1066 during those types.
                SetMaskValue(65535L, (long)this.CbMP4SensorType.SelectedIndex, 1066);
        }

        /// <summary>
        /// Actuator type for point 4 is written to register 1071, 20 registers after point 3's
        /// 1051. Each measuring point's register block is 20 registers further on (1051, 1071, 1091
        /// for the actuator type).
        /// </summary>
        private void CbMP4ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
                // The Hide and Show calls in the switch below don't change any combo's selection,
                // so they trigger none of the other SelectedIndexChanged handlers. This handler
                // makes one SetMaskValue call each time it runs.
                SetMaskValue(65535L, (long)this.CbMP4ActuatorType.SelectedIndex, 1071);
                // The switch reads SelectedIndex again instead of reusing the value already
                // written. Both reads see the index the combo holds during this event.
                int selectedIndex = this.CbMP4ActuatorType.SelectedIndex;
                // Same layout table as for point 3. A change to one point's table has to be
                // repeated for the others to keep them matching.
                switch (selectedIndex)
                {
                    // Trace the sequence 4, then 0, then 1. Case 4 sets the setpoint box's Enabled
                    // to false, case 0 hides the box without touching Enabled, and case 1 shows it
                    // and sets Enabled back to true. Without the assignment in case 1, the box
                    // would reappear locked.
                    case 0:
                        this.LbSetPointMP4.Hide();
                        this.TbMP4Setpoint.Hide();
                        this.LbSetPointPercentMP4.Hide();
                        this.LbActualPositionMP4.Hide();
                        this.TbMP4ActualPosition.Hide();
                        this.LbRelativeFlowMP4.Hide();
                        this.TbMP4RelativeFlow.Hide();
                        this.LbOverrideControlMP4.Hide();
                        this.CbMP4OverrideControl.Hide();
                        this.LbServiceCommandMP4.Hide();
                        this.CbMP4ServiceCommand.Hide();
                        this.LbSensorTypeMP4.Hide();
                        this.CbMP4SensorType.Hide();
                        this.LbActualValueMP4.Hide();
                        this.TbMP4OActualValue.Hide();
                        this.LbMinVminMP4.Hide();
                        this.LbMaxVmaxMP4.Hide();
                        this.CbMP4SetpointMinVmin.Hide();
                        this.CbMP4SetpointMaxVmax.Hide();
                        this.LbAbsoluteFlowMP4.Hide();
                        this.LbNominalFlowMP4.Hide();
                        this.TbAbsoluteflowMP4.Hide();
                        this.TbNominalflowMP4.Hide();
                        this.LbTimeMonitorMP4.Hide();
                        this.TbTimeMonitoringMP4.Hide();
                        break;
                    case 1:
                        this.LbSetPointMP4.Show();
                        this.TbMP4Setpoint.Show();
                        this.TbMP4Setpoint.Enabled = true;
                        this.LbSetPointPercentMP4.Show();
                        this.LbActualPositionMP4.Show();
                        this.TbMP4ActualPosition.Show();
                        this.LbRelativeFlowMP4.Hide();
                        this.TbMP4RelativeFlow.Hide();
                        this.LbOverrideControlMP4.Show();
                        this.CbMP4OverrideControl.Show();
                        this.LbServiceCommandMP4.Show();
                        this.CbMP4ServiceCommand.Show();
                        this.LbSensorTypeMP4.Show();
                        this.CbMP4SensorType.Show();
                        this.LbActualValueMP4.Show();
                        this.TbMP4OActualValue.Show();
                        this.LbMinVminMP4.Show();
                        this.LbMaxVmaxMP4.Show();
                        this.CbMP4SetpointMinVmin.Show();
                        this.CbMP4SetpointMaxVmax.Show();
                        this.LbAbsoluteFlowMP4.Show();
                        this.LbNominalFlowMP4.Show();
                        this.TbAbsoluteflowMP4.Show();
                        this.TbNominalflowMP4.Show();
                        this.LbTimeMonitorMP4.Show();
                        this.TbTimeMonitoringMP4.Show();
                        break;
                    // Case 2 matches case 1 control for control, so types 1 and 2 can't be told
                    // apart on screen. Only the index written to register 1071 differs.
                    case 2:
                        this.LbSetPointMP4.Show();
                        this.TbMP4Setpoint.Show();
                        this.TbMP4Setpoint.Enabled = true;
                        this.LbSetPointPercentMP4.Show();
                        this.LbActualPositionMP4.Show();
                        this.TbMP4ActualPosition.Show();
                        this.LbRelativeFlowMP4.Hide();
                        this.TbMP4RelativeFlow.Hide();
                        this.LbOverrideControlMP4.Show();
                        this.CbMP4OverrideControl.Show();
                        this.LbServiceCommandMP4.Show();
                        this.CbMP4ServiceCommand.Show();
                        this.LbSensorTypeMP4.Show();
                        this.CbMP4SensorType.Show();
                        this.LbActualValueMP4.Show();
                        this.TbMP4OActualValue.Show();
                        this.LbMinVminMP4.Show();
                        this.LbMaxVmaxMP4.Show();
                        this.CbMP4SetpointMinVmin.Show();
                        this.CbMP4SetpointMaxVmax.Show();
                        this.LbAbsoluteFlowMP4.Show();
                        this.LbNominalFlowMP4.Show();
                        this.TbAbsoluteflowMP4.Show();
                        this.TbNominalflowMP4.Show();
                        this.LbTimeMonitorMP4.Show();
                        this.TbTimeMonitoringMP4.Show();
                        break;
                    // Case 3 also matches case 1, so the three indices differ only in the value
                    // sent to register 1071.
                    case 3:
                        this.LbSetPointMP4.Show();
                        this.TbMP4Setpoint.Show();
                        this.TbMP4Setpoint.Enabled = true;
                        this.LbSetPointPercentMP4.Show();
                        this.LbActualPositionMP4.Show();
                        this.TbMP4ActualPosition.Show();
                        this.LbRelativeFlowMP4.Hide();
                        this.TbMP4RelativeFlow.Hide();
                        this.LbOverrideControlMP4.Show();
                        this.CbMP4OverrideControl.Show();
                        this.LbServiceCommandMP4.Show();
                        this.CbMP4ServiceCommand.Show();
                        this.LbSensorTypeMP4.Show();
                        this.CbMP4SensorType.Show();
                        this.LbActualValueMP4.Show();
                        this.TbMP4OActualValue.Show();
                        this.LbMinVminMP4.Show();
                        this.LbMaxVmaxMP4.Show();
                        this.CbMP4SetpointMinVmin.Show();
                        this.CbMP4SetpointMaxVmax.Show();
                        this.LbAbsoluteFlowMP4.Show();
                        this.LbNominalFlowMP4.Show();
                        this.TbAbsoluteflowMP4.Show();
                        this.TbNominalflowMP4.Show();
                        this.LbTimeMonitorMP4.Show();
                        this.TbTimeMonitoringMP4.Show();
                        break;
                    // Type 4 differs from types 1 to 3 in two ways: the setpoint box is locked,
                    // and the sensor type and actual value pairs are hidden. Everything else
                    // matches case 3.
                    case 4:
                        this.LbSetPointMP4.Show();
                        this.TbMP4Setpoint.Show();
                        // Read-only setpoint for type 4, as for point 3.
                        this.TbMP4Setpoint.Enabled = false;
                        this.LbSetPointPercentMP4.Show();
                        this.LbActualPositionMP4.Show();
                        this.TbMP4ActualPosition.Show();
                        this.LbRelativeFlowMP4.Hide();
                        this.TbMP4RelativeFlow.Hide();
                        this.LbOverrideControlMP4.Show();
                        this.CbMP4OverrideControl.Show();
                        this.LbServiceCommandMP4.Show();
                        this.CbMP4ServiceCommand.Show();
                        this.LbSensorTypeMP4.Hide();
                        this.CbMP4SensorType.Hide();
                        this.LbActualValueMP4.Hide();
                        this.TbMP4OActualValue.Hide();
                        this.LbMinVminMP4.Show();
                        this.LbMaxVmaxMP4.Show();
                        this.CbMP4SetpointMinVmin.Show();
                        this.CbMP4SetpointMaxVmax.Show();
                        this.LbAbsoluteFlowMP4.Show();
                        this.LbNominalFlowMP4.Show();
                        this.TbAbsoluteflowMP4.Show();
                        this.TbNominalflowMP4.Show();
                        this.LbTimeMonitorMP4.Show();
                        this.TbTimeMonitoringMP4.Show();
                        break;
                    // Type 5 gives the same screen as the default branch: all 25 controls visible
                    // and the setpoint editable. Index -1 or an index above 6 therefore looks like
                    // type 5 on screen, although a different index has been written to register
                    // 1071.
                    case 5:
                        this.LbSetPointMP4.Show();
                        this.TbMP4Setpoint.Show();
                        this.TbMP4Setpoint.Enabled = true;
                        this.LbSetPointPercentMP4.Show();
                        this.LbActualPositionMP4.Show();
                        this.TbMP4ActualPosition.Show();
                        this.LbRelativeFlowMP4.Show();
                        this.TbMP4RelativeFlow.Show();
                        this.LbOverrideControlMP4.Show();
                        this.CbMP4OverrideControl.Show();
                        this.LbServiceCommandMP4.Show();
                        this.CbMP4ServiceCommand.Show();
                        this.LbSensorTypeMP4.Show();
                        this.CbMP4SensorType.Show();
                        this.LbActualValueMP4.Show();
                        this.TbMP4OActualValue.Show();
                        this.LbMinVminMP4.Show();
                        this.LbMaxVmaxMP4.Show();
                        this.CbMP4SetpointMinVmin.Show();
                        this.CbMP4SetpointMaxVmax.Show();
                        this.LbAbsoluteFlowMP4.Show();
                        this.LbNominalFlowMP4.Show();
                        this.TbAbsoluteflowMP4.Show();
                        this.TbNominalflowMP4.Show();
                        this.LbTimeMonitorMP4.Show();
                        this.TbTimeMonitoringMP4.Show();
                        break;
                    case 6:
                        this.LbSetPointMP4.Show();
                        this.TbMP4Setpoint.Show();
                        this.TbMP4Setpoint.Enabled = true;
                        this.LbSetPointPercentMP4.Show();
                        this.LbActualPositionMP4.Show();
                        this.TbMP4ActualPosition.Show();
                        this.LbRelativeFlowMP4.Hide();
                        this.TbMP4RelativeFlow.Hide();
                        // Type 6 hides override control for point 4, as for point 3.
                        this.LbOverrideControlMP4.Hide();
                        // While hidden, the override combo keeps its selection and writes nothing.
                        // The setpoint box can still write register 1061, because it stays visible
                        // and editable for type 6.
                        this.CbMP4OverrideControl.Hide();
                        this.LbServiceCommandMP4.Show();
                        this.CbMP4ServiceCommand.Show();
                        this.LbSensorTypeMP4.Hide();
                        this.CbMP4SensorType.Hide();
                        this.LbActualValueMP4.Hide();
                        this.TbMP4OActualValue.Hide();
                        this.LbMinVminMP4.Show();
                        this.LbMaxVmaxMP4.Show();
                        this.CbMP4SetpointMinVmin.Show();
                        this.CbMP4SetpointMaxVmax.Show();
                        this.LbAbsoluteFlowMP4.Show();
                        this.LbNominalFlowMP4.Show();
                        this.TbAbsoluteflowMP4.Show();
                        this.TbNominalflowMP4.Show();
                        this.LbTimeMonitorMP4.Show();
                        this.TbTimeMonitoringMP4.Show();
                        break;
                    // SelectedIndex becomes -1 when code clears the selection. That -1 reaches
                    // this branch after it has already been passed to SetMaskValue for register
                    // 1071.
                    default:
                        this.LbSetPointMP4.Show();
                        this.TbMP4Setpoint.Show();
                        this.TbMP4Setpoint.Enabled = true;
                        this.LbSetPointPercentMP4.Show();
                        this.LbActualPositionMP4.Show();
                        this.TbMP4ActualPosition.Show();
                        this.LbRelativeFlowMP4.Show();
                        this.TbMP4RelativeFlow.Show();
                        this.LbOverrideControlMP4.Show();
                        this.CbMP4OverrideControl.Show();
                        this.LbServiceCommandMP4.Show();
                        this.CbMP4ServiceCommand.Show();
                        this.LbSensorTypeMP4.Show();
                        this.CbMP4SensorType.Show();
                        this.LbActualValueMP4.Show();
                        this.TbMP4OActualValue.Show();
                        this.LbMinVminMP4.Show();
                        this.LbMaxVmaxMP4.Show();
                        this.CbMP4SetpointMinVmin.Show();
                        this.CbMP4SetpointMaxVmax.Show();
                        this.LbAbsoluteFlowMP4.Show();
                        this.LbNominalFlowMP4.Show();
                        this.TbAbsoluteflowMP4.Show();
                        this.TbNominalflowMP4.Show();
                        this.LbTimeMonitorMP4.Show();
                        this.TbTimeMonitoringMP4.Show();
                        break;
                }
        }

        /// <summary>
        /// Active-device flag for point 5 is bit 4 (value 16) of register 19. Each point moves one
        /// bit higher: 8, 16, 32 for points 4, 5, 6.
        /// </summary>
        private void ChBMP5ActivedeviceMP5_CheckedChanged(object sender, EventArgs e)
        {
            // allowwrite gates the only action in this handler, so with allowwrite false the box
            // can change state without any effect on register 19.
            if (this.allowwrite)
            {
                if (this.ChBMP5ActivedeviceMP5.Checked)
                {
                    // Mask 16 is 1 shifted left by 4. The checked path passes 16 as the value and
                    // the unchecked path passes 0, the same pattern point 4 uses with 8.
                    SetMaskValue(16L, 16L, 19);
                }
                else
                {
                    // The unchecked path passes 0 under mask 16, so the flags for points 4 and 6
                    // stay with their own checkboxes.
                    SetMaskValue(16L, 0L, 19);
                }
            }
        }

        /// <summary>
        /// This handler overwrites the shared lastvalue field, which the other setpoint boxes also
        /// use.
        /// </summary>
        private void TbMP5Setpoint_Enter(object sender, EventArgs e)
        {
            // The stored text comes from the point-5 box only. Entering the point-6 box afterwards
            // replaces it.
            this.lastvalue = this.TbMP5Setpoint.Text;
        }

        private void TbMP5Setpoint_KeyDown(object sender, KeyEventArgs e)
        {
            // The Enter key is checked before any write, so other keys only change the text until
            // Enter is pressed or focus leaves the box.
            if (e.KeyCode == Keys.Return)
            {
                // Setpoint for point 5 is register 1081, which is 1061 plus 20. It uses the same
                // range and factor as the other points.
                SetValueFromControl(this.TbMP5Setpoint, 1081, "WORD", 0, 100, 0.01);
            }
        }

        private void TbMP5Setpoint_Leave(object sender, EventArgs e)
        {
            // Both this handler and the point-5 override combo write register 1081, so whichever
            // handler runs later is the last to write it.
            SetValueFromControl(this.TbMP5Setpoint, 1081, "WORD", 0, 100, 0.01);
        }

        /// <summary>
        /// Same pattern as point 4's override handler: there is no allowwrite check, so a selection
        /// set from code also writes register 1081.
        /// </summary>
        private void CbMP5OverrideControl_SelectedIndexChanged(object sender, EventArgs e)
        {
                // Override control for point 5 is written to register 1081, the same register as
                // its setpoint. This is the same pattern as point 4.
                SetMaskValue(65535L, (long)this.CbMP5OverrideControl.SelectedIndex, 1081);
        }

        private void CbMP5ServiceCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
                // Service command for point 5 is register 1082, which is 1062 plus 20.
                SetMaskValue(65535L, (long)this.CbMP5ServiceCommand.SelectedIndex, 1082);
        }

        /// <summary>
        /// Like point 4's sensor type combo, the user can't change this one while actuator type 0,
        /// 4 or 6 hides it.
        /// </summary>
        private void CbMP5SensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
                // Sensor type for point 5 is register 1086, which is 1066 plus 20.
                SetMaskValue(65535L, (long)this.CbMP5SensorType.SelectedIndex, 1086);
        }

        /// <summary>
        /// Uses the same write-then-layout steps and the same 25-control table as points 3 and 4,
        /// applied to the point-5 controls and register 1091.
        /// </summary>
        private void CbMP5ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
                // Actuator type for point 5 is register 1091, which is 1071 plus 20. It is written
                // before the layout switch, as for the other points.
                SetMaskValue(65535L, (long)this.CbMP5ActuatorType.SelectedIndex, 1091);
                int selectedIndex = this.CbMP5ActuatorType.SelectedIndex;
                switch (selectedIndex)
                {
                    // Type 0 hides all 25 point-5 controls and leaves the setpoint box's Enabled
                    // flag as the previous type set it.
                    case 0:
                        this.LbSetPointMP5.Hide();
                        this.TbMP5Setpoint.Hide();
                        this.LbSetPointPercentMP5.Hide();
                        this.LbActualPositionMP5.Hide();
                        this.TbMP5ActualPosition.Hide();
                        this.LbRelativeFlowMP5.Hide();
                        this.TbMP5RelativeFlow.Hide();
                        this.LbOverrideControlMP5.Hide();
                        this.CbMP5OverrideControl.Hide();
                        this.LbServiceCommandMP5.Hide();
                        this.CbMP5ServiceCommand.Hide();
                        this.LbSensorTypeMP5.Hide();
                        this.CbMP5SensorType.Hide();
                        this.LbActualValueMP5.Hide();
                        this.TbMP5OActualValue.Hide();
                        this.LbMinVminMP5.Hide();
                        this.LbMaxVmaxMP5.Hide();
                        this.CbMP5SetpointMinVmin.Hide();
                        this.CbMP5SetpointMaxVmax.Hide();
                        this.LbAbsoluteFlowMP5.Hide();
                        this.LbNominalFlowMP5.Hide();
                        this.TbAbsoluteflowMP5.Hide();
                        this.TbNominalflowMP5.Hide();
                        this.LbTimeMonitorMP5.Hide();
                        this.TbTimeMonitoringMP5.Hide();
                        break;
                    // Cases 1 to 3 re-enable the setpoint box, which undoes a lock left by an
                    // earlier type 4 selection.
                    case 1:
                        this.LbSetPointMP5.Show();
                        this.TbMP5Setpoint.Show();
                        this.TbMP5Setpoint.Enabled = true;
                        this.LbSetPointPercentMP5.Show();
                        this.LbActualPositionMP5.Show();
                        this.TbMP5ActualPosition.Show();
                        this.LbRelativeFlowMP5.Hide();
                        this.TbMP5RelativeFlow.Hide();
                        this.LbOverrideControlMP5.Show();
                        this.CbMP5OverrideControl.Show();
                        this.LbServiceCommandMP5.Show();
                        this.CbMP5ServiceCommand.Show();
                        this.LbSensorTypeMP5.Show();
                        this.CbMP5SensorType.Show();
                        this.LbActualValueMP5.Show();
                        this.TbMP5OActualValue.Show();
                        this.LbMinVminMP5.Show();
                        this.LbMaxVmaxMP5.Show();
                        this.CbMP5SetpointMinVmin.Show();
                        this.CbMP5SetpointMaxVmax.Show();
                        this.LbAbsoluteFlowMP5.Show();
                        this.LbNominalFlowMP5.Show();
                        this.TbAbsoluteflowMP5.Show();
                        this.TbNominalflowMP5.Show();
                        this.LbTimeMonitorMP5.Show();
                        this.TbTimeMonitoringMP5.Show();
                        break;
                    // Case 2 matches case 1 here too, so types 1 and 2 differ only in the index
                    // written to register 1091.
                    case 2:
                        this.LbSetPointMP5.Show();
                        this.TbMP5Setpoint.Show();
                        this.TbMP5Setpoint.Enabled = true;
                        this.LbSetPointPercentMP5.Show();
                        this.LbActualPositionMP5.Show();
                        this.TbMP5ActualPosition.Show();
                        this.LbRelativeFlowMP5.Hide();
                        this.TbMP5RelativeFlow.Hide();
                        this.LbOverrideControlMP5.Show();
                        this.CbMP5OverrideControl.Show();
                        this.LbServiceCommandMP5.Show();
                        this.CbMP5ServiceCommand.Show();
                        this.LbSensorTypeMP5.Show();
                        this.CbMP5SensorType.Show();
                        this.LbActualValueMP5.Show();
                        this.TbMP5OActualValue.Show();
                        this.LbMinVminMP5.Show();
                        this.LbMaxVmaxMP5.Show();
                        this.CbMP5SetpointMinVmin.Show();
                        this.CbMP5SetpointMaxVmax.Show();
                        this.LbAbsoluteFlowMP5.Show();
                        this.LbNominalFlowMP5.Show();
                        this.TbAbsoluteflowMP5.Show();
                        this.TbNominalflowMP5.Show();
                        this.LbTimeMonitorMP5.Show();
                        this.TbTimeMonitoringMP5.Show();
                        break;
                    case 3:
                        this.LbSetPointMP5.Show();
                        this.TbMP5Setpoint.Show();
                        this.TbMP5Setpoint.Enabled = true;
                        this.LbSetPointPercentMP5.Show();
                        this.LbActualPositionMP5.Show();
                        this.TbMP5ActualPosition.Show();
                        this.LbRelativeFlowMP5.Hide();
                        this.TbMP5RelativeFlow.Hide();
                        this.LbOverrideControlMP5.Show();
                        this.CbMP5OverrideControl.Show();
                        this.LbServiceCommandMP5.Show();
                        this.CbMP5ServiceCommand.Show();
                        this.LbSensorTypeMP5.Show();
                        this.CbMP5SensorType.Show();
                        this.LbActualValueMP5.Show();
                        this.TbMP5OActualValue.Show();
                        this.LbMinVminMP5.Show();
                        this.LbMaxVmaxMP5.Show();
                        this.CbMP5SetpointMinVmin.Show();
                        this.CbMP5SetpointMaxVmax.Show();
                        this.LbAbsoluteFlowMP5.Show();
                        this.LbNominalFlowMP5.Show();
                        this.TbAbsoluteflowMP5.Show();
                        this.TbNominalflowMP5.Show();
                        this.LbTimeMonitorMP5.Show();
                        this.TbTimeMonitoringMP5.Show();
                        break;
                    case 4:
                        this.LbSetPointMP5.Show();
                        this.TbMP5Setpoint.Show();
                        // A disabled box can't take focus, so the point-5 setpoint handlers don't
                        // run from user input while type 4 is selected. This box sends no setpoint
                        // writes to register 1081 until another type re-enables it.
                        this.TbMP5Setpoint.Enabled = false;
                        this.LbSetPointPercentMP5.Show();
                        this.LbActualPositionMP5.Show();
                        this.TbMP5ActualPosition.Show();
                        this.LbRelativeFlowMP5.Hide();
                        this.TbMP5RelativeFlow.Hide();
                        this.LbOverrideControlMP5.Show();
                        this.CbMP5OverrideControl.Show();
                        this.LbServiceCommandMP5.Show();
                        this.CbMP5ServiceCommand.Show();
                        this.LbSensorTypeMP5.Hide();
                        this.CbMP5SensorType.Hide();
                        this.LbActualValueMP5.Hide();
                        this.TbMP5OActualValue.Hide();
                        this.LbMinVminMP5.Show();
                        this.LbMaxVmaxMP5.Show();
                        this.CbMP5SetpointMinVmin.Show();
                        this.CbMP5SetpointMaxVmax.Show();
                        this.LbAbsoluteFlowMP5.Show();
                        this.LbNominalFlowMP5.Show();
                        this.TbAbsoluteflowMP5.Show();
                        this.TbNominalflowMP5.Show();
                        this.LbTimeMonitorMP5.Show();
                        this.TbTimeMonitoringMP5.Show();
                        break;
                    // Type 5 shows all 25 point-5 controls, the same as the default branch.
                    case 5:
                        this.LbSetPointMP5.Show();
                        this.TbMP5Setpoint.Show();
                        this.TbMP5Setpoint.Enabled = true;
                        this.LbSetPointPercentMP5.Show();
                        this.LbActualPositionMP5.Show();
                        this.TbMP5ActualPosition.Show();
                        // Relative flow appears here and in the default branch only. Every other
                        // branch hides the label and box, so changing away from type 5 to any
                        // other numbered type hides them again.
                        this.LbRelativeFlowMP5.Show();
                        this.TbMP5RelativeFlow.Show();
                        this.LbOverrideControlMP5.Show();
                        this.CbMP5OverrideControl.Show();
                        this.LbServiceCommandMP5.Show();
                        this.CbMP5ServiceCommand.Show();
                        this.LbSensorTypeMP5.Show();
                        this.CbMP5SensorType.Show();
                        this.LbActualValueMP5.Show();
                        this.TbMP5OActualValue.Show();
                        this.LbMinVminMP5.Show();
                        this.LbMaxVmaxMP5.Show();
                        this.CbMP5SetpointMinVmin.Show();
                        this.CbMP5SetpointMaxVmax.Show();
                        this.LbAbsoluteFlowMP5.Show();
                        this.LbNominalFlowMP5.Show();
                        this.TbAbsoluteflowMP5.Show();
                        this.TbNominalflowMP5.Show();
                        this.LbTimeMonitorMP5.Show();
                        this.TbTimeMonitoringMP5.Show();
                        break;
                    // Type 6 hides 8 controls and keeps the setpoint editable. As for points 3 and
                    // 4, the override and sensor type combos keep their last selections while
                    // hidden.
                    case 6:
                        this.LbSetPointMP5.Show();
                        this.TbMP5Setpoint.Show();
                        this.TbMP5Setpoint.Enabled = true;
                        this.LbSetPointPercentMP5.Show();
                        this.LbActualPositionMP5.Show();
                        this.TbMP5ActualPosition.Show();
                        this.LbRelativeFlowMP5.Hide();
                        this.TbMP5RelativeFlow.Hide();
                        // Override control is hidden for type 6 only, while the service command
                        // below stays visible.
                        this.LbOverrideControlMP5.Hide();
                        this.CbMP5OverrideControl.Hide();
                        this.LbServiceCommandMP5.Show();
                        this.CbMP5ServiceCommand.Show();
                        this.LbSensorTypeMP5.Hide();
                        this.CbMP5SensorType.Hide();
                        this.LbActualValueMP5.Hide();
                        this.TbMP5OActualValue.Hide();
                        this.LbMinVminMP5.Show();
                        this.LbMaxVmaxMP5.Show();
                        this.CbMP5SetpointMinVmin.Show();
                        this.CbMP5SetpointMaxVmax.Show();
                        this.LbAbsoluteFlowMP5.Show();
                        this.LbNominalFlowMP5.Show();
                        this.TbAbsoluteflowMP5.Show();
                        this.TbNominalflowMP5.Show();
                        this.LbTimeMonitorMP5.Show();
                        this.TbTimeMonitoringMP5.Show();
                        break;
                    // Index -1 and any index above 6 also show the full layout for point 5.
                    default:
                        this.LbSetPointMP5.Show();
                        this.TbMP5Setpoint.Show();
                        // The default branch re-enables the setpoint box, as every visible branch
                        // does except case 4.
                        this.TbMP5Setpoint.Enabled = true;
                        this.LbSetPointPercentMP5.Show();
                        this.LbActualPositionMP5.Show();
                        this.TbMP5ActualPosition.Show();
                        this.LbRelativeFlowMP5.Show();
                        this.TbMP5RelativeFlow.Show();
                        this.LbOverrideControlMP5.Show();
                        this.CbMP5OverrideControl.Show();
                        this.LbServiceCommandMP5.Show();
                        this.CbMP5ServiceCommand.Show();
                        this.LbSensorTypeMP5.Show();
                        this.CbMP5SensorType.Show();
                        this.LbActualValueMP5.Show();
                        this.TbMP5OActualValue.Show();
                        this.LbMinVminMP5.Show();
                        this.LbMaxVmaxMP5.Show();
                        this.CbMP5SetpointMinVmin.Show();
                        this.CbMP5SetpointMaxVmax.Show();
                        this.LbAbsoluteFlowMP5.Show();
                        this.LbNominalFlowMP5.Show();
                        this.TbAbsoluteflowMP5.Show();
                        this.TbNominalflowMP5.Show();
                        this.LbTimeMonitorMP5.Show();
                        this.TbTimeMonitoringMP5.Show();
                        break;
                }
        }

        /// <summary>
        /// Active-device flag for point 6 is bit 5 (value 32) of register 19. Only that bit is
        /// changed.
        /// </summary>
        private void ChBMP6ActivedeviceMP6_CheckedChanged(object sender, EventArgs e)
        {
            // With allowwrite false, checking or unchecking this box changes only what is on
            // screen.
            if (this.allowwrite)
            {
                if (this.ChBMP6ActivedeviceMP6.Checked)
                {
                    // Mask 32 is 1 shifted left by 5, the highest of the three flags in this file.
                    // Passing 32 as the value sets the flag, and passing 0 clears it.
                    SetMaskValue(32L, 32L, 19);
                }
                else
                {
                    // The checked and unchecked calls differ only in the value argument: 32 versus
                    // 0 under the same mask.
                    SetMaskValue(32L, 0L, 19);
                }
            }
        }

        private void TbMP6Setpoint_Enter(object sender, EventArgs e)
        {
            // Point 6 overwrites the same lastvalue field as points 4 and 5, so after the user
            // focuses box 4 and then box 6, lastvalue holds point 6's text.
            this.lastvalue = this.TbMP6Setpoint.Text;
        }

        private void TbMP6Setpoint_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key writes here. This path and the Leave path pass identical
            // arguments, so both send a value derived from the same text.
            if (e.KeyCode == Keys.Return)
            {
                // Setpoint for point 6 is register 1101, which is 1081 plus 20. It uses the same
                // range and factor in both the Enter-key path and the Leave path.
                SetValueFromControl(this.TbMP6Setpoint, 1101, "WORD", 0, 100, 0.01);
            }
        }

        private void TbMP6Setpoint_Leave(object sender, EventArgs e)
        {
            // Leave fires when focus moves to any other control, so clicking elsewhere on the form
            // after typing writes register 1101 even if Enter was never pressed.
            SetValueFromControl(this.TbMP6Setpoint, 1101, "WORD", 0, 100, 0.01);
        }
    }
}
