/*
 * Sends operator edits from a settings panel and three measurement-point panels (MP1, MP2, MP3) to
 * numbered values, and shows or hides the MP1 and MP2 controls to match the chosen actuator type.
 * Combo boxes and check boxes call SetMaskValue with a fixed first argument, a value and a number.
 * The setpoint text boxes save their text into the shared lastvalue field on Enter and call
 * SetValueFromControl on Return or Leave. The allowwrite flag gates the settings and active-device
 * handlers but not the per-point combo handlers. MP2 and MP3 repeat MP1's handlers with every
 * number 20 or 40 higher.
 */
using ESG.RcWare.SCADA.Runtime.Shared;
using System;
using System.Windows.Forms;
namespace Caldelio
{
    public partial class Form_id_0092_fw_0120 : Form
    {
        #region Metody
        /// <summary>
        /// Only indices 0 and 1 produce a call, and each passes the index itself with first
        /// argument 1 and number 21. Any other index writes nothing, including -1 when the
        /// selection is cleared. While allowwrite is false, a selection change only alters the
        /// display and no call is made.
        /// </summary>
        private void CbSettingsComplexMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbSettingsComplexMode.SelectedIndex==0)
                {
                    SetMaskValue(1,0, 21);
                }
                else if (CbSettingsComplexMode.SelectedIndex==1)
                {
                    SetMaskValue(1,1, 21);
                }
            }
        }
        /// <summary>
        /// Indices 0 to 3 are each passed unchanged with first argument 15 and number 20; for
        /// example, index 2 gives SetMaskValue(15, 2, 20). All four values fit inside the low four
        /// bits that 15 covers. An index of 4 or more, or -1, falls through every branch and sends
        /// nothing, so the combo's items must stay in this 0 to 3 order.
        /// </summary>
        private void CbSettingsRetries_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (CbSettingsRetries.SelectedIndex==0)
                {
                    SetMaskValue(15,0, 20);
                }
                else if (CbSettingsRetries.SelectedIndex==1)
                {
                    SetMaskValue(15,1, 20);
                }
                else if (CbSettingsRetries.SelectedIndex==2)
                {
                    SetMaskValue(15,2, 20);
                }
                else if (CbSettingsRetries.SelectedIndex==3)
                {
                    SetMaskValue(15,3, 20);
                }
            }
        }

        /// <summary>
        /// Checked passes 1 as both first and second argument with number 19; cleared passes 1 and
        /// 0. MP2 and MP3 use 2 and 4 with the same number 19, so each of the three boxes works on
        /// its own single bit. Nothing is sent while allowwrite is false.
        /// </summary>
        private void ChBMP1ActivedeviceMP1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBMP1ActivedeviceMP1.Checked)
                {
                    SetMaskValue(1,1, 19);
                }
                else
                {
                    SetMaskValue(1,0, 19);
                }
            }

        }
        /// <summary>
        /// lastvalue is one field shared by all three setpoint boxes. Each Enter overwrites it, so
        /// it always holds the text of whichever box got focus most recently, as it stood before
        /// editing.
        /// </summary>
        private void TbMP1Setpoint_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue=TbMP1Setpoint.Text;
        }
        /// <summary>
        /// Only the Return key triggers a write; every other key is left to the text box. Pressing
        /// Return and then leaving the box reaches SetValueFromControl twice with the same text,
        /// once from here and once from Leave.
        /// </summary>
        private void TbMP1Setpoint_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode==System.Windows.Forms.Keys.Return)
            {
                // The arguments after the number are "WORD", 0, 100 and 0.01, and they are
                // identical for the MP1, MP2 and MP3 setpoints, so a change to one should normally
                // be made to all three.
                this.SetValueFromControl(this.TbMP1Setpoint, 1001, "WORD",0, 100,0.01);
            }
        }
        /// <summary>
        /// Runs on every loss of focus, even when the text was not edited, so simply tabbing
        /// through the box still calls SetValueFromControl.
        /// </summary>
        private void TbMP1Setpoint_Leave(object sender, System.EventArgs e)
        {
            this.SetValueFromControl(this.TbMP1Setpoint, 1001, "WORD",0, 100,0.01);
        }
        /// <summary>
        /// Passes the selected index unchanged, with 65535 as first argument, which covers all 16
        /// bits of a WORD. There is no allowwrite check, so an index set from code also produces a
        /// call, and -1 is passed through as is when the selection is cleared. The number 1001 is
        /// the same one the MP1 setpoint box passes to SetValueFromControl.
        /// </summary>
        private void CbMP1OverrideControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetMaskValue(65535,CbMP1OverrideControl.SelectedIndex, 1001);
        }
        /// <summary>
        /// Works the same way as the override handler, with the selected index under 65535, no
        /// allowwrite check, and number 1002.
        /// </summary>
        private void CbMP1ServiceCommand_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetMaskValue(65535,CbMP1ServiceCommand.SelectedIndex, 1002);
        }
        /// <summary>
        /// Works the same way with number 1006; the index is sent even while the sensor-type combo
        /// is hidden by the actuator-type layout below.
        /// </summary>
        private void CbMP1SensorType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetMaskValue(65535,CbMP1SensorType.SelectedIndex, 1006);
        }
        /// <summary>
        /// First sends the index under 65535 to number 1011, then rearranges the MP1 panel. Both
        /// steps run on every selection change, whether it comes from the user or from code,
        /// because there is no allowwrite check.
        /// </summary>
        private void CbMP1ActuatorType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetMaskValue(65535,CbMP1ActuatorType.SelectedIndex, 1011);
            // Each case sets the visibility of the same 25 MP1 controls, so the layout depends
            // only on the current index and never on the previous one. The exception is
            // TbMP1Setpoint.Enabled, which every case sets except Off.
            switch (CbMP1ActuatorType.SelectedIndex)
            {
                // Off hides all 25 controls and leaves TbMP1Setpoint.Enabled unchanged. If
                // Velocity had disabled the box, it stays disabled while hidden until another case
                // enables it again.
                case 0: //Off definition of the measurement point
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
                    //FLOW
                    LbAbsoluteFlowMP1.Hide();
                    LbNominalFlowMP1.Hide();
                    TbAbsoluteflowMP1.Hide();
                    TbNominalflowMP1.Hide();
                    LbTimeMonitorMP1.Hide();
                    TbTimeMonitoringMP1.Hide();
                    break;
                // The parallel, opposition and sector damper cases (1 to 3) are identical. They
                // show everything except the relative-flow label and box and enable the setpoint
                // box, so editing one of them usually means editing all three.
                case 1: //parallel damper
                {   LbSetPointMP1.Show();
                    TbMP1Setpoint.Show();
                    // Enabled is reset here because case 4 turns it off, and without this the
                    // setpoint box would stay read-only after switching from Velocity to a damper.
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
                    //FLOW
                    LbAbsoluteFlowMP1.Show();
                    LbNominalFlowMP1.Show();
                    TbAbsoluteflowMP1.Show();
                    TbNominalflowMP1.Show();
                    LbTimeMonitorMP1.Show();
                    TbTimeMonitoringMP1.Show();
                    break;}
                case 2://Opposition damper
                {   LbSetPointMP1.Show();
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
                    //FLOW
                    LbAbsoluteFlowMP1.Show();
                    LbNominalFlowMP1.Show();
                    TbAbsoluteflowMP1.Show();
                    TbNominalflowMP1.Show();
                    LbTimeMonitorMP1.Show();
                    TbTimeMonitoringMP1.Show();
                    break;}
                case 3://Sector damper
                {   LbSetPointMP1.Show();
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
                    //FLOW
                    LbAbsoluteFlowMP1.Show();
                    LbNominalFlowMP1.Show();
                    TbAbsoluteflowMP1.Show();
                    TbNominalflowMP1.Show();
                    LbTimeMonitorMP1.Show();
                    TbTimeMonitoringMP1.Show();
                    break;}
                // Velocity shows the setpoint box but disables it, so its value is visible and not
                // editable. It also hides the sensor-type combo, the actual-value box and the
                // relative-flow pair.
                case 4://Velocity
                {   LbSetPointMP1.Show();
                    TbMP1Setpoint.Show();
                    // A disabled text box cannot take focus, so its Enter, KeyDown and Leave
                    // handlers do not run and nothing is written from it while Velocity is
                    // selected.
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
                    //FLOW
                    LbAbsoluteFlowMP1.Show();
                    LbNominalFlowMP1.Show();
                    TbAbsoluteflowMP1.Show();
                    TbNominalflowMP1.Show();
                    LbTimeMonitorMP1.Show();
                    TbTimeMonitoringMP1.Show();
                    break;}
                // Flow is the only numbered case that shows the relative-flow label and box. Apart
                // from that it matches the damper cases.
                case 5://Flow
                {   LbSetPointMP1.Show();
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
                    //FLOW
                    LbAbsoluteFlowMP1.Show();
                    LbNominalFlowMP1.Show();
                    TbAbsoluteflowMP1.Show();
                    TbNominalflowMP1.Show();
                    LbTimeMonitorMP1.Show();
                    TbTimeMonitoringMP1.Show();
                    break;}
                // HRU keeps the setpoint, position, service, min/max and flow controls. It hides
                // relative flow, the override pair, the sensor-type pair and the actual-value
                // pair, so it is the only case that hides the override combo while the panel is
                // otherwise visible.
                case 6://HRU
                {   LbSetPointMP1.Show();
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
                    //FLOW
                    LbAbsoluteFlowMP1.Show();
                    LbNominalFlowMP1.Show();
                    TbAbsoluteflowMP1.Show();
                    TbNominalflowMP1.Show();
                    LbTimeMonitorMP1.Show();
                    TbTimeMonitoringMP1.Show();
                    break;}
                // Catches -1 (no selection) and any index of 7 or more, and shows every control
                // with the setpoint enabled. This is the same layout as Flow, so adding a new
                // actuator type to the combo without adding a case gives it the full panel.
                default :
                {   LbSetPointMP1.Show();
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
                    //FLOW
                    LbAbsoluteFlowMP1.Show();
                    LbNominalFlowMP1.Show();
                    TbAbsoluteflowMP1.Show();
                    TbNominalflowMP1.Show();
                    LbTimeMonitorMP1.Show();
                    TbTimeMonitoringMP1.Show();
                    break;}
            }
        }

        /// <summary>
        /// Same as the MP1 handler but with 2 as the bit on number 19: checked passes 2 and 2,
        /// cleared passes 2 and 0. MP1's bit 1 and MP3's bit 4 are not part of the first argument.
        /// </summary>
        private void ChBMP2ActivedeviceMP2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBMP2ActivedeviceMP2.Checked)
                {
                    SetMaskValue(2,2, 19);
                }
                else
                {
                    SetMaskValue(2,0, 19);
                }
            }
        }
        /// <summary>
        /// Overwrites the same shared lastvalue field that the MP1 and MP3 setpoint boxes use.
        /// </summary>
        private void TbMP2Setpoint_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue=TbMP2Setpoint.Text;
        }
        /// <summary>
        /// Return writes to number 1021, which is 20 above MP1's 1001, with the same remaining
        /// arguments.
        /// </summary>
        private void TbMP2Setpoint_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode==System.Windows.Forms.Keys.Return)
            {
                this.SetValueFromControl(this.TbMP2Setpoint, 1021, "WORD",0, 100,0.01);
            }
        }
        /// <summary>
        /// Writes on every loss of focus; after a Return this repeats the same write.
        /// </summary>
        private void TbMP2Setpoint_Leave(object sender, System.EventArgs e)
        {
            this.SetValueFromControl(this.TbMP2Setpoint, 1021, "WORD",0, 100,0.01);
        }
        /// <summary>
        /// The full 16-bit index goes to 1021, the same number as the MP2 setpoint box, and there
        /// is no allowwrite check, so an index set from code is sent too.
        /// </summary>
        private void CbMP2OverrideControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetMaskValue(65535,CbMP2OverrideControl.SelectedIndex, 1021);
        }
        /// <summary>
        /// Sends the selected index to number 1022 under 65535, with no allowwrite check.
        /// </summary>
        private void CbMP2ServiceCommand_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetMaskValue(65535,CbMP2ServiceCommand.SelectedIndex, 1022);
        }
        /// <summary>
        /// Sends the selected index to number 1026 under 65535, even while the combo is hidden by
        /// the actuator-type layout.
        /// </summary>
        private void CbMP2SensorType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetMaskValue(65535,CbMP2SensorType.SelectedIndex, 1026);
        }

        /// <summary>
        /// Sends the index to number 1031 and then runs the same visibility table as MP1, applied
        /// to the MP2 controls. A change to one panel's table has to be repeated in the other to
        /// keep the two panels consistent.
        /// </summary>
        private void CbMP2ActuatorType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetMaskValue(65535,CbMP2ActuatorType.SelectedIndex, 1031);
            // The cases match MP1's one for one: Off hides everything without touching Enabled, 1
            // to 3 hide only relative flow, Velocity disables the setpoint, Flow and default show
            // everything, and HRU hides the override, sensor and actual-value pairs.
            switch (CbMP2ActuatorType.SelectedIndex)
            {
                case 0: //Off definition of the measurement point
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
                    //FLOW
                    LbAbsoluteFlowMP2.Hide();
                    LbNominalFlowMP2.Hide();
                    TbAbsoluteflowMP2.Hide();
                    TbNominalflowMP2.Hide();
                    LbTimeMonitorMP2.Hide();
                    TbTimeMonitoringMP2.Hide();
                    break;
                // Enabled is set back to true in every case except Off, which undoes the disabled
                // state that case 4 leaves behind.
                case 1: //parallel damper
                {   LbSetPointMP2.Show();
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
                    //FLOW
                    LbAbsoluteFlowMP2.Show();
                    LbNominalFlowMP2.Show();
                    TbAbsoluteflowMP2.Show();
                    TbNominalflowMP2.Show();
                    LbTimeMonitorMP2.Show();
                    TbTimeMonitoringMP2.Show();
                    break;}
                case 2://Opposition damper
                {   LbSetPointMP2.Show();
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
                    //FLOW
                    LbAbsoluteFlowMP2.Show();
                    LbNominalFlowMP2.Show();
                    TbAbsoluteflowMP2.Show();
                    TbNominalflowMP2.Show();
                    LbTimeMonitorMP2.Show();
                    TbTimeMonitoringMP2.Show();
                    break;}
                case 3://Sector damper
                {   LbSetPointMP2.Show();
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
                    //FLOW
                    LbAbsoluteFlowMP2.Show();
                    LbNominalFlowMP2.Show();
                    TbAbsoluteflowMP2.Show();
                    TbNominalflowMP2.Show();
                    LbTimeMonitorMP2.Show();
                    TbTimeMonitoringMP2.Show();
                    break;}
                // As for MP1, the disabled setpoint box cannot get focus, so its handlers do not
                // write while Velocity is selected.
                case 4://Velocity
                {   LbSetPointMP2.Show();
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
                    //FLOW
                    LbAbsoluteFlowMP2.Show();
                    LbNominalFlowMP2.Show();
                    TbAbsoluteflowMP2.Show();
                    TbNominalflowMP2.Show();
                    LbTimeMonitorMP2.Show();
                    TbTimeMonitoringMP2.Show();
                    break;}
                case 5://Flow
                {   LbSetPointMP2.Show();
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
                    //FLOW
                    LbAbsoluteFlowMP2.Show();
                    LbNominalFlowMP2.Show();
                    TbAbsoluteflowMP2.Show();
                    TbNominalflowMP2.Show();
                    LbTimeMonitorMP2.Show();
                    TbTimeMonitoringMP2.Show();
                    break;}
                case 6://HRU
                {   LbSetPointMP2.Show();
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
                    //FLOW
                    LbAbsoluteFlowMP2.Show();
                    LbNominalFlowMP2.Show();
                    TbAbsoluteflowMP2.Show();
                    TbNominalflowMP2.Show();
                    LbTimeMonitorMP2.Show();
                    TbTimeMonitoringMP2.Show();
                    break;}
                // Index -1 after the selection is cleared lands here and shows the whole MP2
                // panel, after -1 has already been passed to SetMaskValue above.
                default :
                {   LbSetPointMP2.Show();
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
                    //FLOW
                    LbAbsoluteFlowMP2.Show();
                    LbNominalFlowMP2.Show();
                    TbAbsoluteflowMP2.Show();
                    TbNominalflowMP2.Show();
                    LbTimeMonitorMP2.Show();
                    TbTimeMonitoringMP2.Show();
                    break;}
            }
        }

        /// <summary>
        /// Uses 4 as the bit on number 19: checked passes 4 and 4, cleared passes 4 and 0. It is
        /// gated by allowwrite like the MP1 and MP2 boxes.
        /// </summary>
        private void ChBMP3ActivedeviceMP3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (allowwrite)
            {
                if (ChBMP3ActivedeviceMP3.Checked)
                {
                    SetMaskValue(4,4, 19);
                }
                else
                {
                    SetMaskValue(4,0, 19);
                }
            }
        }
        /// <summary>
        /// Overwrites the same shared lastvalue field that the MP1 and MP2 boxes use.
        /// </summary>
        private void TbMP3Setpoint_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue=TbMP3Setpoint.Text;
        }
        /// <summary>
        /// Return writes to number 1041, 40 above MP1's 1001, with the same "WORD", 0, 100 and 0.01
        /// arguments.
        /// </summary>
        private void TbMP3Setpoint_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode==System.Windows.Forms.Keys.Return)
            {
                this.SetValueFromControl(this.TbMP3Setpoint, 1041, "WORD",0, 100,0.01);
            }
        }
        /// <summary>
        /// Writes on every loss of focus, so a Return followed by leaving the box sends the same
        /// text twice.
        /// </summary>
        private void TbMP3Setpoint_Leave(object sender, System.EventArgs e)
        {
            this.SetValueFromControl(this.TbMP3Setpoint, 1041, "WORD",0, 100,0.01);
        }
        /// <summary>
        /// Sends the index under 65535 to 1041, the same number as the MP3 setpoint box, with no
        /// allowwrite check, so a cleared selection passes -1.
        /// </summary>
        private void CbMP3OverrideControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetMaskValue(65535,CbMP3OverrideControl.SelectedIndex, 1041);
        }
        /// <summary>
        /// Sends the selected index to number 1042 under 65535, with no allowwrite check.
        /// </summary>
        private void CbMP3ServiceCommand_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetMaskValue(65535,CbMP3ServiceCommand.SelectedIndex, 1042);
        }
        /// <summary>
        /// Sends the selected index to number 1046 under 65535, with no allowwrite check.
        /// </summary>
        private void CbMP3SensorType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetMaskValue(65535,CbMP3SensorType.SelectedIndex, 1046);
        }
        #endregion
    }
}
