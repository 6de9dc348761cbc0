using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0117 : Form
    {
        private void InitializeComponentPart5()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_id_0092_fw_0117));
            LbMinVminMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMinVminMP1.Location = new System.Drawing.Point(9, 245);
            LbMinVminMP1.Name = "LbMinVminMP1";
            LbMinVminMP1.Size = new System.Drawing.Size(52, 13);
            LbMinVminMP1.TabIndex = 24;
            LbMinVminMP1.Text = "Min/Vmin";
            CbMP1SetpointMinVmin.FormattingEnabled = true;
            CbMP1SetpointMinVmin.Items.AddRange(new object[] {
            "0",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            CbMP1SetpointMinVmin.Location = new System.Drawing.Point(107, 242);
            CbMP1SetpointMinVmin.Name = "CbMP1SetpointMinVmin";
            CbMP1SetpointMinVmin.Size = new System.Drawing.Size(95, 21);
            CbMP1SetpointMinVmin.TabIndex = 23;
            CbMP1SetpointMinVmin.SelectedIndexChanged += new System.EventHandler(CbMP1SetpointMinVmin_SelectedIndexChanged);
            CbMP1SetpointMinVmin.Enter += new System.EventHandler(CbMP1SetpointMinVmin_Enter);
            CbMP1SetpointMinVmin.KeyDown += new System.Windows.Forms.KeyEventHandler(CbMP1SetpointMinVmin_KeyDown);
            CbMP1SetpointMinVmin.Leave += new System.EventHandler(CbMP1SetpointMinVmin_Leave);
            TbMP1Setpoint.FormattingEnabled = true;
            TbMP1Setpoint.Items.AddRange(new object[] {
            "0",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            TbMP1Setpoint.Location = new System.Drawing.Point(107, 56);
            TbMP1Setpoint.Name = "TbMP1Setpoint";
            TbMP1Setpoint.Size = new System.Drawing.Size(95, 21);
            TbMP1Setpoint.TabIndex = 22;
            TbMP1Setpoint.SelectedIndexChanged += new System.EventHandler(TbMP1Setpoint_SelectedIndexChanged);
            TbMP1Setpoint.Enter += new System.EventHandler(TbMP1Setpoint_Enter);
            TbMP1Setpoint.KeyDown += new System.Windows.Forms.KeyEventHandler(TbMP1Setpoint_KeyDown);
            TbMP1Setpoint.Leave += new System.EventHandler(TbMP1Setpoint_Leave);
            groupBox5.Controls.Add((Control)LbMP1ErrorBit8);
            groupBox5.Controls.Add((Control)LbMP1ErrorValue);
            groupBox5.Controls.Add((Control)label20);
            groupBox5.Controls.Add((Control)LbMP1ErrorBit6);
            groupBox5.Controls.Add((Control)LbMP1ErrorBit7);
            groupBox5.Controls.Add((Control)LbMP1ErrorBit9);
            groupBox5.Controls.Add((Control)LbMP1ErrorBit11);
            groupBox5.Controls.Add((Control)LbMP1ErrorBit12);
            groupBox5.Controls.Add((Control)LbMP1ErrorBit13);
            groupBox5.Location = new System.Drawing.Point(220, 135);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(215, 207);
            groupBox5.TabIndex = 21;
            groupBox5.TabStop = false;
            groupBox5.Text = "Info";
            LbMP1ErrorBit8.Dock = System.Windows.Forms.DockStyle.Top;
            LbMP1ErrorBit8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMP1ErrorBit8.Image = (System.Drawing.Image)(resources.GetObject("LbMP1ErrorBit8.Image"));
            LbMP1ErrorBit8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP1ErrorBit8.Location = new System.Drawing.Point(3, 124);
            LbMP1ErrorBit8.Name = "LbMP1ErrorBit8";
            LbMP1ErrorBit8.Size = new System.Drawing.Size(209, 18);
            LbMP1ErrorBit8.TabIndex = 131;
            LbMP1ErrorBit8.Text = "          No response";
            LbMP1ErrorBit8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP1ErrorValue.AutoSize = true;
            LbMP1ErrorValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMP1ErrorValue.Location = new System.Drawing.Point(85, 187);
            LbMP1ErrorValue.Name = "LbMP1ErrorValue";
            LbMP1ErrorValue.Size = new System.Drawing.Size(112, 13);
            LbMP1ErrorValue.TabIndex = 130;
            LbMP1ErrorValue.Text = "0000 0000 0000 0000";
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(6, 187);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(73, 13);
            label20.TabIndex = 129;
            label20.Text = "Error value:";
            LbMP1ErrorBit6.Dock = System.Windows.Forms.DockStyle.Top;
            LbMP1ErrorBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMP1ErrorBit6.Image = (System.Drawing.Image)(resources.GetObject("LbMP1ErrorBit6.Image"));
            LbMP1ErrorBit6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP1ErrorBit6.Location = new System.Drawing.Point(3, 106);
            LbMP1ErrorBit6.Name = "LbMP1ErrorBit6";
            LbMP1ErrorBit6.Size = new System.Drawing.Size(209, 18);
            LbMP1ErrorBit6.TabIndex = 128;
            LbMP1ErrorBit6.Text = "          Duct temperature too high";
            LbMP1ErrorBit6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP1ErrorBit7.Dock = System.Windows.Forms.DockStyle.Top;
            LbMP1ErrorBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMP1ErrorBit7.Image = (System.Drawing.Image)(resources.GetObject("LbMP1ErrorBit7.Image"));
            LbMP1ErrorBit7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP1ErrorBit7.Location = new System.Drawing.Point(3, 88);
            LbMP1ErrorBit7.Name = "LbMP1ErrorBit7";
            LbMP1ErrorBit7.Size = new System.Drawing.Size(209, 18);
            LbMP1ErrorBit7.TabIndex = 127;
            LbMP1ErrorBit7.Text = "          Smoke detector alarm NC";
            LbMP1ErrorBit7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP1ErrorBit9.Dock = System.Windows.Forms.DockStyle.Top;
            LbMP1ErrorBit9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMP1ErrorBit9.Image = (System.Drawing.Image)(resources.GetObject("LbMP1ErrorBit9.Image"));
            LbMP1ErrorBit9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP1ErrorBit9.Location = new System.Drawing.Point(3, 70);
            LbMP1ErrorBit9.Name = "LbMP1ErrorBit9";
            LbMP1ErrorBit9.Size = new System.Drawing.Size(209, 18);
            LbMP1ErrorBit9.TabIndex = 126;
            LbMP1ErrorBit9.Text = "          No response";
            LbMP1ErrorBit9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP1ErrorBit11.Dock = System.Windows.Forms.DockStyle.Top;
            LbMP1ErrorBit11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMP1ErrorBit11.Image = (System.Drawing.Image)(resources.GetObject("LbMP1ErrorBit11.Image"));
            LbMP1ErrorBit11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP1ErrorBit11.Location = new System.Drawing.Point(3, 52);
            LbMP1ErrorBit11.Name = "LbMP1ErrorBit11";
            LbMP1ErrorBit11.Size = new System.Drawing.Size(209, 18);
            LbMP1ErrorBit11.TabIndex = 125;
            LbMP1ErrorBit11.Text = "          Device does not accept value";
            LbMP1ErrorBit11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP1ErrorBit12.Dock = System.Windows.Forms.DockStyle.Top;
            LbMP1ErrorBit12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMP1ErrorBit12.Image = (System.Drawing.Image)(resources.GetObject("LbMP1ErrorBit12.Image"));
            LbMP1ErrorBit12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP1ErrorBit12.Location = new System.Drawing.Point(3, 34);
            LbMP1ErrorBit12.Name = "LbMP1ErrorBit12";
            LbMP1ErrorBit12.Size = new System.Drawing.Size(209, 18);
            LbMP1ErrorBit12.TabIndex = 124;
            LbMP1ErrorBit12.Text = "          Device does not accept command";
            LbMP1ErrorBit12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP1ErrorBit13.Dock = System.Windows.Forms.DockStyle.Top;
            LbMP1ErrorBit13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMP1ErrorBit13.Image = (System.Drawing.Image)(resources.GetObject("LbMP1ErrorBit13.Image"));
            LbMP1ErrorBit13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP1ErrorBit13.Location = new System.Drawing.Point(3, 16);
            LbMP1ErrorBit13.Name = "LbMP1ErrorBit13";
            LbMP1ErrorBit13.Size = new System.Drawing.Size(209, 18);
            LbMP1ErrorBit13.TabIndex = 122;
            LbMP1ErrorBit13.Text = "          Damper not closed within 15s";
            LbMP1ErrorBit13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbActuatorTypeMP1.AutoSize = true;
            LbActuatorTypeMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbActuatorTypeMP1.Location = new System.Drawing.Point(9, 35);
            LbActuatorTypeMP1.Name = "LbActuatorTypeMP1";
            LbActuatorTypeMP1.Size = new System.Drawing.Size(73, 13);
            LbActuatorTypeMP1.TabIndex = 20;
            LbActuatorTypeMP1.Text = "Actuator type:";
            CbMP1ActuatorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CbMP1ActuatorType.Enabled = false;
            CbMP1ActuatorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            CbMP1ActuatorType.FormattingEnabled = true;
            CbMP1ActuatorType.Items.AddRange(new object[] {
            "0 - NC/Unsupported",
            "1 - Direct-coupled/Spring",
            "2 - Linear valve",
            "3 - Rotary valve",
            "4 - Fire / smoke damper",
            "5 - VAV controller / EPIV",
            "6 - MPL actuator "});
            CbMP1ActuatorType.Location = new System.Drawing.Point(107, 31);
            CbMP1ActuatorType.Name = "CbMP1ActuatorType";
            CbMP1ActuatorType.Size = new System.Drawing.Size(95, 21);
            CbMP1ActuatorType.TabIndex = 19;
            CbMP1ActuatorType.SelectedIndexChanged += new System.EventHandler(CbMP1ActuatorType_SelectedIndexChanged);
            LbActualValueMP1.AutoSize = true;
            LbActualValueMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbActualValueMP1.Location = new System.Drawing.Point(9, 219);
            LbActualValueMP1.Name = "LbActualValueMP1";
            LbActualValueMP1.Size = new System.Drawing.Size(69, 13);
            LbActualValueMP1.TabIndex = 18;
            LbActualValueMP1.Text = "Actual value:";
            TbMP1OActualValue.Location = new System.Drawing.Point(107, 216);
            TbMP1OActualValue.Name = "TbMP1OActualValue";
            TbMP1OActualValue.ReadOnly = true;
            TbMP1OActualValue.Size = new System.Drawing.Size(95, 20);
            TbMP1OActualValue.TabIndex = 17;
            LbSensorTypeMP1.AutoSize = true;
            LbSensorTypeMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbSensorTypeMP1.Location = new System.Drawing.Point(9, 193);
            LbSensorTypeMP1.Name = "LbSensorTypeMP1";
            LbSensorTypeMP1.Size = new System.Drawing.Size(66, 13);
            LbSensorTypeMP1.TabIndex = 16;
            LbSensorTypeMP1.Text = "Sensor type:";
            CbMP1SensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CbMP1SensorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            CbMP1SensorType.FormattingEnabled = true;
            CbMP1SensorType.Items.AddRange(new object[] {
            "0 - None",
            "1 - Active sensor",
            "2 - 1k Passive sensor ",
            "3 - 1-20k Passive sensor ",
            "4 - Switching contact"});
            CbMP1SensorType.Location = new System.Drawing.Point(107, 189);
            CbMP1SensorType.Name = "CbMP1SensorType";
            CbMP1SensorType.Size = new System.Drawing.Size(95, 21);
            CbMP1SensorType.TabIndex = 15;
            CbMP1SensorType.SelectedIndexChanged += new System.EventHandler(CbMP1SensorType_SelectedIndexChanged);
            LbServiceCommandMP1.AutoSize = true;
            LbServiceCommandMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbServiceCommandMP1.Location = new System.Drawing.Point(9, 166);
            LbServiceCommandMP1.Name = "LbServiceCommandMP1";
            LbServiceCommandMP1.Size = new System.Drawing.Size(95, 13);
            LbServiceCommandMP1.TabIndex = 14;
            LbServiceCommandMP1.Text = "Service command:";
            CbMP1ServiceCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CbMP1ServiceCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            CbMP1ServiceCommand.FormattingEnabled = true;
            CbMP1ServiceCommand.Items.AddRange(new object[] {
            "0 - None",
            "1 - Adaption",
            "2 - Test run",
            "3 - Synchronisation",
            "4 - Reset errors"});
            CbMP1ServiceCommand.Location = new System.Drawing.Point(107, 162);
            CbMP1ServiceCommand.Name = "CbMP1ServiceCommand";
            CbMP1ServiceCommand.Size = new System.Drawing.Size(95, 21);
            CbMP1ServiceCommand.TabIndex = 13;
            CbMP1ServiceCommand.SelectedIndexChanged += new System.EventHandler(CbMP1ServiceCommand_SelectedIndexChanged);
            LbOverrideControlMP1.AutoSize = true;
            LbOverrideControlMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbOverrideControlMP1.Location = new System.Drawing.Point(9, 139);
            LbOverrideControlMP1.Name = "LbOverrideControlMP1";
            LbOverrideControlMP1.Size = new System.Drawing.Size(85, 13);
            LbOverrideControlMP1.TabIndex = 12;
            LbOverrideControlMP1.Text = "Override control:";
            CbMP1OverrideControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CbMP1OverrideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            CbMP1OverrideControl.FormattingEnabled = true;
            CbMP1OverrideControl.Items.AddRange(new object[] {
            "0 - None",
            "1 - Open",
            "2 - Closed",
            "3 - Min",
            "4 - Mid",
            "5 - Max",
            "6 - Fast closed"});
            CbMP1OverrideControl.Location = new System.Drawing.Point(107, 135);
            CbMP1OverrideControl.Name = "CbMP1OverrideControl";
            CbMP1OverrideControl.Size = new System.Drawing.Size(95, 21);
            CbMP1OverrideControl.TabIndex = 11;
            CbMP1OverrideControl.SelectedIndexChanged += new System.EventHandler(CbMP1OverrideControl_SelectedIndexChanged);
            LbAbsoluteFlowMP1.AutoSize = true;
            LbAbsoluteFlowMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbAbsoluteFlowMP1.Location = new System.Drawing.Point(9, 299);
            LbAbsoluteFlowMP1.Name = "LbAbsoluteFlowMP1";
            LbAbsoluteFlowMP1.Size = new System.Drawing.Size(73, 13);
            LbAbsoluteFlowMP1.TabIndex = 9;
            LbAbsoluteFlowMP1.Text = "Absolute flow:";
            LbRelativeFlowMP1.AutoSize = true;
            LbRelativeFlowMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbRelativeFlowMP1.Location = new System.Drawing.Point(9, 112);
            LbRelativeFlowMP1.Name = "LbRelativeFlowMP1";
            LbRelativeFlowMP1.Size = new System.Drawing.Size(71, 13);
            LbRelativeFlowMP1.TabIndex = 9;
            LbRelativeFlowMP1.Text = "Relative flow:";
            TbAbsoluteflowMP1.Location = new System.Drawing.Point(107, 296);
            TbAbsoluteflowMP1.Name = "TbAbsoluteflowMP1";
            TbAbsoluteflowMP1.ReadOnly = true;
            TbAbsoluteflowMP1.Size = new System.Drawing.Size(95, 20);
            TbAbsoluteflowMP1.TabIndex = 8;
            TbMP1RelativeFlow.Location = new System.Drawing.Point(107, 109);
            TbMP1RelativeFlow.Name = "TbMP1RelativeFlow";
            TbMP1RelativeFlow.ReadOnly = true;
            TbMP1RelativeFlow.Size = new System.Drawing.Size(95, 20);
            TbMP1RelativeFlow.TabIndex = 8;
            LbActualPositionMP1.AutoSize = true;
            LbActualPositionMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbActualPositionMP1.Location = new System.Drawing.Point(9, 86);
            LbActualPositionMP1.Name = "LbActualPositionMP1";
            LbActualPositionMP1.Size = new System.Drawing.Size(79, 13);
            LbActualPositionMP1.TabIndex = 6;
            LbActualPositionMP1.Text = "Actual position:";
            TbMP1ActualPosition.Location = new System.Drawing.Point(107, 83);
            TbMP1ActualPosition.Name = "TbMP1ActualPosition";
            TbMP1ActualPosition.ReadOnly = true;
            TbMP1ActualPosition.Size = new System.Drawing.Size(95, 20);
            TbMP1ActualPosition.TabIndex = 5;
            LbSetPointPercentMP1.AutoSize = true;
            LbSetPointPercentMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbSetPointPercentMP1.Location = new System.Drawing.Point(205, 60);
            LbSetPointPercentMP1.Name = "LbSetPointPercentMP1";
            LbSetPointPercentMP1.Size = new System.Drawing.Size(15, 13);
            LbSetPointPercentMP1.TabIndex = 4;
            LbSetPointPercentMP1.Text = "%";
            LbSetPointMP1.AutoSize = true;
            LbSetPointMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbSetPointMP1.Location = new System.Drawing.Point(9, 60);
            LbSetPointMP1.Name = "LbSetPointMP1";
            LbSetPointMP1.Size = new System.Drawing.Size(49, 13);
            LbSetPointMP1.TabIndex = 3;
            LbSetPointMP1.Text = "Setpoint:";
            ChBMP1ActivedeviceMP1.AutoSize = true;
            ChBMP1ActivedeviceMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ChBMP1ActivedeviceMP1.Location = new System.Drawing.Point(15, 14);
            ChBMP1ActivedeviceMP1.Name = "ChBMP1ActivedeviceMP1";
            ChBMP1ActivedeviceMP1.Size = new System.Drawing.Size(80, 17);
            ChBMP1ActivedeviceMP1.TabIndex = 1;
            ChBMP1ActivedeviceMP1.Text = "MP1 active";
            ChBMP1ActivedeviceMP1.UseVisualStyleBackColor = true;
            ChBMP1ActivedeviceMP1.CheckedChanged += new System.EventHandler(ChBMP1ActivedeviceMP1_CheckedChanged);
            MainPanel.Controls.Add((Control)TpSettings);
            MainPanel.Controls.Add((Control)TpMP1);
            MainPanel.Controls.Add((Control)TpMP2);
            MainPanel.Controls.Add((Control)TpMP3);
            MainPanel.Controls.Add((Control)TpMP4);
            MainPanel.Controls.Add((Control)TpMP5);
            MainPanel.Controls.Add((Control)TpMP6);
            MainPanel.Controls.Add((Control)TpMP7);
            MainPanel.Controls.Add((Control)TpMP8);
            MainPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            MainPanel.Location = new System.Drawing.Point(317, 30);
            MainPanel.Multiline = true;
            MainPanel.Name = "MainPanel";
            MainPanel.SelectedIndex = 0;
            MainPanel.Size = new System.Drawing.Size(451, 374);
            MainPanel.TabIndex = 2;
            MainPanel.Visible = false;
            MainPanel.SelectedIndexChanged += new System.EventHandler(tabControl1_SelectedIndexChanged);
            TpMP8.Controls.Add((Control)LbTimeMonitorMP8);
            TpMP8.Controls.Add((Control)TbTimeMonitoringMP8);
            TpMP8.Controls.Add((Control)LbNominalFlowMP8);
            TpMP8.Controls.Add((Control)TbNominalflowMP8);
            TpMP8.Controls.Add((Control)LbAbsoluteFlowMP8);
            TpMP8.Controls.Add((Control)TbAbsoluteflowMP8);
            TpMP8.Controls.Add((Control)LbMaxVmaxMP8);
            TpMP8.Controls.Add((Control)TbMP8Setpoint);
            TpMP8.Controls.Add((Control)CbMP8SetpointMaxVmax);
            TpMP8.Controls.Add((Control)groupBox12);
            TpMP8.Controls.Add((Control)LbMinVminMP8);
            TpMP8.Controls.Add((Control)LbActuatorTypeMP8);
            TpMP8.Controls.Add((Control)CbMP8SetpointMinVmin);
            TpMP8.Controls.Add((Control)CbMP8ActuatorType);
            TpMP8.Controls.Add((Control)LbActualValueMP8);
            TpMP8.Controls.Add((Control)TbMP8OActualValue);
            TpMP8.Controls.Add((Control)LbSensorTypeMP8);
            TpMP8.Controls.Add((Control)CbMP8SensorType);
            TpMP8.Controls.Add((Control)LbServiceCommandMP8);
            TpMP8.Controls.Add((Control)CbMP8ServiceCommand);
            TpMP8.Controls.Add((Control)LbOverrideControlMP8);
            TpMP8.Controls.Add((Control)CbMP8OverrideControl);
            TpMP8.Controls.Add((Control)LbRelativeFlowMP8);
            TpMP8.Controls.Add((Control)TbMP8RelativeFlow);
            TpMP8.Controls.Add((Control)LbActualPositionMP8);
            TpMP8.Controls.Add((Control)TbMP8ActualPosition);
            TpMP8.Controls.Add((Control)LbSetPointPercentMP8);
            TpMP8.Controls.Add((Control)LbSetPointMP8);
            TpMP8.Controls.Add((Control)ChBMP8ActivedeviceMP8);
            TpMP8.Location = new System.Drawing.Point(4, 22);
            TpMP8.Name = "TpMP8";
            TpMP8.Size = new System.Drawing.Size(443, 348);
            TpMP8.TabIndex = 13;
            TpMP8.Text = "MP8";
            TpMP8.UseVisualStyleBackColor = true;
            LbTimeMonitorMP8.AutoSize = true;
            LbTimeMonitorMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbTimeMonitorMP8.Location = new System.Drawing.Point(226, 35);
            LbTimeMonitorMP8.Name = "LbTimeMonitorMP8";
            LbTimeMonitorMP8.Size = new System.Drawing.Size(84, 13);
            LbTimeMonitorMP8.TabIndex = 175;
            LbTimeMonitorMP8.Text = "Time monitoring:";
            TbTimeMonitoringMP8.Location = new System.Drawing.Point(321, 32);
            TbTimeMonitoringMP8.Name = "TbTimeMonitoringMP8";
            TbTimeMonitoringMP8.ReadOnly = true;
            TbTimeMonitoringMP8.Size = new System.Drawing.Size(95, 20);
            TbTimeMonitoringMP8.TabIndex = 174;
            LbNominalFlowMP8.AutoSize = true;
            LbNominalFlowMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbNominalFlowMP8.Location = new System.Drawing.Point(9, 325);
            LbNominalFlowMP8.Name = "LbNominalFlowMP8";
            LbNominalFlowMP8.Size = new System.Drawing.Size(73, 13);
            LbNominalFlowMP8.TabIndex = 173;
            LbNominalFlowMP8.Text = "Absolute flow:";
            TbNominalflowMP8.Location = new System.Drawing.Point(107, 322);
            TbNominalflowMP8.Name = "TbNominalflowMP8";
            TbNominalflowMP8.ReadOnly = true;
            TbNominalflowMP8.Size = new System.Drawing.Size(95, 20);
            TbNominalflowMP8.TabIndex = 172;
            LbAbsoluteFlowMP8.AutoSize = true;
            LbAbsoluteFlowMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbAbsoluteFlowMP8.Location = new System.Drawing.Point(9, 299);
            LbAbsoluteFlowMP8.Name = "LbAbsoluteFlowMP8";
            LbAbsoluteFlowMP8.Size = new System.Drawing.Size(73, 13);
            LbAbsoluteFlowMP8.TabIndex = 171;
            LbAbsoluteFlowMP8.Text = "Absolute flow:";
            TbAbsoluteflowMP8.Location = new System.Drawing.Point(107, 296);
            TbAbsoluteflowMP8.Name = "TbAbsoluteflowMP8";
            TbAbsoluteflowMP8.ReadOnly = true;
            TbAbsoluteflowMP8.Size = new System.Drawing.Size(95, 20);
            TbAbsoluteflowMP8.TabIndex = 170;
            LbMaxVmaxMP8.AutoSize = true;
            LbMaxVmaxMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMaxVmaxMP8.Location = new System.Drawing.Point(9, 272);
            LbMaxVmaxMP8.Name = "LbMaxVmaxMP8";
            LbMaxVmaxMP8.Size = new System.Drawing.Size(58, 13);
            LbMaxVmaxMP8.TabIndex = 156;
            LbMaxVmaxMP8.Text = "Max/Vmax";
            TbMP8Setpoint.FormattingEnabled = true;
            TbMP8Setpoint.Items.AddRange(new object[] {
            "0",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            TbMP8Setpoint.Location = new System.Drawing.Point(107, 56);
            TbMP8Setpoint.Name = "TbMP8Setpoint";
            TbMP8Setpoint.Size = new System.Drawing.Size(95, 21);
            TbMP8Setpoint.TabIndex = 169;
            TbMP8Setpoint.SelectedIndexChanged += new System.EventHandler(TbMP8Setpoint_SelectedIndexChanged);
            TbMP8Setpoint.Enter += new System.EventHandler(TbMP8Setpoint_Enter);
            TbMP8Setpoint.KeyDown += new System.Windows.Forms.KeyEventHandler(TbMP8Setpoint_KeyDown);
            TbMP8Setpoint.Leave += new System.EventHandler(TbMP8Setpoint_Leave);
            CbMP8SetpointMaxVmax.FormattingEnabled = true;
            CbMP8SetpointMaxVmax.Items.AddRange(new object[] {
            "0",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            CbMP8SetpointMaxVmax.Location = new System.Drawing.Point(107, 269);
            CbMP8SetpointMaxVmax.Name = "CbMP8SetpointMaxVmax";
            CbMP8SetpointMaxVmax.Size = new System.Drawing.Size(95, 21);
            CbMP8SetpointMaxVmax.TabIndex = 155;
            CbMP8SetpointMaxVmax.SelectedIndexChanged += new System.EventHandler(CbMP8SetpointmaxVmax_SelectedIndexChanged);
            CbMP8SetpointMaxVmax.Enter += new System.EventHandler(CbMP8SetpointmaxVmax_Enter);
            CbMP8SetpointMaxVmax.KeyDown += new System.Windows.Forms.KeyEventHandler(CbMP8SetpointmaxVmax_KeyDown);
            CbMP8SetpointMaxVmax.Leave += new System.EventHandler(CbMP8SetpointmaxVmax_Leave);
            groupBox12.Controls.Add((Control)LbMP8ErrorBit8);
            groupBox12.Controls.Add((Control)LbMP8ErrorValue);
            groupBox12.Controls.Add((Control)label23);
            groupBox12.Controls.Add((Control)LbMP8ErrorBit6);
            groupBox12.Controls.Add((Control)LbMP8ErrorBit7);
            groupBox12.Controls.Add((Control)LbMP8ErrorBit9);
            groupBox12.Controls.Add((Control)LbMP8ErrorBit11);
            groupBox12.Controls.Add((Control)LbMP8ErrorBit12);
            groupBox12.Controls.Add((Control)LbMP8ErrorBit13);
            groupBox12.Location = new System.Drawing.Point(220, 135);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new System.Drawing.Size(215, 207);
            groupBox12.TabIndex = 168;
            groupBox12.TabStop = false;
            groupBox12.Text = "Info";
            LbMP8ErrorBit8.Dock = System.Windows.Forms.DockStyle.Top;
            LbMP8ErrorBit8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMP8ErrorBit8.Image = (System.Drawing.Image)(resources.GetObject("LbMP8ErrorBit8.Image"));
            LbMP8ErrorBit8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP8ErrorBit8.Location = new System.Drawing.Point(3, 124);
            LbMP8ErrorBit8.Name = "LbMP8ErrorBit8";
            LbMP8ErrorBit8.Size = new System.Drawing.Size(209, 18);
            LbMP8ErrorBit8.TabIndex = 131;
            LbMP8ErrorBit8.Text = "          No response";
            LbMP8ErrorBit8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP8ErrorValue.AutoSize = true;
            LbMP8ErrorValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMP8ErrorValue.Location = new System.Drawing.Point(85, 187);
            LbMP8ErrorValue.Name = "LbMP8ErrorValue";
            LbMP8ErrorValue.Size = new System.Drawing.Size(112, 13);
            LbMP8ErrorValue.TabIndex = 130;
            LbMP8ErrorValue.Text = "0000 0000 0000 0000";
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(6, 187);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(73, 13);
            label23.TabIndex = 129;
            label23.Text = "Error value:";
            LbMP8ErrorBit6.Dock = System.Windows.Forms.DockStyle.Top;
            LbMP8ErrorBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMP8ErrorBit6.Image = (System.Drawing.Image)(resources.GetObject("LbMP8ErrorBit6.Image"));
            LbMP8ErrorBit6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP8ErrorBit6.Location = new System.Drawing.Point(3, 106);
            LbMP8ErrorBit6.Name = "LbMP8ErrorBit6";
            LbMP8ErrorBit6.Size = new System.Drawing.Size(209, 18);
            LbMP8ErrorBit6.TabIndex = 128;
            LbMP8ErrorBit6.Text = "          Duct temperature too high";
            LbMP8ErrorBit6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP8ErrorBit7.Dock = System.Windows.Forms.DockStyle.Top;
            LbMP8ErrorBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMP8ErrorBit7.Image = (System.Drawing.Image)(resources.GetObject("LbMP8ErrorBit7.Image"));
            LbMP8ErrorBit7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP8ErrorBit7.Location = new System.Drawing.Point(3, 88);
            LbMP8ErrorBit7.Name = "LbMP8ErrorBit7";
            LbMP8ErrorBit7.Size = new System.Drawing.Size(209, 18);
            LbMP8ErrorBit7.TabIndex = 127;
            LbMP8ErrorBit7.Text = "          Smoke detector alarm NC";
            LbMP8ErrorBit7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP8ErrorBit9.Dock = System.Windows.Forms.DockStyle.Top;
            LbMP8ErrorBit9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMP8ErrorBit9.Image = (System.Drawing.Image)(resources.GetObject("LbMP8ErrorBit9.Image"));
            LbMP8ErrorBit9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP8ErrorBit9.Location = new System.Drawing.Point(3, 70);
            LbMP8ErrorBit9.Name = "LbMP8ErrorBit9";
            LbMP8ErrorBit9.Size = new System.Drawing.Size(209, 18);
            LbMP8ErrorBit9.TabIndex = 126;
            LbMP8ErrorBit9.Text = "          No response";
            LbMP8ErrorBit9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP8ErrorBit11.Dock = System.Windows.Forms.DockStyle.Top;
            LbMP8ErrorBit11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMP8ErrorBit11.Image = (System.Drawing.Image)(resources.GetObject("LbMP8ErrorBit11.Image"));
            LbMP8ErrorBit11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP8ErrorBit11.Location = new System.Drawing.Point(3, 52);
            LbMP8ErrorBit11.Name = "LbMP8ErrorBit11";
            LbMP8ErrorBit11.Size = new System.Drawing.Size(209, 18);
            LbMP8ErrorBit11.TabIndex = 125;
            LbMP8ErrorBit11.Text = "          Device does not accept value";
            LbMP8ErrorBit11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP8ErrorBit12.Dock = System.Windows.Forms.DockStyle.Top;
            LbMP8ErrorBit12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMP8ErrorBit12.Image = (System.Drawing.Image)(resources.GetObject("LbMP8ErrorBit12.Image"));
            LbMP8ErrorBit12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP8ErrorBit12.Location = new System.Drawing.Point(3, 34);
            LbMP8ErrorBit12.Name = "LbMP8ErrorBit12";
            LbMP8ErrorBit12.Size = new System.Drawing.Size(209, 18);
            LbMP8ErrorBit12.TabIndex = 124;
            LbMP8ErrorBit12.Text = "          Device does not accept command";
            LbMP8ErrorBit12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP8ErrorBit13.Dock = System.Windows.Forms.DockStyle.Top;
            LbMP8ErrorBit13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMP8ErrorBit13.Image = (System.Drawing.Image)(resources.GetObject("LbMP8ErrorBit13.Image"));
            LbMP8ErrorBit13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMP8ErrorBit13.Location = new System.Drawing.Point(3, 16);
            LbMP8ErrorBit13.Name = "LbMP8ErrorBit13";
            LbMP8ErrorBit13.Size = new System.Drawing.Size(209, 18);
            LbMP8ErrorBit13.TabIndex = 122;
            LbMP8ErrorBit13.Text = "          Damper not closed within 15s";
            LbMP8ErrorBit13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbMinVminMP8.AutoSize = true;
            LbMinVminMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbMinVminMP8.Location = new System.Drawing.Point(9, 245);
            LbMinVminMP8.Name = "LbMinVminMP8";
            LbMinVminMP8.Size = new System.Drawing.Size(52, 13);
            LbMinVminMP8.TabIndex = 154;
            LbMinVminMP8.Text = "Min/Vmin";
            LbActuatorTypeMP8.AutoSize = true;
            LbActuatorTypeMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbActuatorTypeMP8.Location = new System.Drawing.Point(9, 35);
            LbActuatorTypeMP8.Name = "LbActuatorTypeMP8";
            LbActuatorTypeMP8.Size = new System.Drawing.Size(73, 13);
            LbActuatorTypeMP8.TabIndex = 167;
            LbActuatorTypeMP8.Text = "Actuator type:";
            CbMP8SetpointMinVmin.FormattingEnabled = true;
            CbMP8SetpointMinVmin.Items.AddRange(new object[] {
            "0",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            CbMP8SetpointMinVmin.Location = new System.Drawing.Point(107, 242);
            CbMP8SetpointMinVmin.Name = "CbMP8SetpointMinVmin";
            CbMP8SetpointMinVmin.Size = new System.Drawing.Size(95, 21);
            CbMP8SetpointMinVmin.TabIndex = 153;
            CbMP8SetpointMinVmin.SelectedIndexChanged += new System.EventHandler(CbMP8SetpointMinVmin_SelectedIndexChanged);
            CbMP8SetpointMinVmin.Enter += new System.EventHandler(CbMP8SetpointMinVmin_Enter);
            CbMP8SetpointMinVmin.KeyDown += new System.Windows.Forms.KeyEventHandler(CbMP8SetpointMinVmin_KeyDown);
            CbMP8SetpointMinVmin.Leave += new System.EventHandler(CbMP8SetpointMinVmin_Leave);
            CbMP8ActuatorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CbMP8ActuatorType.Enabled = false;
            CbMP8ActuatorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            CbMP8ActuatorType.FormattingEnabled = true;
            CbMP8ActuatorType.Items.AddRange(new object[] {
            "0 - NC/Unsupported",
            "1 - Direct-coupled/Spring",
            "2 - Linear valve",
            "3 - Rotary valve",
            "4 - Fire / smoke damper",
            "5 - VAV controller / EPIV",
            "6 - MPL actuator "});
            CbMP8ActuatorType.Location = new System.Drawing.Point(107, 31);
            CbMP8ActuatorType.Name = "CbMP8ActuatorType";
            CbMP8ActuatorType.Size = new System.Drawing.Size(95, 21);
            CbMP8ActuatorType.TabIndex = 166;
            CbMP8ActuatorType.SelectedIndexChanged += new System.EventHandler(CbMP8ActuatorType_SelectedIndexChanged);
            LbActualValueMP8.AutoSize = true;
            LbActualValueMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbActualValueMP8.Location = new System.Drawing.Point(9, 219);
            LbActualValueMP8.Name = "LbActualValueMP8";
            LbActualValueMP8.Size = new System.Drawing.Size(69, 13);
            LbActualValueMP8.TabIndex = 165;
            LbActualValueMP8.Text = "Actual value:";
            TbMP8OActualValue.Location = new System.Drawing.Point(107, 216);
            TbMP8OActualValue.Name = "TbMP8OActualValue";
            TbMP8OActualValue.ReadOnly = true;
            TbMP8OActualValue.Size = new System.Drawing.Size(95, 20);
            TbMP8OActualValue.TabIndex = 164;
            LbSensorTypeMP8.AutoSize = true;
            LbSensorTypeMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbSensorTypeMP8.Location = new System.Drawing.Point(9, 193);
            LbSensorTypeMP8.Name = "LbSensorTypeMP8";
            LbSensorTypeMP8.Size = new System.Drawing.Size(66, 13);
            LbSensorTypeMP8.TabIndex = 163;
            LbSensorTypeMP8.Text = "Sensor type:";
            CbMP8SensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CbMP8SensorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            CbMP8SensorType.FormattingEnabled = true;
            CbMP8SensorType.Items.AddRange(new object[] {
            "0 - None",
            "1 - Active sensor",
            "2 - 1k Passive sensor",
            "3 - 1-20k Passive sensor ",
            "4 - Switching contact"});
            CbMP8SensorType.Location = new System.Drawing.Point(107, 189);
            CbMP8SensorType.Name = "CbMP8SensorType";
            CbMP8SensorType.Size = new System.Drawing.Size(95, 21);
            CbMP8SensorType.TabIndex = 162;
            CbMP8SensorType.SelectedIndexChanged += new System.EventHandler(CbMP8SensorType_SelectedIndexChanged);
            LbServiceCommandMP8.AutoSize = true;
            LbServiceCommandMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbServiceCommandMP8.Location = new System.Drawing.Point(9, 166);
            LbServiceCommandMP8.Name = "LbServiceCommandMP8";
            LbServiceCommandMP8.Size = new System.Drawing.Size(95, 13);
            LbServiceCommandMP8.TabIndex = 161;
            LbServiceCommandMP8.Text = "Service command:";
            CbMP8ServiceCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CbMP8ServiceCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            CbMP8ServiceCommand.FormattingEnabled = true;
            CbMP8ServiceCommand.Items.AddRange(new object[] {
            "0 - None",
            "1 - Adaption",
            "2 - Test run",
            "3 - Synchronisation",
            "4 - Reset errors"});
            CbMP8ServiceCommand.Location = new System.Drawing.Point(107, 162);
            CbMP8ServiceCommand.Name = "CbMP8ServiceCommand";
            CbMP8ServiceCommand.Size = new System.Drawing.Size(95, 21);
            CbMP8ServiceCommand.TabIndex = 160;
            CbMP8ServiceCommand.SelectedIndexChanged += new System.EventHandler(CbMP8ServiceCommand_SelectedIndexChanged);
            LbOverrideControlMP8.AutoSize = true;
            LbOverrideControlMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbOverrideControlMP8.Location = new System.Drawing.Point(9, 139);
            LbOverrideControlMP8.Name = "LbOverrideControlMP8";
            LbOverrideControlMP8.Size = new System.Drawing.Size(85, 13);
            LbOverrideControlMP8.TabIndex = 159;
            LbOverrideControlMP8.Text = "Override control:";
            CbMP8OverrideControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CbMP8OverrideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            CbMP8OverrideControl.FormattingEnabled = true;
            CbMP8OverrideControl.Items.AddRange(new object[] {
            "0 - None",
            "1 - Open",
            "2 - Closed",
            "3 - Min",
            "4 - Mid",
            "5 - Max",
            "6 - Fast closed"});
            CbMP8OverrideControl.Location = new System.Drawing.Point(107, 135);
            CbMP8OverrideControl.Name = "CbMP8OverrideControl";
            CbMP8OverrideControl.Size = new System.Drawing.Size(95, 21);
            CbMP8OverrideControl.TabIndex = 158;
            CbMP8OverrideControl.SelectedIndexChanged += new System.EventHandler(CbMP8OverrideControl_SelectedIndexChanged);
            LbRelativeFlowMP8.AutoSize = true;
            LbRelativeFlowMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbRelativeFlowMP8.Location = new System.Drawing.Point(9, 112);
            LbRelativeFlowMP8.Name = "LbRelativeFlowMP8";
            LbRelativeFlowMP8.Size = new System.Drawing.Size(71, 13);
            LbRelativeFlowMP8.TabIndex = 156;
            LbRelativeFlowMP8.Text = "Relative flow:";
            TbMP8RelativeFlow.Location = new System.Drawing.Point(107, 109);
            TbMP8RelativeFlow.Name = "TbMP8RelativeFlow";
            TbMP8RelativeFlow.ReadOnly = true;
            TbMP8RelativeFlow.Size = new System.Drawing.Size(95, 20);
            TbMP8RelativeFlow.TabIndex = 155;
            LbActualPositionMP8.AutoSize = true;
            LbActualPositionMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbActualPositionMP8.Location = new System.Drawing.Point(9, 86);
            LbActualPositionMP8.Name = "LbActualPositionMP8";
            LbActualPositionMP8.Size = new System.Drawing.Size(79, 13);
            LbActualPositionMP8.TabIndex = 153;
            LbActualPositionMP8.Text = "Actual position:";
            TbMP8ActualPosition.Location = new System.Drawing.Point(107, 83);
            TbMP8ActualPosition.Name = "TbMP8ActualPosition";
            TbMP8ActualPosition.ReadOnly = true;
            TbMP8ActualPosition.Size = new System.Drawing.Size(95, 20);
            TbMP8ActualPosition.TabIndex = 152;
            LbSetPointPercentMP8.AutoSize = true;
            LbSetPointPercentMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbSetPointPercentMP8.Location = new System.Drawing.Point(205, 60);
            LbSetPointPercentMP8.Name = "LbSetPointPercentMP8";
            LbSetPointPercentMP8.Size = new System.Drawing.Size(15, 13);
            LbSetPointPercentMP8.TabIndex = 151;
            LbSetPointPercentMP8.Text = "%";
            LbSetPointMP8.AutoSize = true;
            LbSetPointMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            LbSetPointMP8.Location = new System.Drawing.Point(9, 60);
            LbSetPointMP8.Name = "LbSetPointMP8";
            LbSetPointMP8.Size = new System.Drawing.Size(49, 13);
            LbSetPointMP8.TabIndex = 150;
            LbSetPointMP8.Text = "Setpoint:";
            ChBMP8ActivedeviceMP8.AutoSize = true;
            ChBMP8ActivedeviceMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ChBMP8ActivedeviceMP8.Location = new System.Drawing.Point(15, 14);
            ChBMP8ActivedeviceMP8.Name = "ChBMP8ActivedeviceMP8";
            ChBMP8ActivedeviceMP8.Size = new System.Drawing.Size(80, 17);
            ChBMP8ActivedeviceMP8.TabIndex = 148;
            ChBMP8ActivedeviceMP8.Text = "MP8 active";
            ChBMP8ActivedeviceMP8.UseVisualStyleBackColor = true;
            ChBMP8ActivedeviceMP8.CheckedChanged += new System.EventHandler(ChBMP8ActivedeviceMP8_CheckedChanged);
            groupBox2.Controls.Add((Control)RbSettingsBusError);
            groupBox2.Controls.Add((Control)RbSettingsHTTPFTPdisable);
            groupBox2.Controls.Add((Control)RbSettingsBusScan);
            groupBox2.Controls.Add((Control)RbSettingsServiceConnector);
            groupBox2.Controls.Add((Control)RbSettingsAutoAddressing);
            groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            groupBox2.Location = new System.Drawing.Point(158, 25);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(148, 167);
            groupBox2.TabIndex = 6;
            groupBox2.TabStop = false;
            groupBox2.Text = "Info";
            RbSettingsBusError.Dock = System.Windows.Forms.DockStyle.Top;
            RbSettingsBusError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            RbSettingsBusError.Image = (System.Drawing.Image)(resources.GetObject("RbSettingsBusError.Image"));
            RbSettingsBusError.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            RbSettingsBusError.Location = new System.Drawing.Point(3, 88);
            RbSettingsBusError.Name = "RbSettingsBusError";
            RbSettingsBusError.Size = new System.Drawing.Size(142, 18);
            RbSettingsBusError.TabIndex = 123;
            RbSettingsBusError.Text = "          Bus error";
            RbSettingsBusError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            RbSettingsHTTPFTPdisable.Dock = System.Windows.Forms.DockStyle.Top;
            RbSettingsHTTPFTPdisable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            RbSettingsHTTPFTPdisable.Image = (System.Drawing.Image)(resources.GetObject("RbSettingsHTTPFTPdisable.Image"));
            RbSettingsHTTPFTPdisable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            RbSettingsHTTPFTPdisable.Location = new System.Drawing.Point(3, 70);
            RbSettingsHTTPFTPdisable.Name = "RbSettingsHTTPFTPdisable";
            RbSettingsHTTPFTPdisable.Size = new System.Drawing.Size(142, 18);
            RbSettingsHTTPFTPdisable.TabIndex = 10;
            RbSettingsHTTPFTPdisable.Text = "          HTTP/FTP disabled";
            RbSettingsHTTPFTPdisable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            RbSettingsBusScan.Dock = System.Windows.Forms.DockStyle.Top;
            RbSettingsBusScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            RbSettingsBusScan.Image = (System.Drawing.Image)(resources.GetObject("RbSettingsBusScan.Image"));
            RbSettingsBusScan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            RbSettingsBusScan.Location = new System.Drawing.Point(3, 52);
            RbSettingsBusScan.Name = "RbSettingsBusScan";
            RbSettingsBusScan.Size = new System.Drawing.Size(142, 18);
            RbSettingsBusScan.TabIndex = 122;
            RbSettingsBusScan.Text = "          Bus scan";
            RbSettingsBusScan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            RbSettingsServiceConnector.Dock = System.Windows.Forms.DockStyle.Top;
            RbSettingsServiceConnector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            RbSettingsServiceConnector.Image = (System.Drawing.Image)(resources.GetObject("RbSettingsServiceConnector.Image"));
            RbSettingsServiceConnector.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            RbSettingsServiceConnector.Location = new System.Drawing.Point(3, 34);
            RbSettingsServiceConnector.Name = "RbSettingsServiceConnector";
            RbSettingsServiceConnector.Size = new System.Drawing.Size(142, 18);
            RbSettingsServiceConnector.TabIndex = 120;
            RbSettingsServiceConnector.Text = "          Service connector";
            RbSettingsServiceConnector.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            RbSettingsAutoAddressing.Dock = System.Windows.Forms.DockStyle.Top;
            RbSettingsAutoAddressing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            RbSettingsAutoAddressing.Image = (System.Drawing.Image)(resources.GetObject("RbSettingsAutoAddressing.Image"));
            RbSettingsAutoAddressing.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            RbSettingsAutoAddressing.Location = new System.Drawing.Point(3, 16);
            RbSettingsAutoAddressing.Name = "RbSettingsAutoAddressing";
            RbSettingsAutoAddressing.Size = new System.Drawing.Size(142, 18);
            RbSettingsAutoAddressing.TabIndex = 121;
            RbSettingsAutoAddressing.Text = "          Auto addressing";
            RbSettingsAutoAddressing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(780, 560);
            Controls.Add((Control)PbMinSize);
            Controls.Add((Control)PbMaxSize);
            Controls.Add((Control)groupBox1);
            Controls.Add((Control)statusStrip1);
            Controls.Add((Control)groupBox2);
            Controls.Add((Control)GbInitialization);
            Controls.Add((Control)MainPanel);
            Controls.Add((Control)menuStrip1);
            Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
            KeyPreview = true;
            MainMenuStrip = menuStrip1;
            Name = "Form_id_0092_fw_0117";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "R060";
            Activated += new System.EventHandler(FormUI_Activated);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(FormUI_FormClosed);
            Load += new System.EventHandler(FormUI_Load);
            KeyDown += new System.Windows.Forms.KeyEventHandler(FormUI_KeyDown);
            GbInitialization.ResumeLayout(false);
            GbInitialization.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox26).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox29).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox30).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox31).EndInit();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PbMaxSize).EndInit();
            ((System.ComponentModel.ISupportInitialize)PbMinSize).EndInit();
            groupBox1.ResumeLayout(false);
            Panel_Baudrate.ResumeLayout(false);
            Panel_Baudrate.PerformLayout();
            Panel_NewAddress.ResumeLayout(false);
            Panel_NewAddress.PerformLayout();
            Panel_Address.ResumeLayout(false);
            Panel_Address.PerformLayout();
            Panel_Firmware.ResumeLayout(false);
            Panel_Firmware.PerformLayout();
            Panel_Modul.ResumeLayout(false);
            Panel_Modul.PerformLayout();
            TpMP7.ResumeLayout(false);
            TpMP7.PerformLayout();
            groupBox11.ResumeLayout(false);
            groupBox11.PerformLayout();
            TpMP6.ResumeLayout(false);
            TpMP6.PerformLayout();
            groupBox10.ResumeLayout(false);
            groupBox10.PerformLayout();
            TpMP5.ResumeLayout(false);
            TpMP5.PerformLayout();
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            TpMP4.ResumeLayout(false);
            TpMP4.PerformLayout();
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            TpSettings.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            TpMP3.ResumeLayout(false);
            TpMP3.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            TpMP2.ResumeLayout(false);
            TpMP2.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            TpMP1.ResumeLayout(false);
            TpMP1.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            MainPanel.ResumeLayout(false);
            TpMP8.ResumeLayout(false);
            TpMP8.PerformLayout();
            groupBox12.ResumeLayout(false);
            groupBox12.PerformLayout();
            groupBox2.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
