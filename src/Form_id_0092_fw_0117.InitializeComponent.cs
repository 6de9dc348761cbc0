/*
 * Lays out the MP5, MP4 and Settings tab controls, with their positions, fixed choice lists,
 * read-only fields and event handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO.Ports;

namespace Caldelio
{
	public partial class Form_id_0092_fw_0117 : Form
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Error-bit label images are loaded from the form's resources under keys named after each
		/// label.
		/// </summary>
		private void InitializeComponentPart3()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_id_0092_fw_0117));
			// 
			// LbAbsoluteFlowMP5
			// 
			this.LbAbsoluteFlowMP5.Name = "LbAbsoluteFlowMP5";
			this.LbAbsoluteFlowMP5.Size = new System.Drawing.Size(73, 13);
			this.LbAbsoluteFlowMP5.TabIndex = 112;
			this.LbAbsoluteFlowMP5.Text = "Absolute flow:";
			// 
			// TbAbsoluteflowMP5
			// 
			this.TbAbsoluteflowMP5.Location = new System.Drawing.Point(107, 296);
			this.TbAbsoluteflowMP5.Name = "TbAbsoluteflowMP5";
			this.TbAbsoluteflowMP5.ReadOnly = true;
			this.TbAbsoluteflowMP5.Size = new System.Drawing.Size(95, 20);
			this.TbAbsoluteflowMP5.TabIndex = 111;
			// 
			// LbMaxVmaxMP5
			// 
			this.LbMaxVmaxMP5.AutoSize = true;
			this.LbMaxVmaxMP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMaxVmaxMP5.Location = new System.Drawing.Point(9, 272);
			this.LbMaxVmaxMP5.Name = "LbMaxVmaxMP5";
			this.LbMaxVmaxMP5.Size = new System.Drawing.Size(58, 13);
			this.LbMaxVmaxMP5.TabIndex = 110;
			this.LbMaxVmaxMP5.Text = "Max/Vmax";
			// 
			// CbMP5SetpointMaxVmax
			// 
			this.CbMP5SetpointMaxVmax.FormattingEnabled = true;
			this.CbMP5SetpointMaxVmax.Items.AddRange(new object[] {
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
			this.CbMP5SetpointMaxVmax.Location = new System.Drawing.Point(107, 269);
			this.CbMP5SetpointMaxVmax.Name = "CbMP5SetpointMaxVmax";
			this.CbMP5SetpointMaxVmax.Size = new System.Drawing.Size(95, 21);
			this.CbMP5SetpointMaxVmax.TabIndex = 109;
			this.CbMP5SetpointMaxVmax.SelectedIndexChanged += new System.EventHandler(this.CbMP5SetpointmaxVmax_SelectedIndexChanged);
			this.CbMP5SetpointMaxVmax.Enter += new System.EventHandler(this.CbMP5SetpointmaxVmax_Enter);
			this.CbMP5SetpointMaxVmax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbMP5SetpointmaxVmax_KeyDown);
			this.CbMP5SetpointMaxVmax.Leave += new System.EventHandler(this.CbMP5SetpointmaxVmax_Leave);
			// 
			// LbMinVminMP5
			// 
			this.LbMinVminMP5.AutoSize = true;
			this.LbMinVminMP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMinVminMP5.Location = new System.Drawing.Point(9, 245);
			this.LbMinVminMP5.Name = "LbMinVminMP5";
			this.LbMinVminMP5.Size = new System.Drawing.Size(52, 13);
			this.LbMinVminMP5.TabIndex = 108;
			this.LbMinVminMP5.Text = "Min/Vmin";
			// 
			// CbMP5SetpointMinVmin
			// 
			this.CbMP5SetpointMinVmin.FormattingEnabled = true;
			this.CbMP5SetpointMinVmin.Items.AddRange(new object[] {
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
			this.CbMP5SetpointMinVmin.Location = new System.Drawing.Point(107, 242);
			this.CbMP5SetpointMinVmin.Name = "CbMP5SetpointMinVmin";
			this.CbMP5SetpointMinVmin.Size = new System.Drawing.Size(95, 21);
			this.CbMP5SetpointMinVmin.TabIndex = 107;
			this.CbMP5SetpointMinVmin.SelectedIndexChanged += new System.EventHandler(this.CbMP5SetpointMinVmin_SelectedIndexChanged);
			this.CbMP5SetpointMinVmin.Enter += new System.EventHandler(this.CbMP5SetpointMinVmin_Enter);
			this.CbMP5SetpointMinVmin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbMP5SetpointMinVmin_KeyDown);
			this.CbMP5SetpointMinVmin.Leave += new System.EventHandler(this.CbMP5SetpointMinVmin_Leave);
			// 
			// TbMP5Setpoint
			// 
			this.TbMP5Setpoint.FormattingEnabled = true;
			this.TbMP5Setpoint.Items.AddRange(new object[] {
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
			this.TbMP5Setpoint.Location = new System.Drawing.Point(107, 56);
			this.TbMP5Setpoint.Name = "TbMP5Setpoint";
			this.TbMP5Setpoint.Size = new System.Drawing.Size(95, 21);
			this.TbMP5Setpoint.TabIndex = 106;
			this.TbMP5Setpoint.SelectedIndexChanged += new System.EventHandler(this.TbMP5Setpoint_SelectedIndexChanged);
			this.TbMP5Setpoint.Enter += new System.EventHandler(this.TbMP5Setpoint_Enter);
			this.TbMP5Setpoint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMP5Setpoint_KeyDown);
			this.TbMP5Setpoint.Leave += new System.EventHandler(this.TbMP5Setpoint_Leave);
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.LbMP5ErrorBit8);
			this.groupBox9.Controls.Add(this.LbMP5ErrorValue);
			this.groupBox9.Controls.Add(this.label19);
			this.groupBox9.Controls.Add(this.LbMP5ErrorBit6);
			this.groupBox9.Controls.Add(this.LbMP5ErrorBit7);
			this.groupBox9.Controls.Add(this.LbMP5ErrorBit9);
			this.groupBox9.Controls.Add(this.LbMP5ErrorBit11);
			this.groupBox9.Controls.Add(this.LbMP5ErrorBit12);
			this.groupBox9.Controls.Add(this.LbMP5ErrorBit13);
			this.groupBox9.Location = new System.Drawing.Point(220, 135);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(215, 207);
			this.groupBox9.TabIndex = 105;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Info";
			// 
			// LbMP5ErrorBit8
			// 
			this.LbMP5ErrorBit8.Dock = System.Windows.Forms.DockStyle.Top;
			this.LbMP5ErrorBit8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMP5ErrorBit8.Image = ((System.Drawing.Image)(resources.GetObject("LbMP5ErrorBit8.Image")));
			this.LbMP5ErrorBit8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LbMP5ErrorBit8.Location = new System.Drawing.Point(3, 124);
			this.LbMP5ErrorBit8.Name = "LbMP5ErrorBit8";
			this.LbMP5ErrorBit8.Size = new System.Drawing.Size(209, 18);
			this.LbMP5ErrorBit8.TabIndex = 131;
			this.LbMP5ErrorBit8.Text = "          No response";
			this.LbMP5ErrorBit8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LbMP5ErrorValue
			// 
			this.LbMP5ErrorValue.AutoSize = true;
			this.LbMP5ErrorValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMP5ErrorValue.Location = new System.Drawing.Point(85, 187);
			this.LbMP5ErrorValue.Name = "LbMP5ErrorValue";
			this.LbMP5ErrorValue.Size = new System.Drawing.Size(112, 13);
			this.LbMP5ErrorValue.TabIndex = 130;
			this.LbMP5ErrorValue.Text = "0000 0000 0000 0000";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(6, 187);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(73, 13);
			this.label19.TabIndex = 129;
			this.label19.Text = "Error value:";
			// 
			// LbMP5ErrorBit6
			// 
			this.LbMP5ErrorBit6.Dock = System.Windows.Forms.DockStyle.Top;
			this.LbMP5ErrorBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMP5ErrorBit6.Image = ((System.Drawing.Image)(resources.GetObject("LbMP5ErrorBit6.Image")));
			this.LbMP5ErrorBit6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LbMP5ErrorBit6.Location = new System.Drawing.Point(3, 106);
			this.LbMP5ErrorBit6.Name = "LbMP5ErrorBit6";
			this.LbMP5ErrorBit6.Size = new System.Drawing.Size(209, 18);
			this.LbMP5ErrorBit6.TabIndex = 128;
			this.LbMP5ErrorBit6.Text = "          Duct temperature too high";
			this.LbMP5ErrorBit6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LbMP5ErrorBit7
			// 
			this.LbMP5ErrorBit7.Dock = System.Windows.Forms.DockStyle.Top;
			this.LbMP5ErrorBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMP5ErrorBit7.Image = ((System.Drawing.Image)(resources.GetObject("LbMP5ErrorBit7.Image")));
			this.LbMP5ErrorBit7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LbMP5ErrorBit7.Location = new System.Drawing.Point(3, 88);
			this.LbMP5ErrorBit7.Name = "LbMP5ErrorBit7";
			this.LbMP5ErrorBit7.Size = new System.Drawing.Size(209, 18);
			this.LbMP5ErrorBit7.TabIndex = 127;
			this.LbMP5ErrorBit7.Text = "          Smoke detector alarm NC";
			this.LbMP5ErrorBit7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LbMP5ErrorBit9
			// 
			this.LbMP5ErrorBit9.Dock = System.Windows.Forms.DockStyle.Top;
			this.LbMP5ErrorBit9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMP5ErrorBit9.Image = ((System.Drawing.Image)(resources.GetObject("LbMP5ErrorBit9.Image")));
			this.LbMP5ErrorBit9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LbMP5ErrorBit9.Location = new System.Drawing.Point(3, 70);
			this.LbMP5ErrorBit9.Name = "LbMP5ErrorBit9";
			this.LbMP5ErrorBit9.Size = new System.Drawing.Size(209, 18);
			this.LbMP5ErrorBit9.TabIndex = 126;
			this.LbMP5ErrorBit9.Text = "          No response";
			this.LbMP5ErrorBit9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LbMP5ErrorBit11
			// 
			this.LbMP5ErrorBit11.Dock = System.Windows.Forms.DockStyle.Top;
			this.LbMP5ErrorBit11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMP5ErrorBit11.Image = ((System.Drawing.Image)(resources.GetObject("LbMP5ErrorBit11.Image")));
			this.LbMP5ErrorBit11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LbMP5ErrorBit11.Location = new System.Drawing.Point(3, 52);
			this.LbMP5ErrorBit11.Name = "LbMP5ErrorBit11";
			this.LbMP5ErrorBit11.Size = new System.Drawing.Size(209, 18);
			this.LbMP5ErrorBit11.TabIndex = 125;
			this.LbMP5ErrorBit11.Text = "          Device does not accept value";
			this.LbMP5ErrorBit11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LbMP5ErrorBit12
			// 
			this.LbMP5ErrorBit12.Dock = System.Windows.Forms.DockStyle.Top;
			this.LbMP5ErrorBit12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMP5ErrorBit12.Image = ((System.Drawing.Image)(resources.GetObject("LbMP5ErrorBit12.Image")));
			this.LbMP5ErrorBit12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LbMP5ErrorBit12.Location = new System.Drawing.Point(3, 34);
			this.LbMP5ErrorBit12.Name = "LbMP5ErrorBit12";
			this.LbMP5ErrorBit12.Size = new System.Drawing.Size(209, 18);
			this.LbMP5ErrorBit12.TabIndex = 124;
			this.LbMP5ErrorBit12.Text = "          Device does not accept command";
			this.LbMP5ErrorBit12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LbMP5ErrorBit13
			// 
			this.LbMP5ErrorBit13.Dock = System.Windows.Forms.DockStyle.Top;
			this.LbMP5ErrorBit13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMP5ErrorBit13.Image = ((System.Drawing.Image)(resources.GetObject("LbMP5ErrorBit13.Image")));
			this.LbMP5ErrorBit13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LbMP5ErrorBit13.Location = new System.Drawing.Point(3, 16);
			this.LbMP5ErrorBit13.Name = "LbMP5ErrorBit13";
			this.LbMP5ErrorBit13.Size = new System.Drawing.Size(209, 18);
			this.LbMP5ErrorBit13.TabIndex = 122;
			this.LbMP5ErrorBit13.Text = "          Damper not closed within 15s";
			this.LbMP5ErrorBit13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LbActuatorTypeMP5
			// 
			this.LbActuatorTypeMP5.AutoSize = true;
			this.LbActuatorTypeMP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbActuatorTypeMP5.Location = new System.Drawing.Point(9, 35);
			this.LbActuatorTypeMP5.Name = "LbActuatorTypeMP5";
			this.LbActuatorTypeMP5.Size = new System.Drawing.Size(73, 13);
			this.LbActuatorTypeMP5.TabIndex = 104;
			this.LbActuatorTypeMP5.Text = "Actuator type:";
			// 
			// CbMP5ActuatorType
			// 
			this.CbMP5ActuatorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbMP5ActuatorType.Enabled = false;
			this.CbMP5ActuatorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbMP5ActuatorType.FormattingEnabled = true;
			this.CbMP5ActuatorType.Items.AddRange(new object[] {
            "0 - NC/Unsupported",
            "1 - Direct-coupled/Spring",
            "2 - Linear valve",
            "3 - Rotary valve",
            "4 - Fire / smoke damper",
            "5 - VAV controller / EPIV",
            "6 - MPL actuator "});
			this.CbMP5ActuatorType.Location = new System.Drawing.Point(107, 31);
			this.CbMP5ActuatorType.Name = "CbMP5ActuatorType";
			this.CbMP5ActuatorType.Size = new System.Drawing.Size(95, 21);
			this.CbMP5ActuatorType.TabIndex = 103;
			this.CbMP5ActuatorType.SelectedIndexChanged += new System.EventHandler(this.CbMP5ActuatorType_SelectedIndexChanged);
			// 
			// LbActualValueMP5
			// 
			this.LbActualValueMP5.AutoSize = true;
			this.LbActualValueMP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbActualValueMP5.Location = new System.Drawing.Point(9, 219);
			this.LbActualValueMP5.Name = "LbActualValueMP5";
			this.LbActualValueMP5.Size = new System.Drawing.Size(69, 13);
			this.LbActualValueMP5.TabIndex = 102;
			this.LbActualValueMP5.Text = "Actual value:";
			// 
			// TbMP5OActualValue
			// 
			this.TbMP5OActualValue.Location = new System.Drawing.Point(107, 216);
			this.TbMP5OActualValue.Name = "TbMP5OActualValue";
			this.TbMP5OActualValue.ReadOnly = true;
			this.TbMP5OActualValue.Size = new System.Drawing.Size(95, 20);
			this.TbMP5OActualValue.TabIndex = 101;
			// 
			// LbSensorTypeMP5
			// 
			this.LbSensorTypeMP5.AutoSize = true;
			this.LbSensorTypeMP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbSensorTypeMP5.Location = new System.Drawing.Point(9, 193);
			this.LbSensorTypeMP5.Name = "LbSensorTypeMP5";
			this.LbSensorTypeMP5.Size = new System.Drawing.Size(66, 13);
			this.LbSensorTypeMP5.TabIndex = 100;
			this.LbSensorTypeMP5.Text = "Sensor type:";
			// 
			// CbMP5SensorType
			// 
			this.CbMP5SensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbMP5SensorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbMP5SensorType.FormattingEnabled = true;
			this.CbMP5SensorType.Items.AddRange(new object[] {
            "0 - None",
            "1 - Active sensor",
            "2 - 1k Passive sensor",
            "3 - 1-20k Passive sensor ",
            "4 - Switching contact"});
			this.CbMP5SensorType.Location = new System.Drawing.Point(107, 189);
			this.CbMP5SensorType.Name = "CbMP5SensorType";
			this.CbMP5SensorType.Size = new System.Drawing.Size(95, 21);
			this.CbMP5SensorType.TabIndex = 99;
			this.CbMP5SensorType.SelectedIndexChanged += new System.EventHandler(this.CbMP5SensorType_SelectedIndexChanged);
			// 
			// LbServiceCommandMP5
			// 
			this.LbServiceCommandMP5.AutoSize = true;
			this.LbServiceCommandMP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbServiceCommandMP5.Location = new System.Drawing.Point(9, 166);
			this.LbServiceCommandMP5.Name = "LbServiceCommandMP5";
			this.LbServiceCommandMP5.Size = new System.Drawing.Size(95, 13);
			this.LbServiceCommandMP5.TabIndex = 98;
			this.LbServiceCommandMP5.Text = "Service command:";
			// 
			// CbMP5ServiceCommand
			// 
			this.CbMP5ServiceCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbMP5ServiceCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbMP5ServiceCommand.FormattingEnabled = true;
			this.CbMP5ServiceCommand.Items.AddRange(new object[] {
            "0 - None",
            "1 - Adaption",
            "2 - Test run",
            "3 - Synchronisation",
            "4 - Reset errors"});
			this.CbMP5ServiceCommand.Location = new System.Drawing.Point(107, 162);
			this.CbMP5ServiceCommand.Name = "CbMP5ServiceCommand";
			this.CbMP5ServiceCommand.Size = new System.Drawing.Size(95, 21);
			this.CbMP5ServiceCommand.TabIndex = 97;
			this.CbMP5ServiceCommand.SelectedIndexChanged += new System.EventHandler(this.CbMP5ServiceCommand_SelectedIndexChanged);
			// 
			// LbOverrideControlMP5
			// 
			this.LbOverrideControlMP5.AutoSize = true;
			this.LbOverrideControlMP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbOverrideControlMP5.Location = new System.Drawing.Point(9, 139);
			this.LbOverrideControlMP5.Name = "LbOverrideControlMP5";
			this.LbOverrideControlMP5.Size = new System.Drawing.Size(85, 13);
			this.LbOverrideControlMP5.TabIndex = 96;
			this.LbOverrideControlMP5.Text = "Override control:";
			// 
			// CbMP5OverrideControl
			// 
			this.CbMP5OverrideControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbMP5OverrideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbMP5OverrideControl.FormattingEnabled = true;
			this.CbMP5OverrideControl.Items.AddRange(new object[] {
            "0 - None",
            "1 - Open",
            "2 - Closed",
            "3 - Min",
            "4 - Mid",
            "5 - Max",
            "6 - Fast closed"});
			this.CbMP5OverrideControl.Location = new System.Drawing.Point(107, 135);
			this.CbMP5OverrideControl.Name = "CbMP5OverrideControl";
			this.CbMP5OverrideControl.Size = new System.Drawing.Size(95, 21);
			this.CbMP5OverrideControl.TabIndex = 95;
			this.CbMP5OverrideControl.SelectedIndexChanged += new System.EventHandler(this.CbMP5OverrideControl_SelectedIndexChanged);
			// 
			// LbRelativeFlowMP5
			// 
			this.LbRelativeFlowMP5.AutoSize = true;
			this.LbRelativeFlowMP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbRelativeFlowMP5.Location = new System.Drawing.Point(9, 112);
			this.LbRelativeFlowMP5.Name = "LbRelativeFlowMP5";
			this.LbRelativeFlowMP5.Size = new System.Drawing.Size(71, 13);
			this.LbRelativeFlowMP5.TabIndex = 93;
			this.LbRelativeFlowMP5.Text = "Relative flow:";
			// 
			// TbMP5RelativeFlow
			// 
			this.TbMP5RelativeFlow.Location = new System.Drawing.Point(107, 109);
			this.TbMP5RelativeFlow.Name = "TbMP5RelativeFlow";
			this.TbMP5RelativeFlow.ReadOnly = true;
			this.TbMP5RelativeFlow.Size = new System.Drawing.Size(95, 20);
			this.TbMP5RelativeFlow.TabIndex = 92;
			// 
			// LbActualPositionMP5
			// 
			this.LbActualPositionMP5.AutoSize = true;
			this.LbActualPositionMP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbActualPositionMP5.Location = new System.Drawing.Point(9, 86);
			this.LbActualPositionMP5.Name = "LbActualPositionMP5";
			this.LbActualPositionMP5.Size = new System.Drawing.Size(79, 13);
			this.LbActualPositionMP5.TabIndex = 90;
			this.LbActualPositionMP5.Text = "Actual position:";
			// 
			// TbMP5ActualPosition
			// 
			this.TbMP5ActualPosition.Location = new System.Drawing.Point(107, 83);
			this.TbMP5ActualPosition.Name = "TbMP5ActualPosition";
			this.TbMP5ActualPosition.ReadOnly = true;
			this.TbMP5ActualPosition.Size = new System.Drawing.Size(95, 20);
			this.TbMP5ActualPosition.TabIndex = 89;
			// 
			// LbSetPointPercentMP5
			// 
			this.LbSetPointPercentMP5.AutoSize = true;
			this.LbSetPointPercentMP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbSetPointPercentMP5.Location = new System.Drawing.Point(205, 60);
			this.LbSetPointPercentMP5.Name = "LbSetPointPercentMP5";
			this.LbSetPointPercentMP5.Size = new System.Drawing.Size(15, 13);
			this.LbSetPointPercentMP5.TabIndex = 88;
			this.LbSetPointPercentMP5.Text = "%";
			// 
			// LbSetPointMP5
			// 
			this.LbSetPointMP5.AutoSize = true;
			this.LbSetPointMP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbSetPointMP5.Location = new System.Drawing.Point(9, 60);
			this.LbSetPointMP5.Name = "LbSetPointMP5";
			this.LbSetPointMP5.Size = new System.Drawing.Size(49, 13);
			this.LbSetPointMP5.TabIndex = 87;
			this.LbSetPointMP5.Text = "Setpoint:";
			// 
			// ChBMP5ActivedeviceMP5
			// 
			this.ChBMP5ActivedeviceMP5.AutoSize = true;
			this.ChBMP5ActivedeviceMP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ChBMP5ActivedeviceMP5.Location = new System.Drawing.Point(15, 14);
			this.ChBMP5ActivedeviceMP5.Name = "ChBMP5ActivedeviceMP5";
			this.ChBMP5ActivedeviceMP5.Size = new System.Drawing.Size(80, 17);
			this.ChBMP5ActivedeviceMP5.TabIndex = 85;
			this.ChBMP5ActivedeviceMP5.Text = "MP5 active";
			this.ChBMP5ActivedeviceMP5.UseVisualStyleBackColor = true;
			this.ChBMP5ActivedeviceMP5.CheckedChanged += new System.EventHandler(this.ChBMP5ActivedeviceMP5_CheckedChanged);
			// 
			// TpMP4
			// 
			this.TpMP4.Controls.Add(this.LbTimeMonitorMP4);
			this.TpMP4.Controls.Add(this.TbTimeMonitoringMP4);
			this.TpMP4.Controls.Add(this.LbNominalFlowMP4);
			this.TpMP4.Controls.Add(this.TbNominalflowMP4);
			this.TpMP4.Controls.Add(this.LbAbsoluteFlowMP4);
			this.TpMP4.Controls.Add(this.TbAbsoluteflowMP4);
			this.TpMP4.Controls.Add(this.LbMaxVmaxMP4);
			this.TpMP4.Controls.Add(this.CbMP4SetpointMaxVmax);
			this.TpMP4.Controls.Add(this.LbMinVminMP4);
			this.TpMP4.Controls.Add(this.CbMP4SetpointMinVmin);
			this.TpMP4.Controls.Add(this.TbMP4Setpoint);
			this.TpMP4.Controls.Add(this.groupBox8);
			this.TpMP4.Controls.Add(this.LbActuatorTypeMP4);
			this.TpMP4.Controls.Add(this.CbMP4ActuatorType);
			this.TpMP4.Controls.Add(this.LbActualValueMP4);
			this.TpMP4.Controls.Add(this.TbMP4OActualValue);
			this.TpMP4.Controls.Add(this.LbSensorTypeMP4);
			this.TpMP4.Controls.Add(this.CbMP4SensorType);
			this.TpMP4.Controls.Add(this.LbServiceCommandMP4);
			this.TpMP4.Controls.Add(this.CbMP4ServiceCommand);
			this.TpMP4.Controls.Add(this.LbOverrideControlMP4);
			this.TpMP4.Controls.Add(this.CbMP4OverrideControl);
			this.TpMP4.Controls.Add(this.LbRelativeFlowMP4);
			this.TpMP4.Controls.Add(this.TbMP4RelativeFlow);
			this.TpMP4.Controls.Add(this.LbActualPositionMP4);
			this.TpMP4.Controls.Add(this.TbMP4ActualPosition);
			this.TpMP4.Controls.Add(this.LbSetPointPercentMP4);
			this.TpMP4.Controls.Add(this.LbSetPointMP4);
			this.TpMP4.Controls.Add(this.ChBMP4ActivedeviceMP4);
			this.TpMP4.Location = new System.Drawing.Point(4, 22);
			this.TpMP4.Name = "TpMP4";
			this.TpMP4.Size = new System.Drawing.Size(443, 348);
			this.TpMP4.TabIndex = 5;
			this.TpMP4.Text = "MP4";
			this.TpMP4.UseVisualStyleBackColor = true;
			// 
			// LbTimeMonitorMP4
			// 
			this.LbTimeMonitorMP4.AutoSize = true;
			this.LbTimeMonitorMP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbTimeMonitorMP4.Location = new System.Drawing.Point(226, 35);
			this.LbTimeMonitorMP4.Name = "LbTimeMonitorMP4";
			this.LbTimeMonitorMP4.Size = new System.Drawing.Size(84, 13);
			this.LbTimeMonitorMP4.TabIndex = 94;
			this.LbTimeMonitorMP4.Text = "Time monitoring:";
			// 
			// TbTimeMonitoringMP4
			// 
			this.TbTimeMonitoringMP4.Location = new System.Drawing.Point(322, 32);
			this.TbTimeMonitoringMP4.Name = "TbTimeMonitoringMP4";
			this.TbTimeMonitoringMP4.ReadOnly = true;
			this.TbTimeMonitoringMP4.Size = new System.Drawing.Size(95, 20);
			this.TbTimeMonitoringMP4.TabIndex = 93;
			// 
			// LbNominalFlowMP4
			// 
			this.LbNominalFlowMP4.AutoSize = true;
			this.LbNominalFlowMP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbNominalFlowMP4.Location = new System.Drawing.Point(9, 325);
			this.LbNominalFlowMP4.Name = "LbNominalFlowMP4";
			this.LbNominalFlowMP4.Size = new System.Drawing.Size(73, 13);
			this.LbNominalFlowMP4.TabIndex = 92;
			this.LbNominalFlowMP4.Text = "Absolute flow:";
			// 
			// TbNominalflowMP4
			// 
			this.TbNominalflowMP4.Location = new System.Drawing.Point(107, 322);
			this.TbNominalflowMP4.Name = "TbNominalflowMP4";
			this.TbNominalflowMP4.ReadOnly = true;
			this.TbNominalflowMP4.Size = new System.Drawing.Size(95, 20);
			this.TbNominalflowMP4.TabIndex = 91;
			// 
			// LbAbsoluteFlowMP4
			// 
			this.LbAbsoluteFlowMP4.AutoSize = true;
			this.LbAbsoluteFlowMP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbAbsoluteFlowMP4.Location = new System.Drawing.Point(9, 299);
			this.LbAbsoluteFlowMP4.Name = "LbAbsoluteFlowMP4";
			this.LbAbsoluteFlowMP4.Size = new System.Drawing.Size(73, 13);
			this.LbAbsoluteFlowMP4.TabIndex = 90;
			this.LbAbsoluteFlowMP4.Text = "Absolute flow:";
			// 
			// TbAbsoluteflowMP4
			// 
			this.TbAbsoluteflowMP4.Location = new System.Drawing.Point(107, 296);
			this.TbAbsoluteflowMP4.Name = "TbAbsoluteflowMP4";
			this.TbAbsoluteflowMP4.ReadOnly = true;
			this.TbAbsoluteflowMP4.Size = new System.Drawing.Size(95, 20);
			this.TbAbsoluteflowMP4.TabIndex = 89;
			// 
			// LbMaxVmaxMP4
			// 
			this.LbMaxVmaxMP4.AutoSize = true;
			this.LbMaxVmaxMP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMaxVmaxMP4.Location = new System.Drawing.Point(9, 272);
			this.LbMaxVmaxMP4.Name = "LbMaxVmaxMP4";
			this.LbMaxVmaxMP4.Size = new System.Drawing.Size(58, 13);
			this.LbMaxVmaxMP4.TabIndex = 88;
			this.LbMaxVmaxMP4.Text = "Max/Vmax";
			// 
			// CbMP4SetpointMaxVmax
			// 
			this.CbMP4SetpointMaxVmax.FormattingEnabled = true;
			this.CbMP4SetpointMaxVmax.Items.AddRange(new object[] {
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
			this.CbMP4SetpointMaxVmax.Location = new System.Drawing.Point(107, 269);
			this.CbMP4SetpointMaxVmax.Name = "CbMP4SetpointMaxVmax";
			this.CbMP4SetpointMaxVmax.Size = new System.Drawing.Size(95, 21);
			this.CbMP4SetpointMaxVmax.TabIndex = 87;
			this.CbMP4SetpointMaxVmax.SelectedIndexChanged += new System.EventHandler(this.CbMP4SetpointmaxVmax_SelectedIndexChanged);
			this.CbMP4SetpointMaxVmax.Enter += new System.EventHandler(this.CbMP4SetpointmaxVmax_Enter);
			this.CbMP4SetpointMaxVmax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbMP4SetpointmaxVmax_KeyDown);
			this.CbMP4SetpointMaxVmax.Leave += new System.EventHandler(this.CbMP4SetpointmaxVmax_Leave);
			// 
			// LbMinVminMP4
			// 
			this.LbMinVminMP4.AutoSize = true;
			this.LbMinVminMP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMinVminMP4.Location = new System.Drawing.Point(9, 245);
			this.LbMinVminMP4.Name = "LbMinVminMP4";
			this.LbMinVminMP4.Size = new System.Drawing.Size(52, 13);
			this.LbMinVminMP4.TabIndex = 86;
			this.LbMinVminMP4.Text = "Min/Vmin";
			// 
			// CbMP4SetpointMinVmin
			// 
			this.CbMP4SetpointMinVmin.FormattingEnabled = true;
			this.CbMP4SetpointMinVmin.Items.AddRange(new object[] {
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
			this.CbMP4SetpointMinVmin.Location = new System.Drawing.Point(107, 242);
			this.CbMP4SetpointMinVmin.Name = "CbMP4SetpointMinVmin";
			this.CbMP4SetpointMinVmin.Size = new System.Drawing.Size(95, 21);
			this.CbMP4SetpointMinVmin.TabIndex = 85;
			this.CbMP4SetpointMinVmin.SelectedIndexChanged += new System.EventHandler(this.CbMP4SetpointMinVmin_SelectedIndexChanged);
			this.CbMP4SetpointMinVmin.Enter += new System.EventHandler(this.CbMP4SetpointMinVmin_Enter);
			this.CbMP4SetpointMinVmin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbMP4SetpointMinVmin_KeyDown);
			this.CbMP4SetpointMinVmin.Leave += new System.EventHandler(this.CbMP4SetpointMinVmin_Leave);
			// 
			// TbMP4Setpoint
			// 
			this.TbMP4Setpoint.FormattingEnabled = true;
			this.TbMP4Setpoint.Items.AddRange(new object[] {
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
			this.TbMP4Setpoint.Location = new System.Drawing.Point(107, 56);
			this.TbMP4Setpoint.Name = "TbMP4Setpoint";
			this.TbMP4Setpoint.Size = new System.Drawing.Size(95, 21);
			this.TbMP4Setpoint.TabIndex = 65;
			this.TbMP4Setpoint.SelectedIndexChanged += new System.EventHandler(this.TbMP4Setpoint_SelectedIndexChanged);
			this.TbMP4Setpoint.Enter += new System.EventHandler(this.TbMP4Setpoint_Enter);
			this.TbMP4Setpoint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMP4Setpoint_KeyDown);
			this.TbMP4Setpoint.Leave += new System.EventHandler(this.TbMP4Setpoint_Leave);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.LbMP4ErrorBit8);
			this.groupBox8.Controls.Add(this.LbMP4ErrorValue);
			this.groupBox8.Controls.Add(this.label18);
			this.groupBox8.Controls.Add(this.LbMP4ErrorBit6);
			this.groupBox8.Controls.Add(this.LbMP4ErrorBit7);
			this.groupBox8.Controls.Add(this.LbMP4ErrorBit9);
			this.groupBox8.Controls.Add(this.LbMP4ErrorBit11);
			this.groupBox8.Controls.Add(this.LbMP4ErrorBit12);
			this.groupBox8.Controls.Add(this.LbMP4ErrorBit13);
			this.groupBox8.Location = new System.Drawing.Point(220, 135);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(215, 207);
			this.groupBox8.TabIndex = 84;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Info";
			// 
			// LbMP4ErrorBit8
			// 
			this.LbMP4ErrorBit8.Dock = System.Windows.Forms.DockStyle.Top;
			this.LbMP4ErrorBit8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMP4ErrorBit8.Image = ((System.Drawing.Image)(resources.GetObject("LbMP4ErrorBit8.Image")));
			this.LbMP4ErrorBit8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LbMP4ErrorBit8.Location = new System.Drawing.Point(3, 124);
			this.LbMP4ErrorBit8.Name = "LbMP4ErrorBit8";
			this.LbMP4ErrorBit8.Size = new System.Drawing.Size(209, 18);
			this.LbMP4ErrorBit8.TabIndex = 131;
			this.LbMP4ErrorBit8.Text = "          No response";
			this.LbMP4ErrorBit8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LbMP4ErrorValue
			// 
			this.LbMP4ErrorValue.AutoSize = true;
			this.LbMP4ErrorValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMP4ErrorValue.Location = new System.Drawing.Point(85, 187);
			this.LbMP4ErrorValue.Name = "LbMP4ErrorValue";
			this.LbMP4ErrorValue.Size = new System.Drawing.Size(112, 13);
			this.LbMP4ErrorValue.TabIndex = 130;
			this.LbMP4ErrorValue.Text = "0000 0000 0000 0000";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(6, 187);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(73, 13);
			this.label18.TabIndex = 129;
			this.label18.Text = "Error value:";
			// 
			// LbMP4ErrorBit6
			// 
			this.LbMP4ErrorBit6.Dock = System.Windows.Forms.DockStyle.Top;
			this.LbMP4ErrorBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMP4ErrorBit6.Image = ((System.Drawing.Image)(resources.GetObject("LbMP4ErrorBit6.Image")));
			this.LbMP4ErrorBit6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LbMP4ErrorBit6.Location = new System.Drawing.Point(3, 106);
			this.LbMP4ErrorBit6.Name = "LbMP4ErrorBit6";
			this.LbMP4ErrorBit6.Size = new System.Drawing.Size(209, 18);
			this.LbMP4ErrorBit6.TabIndex = 128;
			this.LbMP4ErrorBit6.Text = "          Duct temperature too high";
			this.LbMP4ErrorBit6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LbMP4ErrorBit7
			// 
			this.LbMP4ErrorBit7.Dock = System.Windows.Forms.DockStyle.Top;
			this.LbMP4ErrorBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMP4ErrorBit7.Image = ((System.Drawing.Image)(resources.GetObject("LbMP4ErrorBit7.Image")));
			this.LbMP4ErrorBit7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LbMP4ErrorBit7.Location = new System.Drawing.Point(3, 88);
			this.LbMP4ErrorBit7.Name = "LbMP4ErrorBit7";
			this.LbMP4ErrorBit7.Size = new System.Drawing.Size(209, 18);
			this.LbMP4ErrorBit7.TabIndex = 127;
			this.LbMP4ErrorBit7.Text = "          Smoke detector alarm NC";
			this.LbMP4ErrorBit7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LbMP4ErrorBit9
			// 
			this.LbMP4ErrorBit9.Dock = System.Windows.Forms.DockStyle.Top;
			this.LbMP4ErrorBit9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMP4ErrorBit9.Image = ((System.Drawing.Image)(resources.GetObject("LbMP4ErrorBit9.Image")));
			this.LbMP4ErrorBit9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LbMP4ErrorBit9.Location = new System.Drawing.Point(3, 70);
			this.LbMP4ErrorBit9.Name = "LbMP4ErrorBit9";
			this.LbMP4ErrorBit9.Size = new System.Drawing.Size(209, 18);
			this.LbMP4ErrorBit9.TabIndex = 126;
			this.LbMP4ErrorBit9.Text = "          No response";
			this.LbMP4ErrorBit9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LbMP4ErrorBit11
			// 
			this.LbMP4ErrorBit11.Dock = System.Windows.Forms.DockStyle.Top;
			this.LbMP4ErrorBit11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMP4ErrorBit11.Image = ((System.Drawing.Image)(resources.GetObject("LbMP4ErrorBit11.Image")));
			this.LbMP4ErrorBit11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LbMP4ErrorBit11.Location = new System.Drawing.Point(3, 52);
			this.LbMP4ErrorBit11.Name = "LbMP4ErrorBit11";
			this.LbMP4ErrorBit11.Size = new System.Drawing.Size(209, 18);
			this.LbMP4ErrorBit11.TabIndex = 125;
			this.LbMP4ErrorBit11.Text = "          Device does not accept value";
			this.LbMP4ErrorBit11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LbMP4ErrorBit12
			// 
			this.LbMP4ErrorBit12.Dock = System.Windows.Forms.DockStyle.Top;
			this.LbMP4ErrorBit12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMP4ErrorBit12.Image = ((System.Drawing.Image)(resources.GetObject("LbMP4ErrorBit12.Image")));
			this.LbMP4ErrorBit12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LbMP4ErrorBit12.Location = new System.Drawing.Point(3, 34);
			this.LbMP4ErrorBit12.Name = "LbMP4ErrorBit12";
			this.LbMP4ErrorBit12.Size = new System.Drawing.Size(209, 18);
			this.LbMP4ErrorBit12.TabIndex = 124;
			this.LbMP4ErrorBit12.Text = "          Device does not accept command";
			this.LbMP4ErrorBit12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LbMP4ErrorBit13
			// 
			this.LbMP4ErrorBit13.Dock = System.Windows.Forms.DockStyle.Top;
			this.LbMP4ErrorBit13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbMP4ErrorBit13.Image = ((System.Drawing.Image)(resources.GetObject("LbMP4ErrorBit13.Image")));
			this.LbMP4ErrorBit13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LbMP4ErrorBit13.Location = new System.Drawing.Point(3, 16);
			this.LbMP4ErrorBit13.Name = "LbMP4ErrorBit13";
			this.LbMP4ErrorBit13.Size = new System.Drawing.Size(209, 18);
			this.LbMP4ErrorBit13.TabIndex = 122;
			this.LbMP4ErrorBit13.Text = "          Damper not closed within 15s";
			this.LbMP4ErrorBit13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LbActuatorTypeMP4
			// 
			this.LbActuatorTypeMP4.AutoSize = true;
			this.LbActuatorTypeMP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbActuatorTypeMP4.Location = new System.Drawing.Point(9, 35);
			this.LbActuatorTypeMP4.Name = "LbActuatorTypeMP4";
			this.LbActuatorTypeMP4.Size = new System.Drawing.Size(73, 13);
			this.LbActuatorTypeMP4.TabIndex = 83;
			this.LbActuatorTypeMP4.Text = "Actuator type:";
			// 
			// CbMP4ActuatorType
			// 
			this.CbMP4ActuatorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbMP4ActuatorType.Enabled = false;
			this.CbMP4ActuatorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbMP4ActuatorType.FormattingEnabled = true;
			this.CbMP4ActuatorType.Items.AddRange(new object[] {
            "0 - NC/Unsupported",
            "1 - Direct-coupled/Spring",
            "2 - Linear valve",
            "3 - Rotary valve",
            "4 - Fire / smoke damper",
            "5 - VAV controller / EPIV",
            "6 - MPL actuator "});
			this.CbMP4ActuatorType.Location = new System.Drawing.Point(107, 31);
			this.CbMP4ActuatorType.Name = "CbMP4ActuatorType";
			this.CbMP4ActuatorType.Size = new System.Drawing.Size(95, 21);
			this.CbMP4ActuatorType.TabIndex = 82;
			this.CbMP4ActuatorType.SelectedIndexChanged += new System.EventHandler(this.CbMP4ActuatorType_SelectedIndexChanged);
			// 
			// LbActualValueMP4
			// 
			this.LbActualValueMP4.AutoSize = true;
			this.LbActualValueMP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbActualValueMP4.Location = new System.Drawing.Point(9, 219);
			this.LbActualValueMP4.Name = "LbActualValueMP4";
			this.LbActualValueMP4.Size = new System.Drawing.Size(69, 13);
			this.LbActualValueMP4.TabIndex = 81;
			this.LbActualValueMP4.Text = "Actual value:";
			// 
			// TbMP4OActualValue
			// 
			this.TbMP4OActualValue.Location = new System.Drawing.Point(107, 216);
			this.TbMP4OActualValue.Name = "TbMP4OActualValue";
			this.TbMP4OActualValue.ReadOnly = true;
			this.TbMP4OActualValue.Size = new System.Drawing.Size(95, 20);
			this.TbMP4OActualValue.TabIndex = 80;
			// 
			// LbSensorTypeMP4
			// 
			this.LbSensorTypeMP4.AutoSize = true;
			this.LbSensorTypeMP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbSensorTypeMP4.Location = new System.Drawing.Point(9, 193);
			this.LbSensorTypeMP4.Name = "LbSensorTypeMP4";
			this.LbSensorTypeMP4.Size = new System.Drawing.Size(66, 13);
			this.LbSensorTypeMP4.TabIndex = 79;
			this.LbSensorTypeMP4.Text = "Sensor type:";
			// 
			// CbMP4SensorType
			// 
			this.CbMP4SensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbMP4SensorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbMP4SensorType.FormattingEnabled = true;
			this.CbMP4SensorType.Items.AddRange(new object[] {
            "0 - None",
            "1 - Active sensor",
            "2 - 1k Passive sensor",
            "3 - 1-20k Passive sensor ",
            "4 - Switching contact"});
			this.CbMP4SensorType.Location = new System.Drawing.Point(107, 189);
			this.CbMP4SensorType.Name = "CbMP4SensorType";
			this.CbMP4SensorType.Size = new System.Drawing.Size(95, 21);
			this.CbMP4SensorType.TabIndex = 78;
			this.CbMP4SensorType.SelectedIndexChanged += new System.EventHandler(this.CbMP4SensorType_SelectedIndexChanged);
			// 
			// LbServiceCommandMP4
			// 
			this.LbServiceCommandMP4.AutoSize = true;
			this.LbServiceCommandMP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbServiceCommandMP4.Location = new System.Drawing.Point(9, 166);
			this.LbServiceCommandMP4.Name = "LbServiceCommandMP4";
			this.LbServiceCommandMP4.Size = new System.Drawing.Size(95, 13);
			this.LbServiceCommandMP4.TabIndex = 77;
			this.LbServiceCommandMP4.Text = "Service command:";
			// 
			// CbMP4ServiceCommand
			// 
			this.CbMP4ServiceCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbMP4ServiceCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbMP4ServiceCommand.FormattingEnabled = true;
			this.CbMP4ServiceCommand.Items.AddRange(new object[] {
            "0 - None",
            "1 - Adaption",
            "2 - Test run",
            "3 - Synchronisation",
            "4 - Reset errors"});
			this.CbMP4ServiceCommand.Location = new System.Drawing.Point(107, 162);
			this.CbMP4ServiceCommand.Name = "CbMP4ServiceCommand";
			this.CbMP4ServiceCommand.Size = new System.Drawing.Size(95, 21);
			this.CbMP4ServiceCommand.TabIndex = 76;
			this.CbMP4ServiceCommand.SelectedIndexChanged += new System.EventHandler(this.CbMP4ServiceCommand_SelectedIndexChanged);
			// 
			// LbOverrideControlMP4
			// 
			this.LbOverrideControlMP4.AutoSize = true;
			this.LbOverrideControlMP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbOverrideControlMP4.Location = new System.Drawing.Point(9, 139);
			this.LbOverrideControlMP4.Name = "LbOverrideControlMP4";
			this.LbOverrideControlMP4.Size = new System.Drawing.Size(85, 13);
			this.LbOverrideControlMP4.TabIndex = 75;
			this.LbOverrideControlMP4.Text = "Override control:";
			// 
			// CbMP4OverrideControl
			// 
			this.CbMP4OverrideControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbMP4OverrideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbMP4OverrideControl.FormattingEnabled = true;
			this.CbMP4OverrideControl.Items.AddRange(new object[] {
            "0 - None",
            "1 - Open",
            "2 - Closed",
            "3 - Min",
            "4 - Mid",
            "5 - Max",
            "6 - Fast closed"});
			this.CbMP4OverrideControl.Location = new System.Drawing.Point(107, 135);
			this.CbMP4OverrideControl.Name = "CbMP4OverrideControl";
			this.CbMP4OverrideControl.Size = new System.Drawing.Size(95, 21);
			this.CbMP4OverrideControl.TabIndex = 74;
			this.CbMP4OverrideControl.SelectedIndexChanged += new System.EventHandler(this.CbMP4OverrideControl_SelectedIndexChanged);
			// 
			// LbRelativeFlowMP4
			// 
			this.LbRelativeFlowMP4.AutoSize = true;
			this.LbRelativeFlowMP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbRelativeFlowMP4.Location = new System.Drawing.Point(9, 112);
			this.LbRelativeFlowMP4.Name = "LbRelativeFlowMP4";
			this.LbRelativeFlowMP4.Size = new System.Drawing.Size(71, 13);
			this.LbRelativeFlowMP4.TabIndex = 72;
			this.LbRelativeFlowMP4.Text = "Relative flow:";
			// 
			// TbMP4RelativeFlow
			// 
			this.TbMP4RelativeFlow.Location = new System.Drawing.Point(107, 109);
			this.TbMP4RelativeFlow.Name = "TbMP4RelativeFlow";
			this.TbMP4RelativeFlow.ReadOnly = true;
			this.TbMP4RelativeFlow.Size = new System.Drawing.Size(95, 20);
			this.TbMP4RelativeFlow.TabIndex = 71;
			// 
			// LbActualPositionMP4
			// 
			this.LbActualPositionMP4.AutoSize = true;
			this.LbActualPositionMP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbActualPositionMP4.Location = new System.Drawing.Point(9, 86);
			this.LbActualPositionMP4.Name = "LbActualPositionMP4";
			this.LbActualPositionMP4.Size = new System.Drawing.Size(79, 13);
			this.LbActualPositionMP4.TabIndex = 69;
			this.LbActualPositionMP4.Text = "Actual position:";
			// 
			// TbMP4ActualPosition
			// 
			this.TbMP4ActualPosition.Location = new System.Drawing.Point(107, 83);
			this.TbMP4ActualPosition.Name = "TbMP4ActualPosition";
			this.TbMP4ActualPosition.ReadOnly = true;
			this.TbMP4ActualPosition.Size = new System.Drawing.Size(95, 20);
			this.TbMP4ActualPosition.TabIndex = 68;
			// 
			// LbSetPointPercentMP4
			// 
			this.LbSetPointPercentMP4.AutoSize = true;
			this.LbSetPointPercentMP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbSetPointPercentMP4.Location = new System.Drawing.Point(205, 60);
			this.LbSetPointPercentMP4.Name = "LbSetPointPercentMP4";
			this.LbSetPointPercentMP4.Size = new System.Drawing.Size(15, 13);
			this.LbSetPointPercentMP4.TabIndex = 67;
			this.LbSetPointPercentMP4.Text = "%";
			// 
			// LbSetPointMP4
			// 
			this.LbSetPointMP4.AutoSize = true;
			this.LbSetPointMP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbSetPointMP4.Location = new System.Drawing.Point(9, 60);
			this.LbSetPointMP4.Name = "LbSetPointMP4";
			this.LbSetPointMP4.Size = new System.Drawing.Size(49, 13);
			this.LbSetPointMP4.TabIndex = 66;
			this.LbSetPointMP4.Text = "Setpoint:";
			// 
			// ChBMP4ActivedeviceMP4
			// 
			this.ChBMP4ActivedeviceMP4.AutoSize = true;
			this.ChBMP4ActivedeviceMP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ChBMP4ActivedeviceMP4.Location = new System.Drawing.Point(15, 14);
			this.ChBMP4ActivedeviceMP4.Name = "ChBMP4ActivedeviceMP4";
			this.ChBMP4ActivedeviceMP4.Size = new System.Drawing.Size(80, 17);
			this.ChBMP4ActivedeviceMP4.TabIndex = 64;
			this.ChBMP4ActivedeviceMP4.Text = "MP4 active";
			this.ChBMP4ActivedeviceMP4.UseVisualStyleBackColor = true;
			this.ChBMP4ActivedeviceMP4.CheckedChanged += new System.EventHandler(this.ChBMP4ActivedeviceMP4_CheckedChanged);
			// 
			// TpSettings
			// 
			this.TpSettings.Controls.Add(this.groupBox4);
			this.TpSettings.Controls.Add(this.groupBox3);
			this.TpSettings.Location = new System.Drawing.Point(4, 22);
			this.TpSettings.Name = "TpSettings";
			this.TpSettings.Size = new System.Drawing.Size(443, 348);
			this.TpSettings.TabIndex = 7;
			this.TpSettings.Text = "Settings";
			this.TpSettings.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label1);
			this.groupBox4.Controls.Add(this.label2);
			this.groupBox4.Controls.Add(this.CbSettingsRetries);
			this.groupBox4.Controls.Add(this.CbSettingsComplexMode);
			this.groupBox4.Location = new System.Drawing.Point(3, 179);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(188, 76);
			this.groupBox4.TabIndex = 12;
			this.groupBox4.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(6, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(79, 13);
			this.label1.TabIndex = 9;
			this.label1.Text = "MP BUS retries";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label2.Location = new System.Drawing.Point(6, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(76, 13);
			this.label2.TabIndex = 11;
			this.label2.Text = "Complex mode";
			// 
			// CbSettingsRetries
			// 
			this.CbSettingsRetries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbSettingsRetries.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbSettingsRetries.FormattingEnabled = true;
			this.CbSettingsRetries.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
			this.CbSettingsRetries.Location = new System.Drawing.Point(101, 16);
			this.CbSettingsRetries.Name = "CbSettingsRetries";
			this.CbSettingsRetries.Size = new System.Drawing.Size(81, 21);
			this.CbSettingsRetries.TabIndex = 8;
			this.CbSettingsRetries.SelectedIndexChanged += new System.EventHandler(this.CbSettingsRetries_SelectedIndexChanged);
			// 
			// CbSettingsComplexMode
			// 
			this.CbSettingsComplexMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbSettingsComplexMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbSettingsComplexMode.FormattingEnabled = true;
			this.CbSettingsComplexMode.Items.AddRange(new object[] {
            "Disabled",
            "Enabled"});
			this.CbSettingsComplexMode.Location = new System.Drawing.Point(101, 43);
			this.CbSettingsComplexMode.Name = "CbSettingsComplexMode";
			this.CbSettingsComplexMode.Size = new System.Drawing.Size(81, 21);
			this.CbSettingsComplexMode.TabIndex = 10;
			this.CbSettingsComplexMode.SelectedIndexChanged += new System.EventHandler(this.CbSettingsComplexMode_SelectedIndexChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.ChBSettingsActivedeviceMP8);
			this.groupBox3.Controls.Add(this.ChBSettingsActivedeviceMP6);
			this.groupBox3.Controls.Add(this.ChBSettingsActivedeviceMP7);
			this.groupBox3.Controls.Add(this.ChBSettingsActivedeviceMP5);
			this.groupBox3.Controls.Add(this.ChBSettingsActivedeviceMP4);
			this.groupBox3.Controls.Add(this.ChBSettingsActivedeviceMP2);
			this.groupBox3.Controls.Add(this.ChBSettingsActivedeviceMP3);
			this.groupBox3.Controls.Add(this.ChBSettingsActivedeviceMP1);
			this.groupBox3.Location = new System.Drawing.Point(3, 7);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(188, 166);
			this.groupBox3.TabIndex = 7;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Active device";
			// 
			// ChBSettingsActivedeviceMP8
			// 
			this.ChBSettingsActivedeviceMP8.AutoSize = true;
			this.ChBSettingsActivedeviceMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ChBSettingsActivedeviceMP8.Location = new System.Drawing.Point(6, 139);
			this.ChBSettingsActivedeviceMP8.Name = "ChBSettingsActivedeviceMP8";
			this.ChBSettingsActivedeviceMP8.Size = new System.Drawing.Size(48, 17);
			this.ChBSettingsActivedeviceMP8.TabIndex = 7;
			this.ChBSettingsActivedeviceMP8.Text = "MP8";
			this.ChBSettingsActivedeviceMP8.UseVisualStyleBackColor = true;
			this.ChBSettingsActivedeviceMP8.CheckedChanged += new System.EventHandler(this.ChBSettingsActivedeviceMP8_CheckedChanged);
			// 
			// ChBSettingsActivedeviceMP6
			// 
			this.ChBSettingsActivedeviceMP6.AutoSize = true;
			this.ChBSettingsActivedeviceMP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ChBSettingsActivedeviceMP6.Location = new System.Drawing.Point(6, 105);
			this.ChBSettingsActivedeviceMP6.Name = "ChBSettingsActivedeviceMP6";
			this.ChBSettingsActivedeviceMP6.Size = new System.Drawing.Size(48, 17);
			this.ChBSettingsActivedeviceMP6.TabIndex = 6;
			this.ChBSettingsActivedeviceMP6.Text = "MP6";
			this.ChBSettingsActivedeviceMP6.UseVisualStyleBackColor = true;
			this.ChBSettingsActivedeviceMP6.CheckedChanged += new System.EventHandler(this.ChBSettingsActivedeviceMP6_CheckedChanged);
			// 
			// ChBSettingsActivedeviceMP7
			// 
			this.ChBSettingsActivedeviceMP7.AutoSize = true;
			this.ChBSettingsActivedeviceMP7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ChBSettingsActivedeviceMP7.Location = new System.Drawing.Point(6, 122);
			this.ChBSettingsActivedeviceMP7.Name = "ChBSettingsActivedeviceMP7";
			this.ChBSettingsActivedeviceMP7.Size = new System.Drawing.Size(48, 17);
			this.ChBSettingsActivedeviceMP7.TabIndex = 5;
			this.ChBSettingsActivedeviceMP7.Text = "MP7";
			this.ChBSettingsActivedeviceMP7.UseVisualStyleBackColor = true;
			this.ChBSettingsActivedeviceMP7.CheckedChanged += new System.EventHandler(this.ChBSettingsActivedeviceMP7_CheckedChanged);
			// 
			// ChBSettingsActivedeviceMP5
			// 
			this.ChBSettingsActivedeviceMP5.AutoSize = true;
			this.ChBSettingsActivedeviceMP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ChBSettingsActivedeviceMP5.Location = new System.Drawing.Point(6, 88);
			this.ChBSettingsActivedeviceMP5.Name = "ChBSettingsActivedeviceMP5";
			this.ChBSettingsActivedeviceMP5.Size = new System.Drawing.Size(48, 17);
			this.ChBSettingsActivedeviceMP5.TabIndex = 4;
			this.ChBSettingsActivedeviceMP5.Text = "MP5";
			this.ChBSettingsActivedeviceMP5.UseVisualStyleBackColor = true;
			this.ChBSettingsActivedeviceMP5.CheckedChanged += new System.EventHandler(this.ChBSettingsActivedeviceMP5_CheckedChanged);
			// 
			// ChBSettingsActivedeviceMP4
			// 
			this.ChBSettingsActivedeviceMP4.AutoSize = true;
			this.ChBSettingsActivedeviceMP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ChBSettingsActivedeviceMP4.Location = new System.Drawing.Point(6, 71);
			this.ChBSettingsActivedeviceMP4.Name = "ChBSettingsActivedeviceMP4";
			this.ChBSettingsActivedeviceMP4.Size = new System.Drawing.Size(48, 17);
			this.ChBSettingsActivedeviceMP4.TabIndex = 3;
			this.ChBSettingsActivedeviceMP4.Text = "MP4";
			this.ChBSettingsActivedeviceMP4.UseVisualStyleBackColor = true;
			this.ChBSettingsActivedeviceMP4.CheckedChanged += new System.EventHandler(this.ChBSettingsActivedeviceMP4_CheckedChanged);
			// 
			// ChBSettingsActivedeviceMP2
			// 
			this.ChBSettingsActivedeviceMP2.AutoSize = true;
			this.ChBSettingsActivedeviceMP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ChBSettingsActivedeviceMP2.Location = new System.Drawing.Point(6, 37);
			this.ChBSettingsActivedeviceMP2.Name = "ChBSettingsActivedeviceMP2";
			this.ChBSettingsActivedeviceMP2.Size = new System.Drawing.Size(48, 17);
			this.ChBSettingsActivedeviceMP2.TabIndex = 2;
			this.ChBSettingsActivedeviceMP2.Text = "MP2";
			this.ChBSettingsActivedeviceMP2.UseVisualStyleBackColor = true;
			this.ChBSettingsActivedeviceMP2.CheckedChanged += new System.EventHandler(this.ChBSettingsActivedeviceMP2_CheckedChanged);
			// 
			// ChBSettingsActivedeviceMP3
			// 
			this.ChBSettingsActivedeviceMP3.AutoSize = true;
			this.ChBSettingsActivedeviceMP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ChBSettingsActivedeviceMP3.Location = new System.Drawing.Point(6, 54);
			this.ChBSettingsActivedeviceMP3.Name = "ChBSettingsActivedeviceMP3";
			this.ChBSettingsActivedeviceMP3.Size = new System.Drawing.Size(48, 17);
			this.ChBSettingsActivedeviceMP3.TabIndex = 1;
			this.ChBSettingsActivedeviceMP3.Text = "MP3";
			this.ChBSettingsActivedeviceMP3.UseVisualStyleBackColor = true;
			this.ChBSettingsActivedeviceMP3.CheckedChanged += new System.EventHandler(this.ChBSettingsActivedeviceMP3_CheckedChanged);
			// 
			// ChBSettingsActivedeviceMP1
			// 
			this.ChBSettingsActivedeviceMP1.AutoSize = true;
			this.ChBSettingsActivedeviceMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.ChBSettingsActivedeviceMP1.Location = new System.Drawing.Point(6, 20);
			this.ChBSettingsActivedeviceMP1.Name = "ChBSettingsActivedeviceMP1";
			this.ChBSettingsActivedeviceMP1.Size = new System.Drawing.Size(48, 17);
			this.ChBSettingsActivedeviceMP1.TabIndex = 0;
			this.ChBSettingsActivedeviceMP1.Text = "MP1";
		}

		#endregion
	}
}
