/*
 * Event handlers that turn control changes into SetMaskValue or SetValueFromControl calls, and
 * show or hide each MP unit's controls to match its actuator type. Combo boxes pass either their
 * SelectedIndex or a fixed value chosen per index, together with a mask and a number; the three
 * active-device checkboxes share the number 0x13 and differ only in their single-bit mask. The MP
 * units use the same layout of numbers, each shifted by 0x14 (20) from the previous unit: setpoint
 * 0x3e9, 0x3fd, 0x411; service command 0x3ea, 0x3fe, 0x412; sensor type 0x3ee, 0x402, 0x416.
 * Shared state is the allowwrite flag, which only the settings and checkbox handlers test, and the
 * single lastvalue field that all three setpoint text boxes overwrite on Enter.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0121 : Form
    {
        /// <summary>
        /// Maps the two entries of the complex-mode box to value 0 or 1 under mask 1 with the
        /// number 0x15 (21). Nothing is sent when allowwrite is false or when the index is anything
        /// else, such as -1 for no selection.
        /// </summary>
        private void CbSettingsComplexMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When allowwrite is false, changing the box only changes what it shows; no
            // SetMaskValue call is made.
            if (this.allowwrite)
            {
                // Index 0 sends value 0 and index 1 sends value 1, so the value always fits inside
                // mask 1.
                if (this.CbSettingsComplexMode.SelectedIndex == 0)
                {
                    this.SetMaskValue(1L, 0L, 0x15);
                }
                else if (this.CbSettingsComplexMode.SelectedIndex == 1)
                {
                    this.SetMaskValue(1L, 1L, 0x15);
                }
            }
        }

        /// <summary>
        /// Sends the retry choice as a value from 0 to 3 under mask 15 (0xF, the low four bits)
        /// with the number 20. The fixed value equals the selected index, so index 2 sends
        /// SetMaskValue(15, 2, 20); an index of -1 or above 3 matches no branch and sends nothing.
        /// </summary>
        private void CbSettingsRetries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Like the complex-mode handler, this does nothing unless allowwrite is true.
            if (this.allowwrite)
            {
                if (this.CbSettingsRetries.SelectedIndex == 0)
                {
                    // Index 0 gives value 0 under the four-bit mask.
                    this.SetMaskValue(15L, 0L, 20);
                }
                else if (this.CbSettingsRetries.SelectedIndex == 1)
                {
                    this.SetMaskValue(15L, 1L, 20);
                }
                else if (this.CbSettingsRetries.SelectedIndex == 2)
                {
                    this.SetMaskValue(15L, 2L, 20);
                }
                else if (this.CbSettingsRetries.SelectedIndex == 3)
                {
                    // Index 3 is the largest value listed, which still fits well inside mask 15.
                    this.SetMaskValue(15L, 3L, 20);
                }
            }
        }

        /// <summary>
        /// Sets or clears bit 0 of number 0x13 for MP1: mask 1 with value 1 when checked, value 0
        /// when not. MP2 and MP3 use masks 2 and 4 on the same number, so each checkbox passes only
        /// its own bit.
        /// </summary>
        private void ChBMP1ActivedeviceMP1_CheckedChanged(object sender, EventArgs e)
        {
            // Both the set and the clear call are skipped while allowwrite is false.
            if (this.allowwrite)
            {
                if (this.ChBMP1ActivedeviceMP1.Checked)
                {
                    // Checked passes the mask itself as the value, giving mask 1, value 1.
                    this.SetMaskValue(1L, 1L, 0x13);
                }
                else
                {
                    // Unchecked passes value 0 with the same mask 1, so only this unit's bit is
                    // named in the call.
                    this.SetMaskValue(1L, 0L, 0x13);
                }
            }
        }

        /// <summary>
        /// Stores the setpoint text as the box gains focus, in the lastvalue field that the MP2 and
        /// MP3 setpoint boxes also overwrite, so it holds the text of whichever setpoint box was
        /// entered most recently.
        /// </summary>
        private void TbMP1Setpoint_Enter(object sender, EventArgs e)
        {
            // Entering focus only records text here; no value is sent.
            this.lastvalue = this.TbMP1Setpoint.Text;
        }

        /// <summary>
        /// Lets the user send the setpoint by pressing Enter without leaving the box. Keys.Return
        /// and Keys.Enter are the same key code, so either name matches.
        /// </summary>
        private void TbMP1Setpoint_KeyDown(object sender, KeyEventArgs e)
        {
            // Any other key passes through without sending anything.
            if (e.KeyCode == Keys.Return)
            {
                // Sends the text of TbMP1Setpoint with the number 0x3e9 (1001), the type string
                // "WORD" and the arguments 0, 100 and 0.01. Pressing Enter and then leaving the
                // box runs this same call twice with the same arguments.
                this.SetValueFromControl(this.TbMP1Setpoint, 0x3e9, "WORD", 0, 100, 0.01);
            }
        }

        /// <summary>
        /// Sends the setpoint again when focus leaves the box, so a value typed without pressing
        /// Enter is still passed on.
        /// </summary>
        private void TbMP1Setpoint_Leave(object sender, EventArgs e)
        {
            // Same arguments as the Enter-key call above, so either path gives the same
            // SetValueFromControl call.
            this.SetValueFromControl(this.TbMP1Setpoint, 0x3e9, "WORD", 0, 100, 0.01);
        }

        /// <summary>
        /// Passes the override selection under the full 16-bit mask 0xFFFF with number 0x3e9.
        /// </summary>
        private void CbMP1OverrideControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler does not test allowwrite, so it calls SetMaskValue on every index
            // change of the box. The index is passed as is; no selection gives -1.
            this.SetMaskValue(0xffffL, this.CbMP1OverrideControl.SelectedIndex, 0x3e9);
        }

        /// <summary>
        /// Passes the service command index under mask 0xFFFF with number 0x3ea (1002), one above
        /// the MP1 setpoint number.
        /// </summary>
        private void CbMP1ServiceCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs without the allowwrite test, like the other MP combo box handlers.
            this.SetMaskValue(0xffffL, this.CbMP1ServiceCommand.SelectedIndex, 0x3ea);
        }

        /// <summary>
        /// Passes the sensor type index under mask 0xFFFF with number 0x3ee (1006).
        /// </summary>
        private void CbMP1SensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No allowwrite test here either; each index change sends the new index.
            this.SetMaskValue(0xffffL, this.CbMP1SensorType.SelectedIndex, 0x3ee);
        }

        /// <summary>
        /// Sends the actuator type index with number 0x3f3 (1011), then shows, hides and enables
        /// the MP1 controls for that type. Every branch sets the same 25 controls, so the layout
        /// depends only on the current index and not on the previous one.
        /// </summary>
        private void CbMP1ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The value goes out before the layout changes, and with no allowwrite test, so it is
            // sent on any index change, -1 included.
            this.SetMaskValue(0xffffL, this.CbMP1ActuatorType.SelectedIndex, 0x3f3);
            // Indexes 1, 2 and 3 give the same layout; 5 and the default show every control; 0
            // hides every control; 4 and 6 each hide a different subset.
            switch (this.CbMP1ActuatorType.SelectedIndex)
            {
                // Index 0 hides all 25 MP1 controls.
                case 0:
                    // This branch leaves TbMP1Setpoint.Enabled as it was, for example still false
                    // after index 4; every other branch sets Enabled, so it is set again as soon
                    // as a non-zero type is chosen.
                    this.LbSetPointMP1.Hide();
                    this.TbMP1Setpoint.Hide();
                    this.LbSetPointPercentMP1.Hide();
                    this.LbActualPositionMP1.Hide();
                    this.TbMP1ActualPosition.Hide();
                    this.LbRelativeFlowMP1.Hide();
                    this.TbMP1RelativeFlow.Hide();
                    this.LbOverrideControlMP1.Hide();
                    this.CbMP1OverrideControl.Hide();
                    this.LbServiceCommandMP1.Hide();
                    this.CbMP1ServiceCommand.Hide();
                    this.LbSensorTypeMP1.Hide();
                    this.CbMP1SensorType.Hide();
                    this.LbActualValueMP1.Hide();
                    this.TbMP1OActualValue.Hide();
                    this.LbMinVminMP1.Hide();
                    this.LbMaxVmaxMP1.Hide();
                    this.CbMP1SetpointMinVmin.Hide();
                    this.CbMP1SetpointMaxVmax.Hide();
                    this.LbAbsoluteFlowMP1.Hide();
                    this.LbNominalFlowMP1.Hide();
                    this.TbAbsoluteflowMP1.Hide();
                    this.TbNominalflowMP1.Hide();
                    this.LbTimeMonitorMP1.Hide();
                    this.TbTimeMonitoringMP1.Hide();
                    break;

                // Index 1 shows every control except the relative flow label and box, with the
                // setpoint editable.
                case 1:
                    this.LbSetPointMP1.Show();
                    this.TbMP1Setpoint.Show();
                    // Enabled is set explicitly because index 4 turns it off and the box would
                    // otherwise stay read-only after switching away from 4.
                    this.TbMP1Setpoint.Enabled = true;
                    this.LbSetPointPercentMP1.Show();
                    this.LbActualPositionMP1.Show();
                    this.TbMP1ActualPosition.Show();
                    // Relative flow is shown only for index 5 and for the default branch.
                    this.LbRelativeFlowMP1.Hide();
                    this.TbMP1RelativeFlow.Hide();
                    this.LbOverrideControlMP1.Show();
                    this.CbMP1OverrideControl.Show();
                    this.LbServiceCommandMP1.Show();
                    this.CbMP1ServiceCommand.Show();
                    this.LbSensorTypeMP1.Show();
                    this.CbMP1SensorType.Show();
                    this.LbActualValueMP1.Show();
                    this.TbMP1OActualValue.Show();
                    this.LbMinVminMP1.Show();
                    this.LbMaxVmaxMP1.Show();
                    this.CbMP1SetpointMinVmin.Show();
                    this.CbMP1SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP1.Show();
                    this.LbNominalFlowMP1.Show();
                    this.TbAbsoluteflowMP1.Show();
                    this.TbNominalflowMP1.Show();
                    this.LbTimeMonitorMP1.Show();
                    this.TbTimeMonitoringMP1.Show();
                    break;

                // Index 2 gives the same layout as index 1.
                case 2:
                    this.LbSetPointMP1.Show();
                    this.TbMP1Setpoint.Show();
                    this.TbMP1Setpoint.Enabled = true;
                    this.LbSetPointPercentMP1.Show();
                    this.LbActualPositionMP1.Show();
                    this.TbMP1ActualPosition.Show();
                    this.LbRelativeFlowMP1.Hide();
                    this.TbMP1RelativeFlow.Hide();
                    this.LbOverrideControlMP1.Show();
                    this.CbMP1OverrideControl.Show();
                    this.LbServiceCommandMP1.Show();
                    this.CbMP1ServiceCommand.Show();
                    this.LbSensorTypeMP1.Show();
                    this.CbMP1SensorType.Show();
                    this.LbActualValueMP1.Show();
                    this.TbMP1OActualValue.Show();
                    this.LbMinVminMP1.Show();
                    this.LbMaxVmaxMP1.Show();
                    this.CbMP1SetpointMinVmin.Show();
                    this.CbMP1SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP1.Show();
                    this.LbNominalFlowMP1.Show();
                    this.TbAbsoluteflowMP1.Show();
                    this.TbNominalflowMP1.Show();
                    this.LbTimeMonitorMP1.Show();
                    this.TbTimeMonitoringMP1.Show();
                    break;

                // Index 3 also matches index 1 control for control.
                case 3:
                    this.LbSetPointMP1.Show();
                    this.TbMP1Setpoint.Show();
                    this.TbMP1Setpoint.Enabled = true;
                    this.LbSetPointPercentMP1.Show();
                    this.LbActualPositionMP1.Show();
                    this.TbMP1ActualPosition.Show();
                    this.LbRelativeFlowMP1.Hide();
                    this.TbMP1RelativeFlow.Hide();
                    this.LbOverrideControlMP1.Show();
                    this.CbMP1OverrideControl.Show();
                    this.LbServiceCommandMP1.Show();
                    this.CbMP1ServiceCommand.Show();
                    this.LbSensorTypeMP1.Show();
                    this.CbMP1SensorType.Show();
                    this.LbActualValueMP1.Show();
                    this.TbMP1OActualValue.Show();
                    this.LbMinVminMP1.Show();
                    this.LbMaxVmaxMP1.Show();
                    this.CbMP1SetpointMinVmin.Show();
                    this.CbMP1SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP1.Show();
                    this.LbNominalFlowMP1.Show();
                    this.TbAbsoluteflowMP1.Show();
                    this.TbNominalflowMP1.Show();
                    this.LbTimeMonitorMP1.Show();
                    this.TbTimeMonitoringMP1.Show();
                    break;

                // Index 4 keeps the setpoint visible but not editable, and hides relative flow,
                // sensor type and actual value.
                case 4:
                    this.LbSetPointMP1.Show();
                    this.TbMP1Setpoint.Show();
                    // The only branch that disables the setpoint box, so neither Enter nor typing
                    // can change its text while this type is selected.
                    this.TbMP1Setpoint.Enabled = false;
                    this.LbSetPointPercentMP1.Show();
                    this.LbActualPositionMP1.Show();
                    this.TbMP1ActualPosition.Show();
                    this.LbRelativeFlowMP1.Hide();
                    this.TbMP1RelativeFlow.Hide();
                    this.LbOverrideControlMP1.Show();
                    this.CbMP1OverrideControl.Show();
                    this.LbServiceCommandMP1.Show();
                    this.CbMP1ServiceCommand.Show();
                    // Sensor type and actual value are hidden for index 4 and index 6 only.
                    this.LbSensorTypeMP1.Hide();
                    this.CbMP1SensorType.Hide();
                    this.LbActualValueMP1.Hide();
                    this.TbMP1OActualValue.Hide();
                    this.LbMinVminMP1.Show();
                    this.LbMaxVmaxMP1.Show();
                    this.CbMP1SetpointMinVmin.Show();
                    this.CbMP1SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP1.Show();
                    this.LbNominalFlowMP1.Show();
                    this.TbAbsoluteflowMP1.Show();
                    this.TbNominalflowMP1.Show();
                    this.LbTimeMonitorMP1.Show();
                    this.TbTimeMonitoringMP1.Show();
                    break;

                // Index 5 shows all 25 controls, the same result as the default branch, with the
                // setpoint editable.
                case 5:
                    this.LbSetPointMP1.Show();
                    this.TbMP1Setpoint.Show();
                    this.TbMP1Setpoint.Enabled = true;
                    this.LbSetPointPercentMP1.Show();
                    this.LbActualPositionMP1.Show();
                    this.TbMP1ActualPosition.Show();
                    // One of the two branches that show relative flow.
                    this.LbRelativeFlowMP1.Show();
                    this.TbMP1RelativeFlow.Show();
                    this.LbOverrideControlMP1.Show();
                    this.CbMP1OverrideControl.Show();
                    this.LbServiceCommandMP1.Show();
                    this.CbMP1ServiceCommand.Show();
                    this.LbSensorTypeMP1.Show();
                    this.CbMP1SensorType.Show();
                    this.LbActualValueMP1.Show();
                    this.TbMP1OActualValue.Show();
                    this.LbMinVminMP1.Show();
                    this.LbMaxVmaxMP1.Show();
                    this.CbMP1SetpointMinVmin.Show();
                    this.CbMP1SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP1.Show();
                    this.LbNominalFlowMP1.Show();
                    this.TbAbsoluteflowMP1.Show();
                    this.TbNominalflowMP1.Show();
                    this.LbTimeMonitorMP1.Show();
                    this.TbTimeMonitoringMP1.Show();
                    break;

                // Index 6 hides override control as well as relative flow, sensor type and actual
                // value; the setpoint stays editable.
                case 6:
                    this.LbSetPointMP1.Show();
                    this.TbMP1Setpoint.Show();
                    this.TbMP1Setpoint.Enabled = true;
                    this.LbSetPointPercentMP1.Show();
                    this.LbActualPositionMP1.Show();
                    this.TbMP1ActualPosition.Show();
                    this.LbRelativeFlowMP1.Hide();
                    this.TbMP1RelativeFlow.Hide();
                    // Override control is hidden only here and in the all-hidden index 0 layout.
                    this.LbOverrideControlMP1.Hide();
                    this.CbMP1OverrideControl.Hide();
                    this.LbServiceCommandMP1.Show();
                    this.CbMP1ServiceCommand.Show();
                    this.LbSensorTypeMP1.Hide();
                    this.CbMP1SensorType.Hide();
                    this.LbActualValueMP1.Hide();
                    this.TbMP1OActualValue.Hide();
                    this.LbMinVminMP1.Show();
                    this.LbMaxVmaxMP1.Show();
                    this.CbMP1SetpointMinVmin.Show();
                    this.CbMP1SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP1.Show();
                    this.LbNominalFlowMP1.Show();
                    this.TbAbsoluteflowMP1.Show();
                    this.TbNominalflowMP1.Show();
                    this.LbTimeMonitorMP1.Show();
                    this.TbTimeMonitoringMP1.Show();
                    break;

                // Any index above 6, and -1 when nothing is selected, falls here and shows every
                // control with the setpoint editable.
                default:
                    this.LbSetPointMP1.Show();
                    this.TbMP1Setpoint.Show();
                    this.TbMP1Setpoint.Enabled = true;
                    this.LbSetPointPercentMP1.Show();
                    this.LbActualPositionMP1.Show();
                    this.TbMP1ActualPosition.Show();
                    this.LbRelativeFlowMP1.Show();
                    this.TbMP1RelativeFlow.Show();
                    this.LbOverrideControlMP1.Show();
                    this.CbMP1OverrideControl.Show();
                    this.LbServiceCommandMP1.Show();
                    this.CbMP1ServiceCommand.Show();
                    this.LbSensorTypeMP1.Show();
                    this.CbMP1SensorType.Show();
                    this.LbActualValueMP1.Show();
                    this.TbMP1OActualValue.Show();
                    this.LbMinVminMP1.Show();
                    this.LbMaxVmaxMP1.Show();
                    this.CbMP1SetpointMinVmin.Show();
                    this.CbMP1SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP1.Show();
                    this.LbNominalFlowMP1.Show();
                    this.TbAbsoluteflowMP1.Show();
                    this.TbNominalflowMP1.Show();
                    this.LbTimeMonitorMP1.Show();
                    this.TbTimeMonitoringMP1.Show();
                    break;
            }
        }

        /// <summary>
        /// Sets or clears bit 1 of number 0x13 for MP2, with mask 2 and value 2 when checked or 0
        /// when not.
        /// </summary>
        private void ChBMP2ActivedeviceMP2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.ChBMP2ActivedeviceMP2.Checked)
                {
                    // Checked passes value 2, equal to the mask, so only bit 1 is named.
                    this.SetMaskValue(2L, 2L, 0x13);
                }
                else
                {
                    // Clearing passes value 0 under mask 2; the bits used by MP1 (mask 1) and MP3
                    // (mask 4) are not in this mask.
                    this.SetMaskValue(2L, 0L, 0x13);
                }
            }
        }

        /// <summary>
        /// Overwrites the shared lastvalue field with the MP2 setpoint text when the box gains
        /// focus.
        /// </summary>
        private void TbMP2Setpoint_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.TbMP2Setpoint.Text;
        }

        /// <summary>
        /// Sends the MP2 setpoint on Enter, as the MP1 handler does for its box.
        /// </summary>
        private void TbMP2Setpoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Uses number 0x3fd (1021), 20 above the MP1 setpoint number 0x3e9, with the same
                // "WORD", 0, 100 and 0.01 arguments.
                this.SetValueFromControl(this.TbMP2Setpoint, 0x3fd, "WORD", 0, 100, 0.01);
            }
        }

        /// <summary>
        /// Sends the MP2 setpoint when focus leaves, so Enter followed by leaving gives two
        /// identical calls.
        /// </summary>
        private void TbMP2Setpoint_Leave(object sender, EventArgs e)
        {
            this.SetValueFromControl(this.TbMP2Setpoint, 0x3fd, "WORD", 0, 100, 0.01);
        }

        /// <summary>
        /// Sends the MP2 override index under mask 0xFFFF with number 0x3fd, 20 above the MP1
        /// override number.
        /// </summary>
        private void CbMP2OverrideControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetMaskValue(0xffffL, this.CbMP2OverrideControl.SelectedIndex, 0x3fd);
        }

        /// <summary>
        /// Sends the MP2 service command index with number 0x3fe, which is 0x3ea + 0x14.
        /// </summary>
        private void CbMP2ServiceCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetMaskValue(0xffffL, this.CbMP2ServiceCommand.SelectedIndex, 0x3fe);
        }

        /// <summary>
        /// Sends the MP2 sensor type index with number 0x402, which is 0x3ee + 0x14.
        /// </summary>
        private void CbMP2SensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetMaskValue(0xffffL, this.CbMP2SensorType.SelectedIndex, 0x402);
        }

        /// <summary>
        /// Sends the MP2 actuator type index and then sets the visibility and enabled state of the
        /// 25 MP2 controls, with the same index-to-layout rules as the MP1 handler.
        /// </summary>
        private void CbMP2ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Number 0x407 (1031) is the MP1 actuator number 0x3f3 plus 20; sent with no
            // allowwrite test, before the layout changes.
            this.SetMaskValue(0xffffL, this.CbMP2ActuatorType.SelectedIndex, 0x407);
            // Cases 1 to 3 match; 5 and default show all; 0 hides all; 4 and 6 hide subsets.
            switch (this.CbMP2ActuatorType.SelectedIndex)
            {
                // Hides every MP2 control and leaves TbMP2Setpoint.Enabled unchanged.
                case 0:
                    this.LbSetPointMP2.Hide();
                    this.TbMP2Setpoint.Hide();
                    this.LbSetPointPercentMP2.Hide();
                    this.LbActualPositionMP2.Hide();
                    this.TbMP2ActualPosition.Hide();
                    this.LbRelativeFlowMP2.Hide();
                    this.TbMP2RelativeFlow.Hide();
                    this.LbOverrideControlMP2.Hide();
                    this.CbMP2OverrideControl.Hide();
                    this.LbServiceCommandMP2.Hide();
                    this.CbMP2ServiceCommand.Hide();
                    this.LbSensorTypeMP2.Hide();
                    this.CbMP2SensorType.Hide();
                    this.LbActualValueMP2.Hide();
                    this.TbMP2OActualValue.Hide();
                    this.LbMinVminMP2.Hide();
                    this.LbMaxVmaxMP2.Hide();
                    this.CbMP2SetpointMinVmin.Hide();
                    this.CbMP2SetpointMaxVmax.Hide();
                    this.LbAbsoluteFlowMP2.Hide();
                    this.LbNominalFlowMP2.Hide();
                    this.TbAbsoluteflowMP2.Hide();
                    this.TbNominalflowMP2.Hide();
                    this.LbTimeMonitorMP2.Hide();
                    this.TbTimeMonitoringMP2.Hide();
                    break;

                // Shows all except relative flow, and enables the setpoint box again in case index
                // 4 disabled it.
                case 1:
                    this.LbSetPointMP2.Show();
                    this.TbMP2Setpoint.Show();
                    this.TbMP2Setpoint.Enabled = true;
                    this.LbSetPointPercentMP2.Show();
                    this.LbActualPositionMP2.Show();
                    this.TbMP2ActualPosition.Show();
                    this.LbRelativeFlowMP2.Hide();
                    this.TbMP2RelativeFlow.Hide();
                    this.LbOverrideControlMP2.Show();
                    this.CbMP2OverrideControl.Show();
                    this.LbServiceCommandMP2.Show();
                    this.CbMP2ServiceCommand.Show();
                    this.LbSensorTypeMP2.Show();
                    this.CbMP2SensorType.Show();
                    this.LbActualValueMP2.Show();
                    this.TbMP2OActualValue.Show();
                    this.LbMinVminMP2.Show();
                    this.LbMaxVmaxMP2.Show();
                    this.CbMP2SetpointMinVmin.Show();
                    this.CbMP2SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP2.Show();
                    this.LbNominalFlowMP2.Show();
                    this.TbAbsoluteflowMP2.Show();
                    this.TbNominalflowMP2.Show();
                    this.LbTimeMonitorMP2.Show();
                    this.TbTimeMonitoringMP2.Show();
                    break;

                // Same layout as index 1.
                case 2:
                    this.LbSetPointMP2.Show();
                    this.TbMP2Setpoint.Show();
                    this.TbMP2Setpoint.Enabled = true;
                    this.LbSetPointPercentMP2.Show();
                    this.LbActualPositionMP2.Show();
                    this.TbMP2ActualPosition.Show();
                    this.LbRelativeFlowMP2.Hide();
                    this.TbMP2RelativeFlow.Hide();
                    this.LbOverrideControlMP2.Show();
                    this.CbMP2OverrideControl.Show();
                    this.LbServiceCommandMP2.Show();
                    this.CbMP2ServiceCommand.Show();
                    this.LbSensorTypeMP2.Show();
                    this.CbMP2SensorType.Show();
                    this.LbActualValueMP2.Show();
                    this.TbMP2OActualValue.Show();
                    this.LbMinVminMP2.Show();
                    this.LbMaxVmaxMP2.Show();
                    this.CbMP2SetpointMinVmin.Show();
                    this.CbMP2SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP2.Show();
                    this.LbNominalFlowMP2.Show();
                    this.TbAbsoluteflowMP2.Show();
                    this.TbNominalflowMP2.Show();
                    this.LbTimeMonitorMP2.Show();
                    this.TbTimeMonitoringMP2.Show();
                    break;

                // Same layout as index 1.
                case 3:
                    this.LbSetPointMP2.Show();
                    this.TbMP2Setpoint.Show();
                    this.TbMP2Setpoint.Enabled = true;
                    this.LbSetPointPercentMP2.Show();
                    this.LbActualPositionMP2.Show();
                    this.TbMP2ActualPosition.Show();
                    this.LbRelativeFlowMP2.Hide();
                    this.TbMP2RelativeFlow.Hide();
                    this.LbOverrideControlMP2.Show();
                    this.CbMP2OverrideControl.Show();
                    this.LbServiceCommandMP2.Show();
                    this.CbMP2ServiceCommand.Show();
                    this.LbSensorTypeMP2.Show();
                    this.CbMP2SensorType.Show();
                    this.LbActualValueMP2.Show();
                    this.TbMP2OActualValue.Show();
                    this.LbMinVminMP2.Show();
                    this.LbMaxVmaxMP2.Show();
                    this.CbMP2SetpointMinVmin.Show();
                    this.CbMP2SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP2.Show();
                    this.LbNominalFlowMP2.Show();
                    this.TbAbsoluteflowMP2.Show();
                    this.TbNominalflowMP2.Show();
                    this.LbTimeMonitorMP2.Show();
                    this.TbTimeMonitoringMP2.Show();
                    break;

                // Setpoint shown but read-only; relative flow, sensor type and actual value
                // hidden.
                case 4:
                    this.LbSetPointMP2.Show();
                    this.TbMP2Setpoint.Show();
                    // The only MP2 branch that sets Enabled to false.
                    this.TbMP2Setpoint.Enabled = false;
                    this.LbSetPointPercentMP2.Show();
                    this.LbActualPositionMP2.Show();
                    this.TbMP2ActualPosition.Show();
                    this.LbRelativeFlowMP2.Hide();
                    this.TbMP2RelativeFlow.Hide();
                    this.LbOverrideControlMP2.Show();
                    this.CbMP2OverrideControl.Show();
                    this.LbServiceCommandMP2.Show();
                    this.CbMP2ServiceCommand.Show();
                    this.LbSensorTypeMP2.Hide();
                    this.CbMP2SensorType.Hide();
                    this.LbActualValueMP2.Hide();
                    this.TbMP2OActualValue.Hide();
                    this.LbMinVminMP2.Show();
                    this.LbMaxVmaxMP2.Show();
                    this.CbMP2SetpointMinVmin.Show();
                    this.CbMP2SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP2.Show();
                    this.LbNominalFlowMP2.Show();
                    this.TbAbsoluteflowMP2.Show();
                    this.TbNominalflowMP2.Show();
                    this.LbTimeMonitorMP2.Show();
                    this.TbTimeMonitoringMP2.Show();
                    break;

                // Shows all 25 controls, matching the default branch.
                case 5:
                    this.LbSetPointMP2.Show();
                    this.TbMP2Setpoint.Show();
                    this.TbMP2Setpoint.Enabled = true;
                    this.LbSetPointPercentMP2.Show();
                    this.LbActualPositionMP2.Show();
                    this.TbMP2ActualPosition.Show();
                    this.LbRelativeFlowMP2.Show();
                    this.TbMP2RelativeFlow.Show();
                    this.LbOverrideControlMP2.Show();
                    this.CbMP2OverrideControl.Show();
                    this.LbServiceCommandMP2.Show();
                    this.CbMP2ServiceCommand.Show();
                    this.LbSensorTypeMP2.Show();
                    this.CbMP2SensorType.Show();
                    this.LbActualValueMP2.Show();
                    this.TbMP2OActualValue.Show();
                    this.LbMinVminMP2.Show();
                    this.LbMaxVmaxMP2.Show();
                    this.CbMP2SetpointMinVmin.Show();
                    this.CbMP2SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP2.Show();
                    this.LbNominalFlowMP2.Show();
                    this.TbAbsoluteflowMP2.Show();
                    this.TbNominalflowMP2.Show();
                    this.LbTimeMonitorMP2.Show();
                    this.TbTimeMonitoringMP2.Show();
                    break;

                // Hides override control, relative flow, sensor type and actual value; setpoint
                // stays editable.
                case 6:
                    this.LbSetPointMP2.Show();
                    this.TbMP2Setpoint.Show();
                    this.TbMP2Setpoint.Enabled = true;
                    this.LbSetPointPercentMP2.Show();
                    this.LbActualPositionMP2.Show();
                    this.TbMP2ActualPosition.Show();
                    this.LbRelativeFlowMP2.Hide();
                    this.TbMP2RelativeFlow.Hide();
                    this.LbOverrideControlMP2.Hide();
                    this.CbMP2OverrideControl.Hide();
                    this.LbServiceCommandMP2.Show();
                    this.CbMP2ServiceCommand.Show();
                    this.LbSensorTypeMP2.Hide();
                    this.CbMP2SensorType.Hide();
                    this.LbActualValueMP2.Hide();
                    this.TbMP2OActualValue.Hide();
                    this.LbMinVminMP2.Show();
                    this.LbMaxVmaxMP2.Show();
                    this.CbMP2SetpointMinVmin.Show();
                    this.CbMP2SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP2.Show();
                    this.LbNominalFlowMP2.Show();
                    this.TbAbsoluteflowMP2.Show();
                    this.TbNominalflowMP2.Show();
                    this.LbTimeMonitorMP2.Show();
                    this.TbTimeMonitoringMP2.Show();
                    break;

                // Indexes above 6 and -1 show every MP2 control with the setpoint enabled.
                default:
                    this.LbSetPointMP2.Show();
                    this.TbMP2Setpoint.Show();
                    this.TbMP2Setpoint.Enabled = true;
                    this.LbSetPointPercentMP2.Show();
                    this.LbActualPositionMP2.Show();
                    this.TbMP2ActualPosition.Show();
                    this.LbRelativeFlowMP2.Show();
                    this.TbMP2RelativeFlow.Show();
                    this.LbOverrideControlMP2.Show();
                    this.CbMP2OverrideControl.Show();
                    this.LbServiceCommandMP2.Show();
                    this.CbMP2ServiceCommand.Show();
                    this.LbSensorTypeMP2.Show();
                    this.CbMP2SensorType.Show();
                    this.LbActualValueMP2.Show();
                    this.TbMP2OActualValue.Show();
                    this.LbMinVminMP2.Show();
                    this.LbMaxVmaxMP2.Show();
                    this.CbMP2SetpointMinVmin.Show();
                    this.CbMP2SetpointMaxVmax.Show();
                    this.LbAbsoluteFlowMP2.Show();
                    this.LbNominalFlowMP2.Show();
                    this.TbAbsoluteflowMP2.Show();
                    this.TbNominalflowMP2.Show();
                    this.LbTimeMonitorMP2.Show();
                    this.TbTimeMonitoringMP2.Show();
                    break;
            }
        }

        /// <summary>
        /// Sets or clears bit 2 of number 0x13 for MP3, using mask 4 with value 4 or 0, only while
        /// allowwrite is true.
        /// </summary>
        private void ChBMP3ActivedeviceMP3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.ChBMP3ActivedeviceMP3.Checked)
                {
                    // Checked passes value 4, equal to mask 4.
                    this.SetMaskValue(4L, 4L, 0x13);
                }
                else
                {
                    // Unchecked passes 0 under mask 4, leaving masks 1 and 2 of the other units
                    // out of the call.
                    this.SetMaskValue(4L, 0L, 0x13);
                }
            }
        }

        /// <summary>
        /// Stores the MP3 setpoint text in the same lastvalue field the MP1 and MP2 boxes use.
        /// </summary>
        private void TbMP3Setpoint_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.TbMP3Setpoint.Text;
        }

        /// <summary>
        /// Sends the MP3 setpoint when Enter (Keys.Return) is pressed in the box.
        /// </summary>
        private void TbMP3Setpoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Number 0x411 (1041) continues the 20-step spacing from 0x3e9 and 0x3fd, with the
                // same other arguments.
                this.SetValueFromControl(this.TbMP3Setpoint, 0x411, "WORD", 0, 100, 0.01);
            }
        }

        /// <summary>
        /// Sends again on leaving the box, so a typed value is passed on even without Enter.
        /// </summary>
        private void TbMP3Setpoint_Leave(object sender, EventArgs e)
        {
            this.SetValueFromControl(this.TbMP3Setpoint, 0x411, "WORD", 0, 100, 0.01);
        }

        /// <summary>
        /// Sends the MP3 override index under mask 0xFFFF with number 0x411, without testing
        /// allowwrite.
        /// </summary>
        private void CbMP3OverrideControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetMaskValue(0xffffL, this.CbMP3OverrideControl.SelectedIndex, 0x411);
        }

        /// <summary>
        /// Sends the MP3 service command index with number 0x412, which is 0x3fe + 0x14.
        /// </summary>
        private void CbMP3ServiceCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetMaskValue(0xffffL, this.CbMP3ServiceCommand.SelectedIndex, 0x412);
        }

        /// <summary>
        /// Sends the MP3 sensor type index with number 0x416, which is 0x402 + 0x14, on every index
        /// change.
        /// </summary>
        private void CbMP3SensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetMaskValue(0xffffL, this.CbMP3SensorType.SelectedIndex, 0x416);
        }
    }
}
