using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using Display_V2;

namespace Caldelio
{
    public partial class Form_id_0506_fw_10201 : Form
    {
        /// <summary>
        /// Lays out the inputs, outputs, serial port, fan mode and settings pages; picture images
        /// are read from this form's resources by key.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_id_0506_fw_10201));
            this.Cb_Digital_LatchStateDI1Enabled.TabIndex = 36;
            this.Cb_Digital_LatchStateDI1Enabled.Text = "Disabled";
            this.Cb_Digital_LatchStateDI1Enabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1);
            // 
            // Bt_Digital_LatchDI1Clear
            // 
            this.Bt_Digital_LatchDI1Clear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Bt_Digital_LatchDI1Clear.Location = new System.Drawing.Point(70, 1);
            this.Bt_Digital_LatchDI1Clear.Name = "Bt_Digital_LatchDI1Clear";
            this.Bt_Digital_LatchDI1Clear.Size = new System.Drawing.Size(68, 21);
            this.Bt_Digital_LatchDI1Clear.TabIndex = 40;
            this.Bt_Digital_LatchDI1Clear.Text = "Clear latch";
            this.Bt_Digital_LatchDI1Clear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Bt_Digital_LatchDI1Clear.UseVisualStyleBackColor = true;
            this.Bt_Digital_LatchDI1Clear.Click += new System.EventHandler(this.Bt_Digital_LatchDI1Clear_Click_1);
            // 
            // PanelDI2
            // 
            this.PanelDI2.Controls.Add(this.Cb_Inputs_DI2_NormalState);
            this.PanelDI2.Controls.Add(this.BtInputsDI2);
            this.PanelDI2.Controls.Add(this.Cb_Inputs_DI2_regulation);
            this.PanelDI2.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelDI2.Location = new System.Drawing.Point(0, 23);
            this.PanelDI2.Name = "PanelDI2";
            this.PanelDI2.Size = new System.Drawing.Size(392, 23);
            this.PanelDI2.TabIndex = 61;
            // 
            // Cb_Inputs_DI2_NormalState
            // 
            this.Cb_Inputs_DI2_NormalState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb_Inputs_DI2_NormalState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Inputs_DI2_NormalState.FormattingEnabled = true;
            this.Cb_Inputs_DI2_NormalState.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.Cb_Inputs_DI2_NormalState.Location = new System.Drawing.Point(214, 1);
            this.Cb_Inputs_DI2_NormalState.Name = "Cb_Inputs_DI2_NormalState";
            this.Cb_Inputs_DI2_NormalState.Size = new System.Drawing.Size(147, 21);
            this.Cb_Inputs_DI2_NormalState.TabIndex = 48;
            this.Cb_Inputs_DI2_NormalState.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI2_NormalState_SelectedIndexChanged);
            // 
            // BtInputsDI2
            // 
            this.BtInputsDI2.Enabled = false;
            this.BtInputsDI2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtInputsDI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtInputsDI2.Location = new System.Drawing.Point(6, 1);
            this.BtInputsDI2.Name = "BtInputsDI2";
            this.BtInputsDI2.Size = new System.Drawing.Size(56, 21);
            this.BtInputsDI2.TabIndex = 46;
            this.BtInputsDI2.Text = "DI2";
            this.BtInputsDI2.UseVisualStyleBackColor = true;
            // 
            // Cb_Inputs_DI2_regulation
            // 
            this.Cb_Inputs_DI2_regulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb_Inputs_DI2_regulation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Inputs_DI2_regulation.FormattingEnabled = true;
            this.Cb_Inputs_DI2_regulation.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.Cb_Inputs_DI2_regulation.Location = new System.Drawing.Point(70, 1);
            this.Cb_Inputs_DI2_regulation.Name = "Cb_Inputs_DI2_regulation";
            this.Cb_Inputs_DI2_regulation.Size = new System.Drawing.Size(138, 21);
            this.Cb_Inputs_DI2_regulation.TabIndex = 47;
            this.Cb_Inputs_DI2_regulation.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI2_regulation_SelectedIndexChanged);
            // 
            // PanelDI1
            // 
            this.PanelDI1.Controls.Add(this.BtInputsDI1);
            this.PanelDI1.Controls.Add(this.Cb_Inputs_DI1_NormalState);
            this.PanelDI1.Controls.Add(this.Cb_Inputs_DI1_regulation);
            this.PanelDI1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelDI1.Location = new System.Drawing.Point(0, 0);
            this.PanelDI1.Name = "PanelDI1";
            this.PanelDI1.Size = new System.Drawing.Size(392, 23);
            this.PanelDI1.TabIndex = 59;
            // 
            // BtInputsDI1
            // 
            this.BtInputsDI1.Enabled = false;
            this.BtInputsDI1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtInputsDI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtInputsDI1.Location = new System.Drawing.Point(6, 1);
            this.BtInputsDI1.Name = "BtInputsDI1";
            this.BtInputsDI1.Size = new System.Drawing.Size(56, 21);
            this.BtInputsDI1.TabIndex = 46;
            this.BtInputsDI1.Text = "DI1";
            this.BtInputsDI1.UseVisualStyleBackColor = true;
            // 
            // Cb_Inputs_DI1_NormalState
            // 
            this.Cb_Inputs_DI1_NormalState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb_Inputs_DI1_NormalState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Inputs_DI1_NormalState.FormattingEnabled = true;
            this.Cb_Inputs_DI1_NormalState.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.Cb_Inputs_DI1_NormalState.Location = new System.Drawing.Point(214, 1);
            this.Cb_Inputs_DI1_NormalState.Name = "Cb_Inputs_DI1_NormalState";
            this.Cb_Inputs_DI1_NormalState.Size = new System.Drawing.Size(147, 21);
            this.Cb_Inputs_DI1_NormalState.TabIndex = 48;
            this.Cb_Inputs_DI1_NormalState.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI1_NormalState_SelectedIndexChanged);
            // 
            // Cb_Inputs_DI1_regulation
            // 
            this.Cb_Inputs_DI1_regulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cb_Inputs_DI1_regulation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Inputs_DI1_regulation.FormattingEnabled = true;
            this.Cb_Inputs_DI1_regulation.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.Cb_Inputs_DI1_regulation.Location = new System.Drawing.Point(70, 1);
            this.Cb_Inputs_DI1_regulation.Name = "Cb_Inputs_DI1_regulation";
            this.Cb_Inputs_DI1_regulation.Size = new System.Drawing.Size(138, 21);
            this.Cb_Inputs_DI1_regulation.TabIndex = 47;
            this.Cb_Inputs_DI1_regulation.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI1_regulation_SelectedIndexChanged);
            // 
            // TpOutputs
            // 
            this.TpOutputs.Controls.Add(this.ChbOutputsManualSWCO);
            this.TpOutputs.Controls.Add(this.label29);
            this.TpOutputs.Controls.Add(this.label9);
            this.TpOutputs.Controls.Add(this.Chb_Outputs_ManualOverFan);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_ManualOverCool_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_ManualOverFan_Stage);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_ManualOverHeat_Value);
            this.TpOutputs.Controls.Add(this.Chb_Outputs_ManualOverHeat);
            this.TpOutputs.Controls.Add(this.Chb_Outputs_ManualOverCool);
            this.TpOutputs.Location = new System.Drawing.Point(4, 40);
            this.TpOutputs.Name = "TpOutputs";
            this.TpOutputs.Padding = new System.Windows.Forms.Padding(3);
            this.TpOutputs.Size = new System.Drawing.Size(392, 381);
            this.TpOutputs.TabIndex = 1;
            this.TpOutputs.Text = "Outputs";
            this.TpOutputs.UseVisualStyleBackColor = true;
            // 
            // ChbOutputsManualSWCO
            // 
            this.ChbOutputsManualSWCO.AutoSize = true;
            this.ChbOutputsManualSWCO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChbOutputsManualSWCO.Location = new System.Drawing.Point(6, 75);
            this.ChbOutputsManualSWCO.Name = "ChbOutputsManualSWCO";
            this.ChbOutputsManualSWCO.Size = new System.Drawing.Size(105, 17);
            this.ChbOutputsManualSWCO.TabIndex = 47;
            this.ChbOutputsManualSWCO.Text = "Manual SW C/O";
            this.ChbOutputsManualSWCO.UseVisualStyleBackColor = true;
            this.ChbOutputsManualSWCO.CheckedChanged += new System.EventHandler(this.ChbOutputsManualSWCO_CheckedChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label29.Location = new System.Drawing.Point(273, 54);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(15, 13);
            this.label29.TabIndex = 45;
            this.label29.Text = "%";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.Location = new System.Drawing.Point(273, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(15, 13);
            this.label9.TabIndex = 45;
            this.label9.Text = "%";
            // 
            // Chb_Outputs_ManualOverFan
            // 
            this.Chb_Outputs_ManualOverFan.AutoSize = true;
            this.Chb_Outputs_ManualOverFan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_Outputs_ManualOverFan.Location = new System.Drawing.Point(6, 6);
            this.Chb_Outputs_ManualOverFan.Name = "Chb_Outputs_ManualOverFan";
            this.Chb_Outputs_ManualOverFan.Size = new System.Drawing.Size(123, 17);
            this.Chb_Outputs_ManualOverFan.TabIndex = 41;
            this.Chb_Outputs_ManualOverFan.Text = "Manual override fan ";
            this.Chb_Outputs_ManualOverFan.UseVisualStyleBackColor = true;
            this.Chb_Outputs_ManualOverFan.CheckedChanged += new System.EventHandler(this.Chb_Outputs_ManualOverFan_CheckedChanged);
            // 
            // Cb_Outputs_ManualOverCool_Value
            // 
            this.Cb_Outputs_ManualOverCool_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_ManualOverCool_Value.Location = new System.Drawing.Point(199, 51);
            this.Cb_Outputs_ManualOverCool_Value.MaxLength = 7;
            this.Cb_Outputs_ManualOverCool_Value.Name = "Cb_Outputs_ManualOverCool_Value";
            this.Cb_Outputs_ManualOverCool_Value.Size = new System.Drawing.Size(68, 20);
            this.Cb_Outputs_ManualOverCool_Value.TabIndex = 44;
            this.Cb_Outputs_ManualOverCool_Value.Text = "100";
            this.Cb_Outputs_ManualOverCool_Value.Enter += new System.EventHandler(this.Cb_Outputs_ManualOverCool_Value_Enter);
            this.Cb_Outputs_ManualOverCool_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cb_Outputs_ManualOverCool_Value_KeyDown);
            this.Cb_Outputs_ManualOverCool_Value.Leave += new System.EventHandler(this.Cb_Outputs_ManualOverCool_Value_Leave);
            // 
            // Cb_Outputs_ManualOverFan_Stage
            // 
            this.Cb_Outputs_ManualOverFan_Stage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_ManualOverFan_Stage.FormattingEnabled = true;
            this.Cb_Outputs_ManualOverFan_Stage.Items.AddRange(new object[] {
            "Off",
            "Stage 1",
            "Stage 2",
            "Stage 3"});
            this.Cb_Outputs_ManualOverFan_Stage.Location = new System.Drawing.Point(199, 4);
            this.Cb_Outputs_ManualOverFan_Stage.Name = "Cb_Outputs_ManualOverFan_Stage";
            this.Cb_Outputs_ManualOverFan_Stage.Size = new System.Drawing.Size(68, 21);
            this.Cb_Outputs_ManualOverFan_Stage.TabIndex = 36;
            this.Cb_Outputs_ManualOverFan_Stage.Text = "Stage 1";
            this.Cb_Outputs_ManualOverFan_Stage.SelectedIndexChanged += new System.EventHandler(this.Cb_Outputs_ManualOverFan_Stage_SelectedIndexChanged);
            // 
            // Cb_Outputs_ManualOverHeat_Value
            // 
            this.Cb_Outputs_ManualOverHeat_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_ManualOverHeat_Value.Location = new System.Drawing.Point(199, 28);
            this.Cb_Outputs_ManualOverHeat_Value.MaxLength = 7;
            this.Cb_Outputs_ManualOverHeat_Value.Name = "Cb_Outputs_ManualOverHeat_Value";
            this.Cb_Outputs_ManualOverHeat_Value.Size = new System.Drawing.Size(68, 20);
            this.Cb_Outputs_ManualOverHeat_Value.TabIndex = 44;
            this.Cb_Outputs_ManualOverHeat_Value.Text = "100";
            this.Cb_Outputs_ManualOverHeat_Value.Enter += new System.EventHandler(this.Cb_Outputs_ManualOverHeat_Value_Enter);
            this.Cb_Outputs_ManualOverHeat_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cb_Outputs_ManualOverHeat_Value_KeyDown);
            this.Cb_Outputs_ManualOverHeat_Value.Leave += new System.EventHandler(this.Cb_Outputs_ManualOverHeat_Value_Leave);
            // 
            // Chb_Outputs_ManualOverHeat
            // 
            this.Chb_Outputs_ManualOverHeat.AutoSize = true;
            this.Chb_Outputs_ManualOverHeat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_Outputs_ManualOverHeat.Location = new System.Drawing.Point(6, 29);
            this.Chb_Outputs_ManualOverHeat.Name = "Chb_Outputs_ManualOverHeat";
            this.Chb_Outputs_ManualOverHeat.Size = new System.Drawing.Size(129, 17);
            this.Chb_Outputs_ManualOverHeat.TabIndex = 42;
            this.Chb_Outputs_ManualOverHeat.Text = "Manual override heat ";
            this.Chb_Outputs_ManualOverHeat.UseVisualStyleBackColor = true;
            this.Chb_Outputs_ManualOverHeat.CheckedChanged += new System.EventHandler(this.Chb_Outputs_ManualOverHeat_CheckedChanged);
            // 
            // Chb_Outputs_ManualOverCool
            // 
            this.Chb_Outputs_ManualOverCool.AutoSize = true;
            this.Chb_Outputs_ManualOverCool.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_Outputs_ManualOverCool.Location = new System.Drawing.Point(6, 52);
            this.Chb_Outputs_ManualOverCool.Name = "Chb_Outputs_ManualOverCool";
            this.Chb_Outputs_ManualOverCool.Size = new System.Drawing.Size(125, 17);
            this.Chb_Outputs_ManualOverCool.TabIndex = 43;
            this.Chb_Outputs_ManualOverCool.Text = "Manual override cool";
            this.Chb_Outputs_ManualOverCool.UseVisualStyleBackColor = true;
            this.Chb_Outputs_ManualOverCool.CheckedChanged += new System.EventHandler(this.Chb_Outputs_ManualOverCool_CheckedChanged);
            // 
            // TpSerialPortsSettings
            // 
            this.TpSerialPortsSettings.Controls.Add(this.label2);
            this.TpSerialPortsSettings.Controls.Add(this.Cb_SerialPortSettings_StopBits);
            this.TpSerialPortsSettings.Controls.Add(this.label3);
            this.TpSerialPortsSettings.Controls.Add(this.Cb_SerialPortSettings_Parity);
            this.TpSerialPortsSettings.Controls.Add(this.label7);
            this.TpSerialPortsSettings.Controls.Add(this.Cb_SerialPortSettings_Baudrate);
            this.TpSerialPortsSettings.Location = new System.Drawing.Point(4, 40);
            this.TpSerialPortsSettings.Name = "TpSerialPortsSettings";
            this.TpSerialPortsSettings.Size = new System.Drawing.Size(392, 381);
            this.TpSerialPortsSettings.TabIndex = 10;
            this.TpSerialPortsSettings.Text = "SP";
            this.TpSerialPortsSettings.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(12, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Stop bits";
            // 
            // Cb_SerialPortSettings_StopBits
            // 
            this.Cb_SerialPortSettings_StopBits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_SerialPortSettings_StopBits.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Cb_SerialPortSettings_StopBits.FormattingEnabled = true;
            this.Cb_SerialPortSettings_StopBits.Items.AddRange(new object[] {
            "One",
            "Two"});
            this.Cb_SerialPortSettings_StopBits.Location = new System.Drawing.Point(79, 54);
            this.Cb_SerialPortSettings_StopBits.Name = "Cb_SerialPortSettings_StopBits";
            this.Cb_SerialPortSettings_StopBits.Size = new System.Drawing.Size(60, 21);
            this.Cb_SerialPortSettings_StopBits.TabIndex = 16;
            this.Cb_SerialPortSettings_StopBits.SelectedIndexChanged += new System.EventHandler(this.Cb_SerialPortSettings_StopBits_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(12, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Parity";
            // 
            // Cb_SerialPortSettings_Parity
            // 
            this.Cb_SerialPortSettings_Parity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_SerialPortSettings_Parity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Cb_SerialPortSettings_Parity.FormattingEnabled = true;
            this.Cb_SerialPortSettings_Parity.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd"});
            this.Cb_SerialPortSettings_Parity.Location = new System.Drawing.Point(79, 33);
            this.Cb_SerialPortSettings_Parity.Name = "Cb_SerialPortSettings_Parity";
            this.Cb_SerialPortSettings_Parity.Size = new System.Drawing.Size(60, 21);
            this.Cb_SerialPortSettings_Parity.TabIndex = 14;
            this.Cb_SerialPortSettings_Parity.SelectedIndexChanged += new System.EventHandler(this.Cb_SerialPortSettings_Parity_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(12, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Baudrate";
            // 
            // Cb_SerialPortSettings_Baudrate
            // 
            this.Cb_SerialPortSettings_Baudrate.Enabled = false;
            this.Cb_SerialPortSettings_Baudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_SerialPortSettings_Baudrate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Cb_SerialPortSettings_Baudrate.FormattingEnabled = true;
            this.Cb_SerialPortSettings_Baudrate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200"});
            this.Cb_SerialPortSettings_Baudrate.Location = new System.Drawing.Point(79, 12);
            this.Cb_SerialPortSettings_Baudrate.Name = "Cb_SerialPortSettings_Baudrate";
            this.Cb_SerialPortSettings_Baudrate.Size = new System.Drawing.Size(60, 21);
            this.Cb_SerialPortSettings_Baudrate.TabIndex = 11;
            // 
            // TpFanMode
            // 
            this.TpFanMode.Controls.Add(this.tabControl3);
            this.TpFanMode.Location = new System.Drawing.Point(4, 40);
            this.TpFanMode.Name = "TpFanMode";
            this.TpFanMode.Size = new System.Drawing.Size(392, 381);
            this.TpFanMode.TabIndex = 13;
            this.TpFanMode.Text = "Fan mode";
            this.TpFanMode.UseVisualStyleBackColor = true;
            // 
            // tabControl3
            // 
            this.tabControl3.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl3.Controls.Add(this.tabPage11);
            this.tabControl3.Controls.Add(this.tabPage12);
            this.tabControl3.Location = new System.Drawing.Point(-4, -1);
            this.tabControl3.Multiline = true;
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(400, 377);
            this.tabControl3.TabIndex = 137;
            this.tabControl3.SelectedIndexChanged += new System.EventHandler(this.tabControl3_SelectedIndexChanged);
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.pictureBox42);
            this.tabPage11.Controls.Add(this.pictureBox48);
            this.tabPage11.Controls.Add(this.pictureBox49);
            this.tabPage11.Controls.Add(this.pictureBox54);
            this.tabPage11.Controls.Add(this.pictureBox52);
            this.tabPage11.Controls.Add(this.pictureBox50);
            this.tabPage11.Controls.Add(this.pictureBox57);
            this.tabPage11.Controls.Add(this.pictureBox55);
            this.tabPage11.Controls.Add(this.pictureBox53);
            this.tabPage11.Controls.Add(this.pictureBox51);
            this.tabPage11.Controls.Add(this.pictureBox59);
            this.tabPage11.Controls.Add(this.pictureBox61);
            this.tabPage11.Controls.Add(this.pictureBox60);
            this.tabPage11.Controls.Add(this.pictureBox58);
            this.tabPage11.Controls.Add(this.pictureBox56);
            this.tabPage11.Controls.Add(this.pictureBox62);
            this.tabPage11.Controls.Add(this.Chb_FanMode_Allowed_Auto);
            this.tabPage11.Controls.Add(this.Chb_FanMode_Allowed_Man1);
            this.tabPage11.Controls.Add(this.Chb_FanMode_Allowed_Off);
            this.tabPage11.Controls.Add(this.Chb_FanMode_Allowed_Man2);
            this.tabPage11.Controls.Add(this.Chb_FanMode_Allowed_Man3);
            this.tabPage11.Location = new System.Drawing.Point(4, 4);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(392, 351);
            this.tabPage11.TabIndex = 0;
            this.tabPage11.Text = "Allowed modes";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // pictureBox42
            // 
            this.pictureBox42.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox42.Image")));
            this.pictureBox42.Location = new System.Drawing.Point(178, 182);
            this.pictureBox42.Name = "pictureBox42";
            this.pictureBox42.Size = new System.Drawing.Size(35, 28);
            this.pictureBox42.TabIndex = 187;
            this.pictureBox42.TabStop = false;
            // 
            // pictureBox48
            // 
            this.pictureBox48.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox48.Image")));
            this.pictureBox48.Location = new System.Drawing.Point(219, 195);
            this.pictureBox48.Name = "pictureBox48";
            this.pictureBox48.Size = new System.Drawing.Size(35, 15);
            this.pictureBox48.TabIndex = 186;
            this.pictureBox48.TabStop = false;
            // 
            // pictureBox49
            // 
            this.pictureBox49.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox49.Image")));
            this.pictureBox49.Location = new System.Drawing.Point(219, 154);
            this.pictureBox49.Name = "pictureBox49";
            this.pictureBox49.Size = new System.Drawing.Size(35, 15);
            this.pictureBox49.TabIndex = 185;
            this.pictureBox49.TabStop = false;
            // 
            // pictureBox54
            // 
            this.pictureBox54.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox54.Image")));
            this.pictureBox54.Location = new System.Drawing.Point(260, 122);
            this.pictureBox54.Name = "pictureBox54";
            this.pictureBox54.Size = new System.Drawing.Size(35, 9);
            this.pictureBox54.TabIndex = 190;
            this.pictureBox54.TabStop = false;
            // 
            // pictureBox52
            // 
            this.pictureBox52.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox52.Image")));
            this.pictureBox52.Location = new System.Drawing.Point(260, 160);
            this.pictureBox52.Name = "pictureBox52";
            this.pictureBox52.Size = new System.Drawing.Size(35, 9);
            this.pictureBox52.TabIndex = 190;
            this.pictureBox52.TabStop = false;
            // 
            // pictureBox50
            // 
            this.pictureBox50.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox50.Image")));
            this.pictureBox50.Location = new System.Drawing.Point(260, 201);
            this.pictureBox50.Name = "pictureBox50";
            this.pictureBox50.Size = new System.Drawing.Size(35, 9);
            this.pictureBox50.TabIndex = 190;
            this.pictureBox50.TabStop = false;
            // 
            // pictureBox57
            // 
            this.pictureBox57.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox57.Image")));
            this.pictureBox57.Location = new System.Drawing.Point(301, 17);
            this.pictureBox57.Name = "pictureBox57";
            this.pictureBox57.Size = new System.Drawing.Size(35, 29);
            this.pictureBox57.TabIndex = 179;
            this.pictureBox57.TabStop = false;
            // 
            // pictureBox55
            // 
            this.pictureBox55.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox55.Image")));
            this.pictureBox55.Location = new System.Drawing.Point(301, 59);
            this.pictureBox55.Name = "pictureBox55";
            this.pictureBox55.Size = new System.Drawing.Size(35, 29);
            this.pictureBox55.TabIndex = 179;
            this.pictureBox55.TabStop = false;
            // 
            // pictureBox53
            // 
            this.pictureBox53.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox53.Image")));
            this.pictureBox53.Location = new System.Drawing.Point(301, 103);
            this.pictureBox53.Name = "pictureBox53";
            this.pictureBox53.Size = new System.Drawing.Size(35, 29);
            this.pictureBox53.TabIndex = 179;
            this.pictureBox53.TabStop = false;
            // 
            // pictureBox51
            // 
            this.pictureBox51.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox51.Image")));
            this.pictureBox51.Location = new System.Drawing.Point(301, 144);
            this.pictureBox51.Name = "pictureBox51";
            this.pictureBox51.Size = new System.Drawing.Size(35, 29);
            this.pictureBox51.TabIndex = 179;
            this.pictureBox51.TabStop = false;
            // 
            // pictureBox59
            // 
            this.pictureBox59.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox59.Image")));
            this.pictureBox59.Location = new System.Drawing.Point(301, 182);
            this.pictureBox59.Name = "pictureBox59";
            this.pictureBox59.Size = new System.Drawing.Size(35, 29);
            this.pictureBox59.TabIndex = 179;
            this.pictureBox59.TabStop = false;
            // 
            // pictureBox61
            // 
            this.pictureBox61.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox61.Image")));
            this.pictureBox61.Location = new System.Drawing.Point(126, 15);
            this.pictureBox61.Name = "pictureBox61";
            this.pictureBox61.Size = new System.Drawing.Size(30, 33);
            this.pictureBox61.TabIndex = 180;
            this.pictureBox61.TabStop = false;
            // 
            // pictureBox60
            // 
            this.pictureBox60.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox60.Image")));
            this.pictureBox60.Location = new System.Drawing.Point(126, 180);
            this.pictureBox60.Name = "pictureBox60";
            this.pictureBox60.Size = new System.Drawing.Size(30, 30);
            this.pictureBox60.TabIndex = 181;
            this.pictureBox60.TabStop = false;
            // 
            // pictureBox58
            // 
            this.pictureBox58.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox58.Image")));
            this.pictureBox58.Location = new System.Drawing.Point(126, 139);
            this.pictureBox58.Name = "pictureBox58";
            this.pictureBox58.Size = new System.Drawing.Size(30, 30);
            this.pictureBox58.TabIndex = 181;
            this.pictureBox58.TabStop = false;
            // 
            // pictureBox56
            // 
            this.pictureBox56.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox56.Image")));
            this.pictureBox56.Location = new System.Drawing.Point(126, 101);
            this.pictureBox56.Name = "pictureBox56";
            this.pictureBox56.Size = new System.Drawing.Size(30, 30);
            this.pictureBox56.TabIndex = 181;
            this.pictureBox56.TabStop = false;
            // 
            // pictureBox62
            // 
            this.pictureBox62.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox62.Image")));
            this.pictureBox62.Location = new System.Drawing.Point(126, 58);
            this.pictureBox62.Name = "pictureBox62";
            this.pictureBox62.Size = new System.Drawing.Size(30, 30);
            this.pictureBox62.TabIndex = 181;
            this.pictureBox62.TabStop = false;
            // 
            // Chb_FanMode_Allowed_Auto
            // 
            this.Chb_FanMode_Allowed_Auto.AutoSize = true;
            this.Chb_FanMode_Allowed_Auto.Location = new System.Drawing.Point(15, 31);
            this.Chb_FanMode_Allowed_Auto.Name = "Chb_FanMode_Allowed_Auto";
            this.Chb_FanMode_Allowed_Auto.Size = new System.Drawing.Size(52, 17);
            this.Chb_FanMode_Allowed_Auto.TabIndex = 130;
            this.Chb_FanMode_Allowed_Auto.Text = "Auto";
            this.Chb_FanMode_Allowed_Auto.UseVisualStyleBackColor = true;
            this.Chb_FanMode_Allowed_Auto.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Auto_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Man1
            // 
            this.Chb_FanMode_Allowed_Man1.AutoSize = true;
            this.Chb_FanMode_Allowed_Man1.Location = new System.Drawing.Point(15, 114);
            this.Chb_FanMode_Allowed_Man1.Name = "Chb_FanMode_Allowed_Man1";
            this.Chb_FanMode_Allowed_Man1.Size = new System.Drawing.Size(61, 17);
            this.Chb_FanMode_Allowed_Man1.TabIndex = 130;
            this.Chb_FanMode_Allowed_Man1.Text = "Man 1";
            this.Chb_FanMode_Allowed_Man1.UseVisualStyleBackColor = true;
            this.Chb_FanMode_Allowed_Man1.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Man1_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Off
            // 
            this.Chb_FanMode_Allowed_Off.AutoSize = true;
            this.Chb_FanMode_Allowed_Off.Location = new System.Drawing.Point(15, 73);
            this.Chb_FanMode_Allowed_Off.Name = "Chb_FanMode_Allowed_Off";
            this.Chb_FanMode_Allowed_Off.Size = new System.Drawing.Size(43, 17);
            this.Chb_FanMode_Allowed_Off.TabIndex = 130;
            this.Chb_FanMode_Allowed_Off.Text = "Off";
            this.Chb_FanMode_Allowed_Off.UseVisualStyleBackColor = true;
            this.Chb_FanMode_Allowed_Off.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Off_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Man2
            // 
            this.Chb_FanMode_Allowed_Man2.AutoSize = true;
            this.Chb_FanMode_Allowed_Man2.Location = new System.Drawing.Point(15, 152);
            this.Chb_FanMode_Allowed_Man2.Name = "Chb_FanMode_Allowed_Man2";
            this.Chb_FanMode_Allowed_Man2.Size = new System.Drawing.Size(61, 17);
            this.Chb_FanMode_Allowed_Man2.TabIndex = 130;
            this.Chb_FanMode_Allowed_Man2.Text = "Man 2";
            this.Chb_FanMode_Allowed_Man2.UseVisualStyleBackColor = true;
            this.Chb_FanMode_Allowed_Man2.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Man2_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Man3
            // 
            this.Chb_FanMode_Allowed_Man3.AutoSize = true;
            this.Chb_FanMode_Allowed_Man3.Location = new System.Drawing.Point(15, 193);
            this.Chb_FanMode_Allowed_Man3.Name = "Chb_FanMode_Allowed_Man3";
            this.Chb_FanMode_Allowed_Man3.Size = new System.Drawing.Size(61, 17);
            this.Chb_FanMode_Allowed_Man3.TabIndex = 130;
            this.Chb_FanMode_Allowed_Man3.Text = "Man 3";
            this.Chb_FanMode_Allowed_Man3.UseVisualStyleBackColor = true;
            this.Chb_FanMode_Allowed_Man3.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Man3_CheckedChanged);
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.pictureBox47);
            this.tabPage12.Controls.Add(this.pictureBox46);
            this.tabPage12.Controls.Add(this.pictureBox39);
            this.tabPage12.Controls.Add(this.pictureBox45);
            this.tabPage12.Controls.Add(this.pictureBox40);
            this.tabPage12.Controls.Add(this.pictureBox33);
            this.tabPage12.Controls.Add(this.pictureBox38);
            this.tabPage12.Controls.Add(this.pictureBox34);
            this.tabPage12.Controls.Add(this.pictureBox35);
            this.tabPage12.Controls.Add(this.pictureBox44);
            this.tabPage12.Controls.Add(this.pictureBox31);
            this.tabPage12.Controls.Add(this.pictureBox32);
            this.tabPage12.Controls.Add(this.pictureBox43);
            this.tabPage12.Controls.Add(this.pictureBox37);
            this.tabPage12.Controls.Add(this.pictureBox41);
            this.tabPage12.Controls.Add(this.pictureBox36);
            this.tabPage12.Controls.Add(this.Rb_FanMode_Set_Man3);
            this.tabPage12.Controls.Add(this.Rb_FanMode_Set_Man2);
            this.tabPage12.Controls.Add(this.Rb_FanMode_Set_Man1);
            this.tabPage12.Controls.Add(this.Rb_FanMode_Set_Off);
            this.tabPage12.Controls.Add(this.Rb_FanMode_Set_Auto);
            this.tabPage12.Location = new System.Drawing.Point(4, 4);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(392, 351);
            this.tabPage12.TabIndex = 1;
            this.tabPage12.Text = "Set mode";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // pictureBox47
            // 
            this.pictureBox47.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox47.Image")));
            this.pictureBox47.Location = new System.Drawing.Point(178, 182);
            this.pictureBox47.Name = "pictureBox47";
            this.pictureBox47.Size = new System.Drawing.Size(35, 28);
            this.pictureBox47.TabIndex = 171;
            this.pictureBox47.TabStop = false;
            // 
            // pictureBox46
            // 
            this.pictureBox46.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox46.Image")));
            this.pictureBox46.Location = new System.Drawing.Point(219, 195);
            this.pictureBox46.Name = "pictureBox46";
            this.pictureBox46.Size = new System.Drawing.Size(35, 15);
            this.pictureBox46.TabIndex = 170;
            this.pictureBox46.TabStop = false;
            // 
            // pictureBox39
            // 
            this.pictureBox39.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox39.Image")));
            this.pictureBox39.Location = new System.Drawing.Point(219, 154);
            this.pictureBox39.Name = "pictureBox39";
            this.pictureBox39.Size = new System.Drawing.Size(35, 15);
            this.pictureBox39.TabIndex = 169;
            this.pictureBox39.TabStop = false;
            // 
            // pictureBox45
            // 
            this.pictureBox45.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox45.Image")));
            this.pictureBox45.Location = new System.Drawing.Point(260, 201);
            this.pictureBox45.Name = "pictureBox45";
            this.pictureBox45.Size = new System.Drawing.Size(35, 11);
            this.pictureBox45.TabIndex = 174;
            this.pictureBox45.TabStop = false;
            // 
            // pictureBox40
            // 
            this.pictureBox40.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox40.Image")));
            this.pictureBox40.Location = new System.Drawing.Point(301, 17);
            this.pictureBox40.Name = "pictureBox40";
            this.pictureBox40.Size = new System.Drawing.Size(35, 35);
            this.pictureBox40.TabIndex = 160;
            this.pictureBox40.TabStop = false;
            // 
            // pictureBox33
            // 
            this.pictureBox33.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox33.Image")));
            this.pictureBox33.Location = new System.Drawing.Point(260, 160);
            this.pictureBox33.Name = "pictureBox33";
            this.pictureBox33.Size = new System.Drawing.Size(35, 11);
            this.pictureBox33.TabIndex = 173;
            this.pictureBox33.TabStop = false;
            // 
            // pictureBox38
            // 
            this.pictureBox38.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox38.Image")));
            this.pictureBox38.Location = new System.Drawing.Point(301, 59);
            this.pictureBox38.Name = "pictureBox38";
            this.pictureBox38.Size = new System.Drawing.Size(35, 35);
            this.pictureBox38.TabIndex = 159;
            this.pictureBox38.TabStop = false;
            // 
            // pictureBox34
            // 
            this.pictureBox34.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox34.Image")));
            this.pictureBox34.Location = new System.Drawing.Point(260, 122);
            this.pictureBox34.Name = "pictureBox34";
            this.pictureBox34.Size = new System.Drawing.Size(35, 11);
            this.pictureBox34.TabIndex = 172;
            this.pictureBox34.TabStop = false;
            // 
            // pictureBox35
            // 
            this.pictureBox35.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox35.Image")));
            this.pictureBox35.Location = new System.Drawing.Point(301, 103);
            this.pictureBox35.Name = "pictureBox35";
            this.pictureBox35.Size = new System.Drawing.Size(35, 35);
            this.pictureBox35.TabIndex = 161;
            this.pictureBox35.TabStop = false;
            // 
            // pictureBox44
            // 
            this.pictureBox44.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox44.Image")));
            this.pictureBox44.Location = new System.Drawing.Point(126, 180);
            this.pictureBox44.Name = "pictureBox44";
            this.pictureBox44.Size = new System.Drawing.Size(31, 35);
            this.pictureBox44.TabIndex = 168;
            this.pictureBox44.TabStop = false;
            // 
            // pictureBox31
            // 
            this.pictureBox31.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox31.Image")));
            this.pictureBox31.Location = new System.Drawing.Point(301, 144);
            this.pictureBox31.Name = "pictureBox31";
            this.pictureBox31.Size = new System.Drawing.Size(35, 35);
            this.pictureBox31.TabIndex = 162;
            this.pictureBox31.TabStop = false;
            // 
            // pictureBox32
            // 
            this.pictureBox32.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox32.Image")));
            this.pictureBox32.Location = new System.Drawing.Point(126, 139);
            this.pictureBox32.Name = "pictureBox32";
            this.pictureBox32.Size = new System.Drawing.Size(31, 35);
            this.pictureBox32.TabIndex = 166;
            this.pictureBox32.TabStop = false;
            // 
            // pictureBox43
            // 
            this.pictureBox43.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox43.Image")));
            this.pictureBox43.Location = new System.Drawing.Point(301, 182);
            this.pictureBox43.Name = "pictureBox43";
            this.pictureBox43.Size = new System.Drawing.Size(35, 35);
            this.pictureBox43.TabIndex = 163;
            this.pictureBox43.TabStop = false;
            // 
            // pictureBox37
            // 
            this.pictureBox37.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox37.Image")));
            this.pictureBox37.Location = new System.Drawing.Point(126, 101);
            this.pictureBox37.Name = "pictureBox37";
            this.pictureBox37.Size = new System.Drawing.Size(31, 35);
            this.pictureBox37.TabIndex = 167;
            this.pictureBox37.TabStop = false;
            // 
            // pictureBox41
            // 
            this.pictureBox41.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox41.Image")));
            this.pictureBox41.Location = new System.Drawing.Point(126, 15);
            this.pictureBox41.Name = "pictureBox41";
            this.pictureBox41.Size = new System.Drawing.Size(31, 35);
            this.pictureBox41.TabIndex = 164;
            this.pictureBox41.TabStop = false;
            // 
            // pictureBox36
            // 
            this.pictureBox36.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox36.Image")));
            this.pictureBox36.Location = new System.Drawing.Point(126, 58);
            this.pictureBox36.Name = "pictureBox36";
            this.pictureBox36.Size = new System.Drawing.Size(31, 35);
            this.pictureBox36.TabIndex = 165;
            this.pictureBox36.TabStop = false;
            // 
            // Rb_FanMode_Set_Man3
            // 
            this.Rb_FanMode_Set_Man3.AutoSize = true;
            this.Rb_FanMode_Set_Man3.Location = new System.Drawing.Point(15, 193);
            this.Rb_FanMode_Set_Man3.Name = "Rb_FanMode_Set_Man3";
            this.Rb_FanMode_Set_Man3.Size = new System.Drawing.Size(60, 17);
            this.Rb_FanMode_Set_Man3.TabIndex = 158;
            this.Rb_FanMode_Set_Man3.TabStop = true;
            this.Rb_FanMode_Set_Man3.Text = "Man 3";
            this.Rb_FanMode_Set_Man3.UseVisualStyleBackColor = true;
            this.Rb_FanMode_Set_Man3.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Man3_CheckedChanged);
            // 
            // Rb_FanMode_Set_Man2
            // 
            this.Rb_FanMode_Set_Man2.AutoSize = true;
            this.Rb_FanMode_Set_Man2.Location = new System.Drawing.Point(15, 152);
            this.Rb_FanMode_Set_Man2.Name = "Rb_FanMode_Set_Man2";
            this.Rb_FanMode_Set_Man2.Size = new System.Drawing.Size(60, 17);
            this.Rb_FanMode_Set_Man2.TabIndex = 158;
            this.Rb_FanMode_Set_Man2.TabStop = true;
            this.Rb_FanMode_Set_Man2.Text = "Man 2";
            this.Rb_FanMode_Set_Man2.UseVisualStyleBackColor = true;
            this.Rb_FanMode_Set_Man2.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Man2_CheckedChanged);
            // 
            // Rb_FanMode_Set_Man1
            // 
            this.Rb_FanMode_Set_Man1.AutoSize = true;
            this.Rb_FanMode_Set_Man1.Location = new System.Drawing.Point(15, 114);
            this.Rb_FanMode_Set_Man1.Name = "Rb_FanMode_Set_Man1";
            this.Rb_FanMode_Set_Man1.Size = new System.Drawing.Size(60, 17);
            this.Rb_FanMode_Set_Man1.TabIndex = 158;
            this.Rb_FanMode_Set_Man1.TabStop = true;
            this.Rb_FanMode_Set_Man1.Text = "Man 1";
            this.Rb_FanMode_Set_Man1.UseVisualStyleBackColor = true;
            this.Rb_FanMode_Set_Man1.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Man1_CheckedChanged);
            // 
            // Rb_FanMode_Set_Off
            // 
            this.Rb_FanMode_Set_Off.AutoSize = true;
            this.Rb_FanMode_Set_Off.Location = new System.Drawing.Point(15, 73);
            this.Rb_FanMode_Set_Off.Name = "Rb_FanMode_Set_Off";
            this.Rb_FanMode_Set_Off.Size = new System.Drawing.Size(42, 17);
            this.Rb_FanMode_Set_Off.TabIndex = 158;
            this.Rb_FanMode_Set_Off.TabStop = true;
            this.Rb_FanMode_Set_Off.Text = "Off";
            this.Rb_FanMode_Set_Off.UseVisualStyleBackColor = true;
            this.Rb_FanMode_Set_Off.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Off_CheckedChanged);
            // 
            // Rb_FanMode_Set_Auto
            // 
            this.Rb_FanMode_Set_Auto.AutoSize = true;
            this.Rb_FanMode_Set_Auto.Location = new System.Drawing.Point(15, 31);
            this.Rb_FanMode_Set_Auto.Name = "Rb_FanMode_Set_Auto";
            this.Rb_FanMode_Set_Auto.Size = new System.Drawing.Size(51, 17);
            this.Rb_FanMode_Set_Auto.TabIndex = 158;
            this.Rb_FanMode_Set_Auto.TabStop = true;
            this.Rb_FanMode_Set_Auto.Text = "Auto";
            this.Rb_FanMode_Set_Auto.UseVisualStyleBackColor = true;
            this.Rb_FanMode_Set_Auto.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Auto_CheckedChanged);
            // 
            // TpSetStates
            // 
            this.TpSetStates.Controls.Add(this.GbControllerSettingsInputLevel);
            this.TpSetStates.Controls.Add(this.groupBox4);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsShowMode);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsFancoilType);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsSlave);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsAutoResetFan);
            this.TpSetStates.Controls.Add(this.ValvePolarityFC010);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsRegulationType);
            this.TpSetStates.Controls.Add(this.GbValveExcerciseFC);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsResetTempCorrection);
            this.TpSetStates.Controls.Add(this.groupBox6);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsDI2AlarmFunction);
            this.TpSetStates.Controls.Add(this.groupBox1);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsStopFanWhenHeating);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsTemperatureCorrection);
            this.TpSetStates.Controls.Add(this.GbControllerSettingsPresenceModeType);
            this.TpSetStates.Location = new System.Drawing.Point(4, 40);
            this.TpSetStates.Name = "TpSetStates";
            this.TpSetStates.Size = new System.Drawing.Size(392, 381);
            this.TpSetStates.TabIndex = 9;
            this.TpSetStates.Text = "Settings States";
            this.TpSetStates.UseVisualStyleBackColor = true;
            // 
            // GbControllerSettingsInputLevel
            // 
            this.GbControllerSettingsInputLevel.Controls.Add(this.Rb_SettingsStates_InputLevel_Logical);
            this.GbControllerSettingsInputLevel.Controls.Add(this.Rb_SettingsStates_InputLevel_Physical);
            this.GbControllerSettingsInputLevel.Location = new System.Drawing.Point(198, 309);
            this.GbControllerSettingsInputLevel.Name = "GbControllerSettingsInputLevel";
            this.GbControllerSettingsInputLevel.Size = new System.Drawing.Size(190, 35);
            this.GbControllerSettingsInputLevel.TabIndex = 159;
            this.GbControllerSettingsInputLevel.TabStop = false;
            this.GbControllerSettingsInputLevel.Text = "Input level";
            // 
            // Rb_SettingsStates_InputLevel_Logical
            // 
            this.Rb_SettingsStates_InputLevel_Logical.AutoSize = true;
            this.Rb_SettingsStates_InputLevel_Logical.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_SettingsStates_InputLevel_Logical.Location = new System.Drawing.Point(7, 13);
            this.Rb_SettingsStates_InputLevel_Logical.Name = "Rb_SettingsStates_InputLevel_Logical";
            this.Rb_SettingsStates_InputLevel_Logical.Size = new System.Drawing.Size(59, 17);
            this.Rb_SettingsStates_InputLevel_Logical.TabIndex = 1;
            this.Rb_SettingsStates_InputLevel_Logical.Text = "Logical";
            this.Rb_SettingsStates_InputLevel_Logical.UseVisualStyleBackColor = true;
            this.Rb_SettingsStates_InputLevel_Logical.CheckedChanged += new System.EventHandler(this.Rb_SettingsStates_InputLevel_Logical_CheckedChanged);
            // 
            // Rb_SettingsStates_InputLevel_Physical
            // 
            this.Rb_SettingsStates_InputLevel_Physical.AutoSize = true;
            this.Rb_SettingsStates_InputLevel_Physical.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_SettingsStates_InputLevel_Physical.Location = new System.Drawing.Point(75, 13);
            this.Rb_SettingsStates_InputLevel_Physical.Name = "Rb_SettingsStates_InputLevel_Physical";
            this.Rb_SettingsStates_InputLevel_Physical.Size = new System.Drawing.Size(64, 17);
            this.Rb_SettingsStates_InputLevel_Physical.TabIndex = 0;
            this.Rb_SettingsStates_InputLevel_Physical.Text = "Physical";
            this.Rb_SettingsStates_InputLevel_Physical.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.Rb_ControllerSettings_NumberFanStage_3);
            this.groupBox4.Controls.Add(this.Rb_ControllerSettings_NumberFanStage_2);
            this.groupBox4.Controls.Add(this.Rb_ControllerSettings_NumberFanStage_1);
            this.groupBox4.Location = new System.Drawing.Point(2, 309);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(190, 35);
            this.groupBox4.TabIndex = 131;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Number of fan stages";
            // 
            // Rb_ControllerSettings_NumberFanStage_3
            // 
            this.Rb_ControllerSettings_NumberFanStage_3.AutoSize = true;
            this.Rb_ControllerSettings_NumberFanStage_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_NumberFanStage_3.Location = new System.Drawing.Point(143, 13);
            this.Rb_ControllerSettings_NumberFanStage_3.Name = "Rb_ControllerSettings_NumberFanStage_3";
            this.Rb_ControllerSettings_NumberFanStage_3.Size = new System.Drawing.Size(31, 17);
            this.Rb_ControllerSettings_NumberFanStage_3.TabIndex = 2;
            this.Rb_ControllerSettings_NumberFanStage_3.Text = "3";
            this.Rb_ControllerSettings_NumberFanStage_3.UseVisualStyleBackColor = true;
            this.Rb_ControllerSettings_NumberFanStage_3.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_NumberFanStage_3_CheckedChanged);
            // 
            // Rb_ControllerSettings_NumberFanStage_2
            // 
            this.Rb_ControllerSettings_NumberFanStage_2.AutoSize = true;
            this.Rb_ControllerSettings_NumberFanStage_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_NumberFanStage_2.Location = new System.Drawing.Point(75, 13);
            this.Rb_ControllerSettings_NumberFanStage_2.Name = "Rb_ControllerSettings_NumberFanStage_2";
            this.Rb_ControllerSettings_NumberFanStage_2.Size = new System.Drawing.Size(31, 17);
            this.Rb_ControllerSettings_NumberFanStage_2.TabIndex = 1;
            this.Rb_ControllerSettings_NumberFanStage_2.Text = "2";
            this.Rb_ControllerSettings_NumberFanStage_2.UseVisualStyleBackColor = true;
            this.Rb_ControllerSettings_NumberFanStage_2.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_NumberFanStage_2_CheckedChanged);
            // 
            // Rb_ControllerSettings_NumberFanStage_1
            // 
            this.Rb_ControllerSettings_NumberFanStage_1.AutoSize = true;
            this.Rb_ControllerSettings_NumberFanStage_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_NumberFanStage_1.Location = new System.Drawing.Point(7, 13);
            this.Rb_ControllerSettings_NumberFanStage_1.Name = "Rb_ControllerSettings_NumberFanStage_1";
            this.Rb_ControllerSettings_NumberFanStage_1.Size = new System.Drawing.Size(31, 17);
            this.Rb_ControllerSettings_NumberFanStage_1.TabIndex = 0;
            this.Rb_ControllerSettings_NumberFanStage_1.Text = "1";
            this.Rb_ControllerSettings_NumberFanStage_1.UseVisualStyleBackColor = true;
            this.Rb_ControllerSettings_NumberFanStage_1.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_NumberFanStage_1_CheckedChanged);
            // 
            // GbControllerSettingsShowMode
            // 
            this.GbControllerSettingsShowMode.Controls.Add(this.Chb_ControllerSettings_ShowMode_Time);
            this.GbControllerSettingsShowMode.Controls.Add(this.Chb_ControllerSettings_ShowMode_OutTemp);
            this.GbControllerSettingsShowMode.Controls.Add(this.Chb_ControllerSettings_ShowMode_Temp);
            this.GbControllerSettingsShowMode.Location = new System.Drawing.Point(2, 342);
            this.GbControllerSettingsShowMode.Name = "GbControllerSettingsShowMode";
            this.GbControllerSettingsShowMode.Size = new System.Drawing.Size(190, 35);
            this.GbControllerSettingsShowMode.TabIndex = 133;
            this.GbControllerSettingsShowMode.TabStop = false;
            this.GbControllerSettingsShowMode.Text = "Show mode";
            // 
            // Chb_ControllerSettings_ShowMode_Time
            // 
            this.Chb_ControllerSettings_ShowMode_Time.AutoSize = true;
            this.Chb_ControllerSettings_ShowMode_Time.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_ControllerSettings_ShowMode_Time.Location = new System.Drawing.Point(143, 13);
            this.Chb_ControllerSettings_ShowMode_Time.Name = "Chb_ControllerSettings_ShowMode_Time";
            this.Chb_ControllerSettings_ShowMode_Time.Size = new System.Drawing.Size(49, 17);
            this.Chb_ControllerSettings_ShowMode_Time.TabIndex = 0;
            this.Chb_ControllerSettings_ShowMode_Time.Text = "Time";
            this.Chb_ControllerSettings_ShowMode_Time.UseVisualStyleBackColor = true;
            this.Chb_ControllerSettings_ShowMode_Time.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Time_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_OutTemp
            // 
            this.Chb_ControllerSettings_ShowMode_OutTemp.AutoSize = true;
            this.Chb_ControllerSettings_ShowMode_OutTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_ControllerSettings_ShowMode_OutTemp.Location = new System.Drawing.Point(75, 13);
            this.Chb_ControllerSettings_ShowMode_OutTemp.Name = "Chb_ControllerSettings_ShowMode_OutTemp";
            this.Chb_ControllerSettings_ShowMode_OutTemp.Size = new System.Drawing.Size(69, 17);
            this.Chb_ControllerSettings_ShowMode_OutTemp.TabIndex = 0;
            this.Chb_ControllerSettings_ShowMode_OutTemp.Text = "Out temp";
            this.Chb_ControllerSettings_ShowMode_OutTemp.UseVisualStyleBackColor = true;
            this.Chb_ControllerSettings_ShowMode_OutTemp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_Temp
            // 
            this.Chb_ControllerSettings_ShowMode_Temp.AutoSize = true;
            this.Chb_ControllerSettings_ShowMode_Temp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_ControllerSettings_ShowMode_Temp.Location = new System.Drawing.Point(7, 13);
            this.Chb_ControllerSettings_ShowMode_Temp.Name = "Chb_ControllerSettings_ShowMode_Temp";
            this.Chb_ControllerSettings_ShowMode_Temp.Size = new System.Drawing.Size(53, 17);
            this.Chb_ControllerSettings_ShowMode_Temp.TabIndex = 0;
            this.Chb_ControllerSettings_ShowMode_Temp.Text = "Temp";
            this.Chb_ControllerSettings_ShowMode_Temp.UseVisualStyleBackColor = true;
            this.Chb_ControllerSettings_ShowMode_Temp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Temp_CheckedChanged);
            // 
            // GbControllerSettingsFancoilType
            // 
            this.GbControllerSettingsFancoilType.Controls.Add(this.Rb_ControllerType_FancoilType_2pipe);
            this.GbControllerSettingsFancoilType.Controls.Add(this.Rb_ControllerType_FancoilType_4pipe);
            this.GbControllerSettingsFancoilType.Location = new System.Drawing.Point(198, 343);
            this.GbControllerSettingsFancoilType.Name = "GbControllerSettingsFancoilType";
            this.GbControllerSettingsFancoilType.Size = new System.Drawing.Size(190, 35);
            this.GbControllerSettingsFancoilType.TabIndex = 158;
            this.GbControllerSettingsFancoilType.TabStop = false;
            this.GbControllerSettingsFancoilType.Text = "Fancoil type";
            // 
            // Rb_ControllerType_FancoilType_2pipe
            // 
            this.Rb_ControllerType_FancoilType_2pipe.AutoSize = true;
            this.Rb_ControllerType_FancoilType_2pipe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerType_FancoilType_2pipe.Location = new System.Drawing.Point(7, 13);
            this.Rb_ControllerType_FancoilType_2pipe.Name = "Rb_ControllerType_FancoilType_2pipe";
            this.Rb_ControllerType_FancoilType_2pipe.Size = new System.Drawing.Size(54, 17);
            this.Rb_ControllerType_FancoilType_2pipe.TabIndex = 1;
            this.Rb_ControllerType_FancoilType_2pipe.Text = "2-pipe";
            this.Rb_ControllerType_FancoilType_2pipe.UseVisualStyleBackColor = true;
            this.Rb_ControllerType_FancoilType_2pipe.CheckedChanged += new System.EventHandler(this.Rb_ControllerType_FancoilType_2pipe_CheckedChanged);
            // 
            // Rb_ControllerType_FancoilType_4pipe
            // 
            this.Rb_ControllerType_FancoilType_4pipe.AutoSize = true;
            this.Rb_ControllerType_FancoilType_4pipe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerType_FancoilType_4pipe.Location = new System.Drawing.Point(75, 13);
            this.Rb_ControllerType_FancoilType_4pipe.Name = "Rb_ControllerType_FancoilType_4pipe";
            this.Rb_ControllerType_FancoilType_4pipe.Size = new System.Drawing.Size(54, 17);
            this.Rb_ControllerType_FancoilType_4pipe.TabIndex = 0;
            this.Rb_ControllerType_FancoilType_4pipe.Text = "4-pipe";
            this.Rb_ControllerType_FancoilType_4pipe.UseVisualStyleBackColor = true;
            // 
            // GbControllerSettingsSlave
            // 
            this.GbControllerSettingsSlave.Controls.Add(this.Rb_ControllerSettings_Slave_Disable);
            this.GbControllerSettingsSlave.Controls.Add(this.Rb_ControllerSettings_Slave_Enable);
            this.GbControllerSettingsSlave.Location = new System.Drawing.Point(2, 241);
            this.GbControllerSettingsSlave.Name = "GbControllerSettingsSlave";
            this.GbControllerSettingsSlave.Size = new System.Drawing.Size(190, 35);
            this.GbControllerSettingsSlave.TabIndex = 144;
            this.GbControllerSettingsSlave.TabStop = false;
            this.GbControllerSettingsSlave.Text = "Mode";
            // 
            // Rb_ControllerSettings_Slave_Disable
            // 
            this.Rb_ControllerSettings_Slave_Disable.AutoSize = true;
            this.Rb_ControllerSettings_Slave_Disable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_Slave_Disable.Location = new System.Drawing.Point(75, 13);
            this.Rb_ControllerSettings_Slave_Disable.Name = "Rb_ControllerSettings_Slave_Disable";
            this.Rb_ControllerSettings_Slave_Disable.Size = new System.Drawing.Size(57, 17);
            this.Rb_ControllerSettings_Slave_Disable.TabIndex = 1;
            this.Rb_ControllerSettings_Slave_Disable.TabStop = true;
            this.Rb_ControllerSettings_Slave_Disable.Text = "Master";
            this.Rb_ControllerSettings_Slave_Disable.UseVisualStyleBackColor = true;
            // 
            // Rb_ControllerSettings_Slave_Enable
            // 
            this.Rb_ControllerSettings_Slave_Enable.AutoSize = true;
            this.Rb_ControllerSettings_Slave_Enable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_Slave_Enable.Location = new System.Drawing.Point(7, 13);
            this.Rb_ControllerSettings_Slave_Enable.Name = "Rb_ControllerSettings_Slave_Enable";
            this.Rb_ControllerSettings_Slave_Enable.Size = new System.Drawing.Size(52, 17);
            this.Rb_ControllerSettings_Slave_Enable.TabIndex = 0;
            this.Rb_ControllerSettings_Slave_Enable.TabStop = true;
            this.Rb_ControllerSettings_Slave_Enable.Text = "Slave";
            this.Rb_ControllerSettings_Slave_Enable.UseVisualStyleBackColor = true;
            this.Rb_ControllerSettings_Slave_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_Slave_Enable_CheckedChanged);
            // 
            // GbControllerSettingsAutoResetFan
            // 
            this.GbControllerSettingsAutoResetFan.Controls.Add(this.Rb_ControllerSettings_AutoResetFan_Disable);
            this.GbControllerSettingsAutoResetFan.Controls.Add(this.Rb_ControllerSettings_AutoResetFan_Enable);
            this.GbControllerSettingsAutoResetFan.Location = new System.Drawing.Point(2, 207);
            this.GbControllerSettingsAutoResetFan.Name = "GbControllerSettingsAutoResetFan";
            this.GbControllerSettingsAutoResetFan.Size = new System.Drawing.Size(190, 35);
            this.GbControllerSettingsAutoResetFan.TabIndex = 145;
            this.GbControllerSettingsAutoResetFan.TabStop = false;
            this.GbControllerSettingsAutoResetFan.Text = "Auto reset fan";
            // 
            // Rb_ControllerSettings_AutoResetFan_Disable
            // 
            this.Rb_ControllerSettings_AutoResetFan_Disable.AutoSize = true;
            this.Rb_ControllerSettings_AutoResetFan_Disable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_AutoResetFan_Disable.Location = new System.Drawing.Point(75, 13);
            this.Rb_ControllerSettings_AutoResetFan_Disable.Name = "Rb_ControllerSettings_AutoResetFan_Disable";
            this.Rb_ControllerSettings_AutoResetFan_Disable.Size = new System.Drawing.Size(60, 17);
            this.Rb_ControllerSettings_AutoResetFan_Disable.TabIndex = 0;
            this.Rb_ControllerSettings_AutoResetFan_Disable.TabStop = true;
            this.Rb_ControllerSettings_AutoResetFan_Disable.Text = "Disable";
            this.Rb_ControllerSettings_AutoResetFan_Disable.UseVisualStyleBackColor = true;
            // 
            // Rb_ControllerSettings_AutoResetFan_Enable
            // 
            this.Rb_ControllerSettings_AutoResetFan_Enable.AutoSize = true;
            this.Rb_ControllerSettings_AutoResetFan_Enable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_AutoResetFan_Enable.Location = new System.Drawing.Point(7, 13);
            this.Rb_ControllerSettings_AutoResetFan_Enable.Name = "Rb_ControllerSettings_AutoResetFan_Enable";
            this.Rb_ControllerSettings_AutoResetFan_Enable.Size = new System.Drawing.Size(58, 17);
            this.Rb_ControllerSettings_AutoResetFan_Enable.TabIndex = 0;
            this.Rb_ControllerSettings_AutoResetFan_Enable.TabStop = true;
            this.Rb_ControllerSettings_AutoResetFan_Enable.Text = "Enable";
            this.Rb_ControllerSettings_AutoResetFan_Enable.UseVisualStyleBackColor = true;
            this.Rb_ControllerSettings_AutoResetFan_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged);
            // 
            // ValvePolarityFC010
            // 
            this.ValvePolarityFC010.Controls.Add(this.Rb_ControllerSettings_ValvePolarity_NC);
            this.ValvePolarityFC010.Controls.Add(this.Rb_ControllerSettings_ValvePolarity_NO);
            this.ValvePolarityFC010.Location = new System.Drawing.Point(2, 173);
            this.ValvePolarityFC010.Name = "ValvePolarityFC010";
            this.ValvePolarityFC010.Size = new System.Drawing.Size(190, 35);
            this.ValvePolarityFC010.TabIndex = 143;
            this.ValvePolarityFC010.TabStop = false;
            this.ValvePolarityFC010.Text = "Valve polarity";
            // 
            // Rb_ControllerSettings_ValvePolarity_NC
            // 
            this.Rb_ControllerSettings_ValvePolarity_NC.AutoSize = true;
            this.Rb_ControllerSettings_ValvePolarity_NC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Rb_ControllerSettings_ValvePolarity_NC.Location = new System.Drawing.Point(75, 13);
            this.Rb_ControllerSettings_ValvePolarity_NC.Name = "Rb_ControllerSettings_ValvePolarity_NC";
            this.Rb_ControllerSettings_ValvePolarity_NC.Size = new System.Drawing.Size(40, 17);
            this.Rb_ControllerSettings_ValvePolarity_NC.TabIndex = 1;
            this.Rb_ControllerSettings_ValvePolarity_NC.Text = "NC";
        }
    }
}
