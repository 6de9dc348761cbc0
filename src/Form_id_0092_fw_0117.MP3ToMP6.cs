/*
 * Handles the per-point configuration controls of a Windows Forms screen for measuring points 3 to
 * 6. Each user change becomes a register write through SetMaskValue or SetValueFromControl, and
 * the actuator type selection also decides which of the point's labels and fields are visible.
 * Every point uses a base address (0x0404, 0x0418, 0x042C, 0x0440) plus fixed offsets: 13 for
 * setpoint and override control, 14 for service command, 18 for sensor type and 23 for actuator
 * type. Activation checkboxes share register 0x0013, one bit per point, and write only while the
 * allowwrite flag is true; the combo box handlers write without checking it. Setpoint boxes save
 * their text into the shared lastvalue field on Enter, then write on Return and again on Leave.
 */
using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using Caldelio;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0117 : Form
    {
        /// <summary>
        /// Actuator type selection for measuring point 3. The index is written first, then the
        /// switch shows only the fields that fit that type. Each measuring point has the same block
        /// layout at its own base address, 0x14 registers apart: MP3 0x0404, MP4 0x0418, MP5
        /// 0x042C, MP6 0x0440.
        /// </summary>
        private void CbMP3ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
        {


            // A mask of 0xFFFF covers the whole 16-bit register, so the combo box index itself is
            // the stored actuator code. For MP3 the target is 0x0404 + 23 = 0x041B. Reordering the
            // combo box items changes the codes sent to the device.
            SetMaskValue(0xFFFF, CbMP3ActuatorType.SelectedIndex, 0x0404 + 23);
            // An index of -1 (no selection) and any index above 6 fall into default, which shows
            // the full field set.
            switch (CbMP3ActuatorType.SelectedIndex)
            {
                // No actuator: every field for this point is hidden.
                case 0://None
                    {
                        // With type 0 every MP3 field is hidden together with its label, group by
                        // group in the same order the other cases use: setpoint, position and
                        // relative flow, override and service, sensor and min/max, then absolute
                        // flow, nominal flow and time monitoring. Hide only changes visibility, so
                        // the values already in these controls are left as they are, and this
                        // switch itself writes nothing.
                        LbSetPointMP3.Hide();
                        TbMP3Setpoint.Hide();
                        LbSetPointPercentMP3.Hide();

                        // Relative flow is hidden here like everything else. In the visible cases
                        // it is the field that changes most often, because only type 5 and the
                        // default show it.
                        LbActualPositionMP3.Hide();
                        TbMP3ActualPosition.Hide();
                        LbRelativeFlowMP3.Hide();
                        TbMP3RelativeFlow.Hide();

                        // Once the override and service selectors are hidden the user cannot
                        // change them, so no selection change for this point's override or service
                        // register comes from the screen until a visible type is chosen again.
                        LbOverrideControlMP3.Hide();
                        CbMP3OverrideControl.Hide();
                        LbServiceCommandMP3.Hide();
                        CbMP3ServiceCommand.Hide();

                        // Both min/max selectors are hidden only in this case. Every other type
                        // keeps them on screen, including 4 and 6 where the sensor fields go.
                        LbSensorTypeMP3.Hide();
                        CbMP3SensorType.Hide();
                        LbActualValueMP3.Hide();
                        TbMP3OActualValue.Hide();
                        LbMinVminMP3.Hide();
                        LbMaxVmaxMP3.Hide();
                        CbMP3SetpointMinVmin.Hide();
                        CbMP3SetpointMaxVmax.Hide();

                        // No type other than 0 hides the flow and time monitoring fields, so this
                        // is the only place where they disappear.
                        LbAbsoluteFlowMP3.Hide();
                        LbNominalFlowMP3.Hide();
                        TbAbsoluteflowMP3.Hide();
                        TbNominalflowMP3.Hide();
                        LbTimeMonitorMP3.Hide();
                        TbTimeMonitoringMP3.Hide();
                    }
                    // Each non-empty case must end in break because C# does not allow one case to
                    // fall through into the next. Removing it gives a compile error rather than a
                    // silent merge of two layouts.
                    break;
                // Cases 1 to 3 show the same fields: everything except relative flow, with the
                // setpoint editable.
                case 1://Smart Valve 
                    {
                        // Every visible case calls Show on each field again instead of relying on
                        // the previous state, because the previous selection may have been 0,
                        // which hid them all. Without these calls, switching from 0 to 1 would
                        // leave the point blank.
                        LbSetPointMP3.Show();
                        TbMP3Setpoint.Show();
                        // Enabled is reset to true in every case except 4, because type 4 disables
                        // the box. Dropping this line would keep the setpoint read-only after a
                        // switch from 4 to 1.
                        TbMP3Setpoint.Enabled = true;
                        LbSetPointPercentMP3.Show();

                        LbActualPositionMP3.Show();
                        TbMP3ActualPosition.Show();
                        // Relative flow is hidden explicitly because type 5 or the default may
                        // have shown it just before. For example, selecting 5 and then 1 would
                        // otherwise keep the relative flow box visible.
                        LbRelativeFlowMP3.Hide();
                        TbMP3RelativeFlow.Hide();

                        // Override and service are shown as a pair here. Only type 0 hides them
                        // both, and only type 6 hides override on its own.
                        LbOverrideControlMP3.Show();
                        CbMP3OverrideControl.Show();
                        LbServiceCommandMP3.Show();
                        CbMP3ServiceCommand.Show();

                        // The sensor type and actual value fields are shown for types 1, 2, 3, 5
                        // and the default and hidden for 4 and 6. These Show calls matter after
                        // switching away from either of those two.
                        LbSensorTypeMP3.Show();
                        CbMP3SensorType.Show();
                        LbActualValueMP3.Show();
                        TbMP3OActualValue.Show();
                        LbMinVminMP3.Show();
                        LbMaxVmaxMP3.Show();
                        CbMP3SetpointMinVmin.Show();
                        CbMP3SetpointMaxVmax.Show();

                        // Absolute flow, nominal flow and time monitoring appear in every case
                        // except 0, with identical lines in each block.
                        LbAbsoluteFlowMP3.Show();
                        LbNominalFlowMP3.Show();
                        TbAbsoluteflowMP3.Show();
                        TbNominalflowMP3.Show();
                        LbTimeMonitorMP3.Show();
                        TbTimeMonitoringMP3.Show();
                    }
                    break;
                // Type 2 repeats the type 1 block line for line, so the two cannot be told apart
                // on screen. They differ only in the index written to the type register before the
                // switch.
                case 2://Stellantrieb mit Modbus 
                    {
                        // Type 2 keeps the setpoint editable, so its Enabled line is needed for
                        // the same reason as in type 1.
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
                    }
                    break;
                // Sensor type, actual value and the min/max setpoints are shown here. Case 4
                // differs from this case only in those sensor fields and in the setpoint being
                // read-only.
                case 3://Stellantrieb mit Spannung 
                    {
                        // Type 3 is again identical to types 1 and 2 in every field.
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

                        // This Show undoes the hiding done by type 4 or 6. The sensor selector and
                        // the actual value come back together with their labels.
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
                    }
                    break;
                // The setpoint stays visible but is disabled, so it can be read and not edited.
                // The sensor type and actual value fields are hidden for this type.
                case 4://Stellantrieb mit Stromsignal 
                    {
                        // The setpoint label and box stay visible so the current value can still
                        // be read, even though editing is turned off below.
                        LbSetPointMP3.Show();
                        TbMP3Setpoint.Show();
                        // A disabled TextBox cannot take focus, so the user cannot type into it,
                        // but the box still shows whatever text it holds. Because every other
                        // visible case sets Enabled back to true, they all carry that line.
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

                        // Only the four sensor controls are hidden. The min/max selectors right
                        // after them stay visible for this type.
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
                    }
                    break;
                // Only this case and default show the relative flow field.
                case 5://Smart Valve Relative 
                    {
                        // Apart from the relative flow pair, this block matches types 1 to 3
                        // exactly, including the editable setpoint and the visible sensor fields.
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
                    }
                    break;
                // Override control and the sensor fields are hidden. The service command stays
                // visible.
                case 6://Static Flow Controller
                    {
                        // Type 6 keeps the setpoint editable, unlike type 4, while hiding more
                        // fields than any other non-zero type.
                        LbSetPointMP3.Show();
                        TbMP3Setpoint.Show();
                        TbMP3Setpoint.Enabled = true;
                        LbSetPointPercentMP3.Show();

                        LbActualPositionMP3.Show();
                        TbMP3ActualPosition.Show();
                        LbRelativeFlowMP3.Hide();
                        TbMP3RelativeFlow.Hide();

                        // This is the only case that shows the service command without override
                        // control. Every other case shows or hides the two together.
                        LbOverrideControlMP3.Hide();
                        CbMP3OverrideControl.Hide();
                        LbServiceCommandMP3.Show();
                        CbMP3ServiceCommand.Show();

                        // The sensor fields are hidden exactly as in type 4, but unlike type 4 the
                        // setpoint above stays enabled.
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
                    }
                    break;
                // The same field set as case 5. Adding a new actuator index without its own case
                // gives it this layout.
                default://Smart Valve Relative 
                    {
                        // The default receives -1 when the combo box has no selection, and that -1
                        // has already been passed to SetMaskValue as the type value before this
                        // block runs. It also catches any index above 6 if items are added to the
                        // combo box.
                        LbSetPointMP3.Show();
                        TbMP3Setpoint.Show();
                        TbMP3Setpoint.Enabled = true;
                        LbSetPointPercentMP3.Show();

                        LbActualPositionMP3.Show();
                        TbMP3ActualPosition.Show();
                        // Relative flow is shown here, so an unselected combo box displays the
                        // full field set rather than the None layout.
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
                    }
                    // This is the last break of the MP3 switch. The type write above always
                    // happens before the visibility change, whatever the index is.
                    break;
            }
        }

        /// <summary>
        /// Turns measuring point 4 on or off through bit 0x08 of register 0x0013. Only this bit is
        /// touched, so the other points' bits in the same register are kept.
        /// </summary>
        private void ChBMP4ActivedeviceMP4_CheckedChanged(object sender, EventArgs e)
        {
            // When allowwrite is false the checkbox changes on screen but nothing is written.
            if (allowwrite)
            {
                // Checked already holds the new state when CheckedChanged fires, so checking sets
                // bit 0x08 and unchecking clears it. With the mask behaving as the summary says, a
                // register holding 0x18 (MP4 and MP5 on) becomes 0x10 when MP4 is unchecked.
                if (ChBMP4ActivedeviceMP4.Checked)
                {

                    // The value equals the mask, which sets the bit. Writing 0 under the same mask
                    // clears it.
                    SetMaskValue(8, 0x08, 0x0013);
                }
                else
                {

                    // The mask 8 is the same bit as 0x08 above. Both branches pass the same mask
                    // and differ only in the value, 0x08 or 0.
                    SetMaskValue(8, 0, 0x0013);
                }
            }
        }
        /// <summary>
        /// The current text is kept in lastvalue when the field gains focus. All setpoint fields
        /// share this one lastvalue, so it only holds the text of the field entered most recently.
        /// </summary>
        private void TbMP4Setpoint_Enter(object sender, EventArgs e)
        {
            // Enter fires when the box gains focus by Tab or mouse, before any typing, so the
            // saved text is the value shown before the edit. An empty box stores an empty string.
            lastvalue = TbMP4Setpoint.Text;
        }

        /// <summary>
        /// Return commits the value without leaving the field. Any other key does nothing here.
        /// </summary>
        private void TbMP4Setpoint_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyCode carries no modifier flags, so Shift+Return or Ctrl+Return also commit.
            // Keys.Return and Keys.Enter are the same value, so either name matches the main Enter
            // key.
            if (e.KeyCode == Keys.Return)
            {
                // Setpoint for MP4 at 0x0418 + 13 = 0x0425, sent as a WORD with limits 0 and 100
                // and a factor of 0.01. The same arguments are used for every measuring point;
                // only the base address changes.
                SetValueFromControl(TbMP4Setpoint, 0x0418 + 13, "WORD", 0, 100, 0.01);
            }
        }

        /// <summary>
        /// Leaving the field writes again. Pressing Return and then tabbing away sends the value
        /// twice.
        /// </summary>
        private void TbMP4Setpoint_Leave(object sender, EventArgs e)
        {
            // No comparison with lastvalue is made here, so the write happens on every Leave, even
            // when the text has not changed since Enter.
            SetValueFromControl(TbMP4Setpoint, 0x0418 + 13, "WORD", 0, 100, 0.01);
        }


        /// <summary>
        /// The override index replaces the whole register at 0x0418 + 13.
        /// </summary>
        private void CbMP4OverrideControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the combo box is cleared, and that -1 is passed on as the
            // value just like a real index. There is no allowwrite check here either.
            SetMaskValue(0xFFFF, CbMP4OverrideControl.SelectedIndex, 0x0418 + 13);
        }

        /// <summary>
        /// The service command index replaces the whole register at 0x0418 + 14 = 0x0426.
        /// </summary>
        private void CbMP4ServiceCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is a real selection and is written as 0, so the order of the combo box items
            // is the command code mapping.
            SetMaskValue(0xFFFF, CbMP4ServiceCommand.SelectedIndex, 0x0418 + 14);
        }

        /// <summary>
        /// The sensor type index replaces the whole register at 0x0418 + 18 = 0x042A.
        /// </summary>
        private void CbMP4SensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This write runs whenever the selection changes, including changes made from code
            // while the box is hidden by the actuator type.
            SetMaskValue(0xFFFF, CbMP4SensorType.SelectedIndex, 0x0418 + 18);
        }


        /// <summary>
        /// Actuator type selection for MP4. It matches the MP3 handler, with the base at 0x0418, so
        /// the type register is 0x042F. Any change to the field layout has to be repeated in every
        /// point's handler.
        /// </summary>
        private void CbMP4ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This write has no allowwrite check, so setting SelectedIndex from code also sends
            // the index to the device.
            SetMaskValue(0xFFFF, CbMP4ActuatorType.SelectedIndex, 0x0418 + 23);
            // An index of -1 or above 6 falls into default.
            switch (CbMP4ActuatorType.SelectedIndex)
            {
                // The MP4 cases touch only MP4 controls, so changing one point's type never alters
                // another point's layout.
                case 0://None
                    {
                        // Type 0 hides every MP4 field. This switch writes nothing itself, so
                        // MP4's other registers are not changed by choosing None.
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
                    }
                    break;
                // Cases 1, 2 and 3 produce the same MP4 layout, as they do for MP3.
                case 1://Smart Valve 
                    {
                        LbSetPointMP4.Show();
                        TbMP4Setpoint.Show();
                        // This is reset to true because case 4 of this switch disables
                        // TbMP4Setpoint. After selecting 4 and then 1, the box would otherwise
                        // stay read-only.
                        TbMP4Setpoint.Enabled = true;
                        LbSetPointPercentMP4.Show();

                        LbActualPositionMP4.Show();
                        TbMP4ActualPosition.Show();
                        // These are hidden because case 5 and the default show relative flow for
                        // MP4.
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
                    }
                    break;
                // This is the same field set as case 1. Only the type code written above differs.
                case 2://Stellantrieb mit Modbus 
                    {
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
                    }
                    break;
                // Type 3 gives MP4 the same layout as types 1 and 2.
                case 3://Stellantrieb mit Spannung 
                    {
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
                    }
                    break;
                // Setpoint read-only and sensor fields hidden, as for MP3.
                case 4://Stellantrieb mit Stromsignal 
                    {
                        // The MP4 setpoint stays on screen for reading while the line below turns
                        // editing off.
                        LbSetPointMP4.Show();
                        TbMP4Setpoint.Show();
                        // While the box is disabled the user cannot focus it to type a new value,
                        // so the Return commit in TbMP4Setpoint_KeyDown cannot be triggered from
                        // the keyboard while this type is chosen.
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

                        // Only sensor type and actual value are hidden. The min/max pair stays
                        // visible.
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
                    }
                    break;
                // Case 5 is the only numbered MP4 case that shows relative flow. The default gives
                // the same layout.
                case 5://Smart Valve Relative 
                    {
                        LbSetPointMP4.Show();
                        TbMP4Setpoint.Show();
                        TbMP4Setpoint.Enabled = true;
                        LbSetPointPercentMP4.Show();

                        LbActualPositionMP4.Show();
                        TbMP4ActualPosition.Show();
                        // Relative flow for MP4 appears only here and in the default.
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
                    }
                    break;
                // Override control and the sensor fields are hidden, as for MP3.
                case 6://Static Flow Controller
                    {
                        // For type 6 the setpoint stays editable and the service command is shown,
                        // while override and the sensor fields are hidden below.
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
                    }
                    break;
                // This case is reached for -1 and for any index over 6. That -1 was already passed
                // as the value for 0x042F above.
                default://Smart Valve Relative 
                    {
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
                    }
                    break;
            }
        }
        /// <summary>
        /// Turns measuring point 5 on or off through bit 0x10 of register 0x0013. Each point owns
        /// one bit of this register, and the mask keeps the others untouched.
        /// </summary>
        private void ChBMP5ActivedeviceMP5_CheckedChanged(object sender, EventArgs e)
        {
            // No write happens while allowwrite is false.
            if (allowwrite)
            {
                // CheckedChanged also fires when Checked is set from code. Because only the flag
                // is tested, such a change also writes while allowwrite is true.
                if (ChBMP5ActivedeviceMP5.Checked)
                {

                    // 0x10 is bit 4 of 0x0013, and passing it as both mask and value sets that
                    // bit.
                    SetMaskValue(0x10, 0x10, 0x0013);
                }
                else
                {

                    // A value of 0 under mask 0x10 clears bit 4. For example, 0x30 with MP5 and
                    // MP6 on would become 0x20.
                    SetMaskValue(0x10, 0, 0x0013);
                }
            }
        }
        /// <summary>
        /// This overwrites lastvalue with MP5's text, so after moving from TbMP4Setpoint to
        /// TbMP5Setpoint the MP4 text saved earlier is gone.
        /// </summary>
        private void TbMP5Setpoint_Enter(object sender, EventArgs e)
        {
            lastvalue = TbMP5Setpoint.Text;
        }

        /// <summary>
        /// Return writes the MP5 setpoint at once. Other keys pass through without action, and
        /// e.Handled is never set, so the TextBox still processes every key.
        /// </summary>
        private void TbMP5Setpoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // MP5 setpoint at 0x042C + 13 = 0x0439, with the same limits and factor as the
                // other points.
                SetValueFromControl(TbMP5Setpoint, 0x042C + 13, "WORD", 0, 100, 0.01);
            }
        }

        /// <summary>
        /// Leave writes whatever text the box holds, changed or not, because lastvalue is not
        /// compared here.
        /// </summary>
        private void TbMP5Setpoint_Leave(object sender, EventArgs e)
        {
            // Runs after a Return commit as well, which gives a second write of the same value.
            SetValueFromControl(TbMP5Setpoint, 0x042C + 13, "WORD", 0, 100, 0.01);
        }


        /// <summary>
        /// The override index replaces the whole register at 0x042C + 13.
        /// </summary>
        private void CbMP5OverrideControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A -1 for an empty selection is passed on as the value, and nothing here checks
            // allowwrite.
            SetMaskValue(0xFFFF, CbMP5OverrideControl.SelectedIndex, 0x042C + 13);
        }

        /// <summary>
        /// The service command index is written to 0x042C + 14 = 0x043A.
        /// </summary>
        private void CbMP5ServiceCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo item order is the code mapping: item 0 writes 0, item 1 writes 1, and so
            // on.
            SetMaskValue(0xFFFF, CbMP5ServiceCommand.SelectedIndex, 0x042C + 14);
        }

        /// <summary>
        /// The sensor type index is written to 0x042C + 18 = 0x043E.
        /// </summary>
        private void CbMP5SensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler also runs for selection changes made from code, and it writes each
            // time.
            SetMaskValue(0xFFFF, CbMP5SensorType.SelectedIndex, 0x042C + 18);
        }


        /// <summary>
        /// Actuator type selection for MP5, with the base at 0x042C, so the type register is
        /// 0x0443. The layout matches the MP3 and MP4 handlers.
        /// </summary>
        private void CbMP5ActuatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // There is no allowwrite check, so a selection change made from code is also written.
            SetMaskValue(0xFFFF, CbMP5ActuatorType.SelectedIndex, 0x042C + 23);
            // The type write above runs before this switch for every index, including -1.
            switch (CbMP5ActuatorType.SelectedIndex)
            {
                case 0://None
                    {
                        // Type 0 hides all MP5 fields. Hiding does not send their values again,
                        // and they stay in their controls.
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
                    }
                    break;
                case 1://Smart Valve 
                    {
                        LbSetPointMP5.Show();
                        TbMP5Setpoint.Show();
                        // The box is re-enabled because type 4 may have disabled it just before.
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
                    }
                    break;
                // Type 2 duplicates type 1 for MP5 as well.
                case 2://Stellantrieb mit Modbus 
                    {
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
                    }
                    break;
                case 3://Stellantrieb mit Spannung 
                    {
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

                        // These are shown again because type 4 or 6 may have hidden them.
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
                    }
                    break;
                // Setpoint read-only and sensor fields hidden.
                case 4://Stellantrieb mit Stromsignal 
                    {
                        LbSetPointMP5.Show();
                        TbMP5Setpoint.Show();
                        // The box is disabled rather than hidden, so the last MP5 setpoint text
                        // stays readable.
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
                    }
                    break;
                // Case 5 and the default share the full MP5 layout, with relative flow shown.
                case 5://Smart Valve Relative 
                    {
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
                    }
                    break;
                // Override control and the sensor fields are hidden.
                case 6://Static Flow Controller
                    {
                        LbSetPointMP5.Show();
                        TbMP5Setpoint.Show();
                        TbMP5Setpoint.Enabled = true;
                        LbSetPointPercentMP5.Show();

                        LbActualPositionMP5.Show();
                        TbMP5ActualPosition.Show();
                        LbRelativeFlowMP5.Hide();
                        TbMP5RelativeFlow.Hide();

                        // Only type 6 hides override while the service command below stays shown.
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
                    }
                    break;
                // This case catches -1 and any index over 6 for MP5 and shows the full layout.
                default://Smart Valve Relative 
                    {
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
                    }
                    break;
            }
        }
        /// <summary>
        /// Turns measuring point 6 on or off through bit 0x20 of register 0x0013. The mask leaves
        /// the other points' bits as they are.
        /// </summary>
        private void ChBMP6ActivedeviceMP6_CheckedChanged(object sender, EventArgs e)
        {
            // No write happens while allowwrite is false.
            if (allowwrite)
            {
                // 0x20 is bit 5. MP4, MP5 and MP6 use 0x08, 0x10 and 0x20, one bit each in 0x0013.
                if (ChBMP6ActivedeviceMP6.Checked)
                {

                    // Mask and value are both 0x20, which sets the bit. For example, 0x08 with MP4
                    // on becomes 0x28.
                    SetMaskValue(0x20, 0x20, 0x0013);
                }
                else
                {

                    // A value of 0 under mask 0x20 clears bit 5 only. For example, 0x28 becomes
                    // 0x08.
                    SetMaskValue(0x20, 0, 0x0013);
                }
            }
        }
        /// <summary>
        /// This overwrites the lastvalue shared by all setpoint fields.
        /// </summary>
        private void TbMP6Setpoint_Enter(object sender, EventArgs e)
        {
            // After this line, lastvalue no longer holds text from any MP3, MP4 or MP5 setpoint
            // box entered earlier.
            lastvalue = TbMP6Setpoint.Text;
        }

        /// <summary>
        /// Return commits the MP6 setpoint. Other keys are ignored and not marked handled, so they
        /// still reach the TextBox normally.
        /// </summary>
        private void TbMP6Setpoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // MP6 setpoint at 0x0440 + 13 = 0x044D, as a WORD with limits 0 and 100 and a
                // factor of 0.01.
                SetValueFromControl(TbMP6Setpoint, 0x0440 + 13, "WORD", 0, 100, 0.01);
            }
        }

        /// <summary>
        /// Leave writes the current text every time focus moves off the box, with no check of
        /// allowwrite or lastvalue.
        /// </summary>
        private void TbMP6Setpoint_Leave(object sender, EventArgs e)
        {
            // Leaving the field also writes, so Return followed by leaving sends the value twice.
            SetValueFromControl(TbMP6Setpoint, 0x0440 + 13, "WORD", 0, 100, 0.01);
        }
    }
}
