namespace Caldelio
{
    partial class FormUC100
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Tb_Temperature_SetDayHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDayCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDepressionHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDepressionCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MinRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MinUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // Tb_Temperature_SetDayHeatingTemp
            // 
            this.Tb_Temperature_SetDayHeatingTemp.Location = new System.Drawing.Point(12, 12);
            this.Tb_Temperature_SetDayHeatingTemp.Name = "Tb_Temperature_SetDayHeatingTemp";
            this.Tb_Temperature_SetDayHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDayHeatingTemp.TabIndex = 0;
            this.Tb_Temperature_SetDayHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Enter);
            this.Tb_Temperature_SetDayHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDayHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetDayCoolingTemp
            // 
            this.Tb_Temperature_SetDayCoolingTemp.Location = new System.Drawing.Point(172, 12);
            this.Tb_Temperature_SetDayCoolingTemp.Name = "Tb_Temperature_SetDayCoolingTemp";
            this.Tb_Temperature_SetDayCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDayCoolingTemp.TabIndex = 1;
            this.Tb_Temperature_SetDayCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Enter);
            this.Tb_Temperature_SetDayCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDayCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Leave);
            // 
            // Tb_Temperature_SetNightHeatingTemp
            // 
            this.Tb_Temperature_SetNightHeatingTemp.Location = new System.Drawing.Point(332, 12);
            this.Tb_Temperature_SetNightHeatingTemp.Name = "Tb_Temperature_SetNightHeatingTemp";
            this.Tb_Temperature_SetNightHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetNightHeatingTemp.TabIndex = 2;
            this.Tb_Temperature_SetNightHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Enter);
            this.Tb_Temperature_SetNightHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightHeatingTemp_KeyDown);
            this.Tb_Temperature_SetNightHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetDepressionHeatingTemp
            // 
            this.Tb_Temperature_SetDepressionHeatingTemp.Location = new System.Drawing.Point(492, 12);
            this.Tb_Temperature_SetDepressionHeatingTemp.Name = "Tb_Temperature_SetDepressionHeatingTemp";
            this.Tb_Temperature_SetDepressionHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDepressionHeatingTemp.TabIndex = 3;
            this.Tb_Temperature_SetDepressionHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Enter);
            this.Tb_Temperature_SetDepressionHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetNightCoolingTemp
            // 
            this.Tb_Temperature_SetNightCoolingTemp.Location = new System.Drawing.Point(652, 12);
            this.Tb_Temperature_SetNightCoolingTemp.Name = "Tb_Temperature_SetNightCoolingTemp";
            this.Tb_Temperature_SetNightCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetNightCoolingTemp.TabIndex = 4;
            this.Tb_Temperature_SetNightCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Enter);
            this.Tb_Temperature_SetNightCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightCoolingTemp_KeyDown);
            this.Tb_Temperature_SetNightCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Leave);
            // 
            // Tb_Temperature_SetDepressionCoolingTemp
            // 
            this.Tb_Temperature_SetDepressionCoolingTemp.Location = new System.Drawing.Point(12, 38);
            this.Tb_Temperature_SetDepressionCoolingTemp.Name = "Tb_Temperature_SetDepressionCoolingTemp";
            this.Tb_Temperature_SetDepressionCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDepressionCoolingTemp.TabIndex = 5;
            this.Tb_Temperature_SetDepressionCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Enter);
            this.Tb_Temperature_SetDepressionCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Leave);
            // 
            // Tb_Temperature_MinRelativeTempCorrection
            // 
            this.Tb_Temperature_MinRelativeTempCorrection.Location = new System.Drawing.Point(172, 38);
            this.Tb_Temperature_MinRelativeTempCorrection.Name = "Tb_Temperature_MinRelativeTempCorrection";
            this.Tb_Temperature_MinRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MinRelativeTempCorrection.TabIndex = 6;
            this.Tb_Temperature_MinRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Enter);
            this.Tb_Temperature_MinRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MinRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Leave);
            // 
            // Tb_Temperature_MaxRelativeTempCorrection
            // 
            this.Tb_Temperature_MaxRelativeTempCorrection.Location = new System.Drawing.Point(332, 38);
            this.Tb_Temperature_MaxRelativeTempCorrection.Name = "Tb_Temperature_MaxRelativeTempCorrection";
            this.Tb_Temperature_MaxRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MaxRelativeTempCorrection.TabIndex = 7;
            this.Tb_Temperature_MaxRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Enter);
            this.Tb_Temperature_MaxRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MaxRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Leave);
            // 
            // Tb_Temperature_MinUserSettingsTemp
            // 
            this.Tb_Temperature_MinUserSettingsTemp.Location = new System.Drawing.Point(492, 38);
            this.Tb_Temperature_MinUserSettingsTemp.Name = "Tb_Temperature_MinUserSettingsTemp";
            this.Tb_Temperature_MinUserSettingsTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MinUserSettingsTemp.TabIndex = 8;
            this.Tb_Temperature_MinUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Enter);
            this.Tb_Temperature_MinUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinUserSettingsTemp_KeyDown);
            // 
            // FormUC100
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 102);
            this.Controls.Add(this.Tb_Temperature_SetDayHeatingTemp);
            this.Controls.Add(this.Tb_Temperature_SetDayCoolingTemp);
            this.Controls.Add(this.Tb_Temperature_SetNightHeatingTemp);
            this.Controls.Add(this.Tb_Temperature_SetDepressionHeatingTemp);
            this.Controls.Add(this.Tb_Temperature_SetNightCoolingTemp);
            this.Controls.Add(this.Tb_Temperature_SetDepressionCoolingTemp);
            this.Controls.Add(this.Tb_Temperature_MinRelativeTempCorrection);
            this.Controls.Add(this.Tb_Temperature_MaxRelativeTempCorrection);
            this.Controls.Add(this.Tb_Temperature_MinUserSettingsTemp);
            this.Name = "FormUC100";
            this.Text = "FormUC100";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUC100_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox Tb_Temperature_SetDayHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayCoolingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDepressionHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightCoolingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDepressionCoolingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_MinRelativeTempCorrection;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxRelativeTempCorrection;
        private System.Windows.Forms.TextBox Tb_Temperature_MinUserSettingsTemp;
    }
}
