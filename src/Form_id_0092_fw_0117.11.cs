using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ESG.Graphs.Implementation.Base;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0117 : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart4()
        {
            ComponentResourceManager componentResourceManager =
                new ComponentResourceManager(typeof (Form_id_0092_fw_0117));
            ChBSettingsActivedeviceMP1.UseVisualStyleBackColor = true;
            ChBSettingsActivedeviceMP1.CheckedChanged += ChBSettingsActivedeviceMP1_CheckedChanged;

            TpMP3.Controls.Add(LbTimeMonitorMP3);
            TpMP3.Controls.Add(TbTimeMonitoringMP3);
            TpMP3.Controls.Add(LbNominalFlowMP3);
            TpMP3.Controls.Add(TbNominalflowMP3);
            TpMP3.Controls.Add(LbAbsoluteFlowMP3);
            TpMP3.Controls.Add(TbAbsoluteflowMP3);
            TpMP3.Controls.Add(LbMaxVmaxMP3);
            TpMP3.Controls.Add(CbMP3SetpointMaxVmax);
            TpMP3.Controls.Add(LbMinVminMP3);
            TpMP3.Controls.Add(CbMP3SetpointMinVmin);
            TpMP3.Controls.Add(TbMP3Setpoint);
            TpMP3.Controls.Add(groupBox7);
            TpMP3.Controls.Add(LbActuatorTypeMP3);
            TpMP3.Controls.Add(CbMP3ActuatorType);
            TpMP3.Controls.Add(LbActualValueMP3);
            TpMP3.Controls.Add(TbMP3OActualValue);
            TpMP3.Controls.Add(LbSensorTypeMP3);
            TpMP3.Controls.Add(CbMP3SensorType);
            TpMP3.Controls.Add(LbServiceCommandMP3);
            TpMP3.Controls.Add(CbMP3ServiceCommand);
            TpMP3.Controls.Add(LbOverrideControlMP3);
            TpMP3.Controls.Add(CbMP3OverrideControl);
            TpMP3.Controls.Add(LbRelativeFlowMP3);
            TpMP3.Controls.Add(TbMP3RelativeFlow);
            TpMP3.Controls.Add(LbActualPositionMP3);
            TpMP3.Controls.Add(TbMP3ActualPosition);
            TpMP3.Controls.Add(LbSetPointPercentMP3);
            TpMP3.Controls.Add(LbSetPointMP3);
            TpMP3.Controls.Add(ChBMP3ActivedeviceMP3);
            TpMP3.Location = new Point(4, 22);
            TpMP3.Name = "TpMP3";
            TpMP3.Padding = new Padding(3);
            TpMP3.Size = new Size(443, 348);
            TpMP3.TabIndex = 1;
            TpMP3.Text = "MP3";
            TpMP3.UseVisualStyleBackColor = true;
            //
            // LbTimeMonitorMP3
            //
            LbTimeMonitorMP3.AutoSize = true;
            LbTimeMonitorMP3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbTimeMonitorMP3.Location = new Point(226, 35);
            LbTimeMonitorMP3.Name = "LbTimeMonitorMP3";
            LbTimeMonitorMP3.Size = new Size(84, 13);
            LbTimeMonitorMP3.TabIndex = 74;
            LbTimeMonitorMP3.Text = "Time monitoring:";
            //
            // TbTimeMonitoringMP3
            //
            TbTimeMonitoringMP3.Location = new Point(324, 32);
            TbTimeMonitoringMP3.Name = "TbTimeMonitoringMP3";
            TbTimeMonitoringMP3.ReadOnly = true;
            TbTimeMonitoringMP3.Size = new Size(95, 20);
            TbTimeMonitoringMP3.TabIndex = 73;
            //
            // LbNominalFlowMP3
            //
            LbNominalFlowMP3.AutoSize = true;
            LbNominalFlowMP3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbNominalFlowMP3.Location = new Point(9, 325);
            LbNominalFlowMP3.Name = "LbNominalFlowMP3";
            LbNominalFlowMP3.Size = new Size(73, 13);
            LbNominalFlowMP3.TabIndex = 72;
            LbNominalFlowMP3.Text = "Absolute flow:";
            //
            // TbNominalflowMP3
            //
            TbNominalflowMP3.Location = new Point(107, 322);
            TbNominalflowMP3.Name = "TbNominalflowMP3";
            TbNominalflowMP3.ReadOnly = true;
            TbNominalflowMP3.Size = new Size(95, 20);
            TbNominalflowMP3.TabIndex = 71;
            //
            // LbAbsoluteFlowMP3
            //
            LbAbsoluteFlowMP3.AutoSize = true;
            LbAbsoluteFlowMP3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbAbsoluteFlowMP3.Location = new Point(9, 299);
            LbAbsoluteFlowMP3.Name = "LbAbsoluteFlowMP3";
            LbAbsoluteFlowMP3.Size = new Size(73, 13);
            LbAbsoluteFlowMP3.TabIndex = 70;
            LbAbsoluteFlowMP3.Text = "Absolute flow:";
            //
            // TbAbsoluteflowMP3
            //
            TbAbsoluteflowMP3.Location = new Point(107, 296);
            TbAbsoluteflowMP3.Name = "TbAbsoluteflowMP3";
            TbAbsoluteflowMP3.ReadOnly = true;
            TbAbsoluteflowMP3.Size = new Size(95, 20);
            TbAbsoluteflowMP3.TabIndex = 69;
            //
            // LbMaxVmaxMP3
            //
            LbMaxVmaxMP3.AutoSize = true;
            LbMaxVmaxMP3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMaxVmaxMP3.Location = new Point(9, 272);
            LbMaxVmaxMP3.Name = "LbMaxVmaxMP3";
            LbMaxVmaxMP3.Size = new Size(58, 13);
            LbMaxVmaxMP3.TabIndex = 68;
            LbMaxVmaxMP3.Text = "Max/Vmax";
            //
            // CbMP3SetpointMaxVmax
            //
            CbMP3SetpointMaxVmax.FormattingEnabled = true;
            CbMP3SetpointMaxVmax.Items.AddRange(new object[]
            {"0", "10", "20", "30", "40", "50", "60", "70", "80", "90", "100"});
            CbMP3SetpointMaxVmax.Location = new Point(107, 269);
            CbMP3SetpointMaxVmax.Name = "CbMP3SetpointMaxVmax";
            CbMP3SetpointMaxVmax.Size = new Size(95, 21);
            CbMP3SetpointMaxVmax.TabIndex = 67;
            CbMP3SetpointMaxVmax.SelectedValueChanged += CbMP3SetpointmaxVmax_SelectedIndexChanged;
            CbMP3SetpointMaxVmax.Enter += CbMP3SetpointmaxVmax_Enter;
            CbMP3SetpointMaxVmax.KeyDown += CbMP3SetpointmaxVmax_KeyDown;
            CbMP3SetpointMaxVmax.Leave += CbMP3SetpointmaxVmax_Leave;
            //
            // LbMinVminMP3
            //
            LbMinVminMP3.AutoSize = true;
            LbMinVminMP3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMinVminMP3.Location = new Point(9, 245);
            LbMinVminMP3.Name = "LbMinVminMP3";
            LbMinVminMP3.Size = new Size(52, 13);
            LbMinVminMP3.TabIndex = 66;
            LbMinVminMP3.Text = "Min/Vmin";
            //
            // CbMP3SetpointMinVmin
            //
            CbMP3SetpointMinVmin.FormattingEnabled = true;
            CbMP3SetpointMinVmin.Items.AddRange(new object[]
            {"0", "10", "20", "30", "40", "50", "60", "70", "80", "90", "100"});
            CbMP3SetpointMinVmin.Location = new Point(107, 242);
            CbMP3SetpointMinVmin.Name = "CbMP3SetpointMinVmin";
            CbMP3SetpointMinVmin.Size = new Size(95, 21);
            CbMP3SetpointMinVmin.TabIndex = 65;
            CbMP3SetpointMinVmin.SelectedIndexChanged += CbMP3SetpointMinVmin_SelectedIndexChanged;
            CbMP3SetpointMinVmin.Enter += CbMP3SetpointMinVmin_Enter;
            CbMP3SetpointMinVmin.KeyDown += CbMP3SetpointMinVmin_KeyDown;
            CbMP3SetpointMinVmin.Leave += CbMP3SetpointMinVmin_Leave;
            //
            // TbMP3Setpoint
            //
            TbMP3Setpoint.FormattingEnabled = true;
            TbMP3Setpoint.Items.AddRange(new object[]
            {"0", "10", "20", "30", "40", "50", "60", "70", "80", "90", "100"});
            TbMP3Setpoint.Location = new Point(107, 56);
            TbMP3Setpoint.Name = "TbMP3Setpoint";
            TbMP3Setpoint.Size = new Size(95, 21);
            TbMP3Setpoint.TabIndex = 64;
            TbMP3Setpoint.SelectedIndexChanged += TbMP3Setpoint_SelectedIndexChanged;
            TbMP3Setpoint.Enter += TbMP3Setpoint_Enter;
            TbMP3Setpoint.KeyDown += TbMP3Setpoint_KeyDown;
            TbMP3Setpoint.Leave += TbMP3Setpoint_Leave;
            //
            // groupBox7
            //
            groupBox7.Controls.Add(LbMP3ErrorBit8);
            groupBox7.Controls.Add(LbMP3ErrorValue);
            groupBox7.Controls.Add(label17);
            groupBox7.Controls.Add(LbMP3ErrorBit6);
            groupBox7.Controls.Add(LbMP3ErrorBit7);
            groupBox7.Controls.Add(LbMP3ErrorBit9);
            groupBox7.Controls.Add(LbMP3ErrorBit11);
            groupBox7.Controls.Add(LbMP3ErrorBit12);
            groupBox7.Controls.Add(LbMP3ErrorBit13);
            groupBox7.Location = new Point(220, 135);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new Size(215, 207);
            groupBox7.TabIndex = 63;
            groupBox7.TabStop = false;
            groupBox7.Text = "Info";
            //
            // LbMP3ErrorBit8
            //
            LbMP3ErrorBit8.Dock = DockStyle.Top;
            LbMP3ErrorBit8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMP3ErrorBit8.Image = ((Image) (componentResourceManager.GetObject("LbMP3ErrorBit8.Image")));
            LbMP3ErrorBit8.ImageAlign = ContentAlignment.MiddleLeft;
            LbMP3ErrorBit8.Location = new Point(3, 124);
            LbMP3ErrorBit8.Name = "LbMP3ErrorBit8";
            LbMP3ErrorBit8.Size = new Size(209, 18);
            LbMP3ErrorBit8.TabIndex = 131;
            LbMP3ErrorBit8.Text = "          No response";
            LbMP3ErrorBit8.TextAlign = ContentAlignment.MiddleLeft;
            //
            // LbMP3ErrorValue
            //
            LbMP3ErrorValue.AutoSize = true;
            LbMP3ErrorValue.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMP3ErrorValue.Location = new Point(85, 187);
            LbMP3ErrorValue.Name = "LbMP3ErrorValue";
            LbMP3ErrorValue.Size = new Size(112, 13);
            LbMP3ErrorValue.TabIndex = 130;
            LbMP3ErrorValue.Text = "0000 0000 0000 0000";
            //
            // label17
            //
            label17.AutoSize = true;
            label17.Location = new Point(6, 187);
            label17.Name = "label17";
            label17.Size = new Size(73, 13);
            label17.TabIndex = 129;
            label17.Text = "Error value:";
            //
            // LbMP3ErrorBit6
            //
            LbMP3ErrorBit6.Dock = DockStyle.Top;
            LbMP3ErrorBit6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMP3ErrorBit6.Image = ((Image) (componentResourceManager.GetObject("LbMP3ErrorBit6.Image")));
            LbMP3ErrorBit6.ImageAlign = ContentAlignment.MiddleLeft;
            LbMP3ErrorBit6.Location = new Point(3, 106);
            LbMP3ErrorBit6.Name = "LbMP3ErrorBit6";
            LbMP3ErrorBit6.Size = new Size(209, 18);
            LbMP3ErrorBit6.TabIndex = 128;
            LbMP3ErrorBit6.Text = "          Duct temperature too high";
            LbMP3ErrorBit6.TextAlign = ContentAlignment.MiddleLeft;
            //
            // LbMP3ErrorBit7
            //
            LbMP3ErrorBit7.Dock = DockStyle.Top;
            LbMP3ErrorBit7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMP3ErrorBit7.Image = ((Image) (componentResourceManager.GetObject("LbMP3ErrorBit7.Image")));
            LbMP3ErrorBit7.ImageAlign = ContentAlignment.MiddleLeft;
            LbMP3ErrorBit7.Location = new Point(3, 88);
            LbMP3ErrorBit7.Name = "LbMP3ErrorBit7";
            LbMP3ErrorBit7.Size = new Size(209, 18);
            LbMP3ErrorBit7.TabIndex = 127;
            LbMP3ErrorBit7.Text = "          Smoke detector alarm NC";
            LbMP3ErrorBit7.TextAlign = ContentAlignment.MiddleLeft;
            //
            // LbMP3ErrorBit9
            //
            LbMP3ErrorBit9.Dock = DockStyle.Top;
            LbMP3ErrorBit9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMP3ErrorBit9.Image = ((Image) (componentResourceManager.GetObject("LbMP3ErrorBit9.Image")));
            LbMP3ErrorBit9.ImageAlign = ContentAlignment.MiddleLeft;
            LbMP3ErrorBit9.Location = new Point(3, 70);
            LbMP3ErrorBit9.Name = "LbMP3ErrorBit9";
            LbMP3ErrorBit9.Size = new Size(209, 18);
            LbMP3ErrorBit9.TabIndex = 126;
            LbMP3ErrorBit9.Text = "          No response";
            LbMP3ErrorBit9.TextAlign = ContentAlignment.MiddleLeft;
            //
            // LbMP3ErrorBit11
            //
            LbMP3ErrorBit11.Dock = DockStyle.Top;
            LbMP3ErrorBit11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMP3ErrorBit11.Image = ((Image) (componentResourceManager.GetObject("LbMP3ErrorBit11.Image")));
            LbMP3ErrorBit11.ImageAlign = ContentAlignment.MiddleLeft;
            LbMP3ErrorBit11.Location = new Point(3, 52);
            LbMP3ErrorBit11.Name = "LbMP3ErrorBit11";
            LbMP3ErrorBit11.Size = new Size(209, 18);
            LbMP3ErrorBit11.TabIndex = 125;
            LbMP3ErrorBit11.Text = "          Device does not accept value";
            LbMP3ErrorBit11.TextAlign = ContentAlignment.MiddleLeft;
            //
            // LbMP3ErrorBit12
            //
            LbMP3ErrorBit12.Dock = DockStyle.Top;
            LbMP3ErrorBit12.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMP3ErrorBit12.Image = ((Image) (componentResourceManager.GetObject("LbMP3ErrorBit12.Image")));
            LbMP3ErrorBit12.ImageAlign = ContentAlignment.MiddleLeft;
            LbMP3ErrorBit12.Location = new Point(3, 34);
            LbMP3ErrorBit12.Name = "LbMP3ErrorBit12";
            LbMP3ErrorBit12.Size = new Size(209, 18);
            LbMP3ErrorBit12.TabIndex = 124;
            LbMP3ErrorBit12.Text = "          Device does not accept command";
            LbMP3ErrorBit12.TextAlign = ContentAlignment.MiddleLeft;
            //
            // LbMP3ErrorBit13
            //
            LbMP3ErrorBit13.Dock = DockStyle.Top;
            LbMP3ErrorBit13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMP3ErrorBit13.Image = ((Image) (componentResourceManager.GetObject("LbMP3ErrorBit13.Image")));
            LbMP3ErrorBit13.ImageAlign = ContentAlignment.MiddleLeft;
            LbMP3ErrorBit13.Location = new Point(3, 16);
            LbMP3ErrorBit13.Name = "LbMP3ErrorBit13";
            LbMP3ErrorBit13.Size = new Size(209, 18);
            LbMP3ErrorBit13.TabIndex = 122;
            LbMP3ErrorBit13.Text = "          Damper not closed within 15s";
            LbMP3ErrorBit13.TextAlign = ContentAlignment.MiddleLeft;
            //
            // LbActuatorTypeMP3
            //
            LbActuatorTypeMP3.AutoSize = true;
            LbActuatorTypeMP3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbActuatorTypeMP3.Location = new Point(9, 35);
            LbActuatorTypeMP3.Name = "LbActuatorTypeMP3";
            LbActuatorTypeMP3.Size = new Size(73, 13);
            LbActuatorTypeMP3.TabIndex = 62;
            LbActuatorTypeMP3.Text = "Actuator type:";
            //
            // CbMP3ActuatorType
            //
            CbMP3ActuatorType.DropDownStyle = ComboBoxStyle.DropDownList;
            CbMP3ActuatorType.Enabled = false;
            CbMP3ActuatorType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            CbMP3ActuatorType.FormattingEnabled = true;
            CbMP3ActuatorType.Items.AddRange(new object[]
            {
                "0 - NC/Unsupported",
                "1 - Direct-coupled/Spring",
                "2 - Linear valve",
                "3 - Rotary valve",
                "4 - Fire / smoke damper",
                "5 - VAV controller / EPIV",
                "6 - MPL actuator "
            });
            CbMP3ActuatorType.Location = new Point(107, 31);
            CbMP3ActuatorType.Name = "CbMP3ActuatorType";
            CbMP3ActuatorType.Size = new Size(95, 21);
            CbMP3ActuatorType.TabIndex = 61;
            CbMP3ActuatorType.SelectedIndexChanged += CbMP3ActuatorType_SelectedIndexChanged;
            //
            // LbActualValueMP3
            //
            LbActualValueMP3.AutoSize = true;
            LbActualValueMP3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbActualValueMP3.Location = new Point(9, 219);
            LbActualValueMP3.Name = "LbActualValueMP3";
            LbActualValueMP3.Size = new Size(69, 13);
            LbActualValueMP3.TabIndex = 60;
            LbActualValueMP3.Text = "Actual value:";
            //
            // TbMP3OActualValue
            //
            TbMP3OActualValue.Location = new Point(107, 216);
            TbMP3OActualValue.Name = "TbMP3OActualValue";
            TbMP3OActualValue.ReadOnly = true;
            TbMP3OActualValue.Size = new Size(95, 20);
            TbMP3OActualValue.TabIndex = 59;
            //
            // LbSensorTypeMP3
            //
            LbSensorTypeMP3.AutoSize = true;
            LbSensorTypeMP3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbSensorTypeMP3.Location = new Point(9, 193);
            LbSensorTypeMP3.Name = "LbSensorTypeMP3";
            LbSensorTypeMP3.Size = new Size(66, 13);
            LbSensorTypeMP3.TabIndex = 58;
            LbSensorTypeMP3.Text = "Sensor type:";
            //
            // CbMP3SensorType
            //
            CbMP3SensorType.DropDownStyle = ComboBoxStyle.DropDownList;
            CbMP3SensorType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            CbMP3SensorType.FormattingEnabled = true;
            CbMP3SensorType.Items.AddRange(new object[]
            {
                "0 - None",
                "1 - Active sensor",
                "2 - 1k Passive sensor",
                "3 - 1-20k Passive sensor ",
                "4 - Switching contact"
            });
            CbMP3SensorType.Location = new Point(107, 189);
            CbMP3SensorType.Name = "CbMP3SensorType";
            CbMP3SensorType.Size = new Size(95, 21);
            CbMP3SensorType.TabIndex = 57;
            CbMP3SensorType.SelectedIndexChanged += CbMP3SensorType_SelectedIndexChanged;
            //
            // LbServiceCommandMP3
            //
            LbServiceCommandMP3.AutoSize = true;
            LbServiceCommandMP3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbServiceCommandMP3.Location = new Point(9, 166);
            LbServiceCommandMP3.Name = "LbServiceCommandMP3";
            LbServiceCommandMP3.Size = new Size(95, 13);
            LbServiceCommandMP3.TabIndex = 56;
            LbServiceCommandMP3.Text = "Service command:";
            //
            // CbMP3ServiceCommand
            //
            CbMP3ServiceCommand.DropDownStyle = ComboBoxStyle.DropDownList;
            CbMP3ServiceCommand.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            CbMP3ServiceCommand.FormattingEnabled = true;
            CbMP3ServiceCommand.Items.AddRange(new object[]
            {"0 - None", "1 - Adaption", "2 - Test run", "3 - Synchronisation", "4 - Reset errors"});
            CbMP3ServiceCommand.Location = new Point(107, 162);
            CbMP3ServiceCommand.Name = "CbMP3ServiceCommand";
            CbMP3ServiceCommand.Size = new Size(95, 21);
            CbMP3ServiceCommand.TabIndex = 55;
            CbMP3ServiceCommand.SelectedIndexChanged += CbMP3ServiceCommand_SelectedIndexChanged;
            //
            // LbOverrideControlMP3
            //
            LbOverrideControlMP3.AutoSize = true;
            LbOverrideControlMP3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbOverrideControlMP3.Location = new Point(9, 139);
            LbOverrideControlMP3.Name = "LbOverrideControlMP3";
            LbOverrideControlMP3.Size = new Size(85, 13);
            LbOverrideControlMP3.TabIndex = 54;
            LbOverrideControlMP3.Text = "Override control:";
            //
            // CbMP3OverrideControl
            //
            CbMP3OverrideControl.DropDownStyle = ComboBoxStyle.DropDownList;
            CbMP3OverrideControl.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            CbMP3OverrideControl.FormattingEnabled = true;
            CbMP3OverrideControl.Items.AddRange(new object[]
            {"0 - None", "1 - Open", "2 - Closed", "3 - Min", "4 - Mid", "5 - Max", "6 - Fast closed"});
            CbMP3OverrideControl.Location = new Point(107, 135);
            CbMP3OverrideControl.Name = "CbMP3OverrideControl";
            CbMP3OverrideControl.Size = new Size(95, 21);
            CbMP3OverrideControl.TabIndex = 53;
            CbMP3OverrideControl.SelectedIndexChanged += CbMP3OverrideControl_SelectedIndexChanged;
            //
            // LbRelativeFlowMP3
            //
            LbRelativeFlowMP3.AutoSize = true;
            LbRelativeFlowMP3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbRelativeFlowMP3.Location = new Point(9, 112);
            LbRelativeFlowMP3.Name = "LbRelativeFlowMP3";
            LbRelativeFlowMP3.Size = new Size(71, 13);
            LbRelativeFlowMP3.TabIndex = 51;
            LbRelativeFlowMP3.Text = "Relative flow:";
            //
            // TbMP3RelativeFlow
            //
            TbMP3RelativeFlow.Location = new Point(107, 109);
            TbMP3RelativeFlow.Name = "TbMP3RelativeFlow";
            TbMP3RelativeFlow.ReadOnly = true;
            TbMP3RelativeFlow.Size = new Size(95, 20);
            TbMP3RelativeFlow.TabIndex = 50;
            //
            // LbActualPositionMP3
            //
            LbActualPositionMP3.AutoSize = true;
            LbActualPositionMP3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbActualPositionMP3.Location = new Point(9, 86);
            LbActualPositionMP3.Name = "LbActualPositionMP3";
            LbActualPositionMP3.Size = new Size(79, 13);
            LbActualPositionMP3.TabIndex = 48;
            LbActualPositionMP3.Text = "Actual position:";
            //
            // TbMP3ActualPosition
            //
            TbMP3ActualPosition.Location = new Point(107, 83);
            TbMP3ActualPosition.Name = "TbMP3ActualPosition";
            TbMP3ActualPosition.ReadOnly = true;
            TbMP3ActualPosition.Size = new Size(95, 20);
            TbMP3ActualPosition.TabIndex = 47;
            //
            // LbSetPointPercentMP3
            //
            LbSetPointPercentMP3.AutoSize = true;
            LbSetPointPercentMP3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbSetPointPercentMP3.Location = new Point(205, 60);
            LbSetPointPercentMP3.Name = "LbSetPointPercentMP3";
            LbSetPointPercentMP3.Size = new Size(15, 13);
            LbSetPointPercentMP3.TabIndex = 46;
            LbSetPointPercentMP3.Text = "%";
            //
            // LbSetPointMP3
            //
            LbSetPointMP3.AutoSize = true;
            LbSetPointMP3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbSetPointMP3.Location = new Point(9, 60);
            LbSetPointMP3.Name = "LbSetPointMP3";
            LbSetPointMP3.Size = new Size(49, 13);
            LbSetPointMP3.TabIndex = 45;
            LbSetPointMP3.Text = "Setpoint:";
            //
            // ChBMP3ActivedeviceMP3
            //
            ChBMP3ActivedeviceMP3.AutoSize = true;
            ChBMP3ActivedeviceMP3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            ChBMP3ActivedeviceMP3.Location = new Point(15, 14);
            ChBMP3ActivedeviceMP3.Name = "ChBMP3ActivedeviceMP3";
            ChBMP3ActivedeviceMP3.Size = new Size(80, 17);
            ChBMP3ActivedeviceMP3.TabIndex = 43;
            ChBMP3ActivedeviceMP3.Text = "MP3 active";
            ChBMP3ActivedeviceMP3.UseVisualStyleBackColor = true;
            ChBMP3ActivedeviceMP3.CheckedChanged += ChBMP3ActivedeviceMP3_CheckedChanged;

            TpMP2.Controls.Add(LbTimeMonitorMP2);
            TpMP2.Controls.Add(TbTimeMonitoringMP2);
            TpMP2.Controls.Add(LbNominalFlowMP2);
            TpMP2.Controls.Add(TbNominalflowMP2);
            TpMP2.Controls.Add(LbAbsoluteFlowMP2);
            TpMP2.Controls.Add(TbAbsoluteflowMP2);
            TpMP2.Controls.Add(LbMaxVmaxMP2);
            TpMP2.Controls.Add(CbMP2SetpointMaxVmax);
            TpMP2.Controls.Add(LbMinVminMP2);
            TpMP2.Controls.Add(CbMP2SetpointMinVmin);
            TpMP2.Controls.Add(TbMP2Setpoint);
            TpMP2.Controls.Add(groupBox6);
            TpMP2.Controls.Add(LbActuatorTypeMP2);
            TpMP2.Controls.Add(CbMP2ActuatorType);
            TpMP2.Controls.Add(LbActualValueMP2);
            TpMP2.Controls.Add(TbMP2OActualValue);
            TpMP2.Controls.Add(LbSensorTypeMP2);
            TpMP2.Controls.Add(CbMP2SensorType);
            TpMP2.Controls.Add(LbServiceCommandMP2);
            TpMP2.Controls.Add(CbMP2ServiceCommand);
            TpMP2.Controls.Add(LbOverrideControlMP2);
            TpMP2.Controls.Add(CbMP2OverrideControl);
            TpMP2.Controls.Add(LbRelativeFlowMP2);
            TpMP2.Controls.Add(TbMP2RelativeFlow);
            TpMP2.Controls.Add(LbActualPositionMP2);
            TpMP2.Controls.Add(TbMP2ActualPosition);
            TpMP2.Controls.Add(LbSetPointPercentMP2);
            TpMP2.Controls.Add(LbSetPointMP2);
            TpMP2.Controls.Add(ChBMP2ActivedeviceMP2);
            TpMP2.Location = new Point(4, 22);
            TpMP2.Name = "TpMP2";
            TpMP2.Size = new Size(443, 348);
            TpMP2.TabIndex = 2;
            TpMP2.Text = "MP2";
            TpMP2.UseVisualStyleBackColor = true;
            //
            // LbTimeMonitorMP2
            //
            LbTimeMonitorMP2.AutoSize = true;
            LbTimeMonitorMP2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbTimeMonitorMP2.Location = new Point(226, 35);
            LbTimeMonitorMP2.Name = "LbTimeMonitorMP2";
            LbTimeMonitorMP2.Size = new Size(84, 13);
            LbTimeMonitorMP2.TabIndex = 52;
            LbTimeMonitorMP2.Text = "Time monitoring:";
            //
            // TbTimeMonitoringMP2
            //
            TbTimeMonitoringMP2.Location = new Point(323, 32);
            TbTimeMonitoringMP2.Name = "TbTimeMonitoringMP2";
            TbTimeMonitoringMP2.ReadOnly = true;
            TbTimeMonitoringMP2.Size = new Size(95, 20);
            TbTimeMonitoringMP2.TabIndex = 51;
            //
            // LbNominalFlowMP2
            //
            LbNominalFlowMP2.AutoSize = true;
            LbNominalFlowMP2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbNominalFlowMP2.Location = new Point(9, 325);
            LbNominalFlowMP2.Name = "LbNominalFlowMP2";
            LbNominalFlowMP2.Size = new Size(73, 13);
            LbNominalFlowMP2.TabIndex = 50;
            LbNominalFlowMP2.Text = "Absolute flow:";
            //
            // TbNominalflowMP2
            //
            TbNominalflowMP2.Location = new Point(107, 322);
            TbNominalflowMP2.Name = "TbNominalflowMP2";
            TbNominalflowMP2.ReadOnly = true;
            TbNominalflowMP2.Size = new Size(95, 20);
            TbNominalflowMP2.TabIndex = 49;
            //
            // LbAbsoluteFlowMP2
            //
            LbAbsoluteFlowMP2.AutoSize = true;
            LbAbsoluteFlowMP2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbAbsoluteFlowMP2.Location = new Point(9, 299);
            LbAbsoluteFlowMP2.Name = "LbAbsoluteFlowMP2";
            LbAbsoluteFlowMP2.Size = new Size(73, 13);
            LbAbsoluteFlowMP2.TabIndex = 48;
            LbAbsoluteFlowMP2.Text = "Absolute flow:";
            //
            // TbAbsoluteflowMP2
            //
            TbAbsoluteflowMP2.Location = new Point(107, 296);
            TbAbsoluteflowMP2.Name = "TbAbsoluteflowMP2";
            TbAbsoluteflowMP2.ReadOnly = true;
            TbAbsoluteflowMP2.Size = new Size(95, 20);
            TbAbsoluteflowMP2.TabIndex = 47;
            //
            // LbMaxVmaxMP2
            //
            LbMaxVmaxMP2.AutoSize = true;
            LbMaxVmaxMP2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMaxVmaxMP2.Location = new Point(9, 272);
            LbMaxVmaxMP2.Name = "LbMaxVmaxMP2";
            LbMaxVmaxMP2.Size = new Size(58, 13);
            LbMaxVmaxMP2.TabIndex = 46;
            LbMaxVmaxMP2.Text = "Max/Vmax";
            //
            // CbMP2SetpointMaxVmax
            //
            CbMP2SetpointMaxVmax.FormattingEnabled = true;
            CbMP2SetpointMaxVmax.Items.AddRange(new object[]
            {"0", "10", "20", "30", "40", "50", "60", "70", "80", "90", "100"});
            CbMP2SetpointMaxVmax.Location = new Point(107, 269);
            CbMP2SetpointMaxVmax.Name = "CbMP2SetpointMaxVmax";
            CbMP2SetpointMaxVmax.Size = new Size(95, 21);
            CbMP2SetpointMaxVmax.TabIndex = 45;
            CbMP2SetpointMaxVmax.SelectedIndexChanged += CbMP2SetpointmaxVmax_SelectedIndexChanged;
            CbMP2SetpointMaxVmax.Enter += CbMP2SetpointmaxVmax_Enter;
            CbMP2SetpointMaxVmax.KeyDown += CbMP2SetpointmaxVmax_KeyDown;
            CbMP2SetpointMaxVmax.Leave += CbMP2SetpointmaxVmax_Leave;
            //
            // LbMinVminMP2
            //
            LbMinVminMP2.AutoSize = true;
            LbMinVminMP2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMinVminMP2.Location = new Point(9, 245);
            LbMinVminMP2.Name = "LbMinVminMP2";
            LbMinVminMP2.Size = new Size(52, 13);
            LbMinVminMP2.TabIndex = 44;
            LbMinVminMP2.Text = "Min/Vmin";
            //
            // CbMP2SetpointMinVmin
            //
            CbMP2SetpointMinVmin.FormattingEnabled = true;
            CbMP2SetpointMinVmin.Items.AddRange(new object[]
            {"0", "10", "20", "30", "40", "50", "60", "70", "80", "90", "100"});
            CbMP2SetpointMinVmin.Location = new Point(107, 242);
            CbMP2SetpointMinVmin.Name = "CbMP2SetpointMinVmin";
            CbMP2SetpointMinVmin.Size = new Size(95, 21);
            CbMP2SetpointMinVmin.TabIndex = 43;
            CbMP2SetpointMinVmin.SelectedIndexChanged += CbMP2SetpointMinVmin_SelectedIndexChanged;
            CbMP2SetpointMinVmin.Enter += CbMP2SetpointMinVmin_Enter;
            CbMP2SetpointMinVmin.KeyDown += CbMP2SetpointMinVmin_KeyDown;
            CbMP2SetpointMinVmin.Leave += CbMP2SetpointMinVmin_Leave;
            //
            // TbMP2Setpoint
            //
            TbMP2Setpoint.FormattingEnabled = true;
            TbMP2Setpoint.Items.AddRange(new object[]
            {"0", "10", "20", "30", "40", "50", "60", "70", "80", "90", "100"});
            TbMP2Setpoint.Location = new Point(107, 56);
            TbMP2Setpoint.Name = "TbMP2Setpoint";
            TbMP2Setpoint.Size = new Size(95, 21);
            TbMP2Setpoint.TabIndex = 23;
            TbMP2Setpoint.SelectedIndexChanged += TbMP2Setpoint_SelectedIndexChanged;
            TbMP2Setpoint.Enter += TbMP2Setpoint_Enter;
            TbMP2Setpoint.KeyDown += TbMP2Setpoint_KeyDown;
            TbMP2Setpoint.Leave += TbMP2Setpoint_Leave;
            //
            // groupBox6
            //
            groupBox6.Controls.Add(LbMP2ErrorBit8);
            groupBox6.Controls.Add(LbMP2ErrorValue);
            groupBox6.Controls.Add(label16);
            groupBox6.Controls.Add(LbMP2ErrorBit6);
            groupBox6.Controls.Add(LbMP2ErrorBit7);
            groupBox6.Controls.Add(LbMP2ErrorBit9);
            groupBox6.Controls.Add(LbMP2ErrorBit11);
            groupBox6.Controls.Add(LbMP2ErrorBit12);
            groupBox6.Controls.Add(LbMP2ErrorBit13);
            groupBox6.Location = new Point(220, 135);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(215, 207);
            groupBox6.TabIndex = 42;
            groupBox6.TabStop = false;
            groupBox6.Text = "Info";
            //
            // LbMP2ErrorBit8
            //
            LbMP2ErrorBit8.Dock = DockStyle.Top;
            LbMP2ErrorBit8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMP2ErrorBit8.Image = ((Image) (componentResourceManager.GetObject("LbMP2ErrorBit8.Image")));
            LbMP2ErrorBit8.ImageAlign = ContentAlignment.MiddleLeft;
            LbMP2ErrorBit8.Location = new Point(3, 124);
            LbMP2ErrorBit8.Name = "LbMP2ErrorBit8";
            LbMP2ErrorBit8.Size = new Size(209, 18);
            LbMP2ErrorBit8.TabIndex = 131;
            LbMP2ErrorBit8.Text = "          No response";
            LbMP2ErrorBit8.TextAlign = ContentAlignment.MiddleLeft;
            //
            // LbMP2ErrorValue
            //
            LbMP2ErrorValue.AutoSize = true;
            LbMP2ErrorValue.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMP2ErrorValue.Location = new Point(85, 187);
            LbMP2ErrorValue.Name = "LbMP2ErrorValue";
            LbMP2ErrorValue.Size = new Size(112, 13);
            LbMP2ErrorValue.TabIndex = 130;
            LbMP2ErrorValue.Text = "0000 0000 0000 0000";
            //
            // label16
            //
            label16.AutoSize = true;
            label16.Location = new Point(6, 187);
            label16.Name = "label16";
            label16.Size = new Size(73, 13);
            label16.TabIndex = 129;
            label16.Text = "Error value:";
            //
            // LbMP2ErrorBit6
            //
            LbMP2ErrorBit6.Dock = DockStyle.Top;
            LbMP2ErrorBit6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMP2ErrorBit6.Image = ((Image) (componentResourceManager.GetObject("LbMP2ErrorBit6.Image")));
            LbMP2ErrorBit6.ImageAlign = ContentAlignment.MiddleLeft;
            LbMP2ErrorBit6.Location = new Point(3, 106);
            LbMP2ErrorBit6.Name = "LbMP2ErrorBit6";
            LbMP2ErrorBit6.Size = new Size(209, 18);
            LbMP2ErrorBit6.TabIndex = 128;
            LbMP2ErrorBit6.Text = "          Duct temperature too high";
            LbMP2ErrorBit6.TextAlign = ContentAlignment.MiddleLeft;
            //
            // LbMP2ErrorBit7
            //
            LbMP2ErrorBit7.Dock = DockStyle.Top;
            LbMP2ErrorBit7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMP2ErrorBit7.Image = ((Image) (componentResourceManager.GetObject("LbMP2ErrorBit7.Image")));
            LbMP2ErrorBit7.ImageAlign = ContentAlignment.MiddleLeft;
            LbMP2ErrorBit7.Location = new Point(3, 88);
            LbMP2ErrorBit7.Name = "LbMP2ErrorBit7";
            LbMP2ErrorBit7.Size = new Size(209, 18);
            LbMP2ErrorBit7.TabIndex = 127;
            LbMP2ErrorBit7.Text = "          Smoke detector alarm NC";
            LbMP2ErrorBit7.TextAlign = ContentAlignment.MiddleLeft;
            //
            // LbMP2ErrorBit9
            //
            LbMP2ErrorBit9.Dock = DockStyle.Top;
            LbMP2ErrorBit9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMP2ErrorBit9.Image = ((Image) (componentResourceManager.GetObject("LbMP2ErrorBit9.Image")));
            LbMP2ErrorBit9.ImageAlign = ContentAlignment.MiddleLeft;
            LbMP2ErrorBit9.Location = new Point(3, 70);
            LbMP2ErrorBit9.Name = "LbMP2ErrorBit9";
            LbMP2ErrorBit9.Size = new Size(209, 18);
            LbMP2ErrorBit9.TabIndex = 126;
            LbMP2ErrorBit9.Text = "          No response";
            LbMP2ErrorBit9.TextAlign = ContentAlignment.MiddleLeft;
            //
            // LbMP2ErrorBit11
            //
            LbMP2ErrorBit11.Dock = DockStyle.Top;
            LbMP2ErrorBit11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMP2ErrorBit11.Image = ((Image) (componentResourceManager.GetObject("LbMP2ErrorBit11.Image")));
            LbMP2ErrorBit11.ImageAlign = ContentAlignment.MiddleLeft;
            LbMP2ErrorBit11.Location = new Point(3, 52);
            LbMP2ErrorBit11.Name = "LbMP2ErrorBit11";
            LbMP2ErrorBit11.Size = new Size(209, 18);
            LbMP2ErrorBit11.TabIndex = 125;
            LbMP2ErrorBit11.Text = "          Device does not accept value";
            LbMP2ErrorBit11.TextAlign = ContentAlignment.MiddleLeft;
            //
            // LbMP2ErrorBit12
            //
            LbMP2ErrorBit12.Dock = DockStyle.Top;
            LbMP2ErrorBit12.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMP2ErrorBit12.Image = ((Image) (componentResourceManager.GetObject("LbMP2ErrorBit12.Image")));
            LbMP2ErrorBit12.ImageAlign = ContentAlignment.MiddleLeft;
            LbMP2ErrorBit12.Location = new Point(3, 34);
            LbMP2ErrorBit12.Name = "LbMP2ErrorBit12";
            LbMP2ErrorBit12.Size = new Size(209, 18);
            LbMP2ErrorBit12.TabIndex = 124;
            LbMP2ErrorBit12.Text = "          Device does not accept command";
            LbMP2ErrorBit12.TextAlign = ContentAlignment.MiddleLeft;
            //
            // LbMP2ErrorBit13
            //
            LbMP2ErrorBit13.Dock = DockStyle.Top;
            LbMP2ErrorBit13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMP2ErrorBit13.Image = ((Image) (componentResourceManager.GetObject("LbMP2ErrorBit13.Image")));
            LbMP2ErrorBit13.ImageAlign = ContentAlignment.MiddleLeft;
            LbMP2ErrorBit13.Location = new Point(3, 16);
            LbMP2ErrorBit13.Name = "LbMP2ErrorBit13";
            LbMP2ErrorBit13.Size = new Size(209, 18);
            LbMP2ErrorBit13.TabIndex = 122;
            LbMP2ErrorBit13.Text = "          Damper not closed within 15s";
            LbMP2ErrorBit13.TextAlign = ContentAlignment.MiddleLeft;
            //
            // LbActuatorTypeMP2
            //
            LbActuatorTypeMP2.AutoSize = true;
            LbActuatorTypeMP2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbActuatorTypeMP2.Location = new Point(9, 35);
            LbActuatorTypeMP2.Name = "LbActuatorTypeMP2";
            LbActuatorTypeMP2.Size = new Size(73, 13);
            LbActuatorTypeMP2.TabIndex = 41;
            LbActuatorTypeMP2.Text = "Actuator type:";
            //
            // CbMP2ActuatorType
            //
            CbMP2ActuatorType.DropDownStyle = ComboBoxStyle.DropDownList;
            CbMP2ActuatorType.Enabled = false;
            CbMP2ActuatorType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            CbMP2ActuatorType.FormattingEnabled = true;
            CbMP2ActuatorType.Items.AddRange(new object[]
            {
                "0 - NC/Unsupported",
                "1 - Direct-coupled/Spring",
                "2 - Linear valve",
                "3 - Rotary valve",
                "4 - Fire / smoke damper",
                "5 - VAV controller / EPIV",
                "6 - MPL actuator "
            });
            CbMP2ActuatorType.Location = new Point(107, 31);
            CbMP2ActuatorType.Name = "CbMP2ActuatorType";
            CbMP2ActuatorType.Size = new Size(95, 21);
            CbMP2ActuatorType.TabIndex = 40;
            CbMP2ActuatorType.SelectedIndexChanged += CbMP2ActuatorType_SelectedIndexChanged;
            //
            // LbActualValueMP2
            //
            LbActualValueMP2.AutoSize = true;
            LbActualValueMP2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbActualValueMP2.Location = new Point(9, 219);
            LbActualValueMP2.Name = "LbActualValueMP2";
            LbActualValueMP2.Size = new Size(69, 13);
            LbActualValueMP2.TabIndex = 39;
            LbActualValueMP2.Text = "Actual value:";
            //
            // TbMP2OActualValue
            //
            TbMP2OActualValue.Location = new Point(107, 216);
            TbMP2OActualValue.Name = "TbMP2OActualValue";
            TbMP2OActualValue.ReadOnly = true;
            TbMP2OActualValue.Size = new Size(95, 20);
            TbMP2OActualValue.TabIndex = 38;
            //
            // LbSensorTypeMP2
            //
            LbSensorTypeMP2.AutoSize = true;
            LbSensorTypeMP2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbSensorTypeMP2.Location = new Point(9, 193);
            LbSensorTypeMP2.Name = "LbSensorTypeMP2";
            LbSensorTypeMP2.Size = new Size(66, 13);
            LbSensorTypeMP2.TabIndex = 37;
            LbSensorTypeMP2.Text = "Sensor type:";
            //
            // CbMP2SensorType
            //
            CbMP2SensorType.DropDownStyle = ComboBoxStyle.DropDownList;
            CbMP2SensorType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            CbMP2SensorType.FormattingEnabled = true;
            CbMP2SensorType.Items.AddRange(new object[]
            {
                "0 - None",
                "1 - Active sensor",
                "2 - 1k Passive sensor",
                "3 - 1-20k Passive sensor ",
                "4 - Switching contact"
            });
            CbMP2SensorType.Location = new Point(107, 189);
            CbMP2SensorType.Name = "CbMP2SensorType";
            CbMP2SensorType.Size = new Size(95, 21);
            CbMP2SensorType.TabIndex = 36;
            CbMP2SensorType.SelectedIndexChanged += CbMP2SensorType_SelectedIndexChanged;
            //
            // LbServiceCommandMP2
            //
            LbServiceCommandMP2.AutoSize = true;
            LbServiceCommandMP2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbServiceCommandMP2.Location = new Point(9, 166);
            LbServiceCommandMP2.Name = "LbServiceCommandMP2";
            LbServiceCommandMP2.Size = new Size(95, 13);
            LbServiceCommandMP2.TabIndex = 35;
            LbServiceCommandMP2.Text = "Service command:";
            //
            // CbMP2ServiceCommand
            //
            CbMP2ServiceCommand.DropDownStyle = ComboBoxStyle.DropDownList;
            CbMP2ServiceCommand.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            CbMP2ServiceCommand.FormattingEnabled = true;
            CbMP2ServiceCommand.Items.AddRange(new object[]
            {"0 - None", "1 - Adaption", "2 - Test run", "3 - Synchronisation", "4 - Reset errors"});
            CbMP2ServiceCommand.Location = new Point(107, 162);
            CbMP2ServiceCommand.Name = "CbMP2ServiceCommand";
            CbMP2ServiceCommand.Size = new Size(95, 21);
            CbMP2ServiceCommand.TabIndex = 34;
            CbMP2ServiceCommand.SelectedIndexChanged += CbMP2ServiceCommand_SelectedIndexChanged;
            //
            // LbOverrideControlMP2
            //
            LbOverrideControlMP2.AutoSize = true;
            LbOverrideControlMP2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbOverrideControlMP2.Location = new Point(9, 139);
            LbOverrideControlMP2.Name = "LbOverrideControlMP2";
            LbOverrideControlMP2.Size = new Size(85, 13);
            LbOverrideControlMP2.TabIndex = 33;
            LbOverrideControlMP2.Text = "Override control:";
            //
            // CbMP2OverrideControl
            //
            CbMP2OverrideControl.DropDownStyle = ComboBoxStyle.DropDownList;
            CbMP2OverrideControl.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            CbMP2OverrideControl.FormattingEnabled = true;
            CbMP2OverrideControl.Items.AddRange(new object[]
            {"0 - None", "1 - Open", "2 - Closed", "3 - Min", "4 - Mid", "5 - Max", "6 - Fast closed"});
            CbMP2OverrideControl.Location = new Point(107, 135);
            CbMP2OverrideControl.Name = "CbMP2OverrideControl";
            CbMP2OverrideControl.Size = new Size(95, 21);
            CbMP2OverrideControl.TabIndex = 32;
            CbMP2OverrideControl.SelectedIndexChanged += CbMP2OverrideControl_SelectedIndexChanged;
            //
            // LbRelativeFlowMP2
            //
            LbRelativeFlowMP2.AutoSize = true;
            LbRelativeFlowMP2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbRelativeFlowMP2.Location = new Point(9, 112);
            LbRelativeFlowMP2.Name = "LbRelativeFlowMP2";
            LbRelativeFlowMP2.Size = new Size(71, 13);
            LbRelativeFlowMP2.TabIndex = 30;
            LbRelativeFlowMP2.Text = "Relative flow:";
            //
            // TbMP2RelativeFlow
            //
            TbMP2RelativeFlow.Location = new Point(107, 109);
            TbMP2RelativeFlow.Name = "TbMP2RelativeFlow";
            TbMP2RelativeFlow.ReadOnly = true;
            TbMP2RelativeFlow.Size = new Size(95, 20);
            TbMP2RelativeFlow.TabIndex = 29;
            //
            // LbActualPositionMP2
            //
            LbActualPositionMP2.AutoSize = true;
            LbActualPositionMP2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbActualPositionMP2.Location = new Point(9, 86);
            LbActualPositionMP2.Name = "LbActualPositionMP2";
            LbActualPositionMP2.Size = new Size(79, 13);
            LbActualPositionMP2.TabIndex = 27;
            LbActualPositionMP2.Text = "Actual position:";
            //
            // TbMP2ActualPosition
            //
            TbMP2ActualPosition.Location = new Point(107, 83);
            TbMP2ActualPosition.Name = "TbMP2ActualPosition";
            TbMP2ActualPosition.ReadOnly = true;
            TbMP2ActualPosition.Size = new Size(95, 20);
            TbMP2ActualPosition.TabIndex = 26;
            //
            // LbSetPointPercentMP2
            //
            LbSetPointPercentMP2.AutoSize = true;
            LbSetPointPercentMP2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbSetPointPercentMP2.Location = new Point(205, 60);
            LbSetPointPercentMP2.Name = "LbSetPointPercentMP2";
            LbSetPointPercentMP2.Size = new Size(15, 13);
            LbSetPointPercentMP2.TabIndex = 25;
            LbSetPointPercentMP2.Text = "%";
            //
            // LbSetPointMP2
            //
            LbSetPointMP2.AutoSize = true;
            LbSetPointMP2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbSetPointMP2.Location = new Point(9, 60);
            LbSetPointMP2.Name = "LbSetPointMP2";
            LbSetPointMP2.Size = new Size(49, 13);
            LbSetPointMP2.TabIndex = 24;
            LbSetPointMP2.Text = "Setpoint:";
            //
            // ChBMP2ActivedeviceMP2
            //
            ChBMP2ActivedeviceMP2.AutoSize = true;
            ChBMP2ActivedeviceMP2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            ChBMP2ActivedeviceMP2.Location = new Point(15, 14);
            ChBMP2ActivedeviceMP2.Name = "ChBMP2ActivedeviceMP2";
            ChBMP2ActivedeviceMP2.Size = new Size(80, 17);
            ChBMP2ActivedeviceMP2.TabIndex = 22;
            ChBMP2ActivedeviceMP2.Text = "MP2 active";
            ChBMP2ActivedeviceMP2.UseVisualStyleBackColor = true;
            ChBMP2ActivedeviceMP2.CheckedChanged += ChBMP2ActivedeviceMP2_CheckedChanged;

            TpMP1.Controls.Add(LbTimeMonitorMP1);
            TpMP1.Controls.Add(TbTimeMonitoringMP1);
            TpMP1.Controls.Add(LbNominalFlowMP1);
            TpMP1.Controls.Add(TbNominalflowMP1);
            TpMP1.Controls.Add(LbMaxVmaxMP1);
            TpMP1.Controls.Add(CbMP1SetpointMaxVmax);
            TpMP1.Controls.Add(LbMinVminMP1);
            TpMP1.Controls.Add(CbMP1SetpointMinVmin);
            TpMP1.Controls.Add(TbMP1Setpoint);
            TpMP1.Controls.Add(groupBox5);
            TpMP1.Controls.Add(LbActuatorTypeMP1);
            TpMP1.Controls.Add(CbMP1ActuatorType);
            TpMP1.Controls.Add(LbActualValueMP1);
            TpMP1.Controls.Add(TbMP1OActualValue);
            TpMP1.Controls.Add(LbSensorTypeMP1);
            TpMP1.Controls.Add(CbMP1SensorType);
            TpMP1.Controls.Add(LbServiceCommandMP1);
            TpMP1.Controls.Add(CbMP1ServiceCommand);
            TpMP1.Controls.Add(LbOverrideControlMP1);
            TpMP1.Controls.Add(CbMP1OverrideControl);
            TpMP1.Controls.Add(LbAbsoluteFlowMP1);
            TpMP1.Controls.Add(LbRelativeFlowMP1);
            TpMP1.Controls.Add(TbAbsoluteflowMP1);
            TpMP1.Controls.Add(TbMP1RelativeFlow);
            TpMP1.Controls.Add(LbActualPositionMP1);
            TpMP1.Controls.Add(TbMP1ActualPosition);
            TpMP1.Controls.Add(LbSetPointPercentMP1);
            TpMP1.Controls.Add(LbSetPointMP1);
            TpMP1.Controls.Add(ChBMP1ActivedeviceMP1);
            TpMP1.Location = new Point(4, 22);
            TpMP1.Name = "TpMP1";
            TpMP1.Padding = new Padding(3);
            TpMP1.Size = new Size(443, 348);
            TpMP1.TabIndex = 0;
            TpMP1.Text = "MP1";
            TpMP1.UseVisualStyleBackColor = true;
            //
            // LbTimeMonitorMP1
            //
            LbTimeMonitorMP1.AutoSize = true;
            LbTimeMonitorMP1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbTimeMonitorMP1.Location = new Point(226, 35);
            LbTimeMonitorMP1.Name = "LbTimeMonitorMP1";
            LbTimeMonitorMP1.Size = new Size(84, 13);
            LbTimeMonitorMP1.TabIndex = 28;
            LbTimeMonitorMP1.Text = "Time monitoring:";
            //
            // TbTimeMonitoringMP1
            //
            TbTimeMonitoringMP1.Location = new Point(324, 32);
            TbTimeMonitoringMP1.Name = "TbTimeMonitoringMP1";
            TbTimeMonitoringMP1.ReadOnly = true;
            TbTimeMonitoringMP1.Size = new Size(95, 20);
            TbTimeMonitoringMP1.TabIndex = 27;
            //
            // LbNominalFlowMP1
            //
            LbNominalFlowMP1.AutoSize = true;
            LbNominalFlowMP1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbNominalFlowMP1.Location = new Point(9, 325);
            LbNominalFlowMP1.Name = "LbNominalFlowMP1";
            LbNominalFlowMP1.Size = new Size(73, 13);
            LbNominalFlowMP1.TabIndex = 28;
            LbNominalFlowMP1.Text = "Absolute flow:";
            //
            // TbNominalflowMP1
            //
            TbNominalflowMP1.Location = new Point(107, 322);
            TbNominalflowMP1.Name = "TbNominalflowMP1";
            TbNominalflowMP1.ReadOnly = true;
            TbNominalflowMP1.Size = new Size(95, 20);
            TbNominalflowMP1.TabIndex = 27;
            //
            // LbMaxVmaxMP1
            //
            LbMaxVmaxMP1.AutoSize = true;
            LbMaxVmaxMP1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            LbMaxVmaxMP1.Location = new Point(9, 272);
            LbMaxVmaxMP1.Name = "LbMaxVmaxMP1";
            LbMaxVmaxMP1.Size = new Size(58, 13);
            LbMaxVmaxMP1.TabIndex = 26;
            LbMaxVmaxMP1.Text = "Max/Vmax";
            //
            // CbMP1SetpointMaxVmax
            //
            CbMP1SetpointMaxVmax.FormattingEnabled = true;
            CbMP1SetpointMaxVmax.Items.AddRange(new object[]
            {"0", "10", "20", "30", "40", "50", "60", "70", "80", "90", "100"});
            CbMP1SetpointMaxVmax.Location = new Point(107, 269);
            CbMP1SetpointMaxVmax.Name = "CbMP1SetpointMaxVmax";
            CbMP1SetpointMaxVmax.Size = new Size(95, 21);
            CbMP1SetpointMaxVmax.TabIndex = 25;
            CbMP1SetpointMaxVmax.SelectedIndexChanged += CbMP1SetpointmaxVmax_SelectedIndexChanged;
            CbMP1SetpointMaxVmax.Enter += CbMP1SetpointmaxVmax_Enter;
            CbMP1SetpointMaxVmax.KeyDown += CbMP1SetpointmaxVmax_KeyDown;
            CbMP1SetpointMaxVmax.Leave += CbMP1SetpointmaxVmax_Leave;
            //
            // LbMinVminMP1
            //
            LbMinVminMP1.AutoSize = true;
        }

        #endregion
    }
}
