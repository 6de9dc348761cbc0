/*
 * Continues the form's control setup: finishes the MP1–MP8 activation checkboxes, then builds the
 * MP3 and MP2 tabs with setpoint, type, override and service-command combo boxes, read-only
 * readings and error labels, and hooks up their event handlers.
 */
using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
namespace Caldelio
{
    public partial class Form_id_0092_fw_0120 : Form
    {
        /// <summary>
        /// The error labels' icons are loaded by name from the form's resources through the
        /// resource manager created first.
        /// </summary>
        private void InitializeComponentPart4()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Form_id_0092_fw_0120));
            this.ChBSettingsActivedeviceMP8.Name = "ChBSettingsActivedeviceMP8";
            this.ChBSettingsActivedeviceMP8.Size = new Size(48, 17);
            this.ChBSettingsActivedeviceMP8.TabIndex = 7;
            this.ChBSettingsActivedeviceMP8.Text = "MP8";
            this.ChBSettingsActivedeviceMP8.UseVisualStyleBackColor = true;
            this.ChBSettingsActivedeviceMP8.CheckedChanged += new System.EventHandler(this.ChBSettingsActivedeviceMP8_CheckedChanged);
            this.ChBSettingsActivedeviceMP6.AutoSize = true;
            this.ChBSettingsActivedeviceMP6.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.ChBSettingsActivedeviceMP6.Location = new Point(6, 105);
            this.ChBSettingsActivedeviceMP6.Name = "ChBSettingsActivedeviceMP6";
            this.ChBSettingsActivedeviceMP6.Size = new Size(48, 17);
            this.ChBSettingsActivedeviceMP6.TabIndex = 6;
            this.ChBSettingsActivedeviceMP6.Text = "MP6";
            this.ChBSettingsActivedeviceMP6.UseVisualStyleBackColor = true;
            this.ChBSettingsActivedeviceMP6.CheckedChanged += new System.EventHandler(this.ChBSettingsActivedeviceMP6_CheckedChanged);
            this.ChBSettingsActivedeviceMP7.AutoSize = true;
            this.ChBSettingsActivedeviceMP7.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.ChBSettingsActivedeviceMP7.Location = new Point(6, 122);
            this.ChBSettingsActivedeviceMP7.Name = "ChBSettingsActivedeviceMP7";
            this.ChBSettingsActivedeviceMP7.Size = new Size(48, 17);
            this.ChBSettingsActivedeviceMP7.TabIndex = 5;
            this.ChBSettingsActivedeviceMP7.Text = "MP7";
            this.ChBSettingsActivedeviceMP7.UseVisualStyleBackColor = true;
            this.ChBSettingsActivedeviceMP7.CheckedChanged += new System.EventHandler(this.ChBSettingsActivedeviceMP7_CheckedChanged);
            this.ChBSettingsActivedeviceMP5.AutoSize = true;
            this.ChBSettingsActivedeviceMP5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.ChBSettingsActivedeviceMP5.Location = new Point(6, 88);
            this.ChBSettingsActivedeviceMP5.Name = "ChBSettingsActivedeviceMP5";
            this.ChBSettingsActivedeviceMP5.Size = new Size(48, 17);
            this.ChBSettingsActivedeviceMP5.TabIndex = 4;
            this.ChBSettingsActivedeviceMP5.Text = "MP5";
            this.ChBSettingsActivedeviceMP5.UseVisualStyleBackColor = true;
            this.ChBSettingsActivedeviceMP5.CheckedChanged += new System.EventHandler(this.ChBSettingsActivedeviceMP5_CheckedChanged);
            this.ChBSettingsActivedeviceMP4.AutoSize = true;
            this.ChBSettingsActivedeviceMP4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.ChBSettingsActivedeviceMP4.Location = new Point(6, 71);
            this.ChBSettingsActivedeviceMP4.Name = "ChBSettingsActivedeviceMP4";
            this.ChBSettingsActivedeviceMP4.Size = new Size(48, 17);
            this.ChBSettingsActivedeviceMP4.TabIndex = 3;
            this.ChBSettingsActivedeviceMP4.Text = "MP4";
            this.ChBSettingsActivedeviceMP4.UseVisualStyleBackColor = true;
            this.ChBSettingsActivedeviceMP4.CheckedChanged += new System.EventHandler(this.ChBSettingsActivedeviceMP4_CheckedChanged);
            this.ChBSettingsActivedeviceMP2.AutoSize = true;
            this.ChBSettingsActivedeviceMP2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.ChBSettingsActivedeviceMP2.Location = new Point(6, 37);
            this.ChBSettingsActivedeviceMP2.Name = "ChBSettingsActivedeviceMP2";
            this.ChBSettingsActivedeviceMP2.Size = new Size(48, 17);
            this.ChBSettingsActivedeviceMP2.TabIndex = 2;
            this.ChBSettingsActivedeviceMP2.Text = "MP2";
            this.ChBSettingsActivedeviceMP2.UseVisualStyleBackColor = true;
            this.ChBSettingsActivedeviceMP2.CheckedChanged += new System.EventHandler(this.ChBSettingsActivedeviceMP2_CheckedChanged);
            this.ChBSettingsActivedeviceMP3.AutoSize = true;
            this.ChBSettingsActivedeviceMP3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.ChBSettingsActivedeviceMP3.Location = new Point(6, 54);
            this.ChBSettingsActivedeviceMP3.Name = "ChBSettingsActivedeviceMP3";
            this.ChBSettingsActivedeviceMP3.Size = new Size(48, 17);
            this.ChBSettingsActivedeviceMP3.TabIndex = 1;
            this.ChBSettingsActivedeviceMP3.Text = "MP3";
            this.ChBSettingsActivedeviceMP3.UseVisualStyleBackColor = true;
            this.ChBSettingsActivedeviceMP3.CheckedChanged += new System.EventHandler(this.ChBSettingsActivedeviceMP3_CheckedChanged);
            this.ChBSettingsActivedeviceMP1.AutoSize = true;
            this.ChBSettingsActivedeviceMP1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.ChBSettingsActivedeviceMP1.Location = new Point(6, 20);
            this.ChBSettingsActivedeviceMP1.Name = "ChBSettingsActivedeviceMP1";
            this.ChBSettingsActivedeviceMP1.Size = new Size(48, 17);
            this.ChBSettingsActivedeviceMP1.TabIndex = 0;
            this.ChBSettingsActivedeviceMP1.Text = "MP1";
            this.ChBSettingsActivedeviceMP1.UseVisualStyleBackColor = true;
            this.ChBSettingsActivedeviceMP1.CheckedChanged += new System.EventHandler(this.ChBSettingsActivedeviceMP1_CheckedChanged);
            this.TpMP3.Controls.Add(this.LbTimeMonitorMP3);
            this.TpMP3.Controls.Add(this.TbTimeMonitoringMP3);
            this.TpMP3.Controls.Add(this.LbNominalFlowMP3);
            this.TpMP3.Controls.Add(this.TbNominalflowMP3);
            this.TpMP3.Controls.Add(this.LbAbsoluteFlowMP3);
            this.TpMP3.Controls.Add(this.TbAbsoluteflowMP3);
            this.TpMP3.Controls.Add(this.LbMaxVmaxMP3);
            this.TpMP3.Controls.Add(this.CbMP3SetpointMaxVmax);
            this.TpMP3.Controls.Add(this.LbMinVminMP3);
            this.TpMP3.Controls.Add(this.CbMP3SetpointMinVmin);
            this.TpMP3.Controls.Add(this.TbMP3Setpoint);
            this.TpMP3.Controls.Add(this.groupBox7);
            this.TpMP3.Controls.Add(this.LbActuatorTypeMP3);
            this.TpMP3.Controls.Add(this.CbMP3ActuatorType);
            this.TpMP3.Controls.Add(this.LbActualValueMP3);
            this.TpMP3.Controls.Add(this.TbMP3OActualValue);
            this.TpMP3.Controls.Add(this.LbSensorTypeMP3);
            this.TpMP3.Controls.Add(this.CbMP3SensorType);
            this.TpMP3.Controls.Add(this.LbServiceCommandMP3);
            this.TpMP3.Controls.Add(this.CbMP3ServiceCommand);
            this.TpMP3.Controls.Add(this.LbOverrideControlMP3);
            this.TpMP3.Controls.Add(this.CbMP3OverrideControl);
            this.TpMP3.Controls.Add(this.LbRelativeFlowMP3);
            this.TpMP3.Controls.Add(this.TbMP3RelativeFlow);
            this.TpMP3.Controls.Add(this.LbActualPositionMP3);
            this.TpMP3.Controls.Add(this.TbMP3ActualPosition);
            this.TpMP3.Controls.Add(this.LbSetPointPercentMP3);
            this.TpMP3.Controls.Add(this.LbSetPointMP3);
            this.TpMP3.Controls.Add(this.ChBMP3ActivedeviceMP3);
            this.TpMP3.Location = new Point(4, 22);
            this.TpMP3.Name = "TpMP3";
            this.TpMP3.Padding = new System.Windows.Forms.Padding(3);
            this.TpMP3.Size = new Size(443, 348);
            this.TpMP3.TabIndex = 1;
            this.TpMP3.Text = "MP3";
            this.TpMP3.UseVisualStyleBackColor = true;
            this.LbTimeMonitorMP3.AutoSize = true;
            this.LbTimeMonitorMP3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbTimeMonitorMP3.Location = new Point(226, 35);
            this.LbTimeMonitorMP3.Name = "LbTimeMonitorMP3";
            this.LbTimeMonitorMP3.Size = new Size(84, 13);
            this.LbTimeMonitorMP3.TabIndex = 74;
            this.LbTimeMonitorMP3.Text = "Time monitoring:";
            this.TbTimeMonitoringMP3.Location = new Point(324, 32);
            this.TbTimeMonitoringMP3.Name = "TbTimeMonitoringMP3";
            this.TbTimeMonitoringMP3.ReadOnly = true;
            this.TbTimeMonitoringMP3.Size = new Size(95, 20);
            this.TbTimeMonitoringMP3.TabIndex = 73;
            this.LbNominalFlowMP3.AutoSize = true;
            this.LbNominalFlowMP3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbNominalFlowMP3.Location = new Point(9, 325);
            this.LbNominalFlowMP3.Name = "LbNominalFlowMP3";
            this.LbNominalFlowMP3.Size = new Size(70, 13);
            this.LbNominalFlowMP3.TabIndex = 72;
            this.LbNominalFlowMP3.Text = "Nominal flow:";
            this.TbNominalflowMP3.Location = new Point(107, 322);
            this.TbNominalflowMP3.Name = "TbNominalflowMP3";
            this.TbNominalflowMP3.ReadOnly = true;
            this.TbNominalflowMP3.Size = new Size(95, 20);
            this.TbNominalflowMP3.TabIndex = 71;
            this.LbAbsoluteFlowMP3.AutoSize = true;
            this.LbAbsoluteFlowMP3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbAbsoluteFlowMP3.Location = new Point(9, 299);
            this.LbAbsoluteFlowMP3.Name = "LbAbsoluteFlowMP3";
            this.LbAbsoluteFlowMP3.Size = new Size(73, 13);
            this.LbAbsoluteFlowMP3.TabIndex = 70;
            this.LbAbsoluteFlowMP3.Text = "Absolute flow:";
            this.TbAbsoluteflowMP3.Location = new Point(107, 296);
            this.TbAbsoluteflowMP3.Name = "TbAbsoluteflowMP3";
            this.TbAbsoluteflowMP3.ReadOnly = true;
            this.TbAbsoluteflowMP3.Size = new Size(95, 20);
            this.TbAbsoluteflowMP3.TabIndex = 69;
            this.LbMaxVmaxMP3.AutoSize = true;
            this.LbMaxVmaxMP3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMaxVmaxMP3.Location = new Point(9, 272);
            this.LbMaxVmaxMP3.Name = "LbMaxVmaxMP3";
            this.LbMaxVmaxMP3.Size = new Size(58, 13);
            this.LbMaxVmaxMP3.TabIndex = 68;
            this.LbMaxVmaxMP3.Text = "Max/Vmax";
            this.CbMP3SetpointMaxVmax.FormattingEnabled = true;
            this.CbMP3SetpointMaxVmax.Items.AddRange(new object[]
            {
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
                "100"
            });
            this.CbMP3SetpointMaxVmax.Location = new Point(107, 269);
            this.CbMP3SetpointMaxVmax.Name = "CbMP3SetpointMaxVmax";
            this.CbMP3SetpointMaxVmax.Size = new Size(95, 21);
            this.CbMP3SetpointMaxVmax.TabIndex = 67;
            this.CbMP3SetpointMaxVmax.SelectedValueChanged += new System.EventHandler(this.CbMP3SetpointmaxVmax_SelectedIndexChanged);
            this.CbMP3SetpointMaxVmax.Enter += new System.EventHandler(this.CbMP3SetpointmaxVmax_Enter);
            this.CbMP3SetpointMaxVmax.KeyDown += new KeyEventHandler(this.CbMP3SetpointmaxVmax_KeyDown);
            this.CbMP3SetpointMaxVmax.Leave += new System.EventHandler(this.CbMP3SetpointmaxVmax_Leave);
            this.LbMinVminMP3.AutoSize = true;
            this.LbMinVminMP3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMinVminMP3.Location = new Point(9, 245);
            this.LbMinVminMP3.Name = "LbMinVminMP3";
            this.LbMinVminMP3.Size = new Size(52, 13);
            this.LbMinVminMP3.TabIndex = 66;
            this.LbMinVminMP3.Text = "Min/Vmin";
            this.CbMP3SetpointMinVmin.FormattingEnabled = true;
            this.CbMP3SetpointMinVmin.Items.AddRange(new object[]
            {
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
                "100"
            });
            this.CbMP3SetpointMinVmin.Location = new Point(107, 242);
            this.CbMP3SetpointMinVmin.Name = "CbMP3SetpointMinVmin";
            this.CbMP3SetpointMinVmin.Size = new Size(95, 21);
            this.CbMP3SetpointMinVmin.TabIndex = 65;
            this.CbMP3SetpointMinVmin.SelectedIndexChanged += new System.EventHandler(this.CbMP3SetpointMinVmin_SelectedIndexChanged);
            this.CbMP3SetpointMinVmin.Enter += new System.EventHandler(this.CbMP3SetpointMinVmin_Enter);
            this.CbMP3SetpointMinVmin.KeyDown += new KeyEventHandler(this.CbMP3SetpointMinVmin_KeyDown);
            this.CbMP3SetpointMinVmin.Leave += new System.EventHandler(this.CbMP3SetpointMinVmin_Leave);
            this.TbMP3Setpoint.FormattingEnabled = true;
            this.TbMP3Setpoint.Items.AddRange(new object[]
            {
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
                "100"
            });
            this.TbMP3Setpoint.Location = new Point(107, 56);
            this.TbMP3Setpoint.Name = "TbMP3Setpoint";
            this.TbMP3Setpoint.Size = new Size(95, 21);
            this.TbMP3Setpoint.TabIndex = 64;
            this.TbMP3Setpoint.SelectedIndexChanged += new System.EventHandler(this.TbMP3Setpoint_SelectedIndexChanged);
            this.TbMP3Setpoint.Enter += new System.EventHandler(this.TbMP3Setpoint_Enter);
            this.TbMP3Setpoint.KeyDown += new KeyEventHandler(this.TbMP3Setpoint_KeyDown);
            this.TbMP3Setpoint.Leave += new System.EventHandler(this.TbMP3Setpoint_Leave);
            this.groupBox7.Controls.Add(this.LbMP3ErrorBit8);
            this.groupBox7.Controls.Add(this.LbMP3ErrorValue);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this.LbMP3ErrorBit6);
            this.groupBox7.Controls.Add(this.LbMP3ErrorBit7);
            this.groupBox7.Controls.Add(this.LbMP3ErrorBit9);
            this.groupBox7.Controls.Add(this.LbMP3ErrorBit11);
            this.groupBox7.Controls.Add(this.LbMP3ErrorBit12);
            this.groupBox7.Controls.Add(this.LbMP3ErrorBit13);
            this.groupBox7.Location = new Point(220, 135);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(215, 207);
            this.groupBox7.TabIndex = 63;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Info";
            this.LbMP3ErrorBit8.Dock = DockStyle.Top;
            this.LbMP3ErrorBit8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMP3ErrorBit8.Image = (Image)componentResourceManager.GetObject("LbMP3ErrorBit8.Image");
            this.LbMP3ErrorBit8.ImageAlign = ContentAlignment.MiddleLeft;
            this.LbMP3ErrorBit8.Location = new Point(3, 124);
            this.LbMP3ErrorBit8.Name = "LbMP3ErrorBit8";
            this.LbMP3ErrorBit8.Size = new Size(209, 18);
            this.LbMP3ErrorBit8.TabIndex = 131;
            this.LbMP3ErrorBit8.Text = "          No response";
            this.LbMP3ErrorBit8.TextAlign = ContentAlignment.MiddleLeft;
            this.LbMP3ErrorValue.AutoSize = true;
            this.LbMP3ErrorValue.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMP3ErrorValue.Location = new Point(85, 187);
            this.LbMP3ErrorValue.Name = "LbMP3ErrorValue";
            this.LbMP3ErrorValue.Size = new Size(112, 13);
            this.LbMP3ErrorValue.TabIndex = 130;
            this.LbMP3ErrorValue.Text = "0000 0000 0000 0000";
            this.label17.AutoSize = true;
            this.label17.Location = new Point(6, 187);
            this.label17.Name = "label17";
            this.label17.Size = new Size(73, 13);
            this.label17.TabIndex = 129;
            this.label17.Text = "Error value:";
            this.LbMP3ErrorBit6.Dock = DockStyle.Top;
            this.LbMP3ErrorBit6.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMP3ErrorBit6.Image = (Image)componentResourceManager.GetObject("LbMP3ErrorBit6.Image");
            this.LbMP3ErrorBit6.ImageAlign = ContentAlignment.MiddleLeft;
            this.LbMP3ErrorBit6.Location = new Point(3, 106);
            this.LbMP3ErrorBit6.Name = "LbMP3ErrorBit6";
            this.LbMP3ErrorBit6.Size = new Size(209, 18);
            this.LbMP3ErrorBit6.TabIndex = 128;
            this.LbMP3ErrorBit6.Text = "          Duct temperature too high";
            this.LbMP3ErrorBit6.TextAlign = ContentAlignment.MiddleLeft;
            this.LbMP3ErrorBit7.Dock = DockStyle.Top;
            this.LbMP3ErrorBit7.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMP3ErrorBit7.Image = (Image)componentResourceManager.GetObject("LbMP3ErrorBit7.Image");
            this.LbMP3ErrorBit7.ImageAlign = ContentAlignment.MiddleLeft;
            this.LbMP3ErrorBit7.Location = new Point(3, 88);
            this.LbMP3ErrorBit7.Name = "LbMP3ErrorBit7";
            this.LbMP3ErrorBit7.Size = new Size(209, 18);
            this.LbMP3ErrorBit7.TabIndex = 127;
            this.LbMP3ErrorBit7.Text = "          Smoke detector alarm NC";
            this.LbMP3ErrorBit7.TextAlign = ContentAlignment.MiddleLeft;
            this.LbMP3ErrorBit9.Dock = DockStyle.Top;
            this.LbMP3ErrorBit9.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMP3ErrorBit9.Image = (Image)componentResourceManager.GetObject("LbMP3ErrorBit9.Image");
            this.LbMP3ErrorBit9.ImageAlign = ContentAlignment.MiddleLeft;
            this.LbMP3ErrorBit9.Location = new Point(3, 70);
            this.LbMP3ErrorBit9.Name = "LbMP3ErrorBit9";
            this.LbMP3ErrorBit9.Size = new Size(209, 18);
            this.LbMP3ErrorBit9.TabIndex = 126;
            this.LbMP3ErrorBit9.Text = "          No response";
            this.LbMP3ErrorBit9.TextAlign = ContentAlignment.MiddleLeft;
            this.LbMP3ErrorBit11.Dock = DockStyle.Top;
            this.LbMP3ErrorBit11.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMP3ErrorBit11.Image = (Image)componentResourceManager.GetObject("LbMP3ErrorBit11.Image");
            this.LbMP3ErrorBit11.ImageAlign = ContentAlignment.MiddleLeft;
            this.LbMP3ErrorBit11.Location = new Point(3, 52);
            this.LbMP3ErrorBit11.Name = "LbMP3ErrorBit11";
            this.LbMP3ErrorBit11.Size = new Size(209, 18);
            this.LbMP3ErrorBit11.TabIndex = 125;
            this.LbMP3ErrorBit11.Text = "          Device does not accept value";
            this.LbMP3ErrorBit11.TextAlign = ContentAlignment.MiddleLeft;
            this.LbMP3ErrorBit12.Dock = DockStyle.Top;
            this.LbMP3ErrorBit12.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMP3ErrorBit12.Image = (Image)componentResourceManager.GetObject("LbMP3ErrorBit12.Image");
            this.LbMP3ErrorBit12.ImageAlign = ContentAlignment.MiddleLeft;
            this.LbMP3ErrorBit12.Location = new Point(3, 34);
            this.LbMP3ErrorBit12.Name = "LbMP3ErrorBit12";
            this.LbMP3ErrorBit12.Size = new Size(209, 18);
            this.LbMP3ErrorBit12.TabIndex = 124;
            this.LbMP3ErrorBit12.Text = "          Device does not accept command";
            this.LbMP3ErrorBit12.TextAlign = ContentAlignment.MiddleLeft;
            this.LbMP3ErrorBit13.Dock = DockStyle.Top;
            this.LbMP3ErrorBit13.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMP3ErrorBit13.Image = (Image)componentResourceManager.GetObject("LbMP3ErrorBit13.Image");
            this.LbMP3ErrorBit13.ImageAlign = ContentAlignment.MiddleLeft;
            this.LbMP3ErrorBit13.Location = new Point(3, 16);
            this.LbMP3ErrorBit13.Name = "LbMP3ErrorBit13";
            this.LbMP3ErrorBit13.Size = new Size(209, 18);
            this.LbMP3ErrorBit13.TabIndex = 122;
            this.LbMP3ErrorBit13.Text = "          Damper not closed within 15s";
            this.LbMP3ErrorBit13.TextAlign = ContentAlignment.MiddleLeft;
            this.LbActuatorTypeMP3.AutoSize = true;
            this.LbActuatorTypeMP3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbActuatorTypeMP3.Location = new Point(9, 35);
            this.LbActuatorTypeMP3.Name = "LbActuatorTypeMP3";
            this.LbActuatorTypeMP3.Size = new Size(73, 13);
            this.LbActuatorTypeMP3.TabIndex = 62;
            this.LbActuatorTypeMP3.Text = "Actuator type:";
            this.CbMP3ActuatorType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbMP3ActuatorType.Enabled = false;
            this.CbMP3ActuatorType.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.CbMP3ActuatorType.FormattingEnabled = true;
            this.CbMP3ActuatorType.Items.AddRange(new object[]
            {
                "0 - NC/Unsupported",
                "1 - Direct-coupled/Spring",
                "2 - Linear valve",
                "3 - Rotary valve",
                "4 - Fire / smoke damper",
                "5 - VAV controller / EPIV",
                "6 - MPL actuator "
            });
            this.CbMP3ActuatorType.Location = new Point(107, 31);
            this.CbMP3ActuatorType.Name = "CbMP3ActuatorType";
            this.CbMP3ActuatorType.Size = new Size(95, 21);
            this.CbMP3ActuatorType.TabIndex = 61;
            this.CbMP3ActuatorType.SelectedIndexChanged += new System.EventHandler(this.CbMP3ActuatorType_SelectedIndexChanged);
            this.LbActualValueMP3.AutoSize = true;
            this.LbActualValueMP3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbActualValueMP3.Location = new Point(9, 219);
            this.LbActualValueMP3.Name = "LbActualValueMP3";
            this.LbActualValueMP3.Size = new Size(69, 13);
            this.LbActualValueMP3.TabIndex = 60;
            this.LbActualValueMP3.Text = "Actual value:";
            this.TbMP3OActualValue.Location = new Point(107, 216);
            this.TbMP3OActualValue.Name = "TbMP3OActualValue";
            this.TbMP3OActualValue.ReadOnly = true;
            this.TbMP3OActualValue.Size = new Size(95, 20);
            this.TbMP3OActualValue.TabIndex = 59;
            this.LbSensorTypeMP3.AutoSize = true;
            this.LbSensorTypeMP3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbSensorTypeMP3.Location = new Point(9, 193);
            this.LbSensorTypeMP3.Name = "LbSensorTypeMP3";
            this.LbSensorTypeMP3.Size = new Size(66, 13);
            this.LbSensorTypeMP3.TabIndex = 58;
            this.LbSensorTypeMP3.Text = "Sensor type:";
            this.CbMP3SensorType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbMP3SensorType.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.CbMP3SensorType.FormattingEnabled = true;
            this.CbMP3SensorType.Items.AddRange(new object[]
            {
                "0 - None",
                "1 - Active sensor",
                "2 - 1k Passive sensor",
                "3 - 1-20k Passive sensor ",
                "4 - Switching contact"
            });
            this.CbMP3SensorType.Location = new Point(107, 189);
            this.CbMP3SensorType.Name = "CbMP3SensorType";
            this.CbMP3SensorType.Size = new Size(95, 21);
            this.CbMP3SensorType.TabIndex = 57;
            this.CbMP3SensorType.SelectedIndexChanged += new System.EventHandler(this.CbMP3SensorType_SelectedIndexChanged);
            this.LbServiceCommandMP3.AutoSize = true;
            this.LbServiceCommandMP3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbServiceCommandMP3.Location = new Point(9, 166);
            this.LbServiceCommandMP3.Name = "LbServiceCommandMP3";
            this.LbServiceCommandMP3.Size = new Size(95, 13);
            this.LbServiceCommandMP3.TabIndex = 56;
            this.LbServiceCommandMP3.Text = "Service command:";
            this.CbMP3ServiceCommand.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbMP3ServiceCommand.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.CbMP3ServiceCommand.FormattingEnabled = true;
            this.CbMP3ServiceCommand.Items.AddRange(new object[]
            {
                "0 - None",
                "1 - Adaption",
                "2 - Test run",
                "3 - Synchronisation",
                "4 - Reset errors"
            });
            this.CbMP3ServiceCommand.Location = new Point(107, 162);
            this.CbMP3ServiceCommand.Name = "CbMP3ServiceCommand";
            this.CbMP3ServiceCommand.Size = new Size(95, 21);
            this.CbMP3ServiceCommand.TabIndex = 55;
            this.CbMP3ServiceCommand.SelectedIndexChanged += new System.EventHandler(this.CbMP3ServiceCommand_SelectedIndexChanged);
            this.LbOverrideControlMP3.AutoSize = true;
            this.LbOverrideControlMP3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbOverrideControlMP3.Location = new Point(9, 139);
            this.LbOverrideControlMP3.Name = "LbOverrideControlMP3";
            this.LbOverrideControlMP3.Size = new Size(85, 13);
            this.LbOverrideControlMP3.TabIndex = 54;
            this.LbOverrideControlMP3.Text = "Override control:";
            this.CbMP3OverrideControl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbMP3OverrideControl.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.CbMP3OverrideControl.FormattingEnabled = true;
            this.CbMP3OverrideControl.Items.AddRange(new object[]
            {
                "0 - None",
                "1 - Open",
                "2 - Closed",
                "3 - Min",
                "4 - Mid",
                "5 - Max",
                "6 - Fast closed"
            });
            this.CbMP3OverrideControl.Location = new Point(107, 135);
            this.CbMP3OverrideControl.Name = "CbMP3OverrideControl";
            this.CbMP3OverrideControl.Size = new Size(95, 21);
            this.CbMP3OverrideControl.TabIndex = 53;
            this.CbMP3OverrideControl.SelectedIndexChanged += new System.EventHandler(this.CbMP3OverrideControl_SelectedIndexChanged);
            this.LbRelativeFlowMP3.AutoSize = true;
            this.LbRelativeFlowMP3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbRelativeFlowMP3.Location = new Point(9, 112);
            this.LbRelativeFlowMP3.Name = "LbRelativeFlowMP3";
            this.LbRelativeFlowMP3.Size = new Size(71, 13);
            this.LbRelativeFlowMP3.TabIndex = 51;
            this.LbRelativeFlowMP3.Text = "Relative flow:";
            this.TbMP3RelativeFlow.Location = new Point(107, 109);
            this.TbMP3RelativeFlow.Name = "TbMP3RelativeFlow";
            this.TbMP3RelativeFlow.ReadOnly = true;
            this.TbMP3RelativeFlow.Size = new Size(95, 20);
            this.TbMP3RelativeFlow.TabIndex = 50;
            this.LbActualPositionMP3.AutoSize = true;
            this.LbActualPositionMP3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbActualPositionMP3.Location = new Point(9, 86);
            this.LbActualPositionMP3.Name = "LbActualPositionMP3";
            this.LbActualPositionMP3.Size = new Size(79, 13);
            this.LbActualPositionMP3.TabIndex = 48;
            this.LbActualPositionMP3.Text = "Actual position:";
            this.TbMP3ActualPosition.Location = new Point(107, 83);
            this.TbMP3ActualPosition.Name = "TbMP3ActualPosition";
            this.TbMP3ActualPosition.ReadOnly = true;
            this.TbMP3ActualPosition.Size = new Size(95, 20);
            this.TbMP3ActualPosition.TabIndex = 47;
            this.LbSetPointPercentMP3.AutoSize = true;
            this.LbSetPointPercentMP3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbSetPointPercentMP3.Location = new Point(205, 60);
            this.LbSetPointPercentMP3.Name = "LbSetPointPercentMP3";
            this.LbSetPointPercentMP3.Size = new Size(15, 13);
            this.LbSetPointPercentMP3.TabIndex = 46;
            this.LbSetPointPercentMP3.Text = "%";
            this.LbSetPointMP3.AutoSize = true;
            this.LbSetPointMP3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbSetPointMP3.Location = new Point(9, 60);
            this.LbSetPointMP3.Name = "LbSetPointMP3";
            this.LbSetPointMP3.Size = new Size(49, 13);
            this.LbSetPointMP3.TabIndex = 45;
            this.LbSetPointMP3.Text = "Setpoint:";
            this.ChBMP3ActivedeviceMP3.AutoSize = true;
            this.ChBMP3ActivedeviceMP3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.ChBMP3ActivedeviceMP3.Location = new Point(15, 14);
            this.ChBMP3ActivedeviceMP3.Name = "ChBMP3ActivedeviceMP3";
            this.ChBMP3ActivedeviceMP3.Size = new Size(80, 17);
            this.ChBMP3ActivedeviceMP3.TabIndex = 43;
            this.ChBMP3ActivedeviceMP3.Text = "MP3 active";
            this.ChBMP3ActivedeviceMP3.UseVisualStyleBackColor = true;
            this.ChBMP3ActivedeviceMP3.CheckedChanged += new System.EventHandler(this.ChBMP3ActivedeviceMP3_CheckedChanged);
            this.TpMP2.Controls.Add(this.LbTimeMonitorMP2);
            this.TpMP2.Controls.Add(this.TbTimeMonitoringMP2);
            this.TpMP2.Controls.Add(this.LbNominalFlowMP2);
            this.TpMP2.Controls.Add(this.TbNominalflowMP2);
            this.TpMP2.Controls.Add(this.LbAbsoluteFlowMP2);
            this.TpMP2.Controls.Add(this.TbAbsoluteflowMP2);
            this.TpMP2.Controls.Add(this.LbMaxVmaxMP2);
            this.TpMP2.Controls.Add(this.CbMP2SetpointMaxVmax);
            this.TpMP2.Controls.Add(this.LbMinVminMP2);
            this.TpMP2.Controls.Add(this.CbMP2SetpointMinVmin);
            this.TpMP2.Controls.Add(this.TbMP2Setpoint);
            this.TpMP2.Controls.Add(this.groupBox6);
            this.TpMP2.Controls.Add(this.LbActuatorTypeMP2);
            this.TpMP2.Controls.Add(this.CbMP2ActuatorType);
            this.TpMP2.Controls.Add(this.LbActualValueMP2);
            this.TpMP2.Controls.Add(this.TbMP2OActualValue);
            this.TpMP2.Controls.Add(this.LbSensorTypeMP2);
            this.TpMP2.Controls.Add(this.CbMP2SensorType);
            this.TpMP2.Controls.Add(this.LbServiceCommandMP2);
            this.TpMP2.Controls.Add(this.CbMP2ServiceCommand);
            this.TpMP2.Controls.Add(this.LbOverrideControlMP2);
            this.TpMP2.Controls.Add(this.CbMP2OverrideControl);
            this.TpMP2.Controls.Add(this.LbRelativeFlowMP2);
            this.TpMP2.Controls.Add(this.TbMP2RelativeFlow);
            this.TpMP2.Controls.Add(this.LbActualPositionMP2);
            this.TpMP2.Controls.Add(this.TbMP2ActualPosition);
            this.TpMP2.Controls.Add(this.LbSetPointPercentMP2);
            this.TpMP2.Controls.Add(this.LbSetPointMP2);
            this.TpMP2.Controls.Add(this.ChBMP2ActivedeviceMP2);
            this.TpMP2.Location = new Point(4, 22);
            this.TpMP2.Name = "TpMP2";
            this.TpMP2.Size = new Size(443, 348);
            this.TpMP2.TabIndex = 2;
            this.TpMP2.Text = "MP2";
            this.TpMP2.UseVisualStyleBackColor = true;
            this.LbTimeMonitorMP2.AutoSize = true;
            this.LbTimeMonitorMP2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbTimeMonitorMP2.Location = new Point(226, 35);
            this.LbTimeMonitorMP2.Name = "LbTimeMonitorMP2";
            this.LbTimeMonitorMP2.Size = new Size(84, 13);
            this.LbTimeMonitorMP2.TabIndex = 52;
            this.LbTimeMonitorMP2.Text = "Time monitoring:";
            this.TbTimeMonitoringMP2.Location = new Point(323, 32);
            this.TbTimeMonitoringMP2.Name = "TbTimeMonitoringMP2";
            this.TbTimeMonitoringMP2.ReadOnly = true;
            this.TbTimeMonitoringMP2.Size = new Size(95, 20);
            this.TbTimeMonitoringMP2.TabIndex = 51;
            this.LbNominalFlowMP2.AutoSize = true;
            this.LbNominalFlowMP2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbNominalFlowMP2.Location = new Point(9, 325);
            this.LbNominalFlowMP2.Name = "LbNominalFlowMP2";
            this.LbNominalFlowMP2.Size = new Size(70, 13);
            this.LbNominalFlowMP2.TabIndex = 50;
            this.LbNominalFlowMP2.Text = "Nominal flow:";
            this.TbNominalflowMP2.Location = new Point(107, 322);
            this.TbNominalflowMP2.Name = "TbNominalflowMP2";
            this.TbNominalflowMP2.ReadOnly = true;
            this.TbNominalflowMP2.Size = new Size(95, 20);
            this.TbNominalflowMP2.TabIndex = 49;
            this.LbAbsoluteFlowMP2.AutoSize = true;
            this.LbAbsoluteFlowMP2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbAbsoluteFlowMP2.Location = new Point(9, 299);
            this.LbAbsoluteFlowMP2.Name = "LbAbsoluteFlowMP2";
            this.LbAbsoluteFlowMP2.Size = new Size(73, 13);
            this.LbAbsoluteFlowMP2.TabIndex = 48;
            this.LbAbsoluteFlowMP2.Text = "Absolute flow:";
            this.TbAbsoluteflowMP2.Location = new Point(107, 296);
            this.TbAbsoluteflowMP2.Name = "TbAbsoluteflowMP2";
            this.TbAbsoluteflowMP2.ReadOnly = true;
            this.TbAbsoluteflowMP2.Size = new Size(95, 20);
            this.TbAbsoluteflowMP2.TabIndex = 47;
            this.LbMaxVmaxMP2.AutoSize = true;
            this.LbMaxVmaxMP2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMaxVmaxMP2.Location = new Point(9, 272);
            this.LbMaxVmaxMP2.Name = "LbMaxVmaxMP2";
            this.LbMaxVmaxMP2.Size = new Size(58, 13);
            this.LbMaxVmaxMP2.TabIndex = 46;
            this.LbMaxVmaxMP2.Text = "Max/Vmax";
            this.CbMP2SetpointMaxVmax.FormattingEnabled = true;
            this.CbMP2SetpointMaxVmax.Items.AddRange(new object[]
            {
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
                "100"
            });
            this.CbMP2SetpointMaxVmax.Location = new Point(107, 269);
            this.CbMP2SetpointMaxVmax.Name = "CbMP2SetpointMaxVmax";
            this.CbMP2SetpointMaxVmax.Size = new Size(95, 21);
            this.CbMP2SetpointMaxVmax.TabIndex = 45;
            this.CbMP2SetpointMaxVmax.SelectedIndexChanged += new System.EventHandler(this.CbMP2SetpointmaxVmax_SelectedIndexChanged);
            this.CbMP2SetpointMaxVmax.Enter += new System.EventHandler(this.CbMP2SetpointmaxVmax_Enter);
            this.CbMP2SetpointMaxVmax.KeyDown += new KeyEventHandler(this.CbMP2SetpointmaxVmax_KeyDown);
            this.CbMP2SetpointMaxVmax.Leave += new System.EventHandler(this.CbMP2SetpointmaxVmax_Leave);
            this.LbMinVminMP2.AutoSize = true;
            this.LbMinVminMP2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMinVminMP2.Location = new Point(9, 245);
            this.LbMinVminMP2.Name = "LbMinVminMP2";
            this.LbMinVminMP2.Size = new Size(52, 13);
            this.LbMinVminMP2.TabIndex = 44;
            this.LbMinVminMP2.Text = "Min/Vmin";
            this.CbMP2SetpointMinVmin.FormattingEnabled = true;
            this.CbMP2SetpointMinVmin.Items.AddRange(new object[]
            {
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
                "100"
            });
            this.CbMP2SetpointMinVmin.Location = new Point(107, 242);
            this.CbMP2SetpointMinVmin.Name = "CbMP2SetpointMinVmin";
            this.CbMP2SetpointMinVmin.Size = new Size(95, 21);
            this.CbMP2SetpointMinVmin.TabIndex = 43;
            this.CbMP2SetpointMinVmin.SelectedIndexChanged += new System.EventHandler(this.CbMP2SetpointMinVmin_SelectedIndexChanged);
            this.CbMP2SetpointMinVmin.Enter += new System.EventHandler(this.CbMP2SetpointMinVmin_Enter);
            this.CbMP2SetpointMinVmin.KeyDown += new KeyEventHandler(this.CbMP2SetpointMinVmin_KeyDown);
            this.CbMP2SetpointMinVmin.Leave += new System.EventHandler(this.CbMP2SetpointMinVmin_Leave);
            this.TbMP2Setpoint.FormattingEnabled = true;
            this.TbMP2Setpoint.Items.AddRange(new object[]
            {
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
                "100"
            });
            this.TbMP2Setpoint.Location = new Point(107, 56);
            this.TbMP2Setpoint.Name = "TbMP2Setpoint";
            this.TbMP2Setpoint.Size = new Size(95, 21);
            this.TbMP2Setpoint.TabIndex = 23;
            this.TbMP2Setpoint.SelectedIndexChanged += new System.EventHandler(this.TbMP2Setpoint_SelectedIndexChanged);
            this.TbMP2Setpoint.Enter += new System.EventHandler(this.TbMP2Setpoint_Enter);
            this.TbMP2Setpoint.KeyDown += new KeyEventHandler(this.TbMP2Setpoint_KeyDown);
            this.TbMP2Setpoint.Leave += new System.EventHandler(this.TbMP2Setpoint_Leave);
            this.groupBox6.Controls.Add(this.LbMP2ErrorBit8);
            this.groupBox6.Controls.Add(this.LbMP2ErrorValue);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.LbMP2ErrorBit6);
            this.groupBox6.Controls.Add(this.LbMP2ErrorBit7);
            this.groupBox6.Controls.Add(this.LbMP2ErrorBit9);
            this.groupBox6.Controls.Add(this.LbMP2ErrorBit11);
            this.groupBox6.Controls.Add(this.LbMP2ErrorBit12);
            this.groupBox6.Controls.Add(this.LbMP2ErrorBit13);
            this.groupBox6.Location = new Point(220, 135);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(215, 207);
            this.groupBox6.TabIndex = 42;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Info";
            this.LbMP2ErrorBit8.Dock = DockStyle.Top;
            this.LbMP2ErrorBit8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMP2ErrorBit8.Image = (Image)componentResourceManager.GetObject("LbMP2ErrorBit8.Image");
            this.LbMP2ErrorBit8.ImageAlign = ContentAlignment.MiddleLeft;
            this.LbMP2ErrorBit8.Location = new Point(3, 124);
            this.LbMP2ErrorBit8.Name = "LbMP2ErrorBit8";
            this.LbMP2ErrorBit8.Size = new Size(209, 18);
            this.LbMP2ErrorBit8.TabIndex = 131;
            this.LbMP2ErrorBit8.Text = "          No response";
            this.LbMP2ErrorBit8.TextAlign = ContentAlignment.MiddleLeft;
            this.LbMP2ErrorValue.AutoSize = true;
            this.LbMP2ErrorValue.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMP2ErrorValue.Location = new Point(85, 187);
            this.LbMP2ErrorValue.Name = "LbMP2ErrorValue";
            this.LbMP2ErrorValue.Size = new Size(112, 13);
            this.LbMP2ErrorValue.TabIndex = 130;
            this.LbMP2ErrorValue.Text = "0000 0000 0000 0000";
            this.label16.AutoSize = true;
            this.label16.Location = new Point(6, 187);
            this.label16.Name = "label16";
            this.label16.Size = new Size(73, 13);
            this.label16.TabIndex = 129;
            this.label16.Text = "Error value:";
            this.LbMP2ErrorBit6.Dock = DockStyle.Top;
            this.LbMP2ErrorBit6.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMP2ErrorBit6.Image = (Image)componentResourceManager.GetObject("LbMP2ErrorBit6.Image");
            this.LbMP2ErrorBit6.ImageAlign = ContentAlignment.MiddleLeft;
            this.LbMP2ErrorBit6.Location = new Point(3, 106);
            this.LbMP2ErrorBit6.Name = "LbMP2ErrorBit6";
            this.LbMP2ErrorBit6.Size = new Size(209, 18);
            this.LbMP2ErrorBit6.TabIndex = 128;
            this.LbMP2ErrorBit6.Text = "          Duct temperature too high";
            this.LbMP2ErrorBit6.TextAlign = ContentAlignment.MiddleLeft;
            this.LbMP2ErrorBit7.Dock = DockStyle.Top;
            this.LbMP2ErrorBit7.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMP2ErrorBit7.Image = (Image)componentResourceManager.GetObject("LbMP2ErrorBit7.Image");
            this.LbMP2ErrorBit7.ImageAlign = ContentAlignment.MiddleLeft;
            this.LbMP2ErrorBit7.Location = new Point(3, 88);
            this.LbMP2ErrorBit7.Name = "LbMP2ErrorBit7";
            this.LbMP2ErrorBit7.Size = new Size(209, 18);
            this.LbMP2ErrorBit7.TabIndex = 127;
            this.LbMP2ErrorBit7.Text = "          Smoke detector alarm NC";
            this.LbMP2ErrorBit7.TextAlign = ContentAlignment.MiddleLeft;
            this.LbMP2ErrorBit9.Dock = DockStyle.Top;
            this.LbMP2ErrorBit9.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMP2ErrorBit9.Image = (Image)componentResourceManager.GetObject("LbMP2ErrorBit9.Image");
            this.LbMP2ErrorBit9.ImageAlign = ContentAlignment.MiddleLeft;
            this.LbMP2ErrorBit9.Location = new Point(3, 70);
            this.LbMP2ErrorBit9.Name = "LbMP2ErrorBit9";
            this.LbMP2ErrorBit9.Size = new Size(209, 18);
            this.LbMP2ErrorBit9.TabIndex = 126;
            this.LbMP2ErrorBit9.Text = "          No response";
            this.LbMP2ErrorBit9.TextAlign = ContentAlignment.MiddleLeft;
            this.LbMP2ErrorBit11.Dock = DockStyle.Top;
            this.LbMP2ErrorBit11.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMP2ErrorBit11.Image = (Image)componentResourceManager.GetObject("LbMP2ErrorBit11.Image");
            this.LbMP2ErrorBit11.ImageAlign = ContentAlignment.MiddleLeft;
            this.LbMP2ErrorBit11.Location = new Point(3, 52);
            this.LbMP2ErrorBit11.Name = "LbMP2ErrorBit11";
            this.LbMP2ErrorBit11.Size = new Size(209, 18);
            this.LbMP2ErrorBit11.TabIndex = 125;
            this.LbMP2ErrorBit11.Text = "          Device does not accept value";
            this.LbMP2ErrorBit11.TextAlign = ContentAlignment.MiddleLeft;
            this.LbMP2ErrorBit12.Dock = DockStyle.Top;
            this.LbMP2ErrorBit12.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMP2ErrorBit12.Image = (Image)componentResourceManager.GetObject("LbMP2ErrorBit12.Image");
            this.LbMP2ErrorBit12.ImageAlign = ContentAlignment.MiddleLeft;
            this.LbMP2ErrorBit12.Location = new Point(3, 34);
            this.LbMP2ErrorBit12.Name = "LbMP2ErrorBit12";
            this.LbMP2ErrorBit12.Size = new Size(209, 18);
            this.LbMP2ErrorBit12.TabIndex = 124;
            this.LbMP2ErrorBit12.Text = "          Device does not accept command";
            this.LbMP2ErrorBit12.TextAlign = ContentAlignment.MiddleLeft;
            this.LbMP2ErrorBit13.Dock = DockStyle.Top;
            this.LbMP2ErrorBit13.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbMP2ErrorBit13.Image = (Image)componentResourceManager.GetObject("LbMP2ErrorBit13.Image");
            this.LbMP2ErrorBit13.ImageAlign = ContentAlignment.MiddleLeft;
            this.LbMP2ErrorBit13.Location = new Point(3, 16);
            this.LbMP2ErrorBit13.Name = "LbMP2ErrorBit13";
            this.LbMP2ErrorBit13.Size = new Size(209, 18);
            this.LbMP2ErrorBit13.TabIndex = 122;
            this.LbMP2ErrorBit13.Text = "          Damper not closed within 15s";
            this.LbMP2ErrorBit13.TextAlign = ContentAlignment.MiddleLeft;
            this.LbActuatorTypeMP2.AutoSize = true;
            this.LbActuatorTypeMP2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbActuatorTypeMP2.Location = new Point(9, 35);
            this.LbActuatorTypeMP2.Name = "LbActuatorTypeMP2";
            this.LbActuatorTypeMP2.Size = new Size(73, 13);
            this.LbActuatorTypeMP2.TabIndex = 41;
            this.LbActuatorTypeMP2.Text = "Actuator type:";
            this.CbMP2ActuatorType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbMP2ActuatorType.Enabled = false;
            this.CbMP2ActuatorType.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.CbMP2ActuatorType.FormattingEnabled = true;
            this.CbMP2ActuatorType.Items.AddRange(new object[]
            {
                "0 - NC/Unsupported",
                "1 - Direct-coupled/Spring",
                "2 - Linear valve",
                "3 - Rotary valve",
                "4 - Fire / smoke damper",
                "5 - VAV controller / EPIV",
                "6 - MPL actuator "
            });
            this.CbMP2ActuatorType.Location = new Point(107, 31);
            this.CbMP2ActuatorType.Name = "CbMP2ActuatorType";
            this.CbMP2ActuatorType.Size = new Size(95, 21);
            this.CbMP2ActuatorType.TabIndex = 40;
            this.CbMP2ActuatorType.SelectedIndexChanged += new System.EventHandler(this.CbMP2ActuatorType_SelectedIndexChanged);
            this.LbActualValueMP2.AutoSize = true;
            this.LbActualValueMP2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbActualValueMP2.Location = new Point(9, 219);
            this.LbActualValueMP2.Name = "LbActualValueMP2";
            this.LbActualValueMP2.Size = new Size(69, 13);
            this.LbActualValueMP2.TabIndex = 39;
            this.LbActualValueMP2.Text = "Actual value:";
            this.TbMP2OActualValue.Location = new Point(107, 216);
            this.TbMP2OActualValue.Name = "TbMP2OActualValue";
            this.TbMP2OActualValue.ReadOnly = true;
            this.TbMP2OActualValue.Size = new Size(95, 20);
            this.TbMP2OActualValue.TabIndex = 38;
            this.LbSensorTypeMP2.AutoSize = true;
            this.LbSensorTypeMP2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbSensorTypeMP2.Location = new Point(9, 193);
            this.LbSensorTypeMP2.Name = "LbSensorTypeMP2";
            this.LbSensorTypeMP2.Size = new Size(66, 13);
            this.LbSensorTypeMP2.TabIndex = 37;
            this.LbSensorTypeMP2.Text = "Sensor type:";
            this.CbMP2SensorType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbMP2SensorType.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.CbMP2SensorType.FormattingEnabled = true;
            this.CbMP2SensorType.Items.AddRange(new object[]
            {
                "0 - None",
                "1 - Active sensor",
                "2 - 1k Passive sensor",
                "3 - 1-20k Passive sensor ",
                "4 - Switching contact"
            });
            this.CbMP2SensorType.Location = new Point(107, 189);
            this.CbMP2SensorType.Name = "CbMP2SensorType";
            this.CbMP2SensorType.Size = new Size(95, 21);
            this.CbMP2SensorType.TabIndex = 36;
            this.CbMP2SensorType.SelectedIndexChanged += new System.EventHandler(this.CbMP2SensorType_SelectedIndexChanged);
            this.LbServiceCommandMP2.AutoSize = true;
            this.LbServiceCommandMP2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbServiceCommandMP2.Location = new Point(9, 166);
            this.LbServiceCommandMP2.Name = "LbServiceCommandMP2";
            this.LbServiceCommandMP2.Size = new Size(95, 13);
            this.LbServiceCommandMP2.TabIndex = 35;
            this.LbServiceCommandMP2.Text = "Service command:";
            this.CbMP2ServiceCommand.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbMP2ServiceCommand.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.CbMP2ServiceCommand.FormattingEnabled = true;
            this.CbMP2ServiceCommand.Items.AddRange(new object[]
            {
                "0 - None",
                "1 - Adaption",
                "2 - Test run",
                "3 - Synchronisation",
                "4 - Reset errors"
            });
            this.CbMP2ServiceCommand.Location = new Point(107, 162);
            this.CbMP2ServiceCommand.Name = "CbMP2ServiceCommand";
            this.CbMP2ServiceCommand.Size = new Size(95, 21);
            this.CbMP2ServiceCommand.TabIndex = 34;
            this.CbMP2ServiceCommand.SelectedIndexChanged += new System.EventHandler(this.CbMP2ServiceCommand_SelectedIndexChanged);
            this.LbOverrideControlMP2.AutoSize = true;
            this.LbOverrideControlMP2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbOverrideControlMP2.Location = new Point(9, 139);
            this.LbOverrideControlMP2.Name = "LbOverrideControlMP2";
            this.LbOverrideControlMP2.Size = new Size(85, 13);
            this.LbOverrideControlMP2.TabIndex = 33;
            this.LbOverrideControlMP2.Text = "Override control:";
            this.CbMP2OverrideControl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbMP2OverrideControl.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.CbMP2OverrideControl.FormattingEnabled = true;
            this.CbMP2OverrideControl.Items.AddRange(new object[]
            {
                "0 - None",
                "1 - Open",
                "2 - Closed",
                "3 - Min",
                "4 - Mid",
                "5 - Max",
                "6 - Fast closed"
            });
            this.CbMP2OverrideControl.Location = new Point(107, 135);
            this.CbMP2OverrideControl.Name = "CbMP2OverrideControl";
            this.CbMP2OverrideControl.Size = new Size(95, 21);
            this.CbMP2OverrideControl.TabIndex = 32;
            this.CbMP2OverrideControl.SelectedIndexChanged += new System.EventHandler(this.CbMP2OverrideControl_SelectedIndexChanged);
            this.LbRelativeFlowMP2.AutoSize = true;
            this.LbRelativeFlowMP2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbRelativeFlowMP2.Location = new Point(9, 112);
            this.LbRelativeFlowMP2.Name = "LbRelativeFlowMP2";
            this.LbRelativeFlowMP2.Size = new Size(71, 13);
            this.LbRelativeFlowMP2.TabIndex = 30;
            this.LbRelativeFlowMP2.Text = "Relative flow:";
            this.TbMP2RelativeFlow.Location = new Point(107, 109);
            this.TbMP2RelativeFlow.Name = "TbMP2RelativeFlow";
            this.TbMP2RelativeFlow.ReadOnly = true;
            this.TbMP2RelativeFlow.Size = new Size(95, 20);
            this.TbMP2RelativeFlow.TabIndex = 29;
            this.LbActualPositionMP2.AutoSize = true;
            this.LbActualPositionMP2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbActualPositionMP2.Location = new Point(9, 86);
            this.LbActualPositionMP2.Name = "LbActualPositionMP2";
            this.LbActualPositionMP2.Size = new Size(79, 13);
            this.LbActualPositionMP2.TabIndex = 27;
            this.LbActualPositionMP2.Text = "Actual position:";
            this.TbMP2ActualPosition.Location = new Point(107, 83);
            this.TbMP2ActualPosition.Name = "TbMP2ActualPosition";
            this.TbMP2ActualPosition.ReadOnly = true;
            this.TbMP2ActualPosition.Size = new Size(95, 20);
            this.TbMP2ActualPosition.TabIndex = 26;
            this.LbSetPointPercentMP2.AutoSize = true;
            this.LbSetPointPercentMP2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbSetPointPercentMP2.Location = new Point(205, 60);
            this.LbSetPointPercentMP2.Name = "LbSetPointPercentMP2";
            this.LbSetPointPercentMP2.Size = new Size(15, 13);
            this.LbSetPointPercentMP2.TabIndex = 25;
            this.LbSetPointPercentMP2.Text = "%";
            this.LbSetPointMP2.AutoSize = true;
            this.LbSetPointMP2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.LbSetPointMP2.Location = new Point(9, 60);
            this.LbSetPointMP2.Name = "LbSetPointMP2";
            this.LbSetPointMP2.Size = new Size(49, 13);
            this.LbSetPointMP2.TabIndex = 24;
            this.LbSetPointMP2.Text = "Setpoint:";
            this.ChBMP2ActivedeviceMP2.AutoSize = true;
            this.ChBMP2ActivedeviceMP2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
            this.ChBMP2ActivedeviceMP2.Location = new Point(15, 14);
            this.ChBMP2ActivedeviceMP2.Name = "ChBMP2ActivedeviceMP2";
            this.ChBMP2ActivedeviceMP2.Size = new Size(80, 17);
            this.ChBMP2ActivedeviceMP2.TabIndex = 22;
            this.ChBMP2ActivedeviceMP2.Text = "MP2 active";
            this.ChBMP2ActivedeviceMP2.UseVisualStyleBackColor = true;
            this.ChBMP2ActivedeviceMP2.CheckedChanged += new System.EventHandler(this.ChBMP2ActivedeviceMP2_CheckedChanged);
            this.TpMP1.Controls.Add(this.LbTimeMonitorMP1);
            this.TpMP1.Controls.Add(this.TbTimeMonitoringMP1);
        }
    }
}
