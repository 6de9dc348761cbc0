namespace Caldelio
{
    partial class Form_id_F020_fw_0110
    {
        private void InitializeComponentPart6()
        {
            this.Cb_Outputs_AO1_Max_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_AO1_Min_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_AO2_Max_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_AO2_Min_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_AO3_Max_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_AO3_Min_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_ManualDigitalCool_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_ManualDigitalHeat_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_ManualOverFan_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_SplitAO1_Cool_0_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_SplitAO1_Cool_100_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_SplitAO1_Heat_0_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_SplitAO1_Heat_100_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_SplitAO2_Cool_0_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_SplitAO2_Cool_100_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_SplitAO2_Heat_0_Value = new System.Windows.Forms.ComboBox();
            this.Cb_Outputs_SplitAO2_Heat_100_Value = new System.Windows.Forms.ComboBox();
            this.Chb_Outputs_Manual_DO1 = new System.Windows.Forms.CheckBox();
            this.Chb_Outputs_Manual_DO2 = new System.Windows.Forms.CheckBox();
            this.Chb_Outputs_ManualCoolDigitalOutput = new System.Windows.Forms.CheckBox();
            this.Chb_Outputs_ManualHeatDigitalOutput = new System.Windows.Forms.CheckBox();
            this.ChbOutputsSplitAO1 = new System.Windows.Forms.CheckBox();
            this.ChbOutputsSplitAO2 = new System.Windows.Forms.CheckBox();
            this.TbActRH = new System.Windows.Forms.TextBox();
            this.TbAO1 = new System.Windows.Forms.TextBox();
            this.TbAO2 = new System.Windows.Forms.TextBox();
            this.TbAO3 = new System.Windows.Forms.TextBox();
            this.toolStripStatusLabelUCFw = new System.Windows.Forms.ToolStripStatusLabel();
            // 
            // Cb_Outputs_AO1_Max_Value
            // 
            this.Cb_Outputs_AO1_Max_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_AO1_Max_Value.Location = new System.Drawing.Point(196, 222);
            this.Cb_Outputs_AO1_Max_Value.Name = "Cb_Outputs_AO1_Max_Value";
            this.Cb_Outputs_AO1_Max_Value.Size = new System.Drawing.Size(60, 21);
            this.Cb_Outputs_AO1_Max_Value.TabIndex = 500;
            // 
            // Cb_Outputs_AO1_Min_Value
            // 
            this.Cb_Outputs_AO1_Min_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_AO1_Min_Value.Location = new System.Drawing.Point(130, 222);
            this.Cb_Outputs_AO1_Min_Value.Name = "Cb_Outputs_AO1_Min_Value";
            this.Cb_Outputs_AO1_Min_Value.Size = new System.Drawing.Size(60, 21);
            this.Cb_Outputs_AO1_Min_Value.TabIndex = 501;
            // 
            // Cb_Outputs_AO2_Max_Value
            // 
            this.Cb_Outputs_AO2_Max_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_AO2_Max_Value.Location = new System.Drawing.Point(328, 222);
            this.Cb_Outputs_AO2_Max_Value.Name = "Cb_Outputs_AO2_Max_Value";
            this.Cb_Outputs_AO2_Max_Value.Size = new System.Drawing.Size(60, 21);
            this.Cb_Outputs_AO2_Max_Value.TabIndex = 502;
            // 
            // Cb_Outputs_AO2_Min_Value
            // 
            this.Cb_Outputs_AO2_Min_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_AO2_Min_Value.Location = new System.Drawing.Point(262, 222);
            this.Cb_Outputs_AO2_Min_Value.Name = "Cb_Outputs_AO2_Min_Value";
            this.Cb_Outputs_AO2_Min_Value.Size = new System.Drawing.Size(60, 21);
            this.Cb_Outputs_AO2_Min_Value.TabIndex = 503;
            // 
            // Cb_Outputs_AO3_Max_Value
            // 
            this.Cb_Outputs_AO3_Max_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_AO3_Max_Value.Location = new System.Drawing.Point(196, 248);
            this.Cb_Outputs_AO3_Max_Value.Name = "Cb_Outputs_AO3_Max_Value";
            this.Cb_Outputs_AO3_Max_Value.Size = new System.Drawing.Size(60, 21);
            this.Cb_Outputs_AO3_Max_Value.TabIndex = 504;
            // 
            // Cb_Outputs_AO3_Min_Value
            // 
            this.Cb_Outputs_AO3_Min_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_AO3_Min_Value.Location = new System.Drawing.Point(130, 248);
            this.Cb_Outputs_AO3_Min_Value.Name = "Cb_Outputs_AO3_Min_Value";
            this.Cb_Outputs_AO3_Min_Value.Size = new System.Drawing.Size(60, 21);
            this.Cb_Outputs_AO3_Min_Value.TabIndex = 505;
            // 
            // Cb_Outputs_ManualDigitalCool_Value
            // 
            this.Cb_Outputs_ManualDigitalCool_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_ManualDigitalCool_Value.Location = new System.Drawing.Point(199, 142);
            this.Cb_Outputs_ManualDigitalCool_Value.Name = "Cb_Outputs_ManualDigitalCool_Value";
            this.Cb_Outputs_ManualDigitalCool_Value.Size = new System.Drawing.Size(68, 21);
            this.Cb_Outputs_ManualDigitalCool_Value.TabIndex = 506;
            // 
            // Cb_Outputs_ManualDigitalHeat_Value
            // 
            this.Cb_Outputs_ManualDigitalHeat_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_ManualDigitalHeat_Value.Location = new System.Drawing.Point(199, 119);
            this.Cb_Outputs_ManualDigitalHeat_Value.Name = "Cb_Outputs_ManualDigitalHeat_Value";
            this.Cb_Outputs_ManualDigitalHeat_Value.Size = new System.Drawing.Size(68, 21);
            this.Cb_Outputs_ManualDigitalHeat_Value.TabIndex = 507;
            // 
            // Cb_Outputs_ManualOverFan_Value
            // 
            this.Cb_Outputs_ManualOverFan_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_ManualOverFan_Value.Location = new System.Drawing.Point(273, 4);
            this.Cb_Outputs_ManualOverFan_Value.Name = "Cb_Outputs_ManualOverFan_Value";
            this.Cb_Outputs_ManualOverFan_Value.Size = new System.Drawing.Size(60, 21);
            this.Cb_Outputs_ManualOverFan_Value.TabIndex = 508;
            // 
            // Cb_Outputs_SplitAO1_Cool_0_Value
            // 
            this.Cb_Outputs_SplitAO1_Cool_0_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_SplitAO1_Cool_0_Value.Location = new System.Drawing.Point(262, 168);
            this.Cb_Outputs_SplitAO1_Cool_0_Value.Name = "Cb_Outputs_SplitAO1_Cool_0_Value";
            this.Cb_Outputs_SplitAO1_Cool_0_Value.Size = new System.Drawing.Size(60, 21);
            this.Cb_Outputs_SplitAO1_Cool_0_Value.TabIndex = 509;
            // 
            // Cb_Outputs_SplitAO1_Cool_100_Value
            // 
            this.Cb_Outputs_SplitAO1_Cool_100_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_SplitAO1_Cool_100_Value.Location = new System.Drawing.Point(328, 168);
            this.Cb_Outputs_SplitAO1_Cool_100_Value.Name = "Cb_Outputs_SplitAO1_Cool_100_Value";
            this.Cb_Outputs_SplitAO1_Cool_100_Value.Size = new System.Drawing.Size(60, 21);
            this.Cb_Outputs_SplitAO1_Cool_100_Value.TabIndex = 510;
            // 
            // Cb_Outputs_SplitAO1_Heat_0_Value
            // 
            this.Cb_Outputs_SplitAO1_Heat_0_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_SplitAO1_Heat_0_Value.Location = new System.Drawing.Point(130, 168);
            this.Cb_Outputs_SplitAO1_Heat_0_Value.Name = "Cb_Outputs_SplitAO1_Heat_0_Value";
            this.Cb_Outputs_SplitAO1_Heat_0_Value.Size = new System.Drawing.Size(60, 21);
            this.Cb_Outputs_SplitAO1_Heat_0_Value.TabIndex = 511;
            // 
            // Cb_Outputs_SplitAO1_Heat_100_Value
            // 
            this.Cb_Outputs_SplitAO1_Heat_100_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_SplitAO1_Heat_100_Value.Location = new System.Drawing.Point(196, 168);
            this.Cb_Outputs_SplitAO1_Heat_100_Value.Name = "Cb_Outputs_SplitAO1_Heat_100_Value";
            this.Cb_Outputs_SplitAO1_Heat_100_Value.Size = new System.Drawing.Size(60, 21);
            this.Cb_Outputs_SplitAO1_Heat_100_Value.TabIndex = 512;
            // 
            // Cb_Outputs_SplitAO2_Cool_0_Value
            // 
            this.Cb_Outputs_SplitAO2_Cool_0_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_SplitAO2_Cool_0_Value.Location = new System.Drawing.Point(262, 194);
            this.Cb_Outputs_SplitAO2_Cool_0_Value.Name = "Cb_Outputs_SplitAO2_Cool_0_Value";
            this.Cb_Outputs_SplitAO2_Cool_0_Value.Size = new System.Drawing.Size(60, 21);
            this.Cb_Outputs_SplitAO2_Cool_0_Value.TabIndex = 513;
            // 
            // Cb_Outputs_SplitAO2_Cool_100_Value
            // 
            this.Cb_Outputs_SplitAO2_Cool_100_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_SplitAO2_Cool_100_Value.Location = new System.Drawing.Point(328, 194);
            this.Cb_Outputs_SplitAO2_Cool_100_Value.Name = "Cb_Outputs_SplitAO2_Cool_100_Value";
            this.Cb_Outputs_SplitAO2_Cool_100_Value.Size = new System.Drawing.Size(60, 21);
            this.Cb_Outputs_SplitAO2_Cool_100_Value.TabIndex = 514;
            // 
            // Cb_Outputs_SplitAO2_Heat_0_Value
            // 
            this.Cb_Outputs_SplitAO2_Heat_0_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_SplitAO2_Heat_0_Value.Location = new System.Drawing.Point(130, 194);
            this.Cb_Outputs_SplitAO2_Heat_0_Value.Name = "Cb_Outputs_SplitAO2_Heat_0_Value";
            this.Cb_Outputs_SplitAO2_Heat_0_Value.Size = new System.Drawing.Size(60, 21);
            this.Cb_Outputs_SplitAO2_Heat_0_Value.TabIndex = 515;
            // 
            // Cb_Outputs_SplitAO2_Heat_100_Value
            // 
            this.Cb_Outputs_SplitAO2_Heat_100_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Cb_Outputs_SplitAO2_Heat_100_Value.Location = new System.Drawing.Point(196, 194);
            this.Cb_Outputs_SplitAO2_Heat_100_Value.Name = "Cb_Outputs_SplitAO2_Heat_100_Value";
            this.Cb_Outputs_SplitAO2_Heat_100_Value.Size = new System.Drawing.Size(60, 21);
            this.Cb_Outputs_SplitAO2_Heat_100_Value.TabIndex = 516;
            // 
            // Chb_Outputs_Manual_DO1
            // 
            this.Chb_Outputs_Manual_DO1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_Outputs_Manual_DO1.Location = new System.Drawing.Point(6, 98);
            this.Chb_Outputs_Manual_DO1.Name = "Chb_Outputs_Manual_DO1";
            this.Chb_Outputs_Manual_DO1.Size = new System.Drawing.Size(120, 17);
            this.Chb_Outputs_Manual_DO1.TabIndex = 517;
            this.Chb_Outputs_Manual_DO1.Text = "Manual DO1";
            // 
            // Chb_Outputs_Manual_DO2
            // 
            this.Chb_Outputs_Manual_DO2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_Outputs_Manual_DO2.Location = new System.Drawing.Point(199, 98);
            this.Chb_Outputs_Manual_DO2.Name = "Chb_Outputs_Manual_DO2";
            this.Chb_Outputs_Manual_DO2.Size = new System.Drawing.Size(120, 17);
            this.Chb_Outputs_Manual_DO2.TabIndex = 518;
            this.Chb_Outputs_Manual_DO2.Text = "Manual DO2";
            // 
            // Chb_Outputs_ManualCoolDigitalOutput
            // 
            this.Chb_Outputs_ManualCoolDigitalOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_Outputs_ManualCoolDigitalOutput.Location = new System.Drawing.Point(6, 144);
            this.Chb_Outputs_ManualCoolDigitalOutput.Name = "Chb_Outputs_ManualCoolDigitalOutput";
            this.Chb_Outputs_ManualCoolDigitalOutput.Size = new System.Drawing.Size(150, 17);
            this.Chb_Outputs_ManualCoolDigitalOutput.TabIndex = 519;
            this.Chb_Outputs_ManualCoolDigitalOutput.Text = "Manual cool output";
            // 
            // Chb_Outputs_ManualHeatDigitalOutput
            // 
            this.Chb_Outputs_ManualHeatDigitalOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb_Outputs_ManualHeatDigitalOutput.Location = new System.Drawing.Point(6, 121);
            this.Chb_Outputs_ManualHeatDigitalOutput.Name = "Chb_Outputs_ManualHeatDigitalOutput";
            this.Chb_Outputs_ManualHeatDigitalOutput.Size = new System.Drawing.Size(150, 17);
            this.Chb_Outputs_ManualHeatDigitalOutput.TabIndex = 520;
            this.Chb_Outputs_ManualHeatDigitalOutput.Text = "Manual heat output";
            // 
            // ChbOutputsSplitAO1
            // 
            this.ChbOutputsSplitAO1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChbOutputsSplitAO1.Location = new System.Drawing.Point(6, 170);
            this.ChbOutputsSplitAO1.Name = "ChbOutputsSplitAO1";
            this.ChbOutputsSplitAO1.Size = new System.Drawing.Size(118, 17);
            this.ChbOutputsSplitAO1.TabIndex = 521;
            this.ChbOutputsSplitAO1.Text = "Split AO1";
            // 
            // ChbOutputsSplitAO2
            // 
            this.ChbOutputsSplitAO2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChbOutputsSplitAO2.Location = new System.Drawing.Point(6, 196);
            this.ChbOutputsSplitAO2.Name = "ChbOutputsSplitAO2";
            this.ChbOutputsSplitAO2.Size = new System.Drawing.Size(118, 17);
            this.ChbOutputsSplitAO2.TabIndex = 522;
            this.ChbOutputsSplitAO2.Text = "Split AO2";
            // 
            // TbActRH
            // 
            this.TbActRH.Location = new System.Drawing.Point(610, 830);
            this.TbActRH.Name = "TbActRH";
            this.TbActRH.Size = new System.Drawing.Size(190, 22);
            this.TbActRH.TabIndex = 523;
            // 
            // TbAO1
            // 
            this.TbAO1.Location = new System.Drawing.Point(10, 856);
            this.TbAO1.Name = "TbAO1";
            this.TbAO1.Size = new System.Drawing.Size(190, 22);
            this.TbAO1.TabIndex = 524;
            // 
            // TbAO2
            // 
            this.TbAO2.Location = new System.Drawing.Point(210, 856);
            this.TbAO2.Name = "TbAO2";
            this.TbAO2.Size = new System.Drawing.Size(190, 22);
            this.TbAO2.TabIndex = 525;
            // 
            // TbAO3
            // 
            this.TbAO3.Location = new System.Drawing.Point(410, 856);
            this.TbAO3.Name = "TbAO3";
            this.TbAO3.Size = new System.Drawing.Size(190, 22);
            this.TbAO3.TabIndex = 526;
            // 
            // toolStripStatusLabelUCFw
            // 
            this.toolStripStatusLabelUCFw.Name = "toolStripStatusLabelUCFw";
            this.toolStripStatusLabelUCFw.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusLabelUCFw.Text = "toolStripStatusLabelUCFw";
            this.statusStrip1.Items.Add(this.toolStripStatusLabelUCFw);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_AO1_Max_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_AO1_Min_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_AO2_Max_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_AO2_Min_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_AO3_Max_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_AO3_Min_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_ManualDigitalCool_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_ManualDigitalHeat_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_ManualOverFan_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_SplitAO1_Cool_0_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_SplitAO1_Cool_100_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_SplitAO1_Heat_0_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_SplitAO1_Heat_100_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_SplitAO2_Cool_0_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_SplitAO2_Cool_100_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_SplitAO2_Heat_0_Value);
            this.TpOutputs.Controls.Add(this.Cb_Outputs_SplitAO2_Heat_100_Value);
            this.TpOutputs.Controls.Add(this.Chb_Outputs_Manual_DO1);
            this.TpOutputs.Controls.Add(this.Chb_Outputs_Manual_DO2);
            this.TpOutputs.Controls.Add(this.Chb_Outputs_ManualCoolDigitalOutput);
            this.TpOutputs.Controls.Add(this.Chb_Outputs_ManualHeatDigitalOutput);
            this.TpOutputs.Controls.Add(this.ChbOutputsSplitAO1);
            this.TpOutputs.Controls.Add(this.ChbOutputsSplitAO2);
            this.Controls.Add(this.TbActRH);
            this.Controls.Add(this.TbAO1);
            this.Controls.Add(this.TbAO2);
            this.Controls.Add(this.TbAO3);
        }

        private System.Windows.Forms.ComboBox Cb_Outputs_AO1_Max_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_AO1_Min_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_AO2_Max_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_AO2_Min_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_AO3_Max_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_AO3_Min_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_ManualDigitalCool_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_ManualDigitalHeat_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_ManualOverFan_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_SplitAO1_Cool_0_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_SplitAO1_Cool_100_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_SplitAO1_Heat_0_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_SplitAO1_Heat_100_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_SplitAO2_Cool_0_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_SplitAO2_Cool_100_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_SplitAO2_Heat_0_Value;
        private System.Windows.Forms.ComboBox Cb_Outputs_SplitAO2_Heat_100_Value;
        private System.Windows.Forms.CheckBox Chb_Outputs_Manual_DO1;
        private System.Windows.Forms.CheckBox Chb_Outputs_Manual_DO2;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualCoolDigitalOutput;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualHeatDigitalOutput;
        private System.Windows.Forms.CheckBox ChbOutputsSplitAO1;
        private System.Windows.Forms.CheckBox ChbOutputsSplitAO2;
        private System.Windows.Forms.TextBox TbActRH;
        private System.Windows.Forms.TextBox TbAO1;
        private System.Windows.Forms.TextBox TbAO2;
        private System.Windows.Forms.TextBox TbAO3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelUCFw;
    }
}
