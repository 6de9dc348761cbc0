/*
 * Configures the MP8 readouts, the Info group and the form itself, then resumes layout.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0120 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Layout is resumed on the nested containers first and on the form last.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_id_0092_fw_0120));
            // LbOverrideControlMP8
            this.LbOverrideControlMP8.AutoSize = true;
            this.LbOverrideControlMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.LbOverrideControlMP8.Location = new System.Drawing.Point(9, 139);
            this.LbOverrideControlMP8.Name = "LbOverrideControlMP8";
            this.LbOverrideControlMP8.Size = new System.Drawing.Size(85, 13);
            this.LbOverrideControlMP8.TabIndex = 159;
            this.LbOverrideControlMP8.Text = "Override control:";
            // CbMP8OverrideControl
            this.CbMP8OverrideControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbMP8OverrideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.CbMP8OverrideControl.FormattingEnabled = true;
            this.CbMP8OverrideControl.Items.AddRange(new object[]
            {
                "0 - None", 
                "1 - Open", 
                "2 - Closed", 
                "3 - Min", 
                "4 - Mid", 
                "5 - Max", 
                "6 - Fast closed"
            });
            this.CbMP8OverrideControl.Location = new System.Drawing.Point(107, 135);
            this.CbMP8OverrideControl.Name = "CbMP8OverrideControl";
            this.CbMP8OverrideControl.Size = new System.Drawing.Size(95, 21);
            this.CbMP8OverrideControl.TabIndex = 158;
            this.CbMP8OverrideControl.SelectedIndexChanged += new System.EventHandler(this.CbMP8OverrideControl_SelectedIndexChanged);
            // LbRelativeFlowMP8
            this.LbRelativeFlowMP8.AutoSize = true;
            this.LbRelativeFlowMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.LbRelativeFlowMP8.Location = new System.Drawing.Point(9, 112);
            this.LbRelativeFlowMP8.Name = "LbRelativeFlowMP8";
            this.LbRelativeFlowMP8.Size = new System.Drawing.Size(71, 13);
            this.LbRelativeFlowMP8.TabIndex = 156;
            this.LbRelativeFlowMP8.Text = "Relative flow:";
            // TbMP8RelativeFlow
            this.TbMP8RelativeFlow.Location = new System.Drawing.Point(107, 109);
            this.TbMP8RelativeFlow.Name = "TbMP8RelativeFlow";
            this.TbMP8RelativeFlow.ReadOnly = true;
            this.TbMP8RelativeFlow.Size = new System.Drawing.Size(95, 20);
            this.TbMP8RelativeFlow.TabIndex = 155;
            // LbActualPositionMP8
            this.LbActualPositionMP8.AutoSize = true;
            this.LbActualPositionMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.LbActualPositionMP8.Location = new System.Drawing.Point(9, 86);
            this.LbActualPositionMP8.Name = "LbActualPositionMP8";
            this.LbActualPositionMP8.Size = new System.Drawing.Size(79, 13);
            this.LbActualPositionMP8.TabIndex = 153;
            this.LbActualPositionMP8.Text = "Actual position:";
            // TbMP8ActualPosition
            this.TbMP8ActualPosition.Location = new System.Drawing.Point(107, 83);
            this.TbMP8ActualPosition.Name = "TbMP8ActualPosition";
            this.TbMP8ActualPosition.ReadOnly = true;
            this.TbMP8ActualPosition.Size = new System.Drawing.Size(95, 20);
            this.TbMP8ActualPosition.TabIndex = 152;
            // LbSetPointPercentMP8
            this.LbSetPointPercentMP8.AutoSize = true;
            this.LbSetPointPercentMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.LbSetPointPercentMP8.Location = new System.Drawing.Point(205, 60);
            this.LbSetPointPercentMP8.Name = "LbSetPointPercentMP8";
            this.LbSetPointPercentMP8.Size = new System.Drawing.Size(15, 13);
            this.LbSetPointPercentMP8.TabIndex = 151;
            this.LbSetPointPercentMP8.Text = "%";
            // LbSetPointMP8
            this.LbSetPointMP8.AutoSize = true;
            this.LbSetPointMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.LbSetPointMP8.Location = new System.Drawing.Point(9, 60);
            this.LbSetPointMP8.Name = "LbSetPointMP8";
            this.LbSetPointMP8.Size = new System.Drawing.Size(49, 13);
            this.LbSetPointMP8.TabIndex = 150;
            this.LbSetPointMP8.Text = "Setpoint:";
            // ChBMP8ActivedeviceMP8
            this.ChBMP8ActivedeviceMP8.AutoSize = true;
            this.ChBMP8ActivedeviceMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.ChBMP8ActivedeviceMP8.Location = new System.Drawing.Point(15, 14);
            this.ChBMP8ActivedeviceMP8.Name = "ChBMP8ActivedeviceMP8";
            this.ChBMP8ActivedeviceMP8.Size = new System.Drawing.Size(80, 17);
            this.ChBMP8ActivedeviceMP8.TabIndex = 148;
            this.ChBMP8ActivedeviceMP8.Text = "MP8 active";
            this.ChBMP8ActivedeviceMP8.UseVisualStyleBackColor = true;
            this.ChBMP8ActivedeviceMP8.CheckedChanged += new System.EventHandler(this.ChBMP8ActivedeviceMP8_CheckedChanged);
            // groupBox2
            this.groupBox2.Controls.Add(this.RbSettingsBusError);
            this.groupBox2.Controls.Add(this.RbSettingsHTTPFTPdisable);
            this.groupBox2.Controls.Add(this.RbSettingsBusScan);
            this.groupBox2.Controls.Add(this.RbSettingsServiceConnector);
            this.groupBox2.Controls.Add(this.RbSettingsAutoAddressing);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.groupBox2.Location = new System.Drawing.Point(158, 25);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(148, 167);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Info";
            // RbSettingsBusError
            this.RbSettingsBusError.Dock = System.Windows.Forms.DockStyle.Top;
            this.RbSettingsBusError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.RbSettingsBusError.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RbSettingsBusError.Location = new System.Drawing.Point(3, 88);
            this.RbSettingsBusError.Name = "RbSettingsBusError";
            this.RbSettingsBusError.Size = new System.Drawing.Size(142, 18);
            this.RbSettingsBusError.TabIndex = 123;
            this.RbSettingsBusError.Text = "          Bus error";
            this.RbSettingsBusError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // RbSettingsHTTPFTPdisable
            this.RbSettingsHTTPFTPdisable.Dock = System.Windows.Forms.DockStyle.Top;
            this.RbSettingsHTTPFTPdisable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.RbSettingsHTTPFTPdisable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RbSettingsHTTPFTPdisable.Location = new System.Drawing.Point(3, 70);
            this.RbSettingsHTTPFTPdisable.Name = "RbSettingsHTTPFTPdisable";
            this.RbSettingsHTTPFTPdisable.Size = new System.Drawing.Size(142, 18);
            this.RbSettingsHTTPFTPdisable.TabIndex = 10;
            this.RbSettingsHTTPFTPdisable.Text = "          HTTP/FTP disabled";
            this.RbSettingsHTTPFTPdisable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // RbSettingsBusScan
            this.RbSettingsBusScan.Dock = System.Windows.Forms.DockStyle.Top;
            this.RbSettingsBusScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.RbSettingsBusScan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RbSettingsBusScan.Location = new System.Drawing.Point(3, 52);
            this.RbSettingsBusScan.Name = "RbSettingsBusScan";
            this.RbSettingsBusScan.Size = new System.Drawing.Size(142, 18);
            this.RbSettingsBusScan.TabIndex = 122;
            this.RbSettingsBusScan.Text = "          Bus scan";
            this.RbSettingsBusScan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // RbSettingsServiceConnector
            this.RbSettingsServiceConnector.Dock = System.Windows.Forms.DockStyle.Top;
            this.RbSettingsServiceConnector.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.RbSettingsServiceConnector.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RbSettingsServiceConnector.Location = new System.Drawing.Point(3, 34);
            this.RbSettingsServiceConnector.Name = "RbSettingsServiceConnector";
            this.RbSettingsServiceConnector.Size = new System.Drawing.Size(142, 18);
            this.RbSettingsServiceConnector.TabIndex = 120;
            this.RbSettingsServiceConnector.Text = "          Service connector";
            this.RbSettingsServiceConnector.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // RbSettingsAutoAddressing
            this.RbSettingsAutoAddressing.Dock = System.Windows.Forms.DockStyle.Top;
            this.RbSettingsAutoAddressing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (238)));
            this.RbSettingsAutoAddressing.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RbSettingsAutoAddressing.Location = new System.Drawing.Point(3, 16);
            this.RbSettingsAutoAddressing.Name = "RbSettingsAutoAddressing";
            this.RbSettingsAutoAddressing.Size = new System.Drawing.Size(142, 18);
            this.RbSettingsAutoAddressing.TabIndex = 121;
            this.RbSettingsAutoAddressing.Text = "          Auto addressing";
            this.RbSettingsAutoAddressing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Form_id_0092_fw_0120
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 560);
            this.Controls.Add(this.PbMinSize);
            this.Controls.Add(this.PbMaxSize);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form_id_0092_fw_0120";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "R060";
            this.Activated += new System.EventHandler(this.FormUI_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormUI_FormClosed);
            this.Load += new System.EventHandler(this.FormUI_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormUI_KeyDown);
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBox31)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.PbMaxSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.PbMinSize)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.Panel_Baudrate.ResumeLayout(false);
            this.Panel_Baudrate.PerformLayout();
            this.Panel_NewAddress.ResumeLayout(false);
            this.Panel_NewAddress.PerformLayout();
            this.Panel_Address.ResumeLayout(false);
            this.Panel_Address.PerformLayout();
            this.Panel_Firmware.ResumeLayout(false);
            this.Panel_Firmware.PerformLayout();
            this.Panel_Modul.ResumeLayout(false);
            this.Panel_Modul.PerformLayout();
            this.TpMP7.ResumeLayout(false);
            this.TpMP7.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.TpMP6.ResumeLayout(false);
            this.TpMP6.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.TpMP5.ResumeLayout(false);
            this.TpMP5.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.TpMP4.ResumeLayout(false);
            this.TpMP4.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.TpSettings.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.TpMP3.ResumeLayout(false);
            this.TpMP3.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.TpMP2.ResumeLayout(false);
            this.TpMP2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.TpMP1.ResumeLayout(false);
            this.TpMP1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.MainPanel.ResumeLayout(false);
            this.TpMP8.ResumeLayout(false);
            this.TpMP8.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
