/*
 * Lays out matching MP7, MP6 and MP5 tabs and hooks their control event handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace Caldelio
{
	public partial class Form_id_0092_fw_0120 : System.Windows.Forms.Form
	{
		private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_id_0092_fw_0120));
            this.TbFirmwareHex.Size = new System.Drawing.Size(69, 21);
            this.TbFirmwareHex.TabIndex = 172;
            this.TbFirmwareHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbFirmware
            // 
            this.LbFirmware.AutoSize = true;
            this.LbFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbFirmware.Location = new System.Drawing.Point(5, 5);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(49, 13);
            this.LbFirmware.TabIndex = 31;
            this.LbFirmware.Text = "Firmware";
            // 
            // Panel_Modul
            // 
            this.Panel_Modul.Controls.Add(this.TbModulHexa);
            this.Panel_Modul.Controls.Add(this.LbModul);
            this.Panel_Modul.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Modul.Location = new System.Drawing.Point(3, 16);
            this.Panel_Modul.Name = "Panel_Modul";
            this.Panel_Modul.Size = new System.Drawing.Size(146, 23);
            this.Panel_Modul.TabIndex = 122;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbModulHexa.Location = new System.Drawing.Point(74, 1);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(69, 21);
            this.TbModulHexa.TabIndex = 171;
            this.TbModulHexa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbModul
            // 
            this.LbModul.AutoSize = true;
            this.LbModul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbModul.Location = new System.Drawing.Point(5, 5);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(45, 13);
            this.LbModul.TabIndex = 30;
            this.LbModul.Text = "Module:";
            // 
            // TpMP7
            // 
            this.TpMP7.Controls.Add(this.LbTimeMonitorMP7);
            this.TpMP7.Controls.Add(this.TbTimeMonitoringMP7);
            this.TpMP7.Controls.Add(this.LbNominalFlowMP7);
            this.TpMP7.Controls.Add(this.TbNominalflowMP7);
            this.TpMP7.Controls.Add(this.LbAbsoluteFlowMP7);
            this.TpMP7.Controls.Add(this.TbAbsoluteflowMP7);
            this.TpMP7.Controls.Add(this.LbMaxVmaxMP7);
            this.TpMP7.Controls.Add(this.CbMP7SetpointMaxVmax);
            this.TpMP7.Controls.Add(this.LbMinVminMP7);
            this.TpMP7.Controls.Add(this.CbMP7SetpointMinVmin);
            this.TpMP7.Controls.Add(this.TbMP7Setpoint);
            this.TpMP7.Controls.Add(this.groupBox11);
            this.TpMP7.Controls.Add(this.LbActuatorTypeMP7);
            this.TpMP7.Controls.Add(this.CbMP7ActuatorType);
            this.TpMP7.Controls.Add(this.LbActualValueMP7);
            this.TpMP7.Controls.Add(this.TbMP7OActualValue);
            this.TpMP7.Controls.Add(this.LbSensorTypeMP7);
            this.TpMP7.Controls.Add(this.CbMP7SensorType);
            this.TpMP7.Controls.Add(this.LbServiceCommandMP7);
            this.TpMP7.Controls.Add(this.CbMP7ServiceCommand);
            this.TpMP7.Controls.Add(this.LbOverrideControlMP7);
            this.TpMP7.Controls.Add(this.CbMP7OverrideControl);
            this.TpMP7.Controls.Add(this.LbRelativeFlowMP7);
            this.TpMP7.Controls.Add(this.TbMP7RelativeFlow);
            this.TpMP7.Controls.Add(this.LbActualPositionMP7);
            this.TpMP7.Controls.Add(this.TbMP7ActualPosition);
            this.TpMP7.Controls.Add(this.LbSetPointPercentMP7);
            this.TpMP7.Controls.Add(this.LbSetPointMP7);
            this.TpMP7.Controls.Add(this.ChBMP7ActivedeviceMP7);
            this.TpMP7.Location = new System.Drawing.Point(4, 22);
            this.TpMP7.Name = "TpMP7";
            this.TpMP7.Size = new System.Drawing.Size(443, 348);
            this.TpMP7.TabIndex = 12;
            this.TpMP7.Text = "MP7";
            this.TpMP7.UseVisualStyleBackColor = true;
            // 
            // LbTimeMonitorMP7
            // 
            this.LbTimeMonitorMP7.AutoSize = true;
            this.LbTimeMonitorMP7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbTimeMonitorMP7.Location = new System.Drawing.Point(226, 35);
            this.LbTimeMonitorMP7.Name = "LbTimeMonitorMP7";
            this.LbTimeMonitorMP7.Size = new System.Drawing.Size(84, 13);
            this.LbTimeMonitorMP7.TabIndex = 158;
            this.LbTimeMonitorMP7.Text = "Time monitoring:";
            // 
            // TbTimeMonitoringMP7
            // 
            this.TbTimeMonitoringMP7.Location = new System.Drawing.Point(321, 32);
            this.TbTimeMonitoringMP7.Name = "TbTimeMonitoringMP7";
            this.TbTimeMonitoringMP7.ReadOnly = true;
            this.TbTimeMonitoringMP7.Size = new System.Drawing.Size(95, 20);
            this.TbTimeMonitoringMP7.TabIndex = 157;
            // 
            // LbNominalFlowMP7
            // 
            this.LbNominalFlowMP7.AutoSize = true;
            this.LbNominalFlowMP7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbNominalFlowMP7.Location = new System.Drawing.Point(9, 325);
            this.LbNominalFlowMP7.Name = "LbNominalFlowMP7";
            this.LbNominalFlowMP7.Size = new System.Drawing.Size(70, 13);
            this.LbNominalFlowMP7.TabIndex = 156;
            this.LbNominalFlowMP7.Text = "Nominal flow:";
            // 
            // TbNominalflowMP7
            // 
            this.TbNominalflowMP7.Location = new System.Drawing.Point(107, 322);
            this.TbNominalflowMP7.Name = "TbNominalflowMP7";
            this.TbNominalflowMP7.ReadOnly = true;
            this.TbNominalflowMP7.Size = new System.Drawing.Size(95, 20);
            this.TbNominalflowMP7.TabIndex = 155;
            // 
            // LbAbsoluteFlowMP7
            // 
            this.LbAbsoluteFlowMP7.AutoSize = true;
            this.LbAbsoluteFlowMP7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAbsoluteFlowMP7.Location = new System.Drawing.Point(9, 299);
            this.LbAbsoluteFlowMP7.Name = "LbAbsoluteFlowMP7";
            this.LbAbsoluteFlowMP7.Size = new System.Drawing.Size(73, 13);
            this.LbAbsoluteFlowMP7.TabIndex = 154;
            this.LbAbsoluteFlowMP7.Text = "Absolute flow:";
            // 
            // TbAbsoluteflowMP7
            // 
            this.TbAbsoluteflowMP7.Location = new System.Drawing.Point(107, 296);
            this.TbAbsoluteflowMP7.Name = "TbAbsoluteflowMP7";
            this.TbAbsoluteflowMP7.ReadOnly = true;
            this.TbAbsoluteflowMP7.Size = new System.Drawing.Size(95, 20);
            this.TbAbsoluteflowMP7.TabIndex = 153;
            // 
            // LbMaxVmaxMP7
            // 
            this.LbMaxVmaxMP7.AutoSize = true;
            this.LbMaxVmaxMP7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMaxVmaxMP7.Location = new System.Drawing.Point(9, 272);
            this.LbMaxVmaxMP7.Name = "LbMaxVmaxMP7";
            this.LbMaxVmaxMP7.Size = new System.Drawing.Size(58, 13);
            this.LbMaxVmaxMP7.TabIndex = 152;
            this.LbMaxVmaxMP7.Text = "Max/Vmax";
            // 
            // CbMP7SetpointMaxVmax
            // 
            this.CbMP7SetpointMaxVmax.FormattingEnabled = true;
            this.CbMP7SetpointMaxVmax.Items.AddRange(new object[] {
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
            this.CbMP7SetpointMaxVmax.Location = new System.Drawing.Point(107, 269);
            this.CbMP7SetpointMaxVmax.Name = "CbMP7SetpointMaxVmax";
            this.CbMP7SetpointMaxVmax.Size = new System.Drawing.Size(95, 21);
            this.CbMP7SetpointMaxVmax.TabIndex = 151;
            this.CbMP7SetpointMaxVmax.SelectedIndexChanged += new System.EventHandler(this.CbMP7SetpointmaxVmax_SelectedIndexChanged);
            this.CbMP7SetpointMaxVmax.Enter += new System.EventHandler(this.CbMP7SetpointmaxVmax_Enter);
            this.CbMP7SetpointMaxVmax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbMP7SetpointmaxVmax_KeyDown);
            this.CbMP7SetpointMaxVmax.Leave += new System.EventHandler(this.CbMP7SetpointmaxVmax_Leave);
            // 
            // LbMinVminMP7
            // 
            this.LbMinVminMP7.AutoSize = true;
            this.LbMinVminMP7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMinVminMP7.Location = new System.Drawing.Point(9, 245);
            this.LbMinVminMP7.Name = "LbMinVminMP7";
            this.LbMinVminMP7.Size = new System.Drawing.Size(52, 13);
            this.LbMinVminMP7.TabIndex = 150;
            this.LbMinVminMP7.Text = "Min/Vmin";
            // 
            // CbMP7SetpointMinVmin
            // 
            this.CbMP7SetpointMinVmin.FormattingEnabled = true;
            this.CbMP7SetpointMinVmin.Items.AddRange(new object[] {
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
            this.CbMP7SetpointMinVmin.Location = new System.Drawing.Point(107, 242);
            this.CbMP7SetpointMinVmin.Name = "CbMP7SetpointMinVmin";
            this.CbMP7SetpointMinVmin.Size = new System.Drawing.Size(95, 21);
            this.CbMP7SetpointMinVmin.TabIndex = 149;
            this.CbMP7SetpointMinVmin.SelectedIndexChanged += new System.EventHandler(this.CbMP7SetpointMinVmin_SelectedIndexChanged);
            this.CbMP7SetpointMinVmin.Enter += new System.EventHandler(this.CbMP7SetpointMinVmin_Enter);
            this.CbMP7SetpointMinVmin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbMP7SetpointMinVmin_KeyDown);
            this.CbMP7SetpointMinVmin.Leave += new System.EventHandler(this.CbMP7SetpointMinVmin_Leave);
            // 
            // TbMP7Setpoint
            // 
            this.TbMP7Setpoint.FormattingEnabled = true;
            this.TbMP7Setpoint.Items.AddRange(new object[] {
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
            this.TbMP7Setpoint.Location = new System.Drawing.Point(107, 56);
            this.TbMP7Setpoint.Name = "TbMP7Setpoint";
            this.TbMP7Setpoint.Size = new System.Drawing.Size(95, 21);
            this.TbMP7Setpoint.TabIndex = 148;
            this.TbMP7Setpoint.SelectedIndexChanged += new System.EventHandler(this.TbMP7Setpoint_SelectedIndexChanged);
            this.TbMP7Setpoint.Enter += new System.EventHandler(this.TbMP7Setpoint_Enter);
            this.TbMP7Setpoint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMP7Setpoint_KeyDown);
            this.TbMP7Setpoint.Leave += new System.EventHandler(this.TbMP7Setpoint_Leave);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.LbMP7ErrorBit8);
            this.groupBox11.Controls.Add(this.LbMP7ErrorValue);
            this.groupBox11.Controls.Add(this.label22);
            this.groupBox11.Controls.Add(this.LbMP7ErrorBit6);
            this.groupBox11.Controls.Add(this.LbMP7ErrorBit7);
            this.groupBox11.Controls.Add(this.LbMP7ErrorBit9);
            this.groupBox11.Controls.Add(this.LbMP7ErrorBit11);
            this.groupBox11.Controls.Add(this.LbMP7ErrorBit12);
            this.groupBox11.Controls.Add(this.LbMP7ErrorBit13);
            this.groupBox11.Location = new System.Drawing.Point(220, 135);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(215, 207);
            this.groupBox11.TabIndex = 147;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Info";
            // 
            // LbMP7ErrorBit8
            // 
            this.LbMP7ErrorBit8.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP7ErrorBit8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP7ErrorBit8.Image = ((System.Drawing.Image)(resources.GetObject("LbMP7ErrorBit8.Image")));
            this.LbMP7ErrorBit8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP7ErrorBit8.Location = new System.Drawing.Point(3, 124);
            this.LbMP7ErrorBit8.Name = "LbMP7ErrorBit8";
            this.LbMP7ErrorBit8.Size = new System.Drawing.Size(209, 18);
            this.LbMP7ErrorBit8.TabIndex = 131;
            this.LbMP7ErrorBit8.Text = "          No response";
            this.LbMP7ErrorBit8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP7ErrorValue
            // 
            this.LbMP7ErrorValue.AutoSize = true;
            this.LbMP7ErrorValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP7ErrorValue.Location = new System.Drawing.Point(85, 187);
            this.LbMP7ErrorValue.Name = "LbMP7ErrorValue";
            this.LbMP7ErrorValue.Size = new System.Drawing.Size(112, 13);
            this.LbMP7ErrorValue.TabIndex = 130;
            this.LbMP7ErrorValue.Text = "0000 0000 0000 0000";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 187);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(73, 13);
            this.label22.TabIndex = 129;
            this.label22.Text = "Error value:";
            // 
            // LbMP7ErrorBit6
            // 
            this.LbMP7ErrorBit6.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP7ErrorBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP7ErrorBit6.Image = ((System.Drawing.Image)(resources.GetObject("LbMP7ErrorBit6.Image")));
            this.LbMP7ErrorBit6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP7ErrorBit6.Location = new System.Drawing.Point(3, 106);
            this.LbMP7ErrorBit6.Name = "LbMP7ErrorBit6";
            this.LbMP7ErrorBit6.Size = new System.Drawing.Size(209, 18);
            this.LbMP7ErrorBit6.TabIndex = 128;
            this.LbMP7ErrorBit6.Text = "          Duct temperature too high";
            this.LbMP7ErrorBit6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP7ErrorBit7
            // 
            this.LbMP7ErrorBit7.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP7ErrorBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP7ErrorBit7.Image = ((System.Drawing.Image)(resources.GetObject("LbMP7ErrorBit7.Image")));
            this.LbMP7ErrorBit7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP7ErrorBit7.Location = new System.Drawing.Point(3, 88);
            this.LbMP7ErrorBit7.Name = "LbMP7ErrorBit7";
            this.LbMP7ErrorBit7.Size = new System.Drawing.Size(209, 18);
            this.LbMP7ErrorBit7.TabIndex = 127;
            this.LbMP7ErrorBit7.Text = "          Smoke detector alarm NC";
            this.LbMP7ErrorBit7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP7ErrorBit9
            // 
            this.LbMP7ErrorBit9.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP7ErrorBit9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP7ErrorBit9.Image = ((System.Drawing.Image)(resources.GetObject("LbMP7ErrorBit9.Image")));
            this.LbMP7ErrorBit9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP7ErrorBit9.Location = new System.Drawing.Point(3, 70);
            this.LbMP7ErrorBit9.Name = "LbMP7ErrorBit9";
            this.LbMP7ErrorBit9.Size = new System.Drawing.Size(209, 18);
            this.LbMP7ErrorBit9.TabIndex = 126;
            this.LbMP7ErrorBit9.Text = "          No response";
            this.LbMP7ErrorBit9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP7ErrorBit11
            // 
            this.LbMP7ErrorBit11.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP7ErrorBit11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP7ErrorBit11.Image = ((System.Drawing.Image)(resources.GetObject("LbMP7ErrorBit11.Image")));
            this.LbMP7ErrorBit11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP7ErrorBit11.Location = new System.Drawing.Point(3, 52);
            this.LbMP7ErrorBit11.Name = "LbMP7ErrorBit11";
            this.LbMP7ErrorBit11.Size = new System.Drawing.Size(209, 18);
            this.LbMP7ErrorBit11.TabIndex = 125;
            this.LbMP7ErrorBit11.Text = "          Device does not accept value";
            this.LbMP7ErrorBit11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP7ErrorBit12
            // 
            this.LbMP7ErrorBit12.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP7ErrorBit12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP7ErrorBit12.Image = ((System.Drawing.Image)(resources.GetObject("LbMP7ErrorBit12.Image")));
            this.LbMP7ErrorBit12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP7ErrorBit12.Location = new System.Drawing.Point(3, 34);
            this.LbMP7ErrorBit12.Name = "LbMP7ErrorBit12";
            this.LbMP7ErrorBit12.Size = new System.Drawing.Size(209, 18);
            this.LbMP7ErrorBit12.TabIndex = 124;
            this.LbMP7ErrorBit12.Text = "          Device does not accept command";
            this.LbMP7ErrorBit12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP7ErrorBit13
            // 
            this.LbMP7ErrorBit13.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP7ErrorBit13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP7ErrorBit13.Image = ((System.Drawing.Image)(resources.GetObject("LbMP7ErrorBit13.Image")));
            this.LbMP7ErrorBit13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP7ErrorBit13.Location = new System.Drawing.Point(3, 16);
            this.LbMP7ErrorBit13.Name = "LbMP7ErrorBit13";
            this.LbMP7ErrorBit13.Size = new System.Drawing.Size(209, 18);
            this.LbMP7ErrorBit13.TabIndex = 122;
            this.LbMP7ErrorBit13.Text = "          Damper not closed within 15s";
            this.LbMP7ErrorBit13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbActuatorTypeMP7
            // 
            this.LbActuatorTypeMP7.AutoSize = true;
            this.LbActuatorTypeMP7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbActuatorTypeMP7.Location = new System.Drawing.Point(9, 35);
            this.LbActuatorTypeMP7.Name = "LbActuatorTypeMP7";
            this.LbActuatorTypeMP7.Size = new System.Drawing.Size(73, 13);
            this.LbActuatorTypeMP7.TabIndex = 146;
            this.LbActuatorTypeMP7.Text = "Actuator type:";
            // 
            // CbMP7ActuatorType
            // 
            this.CbMP7ActuatorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbMP7ActuatorType.Enabled = false;
            this.CbMP7ActuatorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbMP7ActuatorType.FormattingEnabled = true;
            this.CbMP7ActuatorType.Items.AddRange(new object[] {
            "0 - NC/Unsupported",
            "1 - Direct-coupled/Spring",
            "2 - Linear valve",
            "3 - Rotary valve",
            "4 - Fire / smoke damper",
            "5 - VAV controller / EPIV",
            "6 - MPL actuator "});
            this.CbMP7ActuatorType.Location = new System.Drawing.Point(107, 31);
            this.CbMP7ActuatorType.Name = "CbMP7ActuatorType";
            this.CbMP7ActuatorType.Size = new System.Drawing.Size(95, 21);
            this.CbMP7ActuatorType.TabIndex = 145;
            this.CbMP7ActuatorType.SelectedIndexChanged += new System.EventHandler(this.CbMP7ActuatorType_SelectedIndexChanged);
            // 
            // LbActualValueMP7
            // 
            this.LbActualValueMP7.AutoSize = true;
            this.LbActualValueMP7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbActualValueMP7.Location = new System.Drawing.Point(9, 219);
            this.LbActualValueMP7.Name = "LbActualValueMP7";
            this.LbActualValueMP7.Size = new System.Drawing.Size(69, 13);
            this.LbActualValueMP7.TabIndex = 144;
            this.LbActualValueMP7.Text = "Actual value:";
            // 
            // TbMP7OActualValue
            // 
            this.TbMP7OActualValue.Location = new System.Drawing.Point(107, 216);
            this.TbMP7OActualValue.Name = "TbMP7OActualValue";
            this.TbMP7OActualValue.ReadOnly = true;
            this.TbMP7OActualValue.Size = new System.Drawing.Size(95, 20);
            this.TbMP7OActualValue.TabIndex = 143;
            // 
            // LbSensorTypeMP7
            // 
            this.LbSensorTypeMP7.AutoSize = true;
            this.LbSensorTypeMP7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbSensorTypeMP7.Location = new System.Drawing.Point(9, 193);
            this.LbSensorTypeMP7.Name = "LbSensorTypeMP7";
            this.LbSensorTypeMP7.Size = new System.Drawing.Size(66, 13);
            this.LbSensorTypeMP7.TabIndex = 142;
            this.LbSensorTypeMP7.Text = "Sensor type:";
            // 
            // CbMP7SensorType
            // 
            this.CbMP7SensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbMP7SensorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbMP7SensorType.FormattingEnabled = true;
            this.CbMP7SensorType.Items.AddRange(new object[] {
            "0 - None",
            "1 - Active sensor",
            "2 - 1k Passive sensor",
            "3 - 1-20k Passive sensor ",
            "4 - Switching contact"});
            this.CbMP7SensorType.Location = new System.Drawing.Point(107, 189);
            this.CbMP7SensorType.Name = "CbMP7SensorType";
            this.CbMP7SensorType.Size = new System.Drawing.Size(95, 21);
            this.CbMP7SensorType.TabIndex = 141;
            this.CbMP7SensorType.SelectedIndexChanged += new System.EventHandler(this.CbMP7SensorType_SelectedIndexChanged);
            // 
            // LbServiceCommandMP7
            // 
            this.LbServiceCommandMP7.AutoSize = true;
            this.LbServiceCommandMP7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbServiceCommandMP7.Location = new System.Drawing.Point(9, 166);
            this.LbServiceCommandMP7.Name = "LbServiceCommandMP7";
            this.LbServiceCommandMP7.Size = new System.Drawing.Size(95, 13);
            this.LbServiceCommandMP7.TabIndex = 140;
            this.LbServiceCommandMP7.Text = "Service command:";
            // 
            // CbMP7ServiceCommand
            // 
            this.CbMP7ServiceCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbMP7ServiceCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbMP7ServiceCommand.FormattingEnabled = true;
            this.CbMP7ServiceCommand.Items.AddRange(new object[] {
            "0 - None",
            "1 - Adaption",
            "2 - Test run",
            "3 - Synchronisation",
            "4 - Reset errors"});
            this.CbMP7ServiceCommand.Location = new System.Drawing.Point(107, 162);
            this.CbMP7ServiceCommand.Name = "CbMP7ServiceCommand";
            this.CbMP7ServiceCommand.Size = new System.Drawing.Size(95, 21);
            this.CbMP7ServiceCommand.TabIndex = 139;
            this.CbMP7ServiceCommand.SelectedIndexChanged += new System.EventHandler(this.CbMP7ServiceCommand_SelectedIndexChanged);
            // 
            // LbOverrideControlMP7
            // 
            this.LbOverrideControlMP7.AutoSize = true;
            this.LbOverrideControlMP7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOverrideControlMP7.Location = new System.Drawing.Point(9, 139);
            this.LbOverrideControlMP7.Name = "LbOverrideControlMP7";
            this.LbOverrideControlMP7.Size = new System.Drawing.Size(85, 13);
            this.LbOverrideControlMP7.TabIndex = 138;
            this.LbOverrideControlMP7.Text = "Override control:";
            // 
            // CbMP7OverrideControl
            // 
            this.CbMP7OverrideControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbMP7OverrideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbMP7OverrideControl.FormattingEnabled = true;
            this.CbMP7OverrideControl.Items.AddRange(new object[] {
            "0 - None",
            "1 - Open",
            "2 - Closed",
            "3 - Min",
            "4 - Mid",
            "5 - Max",
            "6 - Fast closed"});
            this.CbMP7OverrideControl.Location = new System.Drawing.Point(107, 135);
            this.CbMP7OverrideControl.Name = "CbMP7OverrideControl";
            this.CbMP7OverrideControl.Size = new System.Drawing.Size(95, 21);
            this.CbMP7OverrideControl.TabIndex = 137;
            this.CbMP7OverrideControl.SelectedIndexChanged += new System.EventHandler(this.CbMP7OverrideControl_SelectedIndexChanged);
            // 
            // LbRelativeFlowMP7
            // 
            this.LbRelativeFlowMP7.AutoSize = true;
            this.LbRelativeFlowMP7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelativeFlowMP7.Location = new System.Drawing.Point(9, 112);
            this.LbRelativeFlowMP7.Name = "LbRelativeFlowMP7";
            this.LbRelativeFlowMP7.Size = new System.Drawing.Size(71, 13);
            this.LbRelativeFlowMP7.TabIndex = 135;
            this.LbRelativeFlowMP7.Text = "Relative flow:";
            // 
            // TbMP7RelativeFlow
            // 
            this.TbMP7RelativeFlow.Location = new System.Drawing.Point(107, 109);
            this.TbMP7RelativeFlow.Name = "TbMP7RelativeFlow";
            this.TbMP7RelativeFlow.ReadOnly = true;
            this.TbMP7RelativeFlow.Size = new System.Drawing.Size(95, 20);
            this.TbMP7RelativeFlow.TabIndex = 134;
            // 
            // LbActualPositionMP7
            // 
            this.LbActualPositionMP7.AutoSize = true;
            this.LbActualPositionMP7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbActualPositionMP7.Location = new System.Drawing.Point(9, 86);
            this.LbActualPositionMP7.Name = "LbActualPositionMP7";
            this.LbActualPositionMP7.Size = new System.Drawing.Size(79, 13);
            this.LbActualPositionMP7.TabIndex = 132;
            this.LbActualPositionMP7.Text = "Actual position:";
            // 
            // TbMP7ActualPosition
            // 
            this.TbMP7ActualPosition.Location = new System.Drawing.Point(107, 83);
            this.TbMP7ActualPosition.Name = "TbMP7ActualPosition";
            this.TbMP7ActualPosition.ReadOnly = true;
            this.TbMP7ActualPosition.Size = new System.Drawing.Size(95, 20);
            this.TbMP7ActualPosition.TabIndex = 131;
            // 
            // LbSetPointPercentMP7
            // 
            this.LbSetPointPercentMP7.AutoSize = true;
            this.LbSetPointPercentMP7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbSetPointPercentMP7.Location = new System.Drawing.Point(205, 60);
            this.LbSetPointPercentMP7.Name = "LbSetPointPercentMP7";
            this.LbSetPointPercentMP7.Size = new System.Drawing.Size(15, 13);
            this.LbSetPointPercentMP7.TabIndex = 130;
            this.LbSetPointPercentMP7.Text = "%";
            // 
            // LbSetPointMP7
            // 
            this.LbSetPointMP7.AutoSize = true;
            this.LbSetPointMP7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbSetPointMP7.Location = new System.Drawing.Point(9, 60);
            this.LbSetPointMP7.Name = "LbSetPointMP7";
            this.LbSetPointMP7.Size = new System.Drawing.Size(49, 13);
            this.LbSetPointMP7.TabIndex = 129;
            this.LbSetPointMP7.Text = "Setpoint:";
            // 
            // ChBMP7ActivedeviceMP7
            // 
            this.ChBMP7ActivedeviceMP7.AutoSize = true;
            this.ChBMP7ActivedeviceMP7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChBMP7ActivedeviceMP7.Location = new System.Drawing.Point(15, 14);
            this.ChBMP7ActivedeviceMP7.Name = "ChBMP7ActivedeviceMP7";
            this.ChBMP7ActivedeviceMP7.Size = new System.Drawing.Size(80, 17);
            this.ChBMP7ActivedeviceMP7.TabIndex = 127;
            this.ChBMP7ActivedeviceMP7.Text = "MP7 active";
            this.ChBMP7ActivedeviceMP7.UseVisualStyleBackColor = true;
            this.ChBMP7ActivedeviceMP7.CheckedChanged += new System.EventHandler(this.ChBMP7ActivedeviceMP7_CheckedChanged);
            // 
            // TpMP6
            // 
            this.TpMP6.Controls.Add(this.LbTimeMonitorMP6);
            this.TpMP6.Controls.Add(this.TbTimeMonitoringMP6);
            this.TpMP6.Controls.Add(this.LbNominalFlowMP6);
            this.TpMP6.Controls.Add(this.TbNominalflowMP6);
            this.TpMP6.Controls.Add(this.LbAbsoluteFlowMP6);
            this.TpMP6.Controls.Add(this.TbAbsoluteflowMP6);
            this.TpMP6.Controls.Add(this.LbMaxVmaxMP6);
            this.TpMP6.Controls.Add(this.CbMP6SetpointMaxVmax);
            this.TpMP6.Controls.Add(this.LbMinVminMP6);
            this.TpMP6.Controls.Add(this.CbMP6SetpointMinVmin);
            this.TpMP6.Controls.Add(this.TbMP6Setpoint);
            this.TpMP6.Controls.Add(this.groupBox10);
            this.TpMP6.Controls.Add(this.LbActuatorTypeMP6);
            this.TpMP6.Controls.Add(this.CbMP6ActuatorType);
            this.TpMP6.Controls.Add(this.LbActualValueMP6);
            this.TpMP6.Controls.Add(this.TbMP6OActualValue);
            this.TpMP6.Controls.Add(this.LbSensorTypeMP6);
            this.TpMP6.Controls.Add(this.CbMP6SensorType);
            this.TpMP6.Controls.Add(this.LbServiceCommandMP6);
            this.TpMP6.Controls.Add(this.CbMP6ServiceCommand);
            this.TpMP6.Controls.Add(this.LbOverrideControlMP6);
            this.TpMP6.Controls.Add(this.CbMP6OverrideControl);
            this.TpMP6.Controls.Add(this.LbRelativeFlowMP6);
            this.TpMP6.Controls.Add(this.TbMP6RelativeFlow);
            this.TpMP6.Controls.Add(this.LbActualPositionMP6);
            this.TpMP6.Controls.Add(this.TbMP6ActualPosition);
            this.TpMP6.Controls.Add(this.LbSetPointPercentMP6);
            this.TpMP6.Controls.Add(this.LbSetPointMP6);
            this.TpMP6.Controls.Add(this.ChBMP6ActivedeviceMP6);
            this.TpMP6.Location = new System.Drawing.Point(4, 22);
            this.TpMP6.Name = "TpMP6";
            this.TpMP6.Size = new System.Drawing.Size(443, 348);
            this.TpMP6.TabIndex = 11;
            this.TpMP6.Text = "MP6";
            this.TpMP6.UseVisualStyleBackColor = true;
            // 
            // LbTimeMonitorMP6
            // 
            this.LbTimeMonitorMP6.AutoSize = true;
            this.LbTimeMonitorMP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbTimeMonitorMP6.Location = new System.Drawing.Point(226, 35);
            this.LbTimeMonitorMP6.Name = "LbTimeMonitorMP6";
            this.LbTimeMonitorMP6.Size = new System.Drawing.Size(84, 13);
            this.LbTimeMonitorMP6.TabIndex = 137;
            this.LbTimeMonitorMP6.Text = "Time monitoring:";
            // 
            // TbTimeMonitoringMP6
            // 
            this.TbTimeMonitoringMP6.Location = new System.Drawing.Point(321, 32);
            this.TbTimeMonitoringMP6.Name = "TbTimeMonitoringMP6";
            this.TbTimeMonitoringMP6.ReadOnly = true;
            this.TbTimeMonitoringMP6.Size = new System.Drawing.Size(95, 20);
            this.TbTimeMonitoringMP6.TabIndex = 136;
            // 
            // LbNominalFlowMP6
            // 
            this.LbNominalFlowMP6.AutoSize = true;
            this.LbNominalFlowMP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbNominalFlowMP6.Location = new System.Drawing.Point(9, 325);
            this.LbNominalFlowMP6.Name = "LbNominalFlowMP6";
            this.LbNominalFlowMP6.Size = new System.Drawing.Size(70, 13);
            this.LbNominalFlowMP6.TabIndex = 135;
            this.LbNominalFlowMP6.Text = "Nominal flow:";
            // 
            // TbNominalflowMP6
            // 
            this.TbNominalflowMP6.Location = new System.Drawing.Point(107, 322);
            this.TbNominalflowMP6.Name = "TbNominalflowMP6";
            this.TbNominalflowMP6.ReadOnly = true;
            this.TbNominalflowMP6.Size = new System.Drawing.Size(95, 20);
            this.TbNominalflowMP6.TabIndex = 134;
            // 
            // LbAbsoluteFlowMP6
            // 
            this.LbAbsoluteFlowMP6.AutoSize = true;
            this.LbAbsoluteFlowMP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAbsoluteFlowMP6.Location = new System.Drawing.Point(9, 299);
            this.LbAbsoluteFlowMP6.Name = "LbAbsoluteFlowMP6";
            this.LbAbsoluteFlowMP6.Size = new System.Drawing.Size(73, 13);
            this.LbAbsoluteFlowMP6.TabIndex = 133;
            this.LbAbsoluteFlowMP6.Text = "Absolute flow:";
            // 
            // TbAbsoluteflowMP6
            // 
            this.TbAbsoluteflowMP6.Location = new System.Drawing.Point(107, 296);
            this.TbAbsoluteflowMP6.Name = "TbAbsoluteflowMP6";
            this.TbAbsoluteflowMP6.ReadOnly = true;
            this.TbAbsoluteflowMP6.Size = new System.Drawing.Size(95, 20);
            this.TbAbsoluteflowMP6.TabIndex = 132;
            // 
            // LbMaxVmaxMP6
            // 
            this.LbMaxVmaxMP6.AutoSize = true;
            this.LbMaxVmaxMP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMaxVmaxMP6.Location = new System.Drawing.Point(9, 272);
            this.LbMaxVmaxMP6.Name = "LbMaxVmaxMP6";
            this.LbMaxVmaxMP6.Size = new System.Drawing.Size(58, 13);
            this.LbMaxVmaxMP6.TabIndex = 131;
            this.LbMaxVmaxMP6.Text = "Max/Vmax";
            // 
            // CbMP6SetpointMaxVmax
            // 
            this.CbMP6SetpointMaxVmax.FormattingEnabled = true;
            this.CbMP6SetpointMaxVmax.Items.AddRange(new object[] {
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
            this.CbMP6SetpointMaxVmax.Location = new System.Drawing.Point(107, 269);
            this.CbMP6SetpointMaxVmax.Name = "CbMP6SetpointMaxVmax";
            this.CbMP6SetpointMaxVmax.Size = new System.Drawing.Size(95, 21);
            this.CbMP6SetpointMaxVmax.TabIndex = 130;
            this.CbMP6SetpointMaxVmax.SelectedIndexChanged += new System.EventHandler(this.CbMP6SetpointmaxVmax_SelectedIndexChanged);
            this.CbMP6SetpointMaxVmax.Enter += new System.EventHandler(this.CbMP6SetpointmaxVmax_Enter);
            this.CbMP6SetpointMaxVmax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbMP6SetpointmaxVmax_KeyDown);
            this.CbMP6SetpointMaxVmax.Leave += new System.EventHandler(this.CbMP6SetpointmaxVmax_Leave);
            // 
            // LbMinVminMP6
            // 
            this.LbMinVminMP6.AutoSize = true;
            this.LbMinVminMP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMinVminMP6.Location = new System.Drawing.Point(9, 245);
            this.LbMinVminMP6.Name = "LbMinVminMP6";
            this.LbMinVminMP6.Size = new System.Drawing.Size(52, 13);
            this.LbMinVminMP6.TabIndex = 129;
            this.LbMinVminMP6.Text = "Min/Vmin";
            // 
            // CbMP6SetpointMinVmin
            // 
            this.CbMP6SetpointMinVmin.FormattingEnabled = true;
            this.CbMP6SetpointMinVmin.Items.AddRange(new object[] {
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
            this.CbMP6SetpointMinVmin.Location = new System.Drawing.Point(107, 242);
            this.CbMP6SetpointMinVmin.Name = "CbMP6SetpointMinVmin";
            this.CbMP6SetpointMinVmin.Size = new System.Drawing.Size(95, 21);
            this.CbMP6SetpointMinVmin.TabIndex = 128;
            this.CbMP6SetpointMinVmin.SelectedIndexChanged += new System.EventHandler(this.CbMP6SetpointMinVmin_SelectedIndexChanged);
            this.CbMP6SetpointMinVmin.Enter += new System.EventHandler(this.CbMP6SetpointMinVmin_Enter);
            this.CbMP6SetpointMinVmin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbMP6SetpointMinVmin_KeyDown);
            this.CbMP6SetpointMinVmin.Leave += new System.EventHandler(this.CbMP6SetpointMinVmin_Leave);
            // 
            // TbMP6Setpoint
            // 
            this.TbMP6Setpoint.FormattingEnabled = true;
            this.TbMP6Setpoint.Items.AddRange(new object[] {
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
            this.TbMP6Setpoint.Location = new System.Drawing.Point(107, 56);
            this.TbMP6Setpoint.Name = "TbMP6Setpoint";
            this.TbMP6Setpoint.Size = new System.Drawing.Size(95, 21);
            this.TbMP6Setpoint.TabIndex = 127;
            this.TbMP6Setpoint.SelectedIndexChanged += new System.EventHandler(this.TbMP6Setpoint_SelectedIndexChanged);
            this.TbMP6Setpoint.Enter += new System.EventHandler(this.TbMP6Setpoint_Enter);
            this.TbMP6Setpoint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMP6Setpoint_KeyDown);
            this.TbMP6Setpoint.Leave += new System.EventHandler(this.TbMP6Setpoint_Leave);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.LbMP6ErrorBit8);
            this.groupBox10.Controls.Add(this.LbMP6ErrorValue);
            this.groupBox10.Controls.Add(this.label21);
            this.groupBox10.Controls.Add(this.LbMP6ErrorBit6);
            this.groupBox10.Controls.Add(this.LbMP6ErrorBit7);
            this.groupBox10.Controls.Add(this.LbMP6ErrorBit9);
            this.groupBox10.Controls.Add(this.LbMP6ErrorBit11);
            this.groupBox10.Controls.Add(this.LbMP6ErrorBit12);
            this.groupBox10.Controls.Add(this.LbMP6ErrorBit13);
            this.groupBox10.Location = new System.Drawing.Point(220, 135);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(215, 207);
            this.groupBox10.TabIndex = 126;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Info";
            // 
            // LbMP6ErrorBit8
            // 
            this.LbMP6ErrorBit8.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP6ErrorBit8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP6ErrorBit8.Image = ((System.Drawing.Image)(resources.GetObject("LbMP6ErrorBit8.Image")));
            this.LbMP6ErrorBit8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP6ErrorBit8.Location = new System.Drawing.Point(3, 124);
            this.LbMP6ErrorBit8.Name = "LbMP6ErrorBit8";
            this.LbMP6ErrorBit8.Size = new System.Drawing.Size(209, 18);
            this.LbMP6ErrorBit8.TabIndex = 131;
            this.LbMP6ErrorBit8.Text = "          No response";
            this.LbMP6ErrorBit8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP6ErrorValue
            // 
            this.LbMP6ErrorValue.AutoSize = true;
            this.LbMP6ErrorValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP6ErrorValue.Location = new System.Drawing.Point(85, 187);
            this.LbMP6ErrorValue.Name = "LbMP6ErrorValue";
            this.LbMP6ErrorValue.Size = new System.Drawing.Size(112, 13);
            this.LbMP6ErrorValue.TabIndex = 130;
            this.LbMP6ErrorValue.Text = "0000 0000 0000 0000";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 187);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(73, 13);
            this.label21.TabIndex = 129;
            this.label21.Text = "Error value:";
            // 
            // LbMP6ErrorBit6
            // 
            this.LbMP6ErrorBit6.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP6ErrorBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP6ErrorBit6.Image = ((System.Drawing.Image)(resources.GetObject("LbMP6ErrorBit6.Image")));
            this.LbMP6ErrorBit6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP6ErrorBit6.Location = new System.Drawing.Point(3, 106);
            this.LbMP6ErrorBit6.Name = "LbMP6ErrorBit6";
            this.LbMP6ErrorBit6.Size = new System.Drawing.Size(209, 18);
            this.LbMP6ErrorBit6.TabIndex = 128;
            this.LbMP6ErrorBit6.Text = "          Duct temperature too high";
            this.LbMP6ErrorBit6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP6ErrorBit7
            // 
            this.LbMP6ErrorBit7.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP6ErrorBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP6ErrorBit7.Image = ((System.Drawing.Image)(resources.GetObject("LbMP6ErrorBit7.Image")));
            this.LbMP6ErrorBit7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP6ErrorBit7.Location = new System.Drawing.Point(3, 88);
            this.LbMP6ErrorBit7.Name = "LbMP6ErrorBit7";
            this.LbMP6ErrorBit7.Size = new System.Drawing.Size(209, 18);
            this.LbMP6ErrorBit7.TabIndex = 127;
            this.LbMP6ErrorBit7.Text = "          Smoke detector alarm NC";
            this.LbMP6ErrorBit7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP6ErrorBit9
            // 
            this.LbMP6ErrorBit9.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP6ErrorBit9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP6ErrorBit9.Image = ((System.Drawing.Image)(resources.GetObject("LbMP6ErrorBit9.Image")));
            this.LbMP6ErrorBit9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP6ErrorBit9.Location = new System.Drawing.Point(3, 70);
            this.LbMP6ErrorBit9.Name = "LbMP6ErrorBit9";
            this.LbMP6ErrorBit9.Size = new System.Drawing.Size(209, 18);
            this.LbMP6ErrorBit9.TabIndex = 126;
            this.LbMP6ErrorBit9.Text = "          No response";
            this.LbMP6ErrorBit9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP6ErrorBit11
            // 
            this.LbMP6ErrorBit11.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP6ErrorBit11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP6ErrorBit11.Image = ((System.Drawing.Image)(resources.GetObject("LbMP6ErrorBit11.Image")));
            this.LbMP6ErrorBit11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP6ErrorBit11.Location = new System.Drawing.Point(3, 52);
            this.LbMP6ErrorBit11.Name = "LbMP6ErrorBit11";
            this.LbMP6ErrorBit11.Size = new System.Drawing.Size(209, 18);
            this.LbMP6ErrorBit11.TabIndex = 125;
            this.LbMP6ErrorBit11.Text = "          Device does not accept value";
            this.LbMP6ErrorBit11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP6ErrorBit12
            // 
            this.LbMP6ErrorBit12.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP6ErrorBit12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP6ErrorBit12.Image = ((System.Drawing.Image)(resources.GetObject("LbMP6ErrorBit12.Image")));
            this.LbMP6ErrorBit12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP6ErrorBit12.Location = new System.Drawing.Point(3, 34);
            this.LbMP6ErrorBit12.Name = "LbMP6ErrorBit12";
            this.LbMP6ErrorBit12.Size = new System.Drawing.Size(209, 18);
            this.LbMP6ErrorBit12.TabIndex = 124;
            this.LbMP6ErrorBit12.Text = "          Device does not accept command";
            this.LbMP6ErrorBit12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP6ErrorBit13
            // 
            this.LbMP6ErrorBit13.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP6ErrorBit13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP6ErrorBit13.Image = ((System.Drawing.Image)(resources.GetObject("LbMP6ErrorBit13.Image")));
            this.LbMP6ErrorBit13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP6ErrorBit13.Location = new System.Drawing.Point(3, 16);
            this.LbMP6ErrorBit13.Name = "LbMP6ErrorBit13";
            this.LbMP6ErrorBit13.Size = new System.Drawing.Size(209, 18);
            this.LbMP6ErrorBit13.TabIndex = 122;
            this.LbMP6ErrorBit13.Text = "          Damper not closed within 15s";
            this.LbMP6ErrorBit13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbActuatorTypeMP6
            // 
            this.LbActuatorTypeMP6.AutoSize = true;
            this.LbActuatorTypeMP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbActuatorTypeMP6.Location = new System.Drawing.Point(9, 35);
            this.LbActuatorTypeMP6.Name = "LbActuatorTypeMP6";
            this.LbActuatorTypeMP6.Size = new System.Drawing.Size(73, 13);
            this.LbActuatorTypeMP6.TabIndex = 125;
            this.LbActuatorTypeMP6.Text = "Actuator type:";
            // 
            // CbMP6ActuatorType
            // 
            this.CbMP6ActuatorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbMP6ActuatorType.Enabled = false;
            this.CbMP6ActuatorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbMP6ActuatorType.FormattingEnabled = true;
            this.CbMP6ActuatorType.Items.AddRange(new object[] {
            "0 - NC/Unsupported",
            "1 - Direct-coupled/Spring",
            "2 - Linear valve",
            "3 - Rotary valve",
            "4 - Fire / smoke damper",
            "5 - VAV controller / EPIV",
            "6 - MPL actuator "});
            this.CbMP6ActuatorType.Location = new System.Drawing.Point(107, 31);
            this.CbMP6ActuatorType.Name = "CbMP6ActuatorType";
            this.CbMP6ActuatorType.Size = new System.Drawing.Size(95, 21);
            this.CbMP6ActuatorType.TabIndex = 124;
            this.CbMP6ActuatorType.SelectedIndexChanged += new System.EventHandler(this.CbMP6ActuatorType_SelectedIndexChanged);
            // 
            // LbActualValueMP6
            // 
            this.LbActualValueMP6.AutoSize = true;
            this.LbActualValueMP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbActualValueMP6.Location = new System.Drawing.Point(9, 219);
            this.LbActualValueMP6.Name = "LbActualValueMP6";
            this.LbActualValueMP6.Size = new System.Drawing.Size(69, 13);
            this.LbActualValueMP6.TabIndex = 123;
            this.LbActualValueMP6.Text = "Actual value:";
            // 
            // TbMP6OActualValue
            // 
            this.TbMP6OActualValue.Location = new System.Drawing.Point(107, 216);
            this.TbMP6OActualValue.Name = "TbMP6OActualValue";
            this.TbMP6OActualValue.ReadOnly = true;
            this.TbMP6OActualValue.Size = new System.Drawing.Size(95, 20);
            this.TbMP6OActualValue.TabIndex = 122;
            // 
            // LbSensorTypeMP6
            // 
            this.LbSensorTypeMP6.AutoSize = true;
            this.LbSensorTypeMP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbSensorTypeMP6.Location = new System.Drawing.Point(9, 193);
            this.LbSensorTypeMP6.Name = "LbSensorTypeMP6";
            this.LbSensorTypeMP6.Size = new System.Drawing.Size(66, 13);
            this.LbSensorTypeMP6.TabIndex = 121;
            this.LbSensorTypeMP6.Text = "Sensor type:";
            // 
            // CbMP6SensorType
            // 
            this.CbMP6SensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbMP6SensorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbMP6SensorType.FormattingEnabled = true;
            this.CbMP6SensorType.Items.AddRange(new object[] {
            "0 - None",
            "1 - Active sensor",
            "2 - 1k Passive sensor",
            "3 - 1-20k Passive sensor ",
            "4 - Switching contact"});
            this.CbMP6SensorType.Location = new System.Drawing.Point(107, 189);
            this.CbMP6SensorType.Name = "CbMP6SensorType";
            this.CbMP6SensorType.Size = new System.Drawing.Size(95, 21);
            this.CbMP6SensorType.TabIndex = 120;
            this.CbMP6SensorType.SelectedIndexChanged += new System.EventHandler(this.CbMP6SensorType_SelectedIndexChanged);
            // 
            // LbServiceCommandMP6
            // 
            this.LbServiceCommandMP6.AutoSize = true;
            this.LbServiceCommandMP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbServiceCommandMP6.Location = new System.Drawing.Point(9, 166);
            this.LbServiceCommandMP6.Name = "LbServiceCommandMP6";
            this.LbServiceCommandMP6.Size = new System.Drawing.Size(95, 13);
            this.LbServiceCommandMP6.TabIndex = 119;
            this.LbServiceCommandMP6.Text = "Service command:";
            // 
            // CbMP6ServiceCommand
            // 
            this.CbMP6ServiceCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbMP6ServiceCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbMP6ServiceCommand.FormattingEnabled = true;
            this.CbMP6ServiceCommand.Items.AddRange(new object[] {
            "0 - None",
            "1 - Adaption",
            "2 - Test run",
            "3 - Synchronisation",
            "4 - Reset errors"});
            this.CbMP6ServiceCommand.Location = new System.Drawing.Point(107, 162);
            this.CbMP6ServiceCommand.Name = "CbMP6ServiceCommand";
            this.CbMP6ServiceCommand.Size = new System.Drawing.Size(95, 21);
            this.CbMP6ServiceCommand.TabIndex = 118;
            this.CbMP6ServiceCommand.SelectedIndexChanged += new System.EventHandler(this.CbMP6ServiceCommand_SelectedIndexChanged);
            // 
            // LbOverrideControlMP6
            // 
            this.LbOverrideControlMP6.AutoSize = true;
            this.LbOverrideControlMP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOverrideControlMP6.Location = new System.Drawing.Point(9, 139);
            this.LbOverrideControlMP6.Name = "LbOverrideControlMP6";
            this.LbOverrideControlMP6.Size = new System.Drawing.Size(85, 13);
            this.LbOverrideControlMP6.TabIndex = 117;
            this.LbOverrideControlMP6.Text = "Override control:";
            // 
            // CbMP6OverrideControl
            // 
            this.CbMP6OverrideControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbMP6OverrideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbMP6OverrideControl.FormattingEnabled = true;
            this.CbMP6OverrideControl.Items.AddRange(new object[] {
            "0 - None",
            "1 - Open",
            "2 - Closed",
            "3 - Min",
            "4 - Mid",
            "5 - Max",
            "6 - Fast closed"});
            this.CbMP6OverrideControl.Location = new System.Drawing.Point(107, 135);
            this.CbMP6OverrideControl.Name = "CbMP6OverrideControl";
            this.CbMP6OverrideControl.Size = new System.Drawing.Size(95, 21);
            this.CbMP6OverrideControl.TabIndex = 116;
            this.CbMP6OverrideControl.SelectedIndexChanged += new System.EventHandler(this.CbMP6OverrideControl_SelectedIndexChanged);
            // 
            // LbRelativeFlowMP6
            // 
            this.LbRelativeFlowMP6.AutoSize = true;
            this.LbRelativeFlowMP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelativeFlowMP6.Location = new System.Drawing.Point(9, 112);
            this.LbRelativeFlowMP6.Name = "LbRelativeFlowMP6";
            this.LbRelativeFlowMP6.Size = new System.Drawing.Size(71, 13);
            this.LbRelativeFlowMP6.TabIndex = 114;
            this.LbRelativeFlowMP6.Text = "Relative flow:";
            // 
            // TbMP6RelativeFlow
            // 
            this.TbMP6RelativeFlow.Location = new System.Drawing.Point(107, 109);
            this.TbMP6RelativeFlow.Name = "TbMP6RelativeFlow";
            this.TbMP6RelativeFlow.ReadOnly = true;
            this.TbMP6RelativeFlow.Size = new System.Drawing.Size(95, 20);
            this.TbMP6RelativeFlow.TabIndex = 113;
            // 
            // LbActualPositionMP6
            // 
            this.LbActualPositionMP6.AutoSize = true;
            this.LbActualPositionMP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbActualPositionMP6.Location = new System.Drawing.Point(9, 86);
            this.LbActualPositionMP6.Name = "LbActualPositionMP6";
            this.LbActualPositionMP6.Size = new System.Drawing.Size(79, 13);
            this.LbActualPositionMP6.TabIndex = 111;
            this.LbActualPositionMP6.Text = "Actual position:";
            // 
            // TbMP6ActualPosition
            // 
            this.TbMP6ActualPosition.Location = new System.Drawing.Point(107, 83);
            this.TbMP6ActualPosition.Name = "TbMP6ActualPosition";
            this.TbMP6ActualPosition.ReadOnly = true;
            this.TbMP6ActualPosition.Size = new System.Drawing.Size(95, 20);
            this.TbMP6ActualPosition.TabIndex = 110;
            // 
            // LbSetPointPercentMP6
            // 
            this.LbSetPointPercentMP6.AutoSize = true;
            this.LbSetPointPercentMP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbSetPointPercentMP6.Location = new System.Drawing.Point(205, 60);
            this.LbSetPointPercentMP6.Name = "LbSetPointPercentMP6";
            this.LbSetPointPercentMP6.Size = new System.Drawing.Size(15, 13);
            this.LbSetPointPercentMP6.TabIndex = 109;
            this.LbSetPointPercentMP6.Text = "%";
            // 
            // LbSetPointMP6
            // 
            this.LbSetPointMP6.AutoSize = true;
            this.LbSetPointMP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbSetPointMP6.Location = new System.Drawing.Point(9, 60);
            this.LbSetPointMP6.Name = "LbSetPointMP6";
            this.LbSetPointMP6.Size = new System.Drawing.Size(49, 13);
            this.LbSetPointMP6.TabIndex = 108;
            this.LbSetPointMP6.Text = "Setpoint:";
            // 
            // ChBMP6ActivedeviceMP6
            // 
            this.ChBMP6ActivedeviceMP6.AutoSize = true;
            this.ChBMP6ActivedeviceMP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChBMP6ActivedeviceMP6.Location = new System.Drawing.Point(15, 14);
            this.ChBMP6ActivedeviceMP6.Name = "ChBMP6ActivedeviceMP6";
            this.ChBMP6ActivedeviceMP6.Size = new System.Drawing.Size(80, 17);
            this.ChBMP6ActivedeviceMP6.TabIndex = 106;
            this.ChBMP6ActivedeviceMP6.Text = "MP6 active";
            this.ChBMP6ActivedeviceMP6.UseVisualStyleBackColor = true;
            this.ChBMP6ActivedeviceMP6.CheckedChanged += new System.EventHandler(this.ChBMP6ActivedeviceMP6_CheckedChanged);
            // 
            // TpMP5
            // 
            this.TpMP5.Controls.Add(this.LbTimeMonitorMP5);
            this.TpMP5.Controls.Add(this.TbTimeMonitoringMP5);
            this.TpMP5.Controls.Add(this.LbNominalFlowMP5);
            this.TpMP5.Controls.Add(this.TbNominalflowMP5);
            this.TpMP5.Controls.Add(this.LbAbsoluteFlowMP5);
            this.TpMP5.Controls.Add(this.TbAbsoluteflowMP5);
            this.TpMP5.Controls.Add(this.LbMaxVmaxMP5);
            this.TpMP5.Controls.Add(this.CbMP5SetpointMaxVmax);
            this.TpMP5.Controls.Add(this.LbMinVminMP5);
            this.TpMP5.Controls.Add(this.CbMP5SetpointMinVmin);
            this.TpMP5.Controls.Add(this.TbMP5Setpoint);
            this.TpMP5.Controls.Add(this.groupBox9);
            this.TpMP5.Controls.Add(this.LbActuatorTypeMP5);
            this.TpMP5.Controls.Add(this.CbMP5ActuatorType);
            this.TpMP5.Controls.Add(this.LbActualValueMP5);
            this.TpMP5.Controls.Add(this.TbMP5OActualValue);
            this.TpMP5.Controls.Add(this.LbSensorTypeMP5);
            this.TpMP5.Controls.Add(this.CbMP5SensorType);
            this.TpMP5.Controls.Add(this.LbServiceCommandMP5);
            this.TpMP5.Controls.Add(this.CbMP5ServiceCommand);
            this.TpMP5.Controls.Add(this.LbOverrideControlMP5);
            this.TpMP5.Controls.Add(this.CbMP5OverrideControl);
            this.TpMP5.Controls.Add(this.LbRelativeFlowMP5);
            this.TpMP5.Controls.Add(this.TbMP5RelativeFlow);
            this.TpMP5.Controls.Add(this.LbActualPositionMP5);
            this.TpMP5.Controls.Add(this.TbMP5ActualPosition);
            this.TpMP5.Controls.Add(this.LbSetPointPercentMP5);
            this.TpMP5.Controls.Add(this.LbSetPointMP5);
            this.TpMP5.Controls.Add(this.ChBMP5ActivedeviceMP5);
            this.TpMP5.Location = new System.Drawing.Point(4, 22);
            this.TpMP5.Name = "TpMP5";
            this.TpMP5.Size = new System.Drawing.Size(443, 348);
            this.TpMP5.TabIndex = 6;
            this.TpMP5.Text = "MP5";
            this.TpMP5.UseVisualStyleBackColor = true;
            // 
            // LbTimeMonitorMP5
            // 
            this.LbTimeMonitorMP5.AutoSize = true;
            this.LbTimeMonitorMP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbTimeMonitorMP5.Location = new System.Drawing.Point(226, 35);
            this.LbTimeMonitorMP5.Name = "LbTimeMonitorMP5";
            this.LbTimeMonitorMP5.Size = new System.Drawing.Size(84, 13);
            this.LbTimeMonitorMP5.TabIndex = 116;
            this.LbTimeMonitorMP5.Text = "Time monitoring:";
            // 
            // TbTimeMonitoringMP5
            // 
            this.TbTimeMonitoringMP5.Location = new System.Drawing.Point(321, 32);
            this.TbTimeMonitoringMP5.Name = "TbTimeMonitoringMP5";
            this.TbTimeMonitoringMP5.ReadOnly = true;
            this.TbTimeMonitoringMP5.Size = new System.Drawing.Size(95, 20);
            this.TbTimeMonitoringMP5.TabIndex = 115;
            // 
            // LbNominalFlowMP5
            // 
            this.LbNominalFlowMP5.AutoSize = true;
            this.LbNominalFlowMP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbNominalFlowMP5.Location = new System.Drawing.Point(9, 325);
            this.LbNominalFlowMP5.Name = "LbNominalFlowMP5";
            this.LbNominalFlowMP5.Size = new System.Drawing.Size(70, 13);
            this.LbNominalFlowMP5.TabIndex = 114;
            this.LbNominalFlowMP5.Text = "Nominal flow:";
            // 
            // TbNominalflowMP5
            // 
            this.TbNominalflowMP5.Location = new System.Drawing.Point(107, 322);
            this.TbNominalflowMP5.Name = "TbNominalflowMP5";
            this.TbNominalflowMP5.ReadOnly = true;
        }
	}
}
