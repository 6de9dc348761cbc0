/*
 * Event handlers on one partial class of the form turn user edits in the settings area and the MP1
 * to MP3 groups into register writes through SetMaskValue and SetValueFromControl. The checkbox,
 * complex mode and retries handlers pass a mask, a value and a register number, and act only while
 * allowwrite is true. The override, service, sensor and actuator combos pass their SelectedIndex
 * under mask 0xFFFF with no such check. Setpoint boxes copy their text into the shared lastvalue
 * field on Enter, then call SetValueFromControl on Return and again on Leave. The two
 * actuator-type handlers also decide which controls of their group are visible after the write.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0124 : Form
    {
        /// <summary>
        /// Holds the setpoint text from when the box was entered. All three setpoint boxes share
        /// this field, so it only holds the box entered most recently.
        /// </summary>
        /// <summary>
        /// Only index 0 or 1 is written, as the value under mask 1 for register 21. Any other
        /// index, or no selection (-1), writes nothing.
        /// </summary>
        private void CbSettingsComplexMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While allowwrite is not true, a selection change writes nothing, so the box can take
            // a new index without anything reaching register 21. The same gate guards the retries
            // box and the three active-device checkboxes.
            if (allowwrite == true)
            {
                if (CbSettingsComplexMode.SelectedIndex == 0)
                {
                    SetMaskValue(1, 0, 21);
                }
                if (CbSettingsComplexMode.SelectedIndex == 1)
                {
                    SetMaskValue(1, 1, 21);
                }
            }
        }
        /// <summary>
        /// Passes the selected index unchanged as the value under mask 15 for register 20, but only
        /// for indexes 0 to 3. Any other index, including -1 for no selection, writes nothing. For
        /// example, index 2 gives SetMaskValue(15, 2, 20), and mask 15 is wide enough for all four
        /// values.
        /// </summary>
        private void CbSettingsRetries_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (CbSettingsRetries.SelectedIndex == 0)
                {
                    SetMaskValue(15, 0, 20);
                }
                if (CbSettingsRetries.SelectedIndex == 1)
                {
                    SetMaskValue(15, 1, 20);
                }
                if (CbSettingsRetries.SelectedIndex == 2)
                {
                    SetMaskValue(15, 2, 20);
                }
                if (CbSettingsRetries.SelectedIndex == 3)
                {
                    SetMaskValue(15, 3, 20);
                }
            }
        }

        /// <summary>
        /// Each device has its own mask in register 19: 1 for MP1, 2 for MP2, 4 for MP3. Checking
        /// passes the mask itself as the value and unchecking passes 0. With MP1 checked the call
        /// is SetMaskValue(1, 1, 19), and unchecked it is SetMaskValue(1, 0, 19).
        /// </summary>
        private void ChBMP1ActivedeviceMP1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (ChBMP1ActivedeviceMP1.Checked == true)
                {
                    SetMaskValue(1, 1, 19);
                }
                else
                {
                    SetMaskValue(1, 0, 19);
                }
            }
        }
        // Nastaveni hodnot Setpoint MP1
        private void TbMP1Setpoint_Enter(object sender, EventArgs e)
        {
            // Runs on focus entry, before any keystroke, so lastvalue holds the text as it stood
            // before the user began editing.
            lastvalue = TbMP1Setpoint.Text;
        }
        /// <summary>
        /// Only the Return key triggers a write, and other keys pass through without effect here.
        /// The same call runs again on Leave, so pressing Return and then moving focus away calls
        /// SetValueFromControl twice with the same text.
        /// </summary>
        private void TbMP1Setpoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // After the control come register 1001, the type string WORD, the range 0 to 100
                // and the factor 0.01. The KeyDown and Leave handlers pass identical arguments, so
                // both paths write the same way.
                SetValueFromControl((Control)TbMP1Setpoint, 1001, "WORD", 0, 100, 0.01);
            }
        }
        /// <summary>
        /// Covers edits that end by moving focus instead of pressing Return, so a value that is
        /// typed and then tabbed away from is still sent.
        /// </summary>
        private void TbMP1Setpoint_Leave(object sender, EventArgs e)
        {
            SetValueFromControl((Control)TbMP1Setpoint, 1001, "WORD", 0, 100, 0.01);
        }
        // Nastaveni Override control MP1
        private void CbMP1OverrideControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Has no allowwrite check, so every index change is written, whether it comes from the
            // user or from code setting SelectedIndex. With nothing selected the index is -1, and
            // it is passed as is.
            SetMaskValue(0xFFFF, CbMP1OverrideControl.SelectedIndex, 1001);
        }
        // Nastaveni Servis Command MP1
        private void CbMP1ServiceCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the whole index under mask 0xFFFF to register 1002. MP2 and MP3 use 1022 and
            // 1042, so each group's registers sit twenty apart.
            SetMaskValue(0xFFFF, CbMP1ServiceCommand.SelectedIndex, 1002);
        }
        // Nastaveni Sensor type MP1
        private void CbMP1SensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Register 1006 for MP1, with 1026 and 1046 for MP2 and MP3, in each case five past
            // the group's setpoint register.
            SetMaskValue(0xFFFF, CbMP1SensorType.SelectedIndex, 1006);
        }
        // Nastaveni Actuator type MP1
        private void CbMP1ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The register write comes first and runs for every index, including -1 and any index
            // past 6. Only then is the MP1 layout adjusted.
            SetMaskValue(0xFFFF, CbMP1ActuatorType.SelectedIndex, 1011);
            // Every branch except 0 sets the Show or Hide state of each listed control and the
            // setpoint's Enabled state explicitly. As a result, the layout depends only on the
            // current index and not on the one selected before. Branch 0 hides everything and
            // leaves Enabled as it was.
            switch (CbMP1ActuatorType.SelectedIndex)
            {
                case 0:
                    // Index 0 hides every listed MP1 control. The actuator type box is not in this
                    // list, so it stays visible and another type can still be chosen.
                    LbSetPointMP1.Hide(); TbMP1Setpoint.Hide(); LbSetPointPercentMP1.Hide(); LbActualPositionMP1.Hide(); TbMP1ActualPosition.Hide(); LbRelativeFlowMP1.Hide(); TbMP1RelativeFlow.Hide(); LbOverrideControlMP1.Hide(); CbMP1OverrideControl.Hide(); LbServiceCommandMP1.Hide(); CbMP1ServiceCommand.Hide(); LbSensorTypeMP1.Hide(); CbMP1SensorType.Hide(); LbActualValueMP1.Hide(); TbMP1OActualValue.Hide(); LbMinVminMP1.Hide(); LbMaxVmaxMP1.Hide(); CbMP1SetpointMinVmin.Hide(); CbMP1SetpointMaxVmax.Hide(); LbAbsoluteFlowMP1.Hide(); LbNominalFlowMP1.Hide(); TbAbsoluteflowMP1.Hide(); TbNominalflowMP1.Hide(); LbTimeMonitorMP1.Hide(); TbTimeMonitoringMP1.Hide();
                    break;
                case 1:
                    // Indexes 1, 2 and 3 produce the same layout: everything is shown and the
                    // setpoint is editable, except the relative flow label and box, which stay
                    // hidden.
                    LbSetPointMP1.Show(); TbMP1Setpoint.Show(); TbMP1Setpoint.Enabled = true; LbSetPointPercentMP1.Show(); LbActualPositionMP1.Show(); TbMP1ActualPosition.Show(); LbRelativeFlowMP1.Hide(); TbMP1RelativeFlow.Hide(); LbOverrideControlMP1.Show(); CbMP1OverrideControl.Show(); LbServiceCommandMP1.Show(); CbMP1ServiceCommand.Show(); LbSensorTypeMP1.Show(); CbMP1SensorType.Show(); LbActualValueMP1.Show(); TbMP1OActualValue.Show(); LbMinVminMP1.Show(); LbMaxVmaxMP1.Show(); CbMP1SetpointMinVmin.Show(); CbMP1SetpointMaxVmax.Show(); LbAbsoluteFlowMP1.Show(); LbNominalFlowMP1.Show(); TbAbsoluteflowMP1.Show(); TbNominalflowMP1.Show(); LbTimeMonitorMP1.Show(); TbTimeMonitoringMP1.Show();
                    break;
                case 2:
                    LbSetPointMP1.Show(); TbMP1Setpoint.Show(); TbMP1Setpoint.Enabled = true; LbSetPointPercentMP1.Show(); LbActualPositionMP1.Show(); TbMP1ActualPosition.Show(); LbRelativeFlowMP1.Hide(); TbMP1RelativeFlow.Hide(); LbOverrideControlMP1.Show(); CbMP1OverrideControl.Show(); LbServiceCommandMP1.Show(); CbMP1ServiceCommand.Show(); LbSensorTypeMP1.Show(); CbMP1SensorType.Show(); LbActualValueMP1.Show(); TbMP1OActualValue.Show(); LbMinVminMP1.Show(); LbMaxVmaxMP1.Show(); CbMP1SetpointMinVmin.Show(); CbMP1SetpointMaxVmax.Show(); LbAbsoluteFlowMP1.Show(); LbNominalFlowMP1.Show(); TbAbsoluteflowMP1.Show(); TbNominalflowMP1.Show(); LbTimeMonitorMP1.Show(); TbTimeMonitoringMP1.Show();
                    break;
                case 3:
                    LbSetPointMP1.Show(); TbMP1Setpoint.Show(); TbMP1Setpoint.Enabled = true; LbSetPointPercentMP1.Show(); LbActualPositionMP1.Show(); TbMP1ActualPosition.Show(); LbRelativeFlowMP1.Hide(); TbMP1RelativeFlow.Hide(); LbOverrideControlMP1.Show(); CbMP1OverrideControl.Show(); LbServiceCommandMP1.Show(); CbMP1ServiceCommand.Show(); LbSensorTypeMP1.Show(); CbMP1SensorType.Show(); LbActualValueMP1.Show(); TbMP1OActualValue.Show(); LbMinVminMP1.Show(); LbMaxVmaxMP1.Show(); CbMP1SetpointMinVmin.Show(); CbMP1SetpointMaxVmax.Show(); LbAbsoluteFlowMP1.Show(); LbNominalFlowMP1.Show(); TbAbsoluteflowMP1.Show(); TbNominalflowMP1.Show(); LbTimeMonitorMP1.Show(); TbTimeMonitoringMP1.Show();
                    break;
                case 4:
                    // Index 4 keeps the setpoint box visible but disabled, so its value shows but
                    // cannot be edited. It also hides relative flow, sensor type and actual value.
                    LbSetPointMP1.Show(); TbMP1Setpoint.Show(); TbMP1Setpoint.Enabled = false; LbSetPointPercentMP1.Show(); LbActualPositionMP1.Show(); TbMP1ActualPosition.Show(); LbRelativeFlowMP1.Hide(); TbMP1RelativeFlow.Hide(); LbOverrideControlMP1.Show(); CbMP1OverrideControl.Show(); LbServiceCommandMP1.Show(); CbMP1ServiceCommand.Show(); LbSensorTypeMP1.Hide(); CbMP1SensorType.Hide(); LbActualValueMP1.Hide(); TbMP1OActualValue.Hide(); LbMinVminMP1.Show(); LbMaxVmaxMP1.Show(); CbMP1SetpointMinVmin.Show(); CbMP1SetpointMaxVmax.Show(); LbAbsoluteFlowMP1.Show(); LbNominalFlowMP1.Show(); TbAbsoluteflowMP1.Show(); TbNominalflowMP1.Show(); LbTimeMonitorMP1.Show(); TbTimeMonitoringMP1.Show();
                    break;
                case 5:
                    // Index 5 is the only numbered case that shows relative flow. Every control is
                    // shown and the setpoint is editable.
                    LbSetPointMP1.Show(); TbMP1Setpoint.Show(); TbMP1Setpoint.Enabled = true; LbSetPointPercentMP1.Show(); LbActualPositionMP1.Show(); TbMP1ActualPosition.Show(); LbRelativeFlowMP1.Show(); TbMP1RelativeFlow.Show(); LbOverrideControlMP1.Show(); CbMP1OverrideControl.Show(); LbServiceCommandMP1.Show(); CbMP1ServiceCommand.Show(); LbSensorTypeMP1.Show(); CbMP1SensorType.Show(); LbActualValueMP1.Show(); TbMP1OActualValue.Show(); LbMinVminMP1.Show(); LbMaxVmaxMP1.Show(); CbMP1SetpointMinVmin.Show(); CbMP1SetpointMaxVmax.Show(); LbAbsoluteFlowMP1.Show(); LbNominalFlowMP1.Show(); TbAbsoluteflowMP1.Show(); TbNominalflowMP1.Show(); LbTimeMonitorMP1.Show(); TbTimeMonitoringMP1.Show();
                    break;
                case 6:
                    // Index 6 hides relative flow, override control, sensor type and actual value,
                    // and keeps the setpoint editable.
                    LbSetPointMP1.Show(); TbMP1Setpoint.Show(); TbMP1Setpoint.Enabled = true; LbSetPointPercentMP1.Show(); LbActualPositionMP1.Show(); TbMP1ActualPosition.Show(); LbRelativeFlowMP1.Hide(); TbMP1RelativeFlow.Hide(); LbOverrideControlMP1.Hide(); CbMP1OverrideControl.Hide(); LbServiceCommandMP1.Show(); CbMP1ServiceCommand.Show(); LbSensorTypeMP1.Hide(); CbMP1SensorType.Hide(); LbActualValueMP1.Hide(); TbMP1OActualValue.Hide(); LbMinVminMP1.Show(); LbMaxVmaxMP1.Show(); CbMP1SetpointMinVmin.Show(); CbMP1SetpointMaxVmax.Show(); LbAbsoluteFlowMP1.Show(); LbNominalFlowMP1.Show(); TbAbsoluteflowMP1.Show(); TbNominalflowMP1.Show(); LbTimeMonitorMP1.Show(); TbTimeMonitoringMP1.Show();
                    break;
                default:
                    // Any index not listed, including -1 when nothing is selected or any value
                    // above 6, gets the same layout as index 5, with every control shown.
                    LbSetPointMP1.Show(); TbMP1Setpoint.Show(); TbMP1Setpoint.Enabled = true; LbSetPointPercentMP1.Show(); LbActualPositionMP1.Show(); TbMP1ActualPosition.Show(); LbRelativeFlowMP1.Show(); TbMP1RelativeFlow.Show(); LbOverrideControlMP1.Show(); CbMP1OverrideControl.Show(); LbServiceCommandMP1.Show(); CbMP1ServiceCommand.Show(); LbSensorTypeMP1.Show(); CbMP1SensorType.Show(); LbActualValueMP1.Show(); TbMP1OActualValue.Show(); LbMinVminMP1.Show(); LbMaxVmaxMP1.Show(); CbMP1SetpointMinVmin.Show(); CbMP1SetpointMaxVmax.Show(); LbAbsoluteFlowMP1.Show(); LbNominalFlowMP1.Show(); TbAbsoluteflowMP1.Show(); TbNominalflowMP1.Show(); LbTimeMonitorMP1.Show(); TbTimeMonitoringMP1.Show();
                    break;

            }
        }
        /// <summary>
        /// Same pattern as MP1, using mask 2: checked gives SetMaskValue(2, 2, 19), and unchecked
        /// gives SetMaskValue(2, 0, 19).
        /// </summary>
        private void ChBMP2ActivedeviceMP2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (ChBMP2ActivedeviceMP2.Checked == true)
                {
                    SetMaskValue(2, 2, 19);
                }
                else
                {
                    SetMaskValue(2, 0, 19);
                }
            }
        }
        // Nastaveni hodnot pro Setpoint MP2
        private void TbMP2Setpoint_Enter(object sender, EventArgs e)
        {
            // Same capture as the MP1 box, taken from the MP2 setpoint text.
            lastvalue = TbMP2Setpoint.Text;
        }

        /// <summary>
        /// Only Return writes here. The Leave handler below repeats the call, so Return followed by
        /// a focus change sends the value twice.
        /// </summary>
        private void TbMP2Setpoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Register 1021 is MP1's 1001 plus 20. The type, range 0 to 100 and factor 0.01
                // match MP1.
                SetValueFromControl((Control)TbMP2Setpoint, 1021, "WORD", 0, 100, 0.01);
            }
        }

        private void TbMP2Setpoint_Leave(object sender, EventArgs e)
        {
            // Sends whatever text the box holds when focus leaves, even if nothing was changed
            // since Enter.
            SetValueFromControl((Control)TbMP2Setpoint, 1021, "WORD", 0, 100, 0.01);
        }
        // MP2 Override Control nastaveni
        private void CbMP2OverrideControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Written without an allowwrite check, like the other MP2 combo handlers, so -1 for no
            // selection is passed through too.
            SetMaskValue(0xFFFF, CbMP2OverrideControl.SelectedIndex, 1021);
        }
        // MP2 Service Command nastaveni
        private void CbMP2ServiceCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Register 1022, one past MP2's setpoint register, as 1002 is for MP1.
            SetMaskValue(0xFFFF, CbMP2ServiceCommand.SelectedIndex, 1022);
        }
        // MP2 Sensor Type nastaveni
        private void CbMP2SensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Register 1026, five past MP2's setpoint register.
            SetMaskValue(0xFFFF, CbMP2SensorType.SelectedIndex, 1026);
        }
        // MP2 Actuator type nastaveni
        private void CbMP2ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Register 1031 is twenty past MP1's 1011. The write happens before the layout switch
            // and for every index.
            SetMaskValue(0xFFFF, CbMP2ActuatorType.SelectedIndex, 1031);
            // Maps each index to the same layout as the MP1 switch, applied to the MP2 controls.
            // Index 0 hides all of them, 1 to 3 hide only relative flow, and 4 disables the
            // setpoint and hides relative flow, sensor type and actual value. Index 6 hides
            // relative flow, override control, sensor type and actual value. Index 5 and any other
            // index show everything.
            switch (CbMP2ActuatorType.SelectedIndex)
            {
                case 0:
                    LbSetPointMP2.Hide(); TbMP2Setpoint.Hide(); LbSetPointPercentMP2.Hide(); LbActualPositionMP2.Hide(); TbMP2ActualPosition.Hide(); LbRelativeFlowMP2.Hide(); TbMP2RelativeFlow.Hide(); LbOverrideControlMP2.Hide(); CbMP2OverrideControl.Hide(); LbServiceCommandMP2.Hide(); CbMP2ServiceCommand.Hide(); LbSensorTypeMP2.Hide(); CbMP2SensorType.Hide(); LbActualValueMP2.Hide(); TbMP2OActualValue.Hide(); LbMinVminMP2.Hide(); LbMaxVmaxMP2.Hide(); CbMP2SetpointMinVmin.Hide(); CbMP2SetpointMaxVmax.Hide(); LbAbsoluteFlowMP2.Hide(); LbNominalFlowMP2.Hide(); TbAbsoluteflowMP2.Hide(); TbNominalflowMP2.Hide(); LbTimeMonitorMP2.Hide(); TbTimeMonitoringMP2.Hide();
                    break;
                case 1:
                    LbSetPointMP2.Show(); TbMP2Setpoint.Show(); TbMP2Setpoint.Enabled = true; LbSetPointPercentMP2.Show(); LbActualPositionMP2.Show(); TbMP2ActualPosition.Show(); LbRelativeFlowMP2.Hide(); TbMP2RelativeFlow.Hide(); LbOverrideControlMP2.Show(); CbMP2OverrideControl.Show(); LbServiceCommandMP2.Show(); CbMP2ServiceCommand.Show(); LbSensorTypeMP2.Show(); CbMP2SensorType.Show(); LbActualValueMP2.Show(); TbMP2OActualValue.Show(); LbMinVminMP2.Show(); LbMaxVmaxMP2.Show(); CbMP2SetpointMinVmin.Show(); CbMP2SetpointMaxVmax.Show(); LbAbsoluteFlowMP2.Show(); LbNominalFlowMP2.Show(); TbAbsoluteflowMP2.Show(); TbNominalflowMP2.Show(); LbTimeMonitorMP2.Show(); TbTimeMonitoringMP2.Show();
                    break;
                case 2:
                    LbSetPointMP2.Show(); TbMP2Setpoint.Show(); TbMP2Setpoint.Enabled = true; LbSetPointPercentMP2.Show(); LbActualPositionMP2.Show(); TbMP2ActualPosition.Show(); LbRelativeFlowMP2.Hide(); TbMP2RelativeFlow.Hide(); LbOverrideControlMP2.Show(); CbMP2OverrideControl.Show(); LbServiceCommandMP2.Show(); CbMP2ServiceCommand.Show(); LbSensorTypeMP2.Show(); CbMP2SensorType.Show(); LbActualValueMP2.Show(); TbMP2OActualValue.Show(); LbMinVminMP2.Show(); LbMaxVmaxMP2.Show(); CbMP2SetpointMinVmin.Show(); CbMP2SetpointMaxVmax.Show(); LbAbsoluteFlowMP2.Show(); LbNominalFlowMP2.Show(); TbAbsoluteflowMP2.Show(); TbNominalflowMP2.Show(); LbTimeMonitorMP2.Show(); TbTimeMonitoringMP2.Show();
                    break;
                case 3:
                    LbSetPointMP2.Show(); TbMP2Setpoint.Show(); TbMP2Setpoint.Enabled = true; LbSetPointPercentMP2.Show(); LbActualPositionMP2.Show(); TbMP2ActualPosition.Show(); LbRelativeFlowMP2.Hide(); TbMP2RelativeFlow.Hide(); LbOverrideControlMP2.Show(); CbMP2OverrideControl.Show(); LbServiceCommandMP2.Show(); CbMP2ServiceCommand.Show(); LbSensorTypeMP2.Show(); CbMP2SensorType.Show(); LbActualValueMP2.Show(); TbMP2OActualValue.Show(); LbMinVminMP2.Show(); LbMaxVmaxMP2.Show(); CbMP2SetpointMinVmin.Show(); CbMP2SetpointMaxVmax.Show(); LbAbsoluteFlowMP2.Show(); LbNominalFlowMP2.Show(); TbAbsoluteflowMP2.Show(); TbNominalflowMP2.Show(); LbTimeMonitorMP2.Show(); TbTimeMonitoringMP2.Show();
                    break;
                case 4:
                    // As for MP1, index 4 leaves the setpoint box shown but disabled.
                    LbSetPointMP2.Show(); TbMP2Setpoint.Show(); TbMP2Setpoint.Enabled = false; LbSetPointPercentMP2.Show(); LbActualPositionMP2.Show(); TbMP2ActualPosition.Show(); LbRelativeFlowMP2.Hide(); TbMP2RelativeFlow.Hide(); LbOverrideControlMP2.Show(); CbMP2OverrideControl.Show(); LbServiceCommandMP2.Show(); CbMP2ServiceCommand.Show(); LbSensorTypeMP2.Hide(); CbMP2SensorType.Hide(); LbActualValueMP2.Hide(); TbMP2OActualValue.Hide(); LbMinVminMP2.Show(); LbMaxVmaxMP2.Show(); CbMP2SetpointMinVmin.Show(); CbMP2SetpointMaxVmax.Show(); LbAbsoluteFlowMP2.Show(); LbNominalFlowMP2.Show(); TbAbsoluteflowMP2.Show(); TbNominalflowMP2.Show(); LbTimeMonitorMP2.Show(); TbTimeMonitoringMP2.Show();
                    break;
                case 5:
                    LbSetPointMP2.Show(); TbMP2Setpoint.Show(); TbMP2Setpoint.Enabled = true; LbSetPointPercentMP2.Show(); LbActualPositionMP2.Show(); TbMP2ActualPosition.Show(); LbRelativeFlowMP2.Show(); TbMP2RelativeFlow.Show(); LbOverrideControlMP2.Show(); CbMP2OverrideControl.Show(); LbServiceCommandMP2.Show(); CbMP2ServiceCommand.Show(); LbSensorTypeMP2.Show(); CbMP2SensorType.Show(); LbActualValueMP2.Show(); TbMP2OActualValue.Show(); LbMinVminMP2.Show(); LbMaxVmaxMP2.Show(); CbMP2SetpointMinVmin.Show(); CbMP2SetpointMaxVmax.Show(); LbAbsoluteFlowMP2.Show(); LbNominalFlowMP2.Show(); TbAbsoluteflowMP2.Show(); TbNominalflowMP2.Show(); LbTimeMonitorMP2.Show(); TbTimeMonitoringMP2.Show();
                    break;
                case 6:
                    LbSetPointMP2.Show(); TbMP2Setpoint.Show(); TbMP2Setpoint.Enabled = true; LbSetPointPercentMP2.Show(); LbActualPositionMP2.Show(); TbMP2ActualPosition.Show(); LbRelativeFlowMP2.Hide(); TbMP2RelativeFlow.Hide(); LbOverrideControlMP2.Hide(); CbMP2OverrideControl.Hide(); LbServiceCommandMP2.Show(); CbMP2ServiceCommand.Show(); LbSensorTypeMP2.Hide(); CbMP2SensorType.Hide(); LbActualValueMP2.Hide(); TbMP2OActualValue.Hide(); LbMinVminMP2.Show(); LbMaxVmaxMP2.Show(); CbMP2SetpointMinVmin.Show(); CbMP2SetpointMaxVmax.Show(); LbAbsoluteFlowMP2.Show(); LbNominalFlowMP2.Show(); TbAbsoluteflowMP2.Show(); TbNominalflowMP2.Show(); LbTimeMonitorMP2.Show(); TbTimeMonitoringMP2.Show();
                    break;
                default:
                    LbSetPointMP2.Show(); TbMP2Setpoint.Show(); TbMP2Setpoint.Enabled = true; LbSetPointPercentMP2.Show(); LbActualPositionMP2.Show(); TbMP2ActualPosition.Show(); LbRelativeFlowMP2.Show(); TbMP2RelativeFlow.Show(); LbOverrideControlMP2.Show(); CbMP2OverrideControl.Show(); LbServiceCommandMP2.Show(); CbMP2ServiceCommand.Show(); LbSensorTypeMP2.Show(); CbMP2SensorType.Show(); LbActualValueMP2.Show(); TbMP2OActualValue.Show(); LbMinVminMP2.Show(); LbMaxVmaxMP2.Show(); CbMP2SetpointMinVmin.Show(); CbMP2SetpointMaxVmax.Show(); LbAbsoluteFlowMP2.Show(); LbNominalFlowMP2.Show(); TbAbsoluteflowMP2.Show(); TbNominalflowMP2.Show(); LbTimeMonitorMP2.Show(); TbTimeMonitoringMP2.Show();
                    break;
            }
        }
        /// <summary>
        /// MP3 takes mask 4 in register 19, so the three device masks 1, 2 and 4 do not overlap.
        /// Each checkbox passes a value only within its own mask.
        /// </summary>
        private void ChBMP3ActivedeviceMP3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                if (ChBMP3ActivedeviceMP3.Checked == true)
                {
                    SetMaskValue(4, 4, 19);
                }
                else
                {
                    SetMaskValue(4, 0, 19);
                }
            }
        }

        private void TbMP3Setpoint_Enter(object sender, System.EventArgs e)
        {
            // Captures the MP3 text on focus entry. The Return and Leave handlers below both send
            // the box's text to register 1041.
            lastvalue = TbMP3Setpoint.Text;
        }

        private void TbMP3Setpoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Register 1041 is MP1's 1001 plus 40. The range and factor match the other two
                // setpoints.
                SetValueFromControl((Control)TbMP3Setpoint, 1041, "WORD", 0, 100, 0.01);
            }
        }

        private void TbMP3Setpoint_Leave(object sender, System.EventArgs e)
        {
            // Runs on every focus loss, independent of the Return handler above.
            SetValueFromControl((Control)TbMP3Setpoint, 1041, "WORD", 0, 100, 0.01);
        }
        // MP3 Override Control nastaveni
        private void CbMP3OverrideControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passes the selected index under mask 0xFFFF with no allowwrite check, so a
            // SelectedIndex change made by code is written too.
            SetMaskValue(0xFFFF, CbMP3OverrideControl.SelectedIndex, 1041);
        }
        // MP3 Service Command nastaveni
        private void CbMP3ServiceCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Register 1042, one past MP3's setpoint register, following the 1002 and 1022
            // pattern.
            SetMaskValue(0xFFFF, CbMP3ServiceCommand.SelectedIndex, 1042);
        }
        // MP3 Sensor Type nastaveni
        private void CbMP3SensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Register 1046 completes the pattern of sensor type at five past each group's
            // setpoint register: 1006, 1026 and 1046.
            SetMaskValue(0xFFFF, CbMP3SensorType.SelectedIndex, 1046);
        }
    }
}
