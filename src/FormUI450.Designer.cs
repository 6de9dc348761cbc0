namespace Caldelio
{
    partial class FormUI450
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CbWaitTime = new System.Windows.Forms.ComboBox();
            this.CbStartAction1 = new System.Windows.Forms.ComboBox();
            this.CbStartAction2 = new System.Windows.Forms.ComboBox();
            this.TbCorrRH = new System.Windows.Forms.TextBox();
            this.CbDecShowPlacesTemp = new System.Windows.Forms.ComboBox();
            this.CbDecShowPlacesHumidity = new System.Windows.Forms.ComboBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.BtMinimalize = new System.Windows.Forms.Button();
            this.BtMaximalize = new System.Windows.Forms.Button();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.closeInitializationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.initializationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.LbModul = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.BtOpenInitialization = new System.Windows.Forms.Button();
            this.BtCloseInitialization = new System.Windows.Forms.Button();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.SuspendLayout();
            // 
            // CbWaitTime
            // 
            this.CbWaitTime.Location = new System.Drawing.Point(12, 36);
            this.CbWaitTime.Name = "CbWaitTime";
            this.CbWaitTime.Size = new System.Drawing.Size(150, 20);
            this.CbWaitTime.TabIndex = 0;
            this.CbWaitTime.Leave += new System.EventHandler(this.CbWaitTime_Leave);
            // 
            // CbStartAction1
            // 
            this.CbStartAction1.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.CbStartAction1.Location = new System.Drawing.Point(172, 36);
            this.CbStartAction1.Name = "CbStartAction1";
            this.CbStartAction1.Size = new System.Drawing.Size(150, 20);
            this.CbStartAction1.TabIndex = 1;
            this.CbStartAction1.SelectedIndexChanged += new System.EventHandler(this.CbStartAction1_SelectedIndexChanged);
            // 
            // CbStartAction2
            // 
            this.CbStartAction2.Items.AddRange(new object[] {
            "None",
            "Relay On",
            "Relay Off"});
            this.CbStartAction2.Location = new System.Drawing.Point(332, 36);
            this.CbStartAction2.Name = "CbStartAction2";
            this.CbStartAction2.Size = new System.Drawing.Size(150, 20);
            this.CbStartAction2.TabIndex = 2;
            this.CbStartAction2.SelectedIndexChanged += new System.EventHandler(this.CbStartAction2_SelectedIndexChanged);
            // 
            // TbCorrRH
            // 
            this.TbCorrRH.Location = new System.Drawing.Point(492, 36);
            this.TbCorrRH.Name = "TbCorrRH";
            this.TbCorrRH.Size = new System.Drawing.Size(150, 20);
            this.TbCorrRH.TabIndex = 3;
            this.TbCorrRH.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbCorrRH_KeyDown);
            this.TbCorrRH.Leave += new System.EventHandler(this.TbCorrRH_Leave);
            this.TbCorrRH.Enter += new System.EventHandler(this.TbCorrRH_Enter);
            // 
            // CbDecShowPlacesTemp
            // 
            this.CbDecShowPlacesTemp.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.CbDecShowPlacesTemp.Location = new System.Drawing.Point(652, 36);
            this.CbDecShowPlacesTemp.Name = "CbDecShowPlacesTemp";
            this.CbDecShowPlacesTemp.Size = new System.Drawing.Size(150, 20);
            this.CbDecShowPlacesTemp.TabIndex = 4;
            this.CbDecShowPlacesTemp.SelectedIndexChanged += new System.EventHandler(this.CbDecShowPlacesTemp_SelectedIndexChanged);
            // 
            // CbDecShowPlacesHumidity
            // 
            this.CbDecShowPlacesHumidity.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.CbDecShowPlacesHumidity.Location = new System.Drawing.Point(12, 62);
            this.CbDecShowPlacesHumidity.Name = "CbDecShowPlacesHumidity";
            this.CbDecShowPlacesHumidity.Size = new System.Drawing.Size(150, 20);
            this.CbDecShowPlacesHumidity.TabIndex = 5;
            this.CbDecShowPlacesHumidity.SelectedIndexChanged += new System.EventHandler(this.CbDecShowPlacesHumidity_SelectedIndexChanged);
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(172, 62);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(150, 20);
            this.TbInitialization.TabIndex = 6;
            // 
            // BtMinimalize
            // 
            this.BtMinimalize.Location = new System.Drawing.Point(332, 62);
            this.BtMinimalize.Name = "BtMinimalize";
            this.BtMinimalize.Size = new System.Drawing.Size(150, 20);
            this.BtMinimalize.TabIndex = 7;
            this.BtMinimalize.Text = "BtMinimalize";
            this.BtMinimalize.Click += new System.EventHandler(this.BtMinimalize_Click);
            // 
            // BtMaximalize
            // 
            this.BtMaximalize.Location = new System.Drawing.Point(492, 62);
            this.BtMaximalize.Name = "BtMaximalize";
            this.BtMaximalize.Size = new System.Drawing.Size(150, 20);
            this.BtMaximalize.TabIndex = 8;
            this.BtMaximalize.Text = "BtMaximalize";
            this.BtMaximalize.Click += new System.EventHandler(this.BtMaximalize_Click);
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(652, 62);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(150, 20);
            this.BtWriteAllToEeprom.TabIndex = 9;
            this.BtWriteAllToEeprom.Text = "Write all to EEPROM";
            this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Maximum = 1000;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Visible = false;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(12, 88);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 20);
            this.LbModul.TabIndex = 10;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = true;
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(172, 88);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(150, 20);
            this.BtInitialization.TabIndex = 11;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // BtOpenInitialization
            // 
            this.BtOpenInitialization.Location = new System.Drawing.Point(332, 88);
            this.BtOpenInitialization.Name = "BtOpenInitialization";
            this.BtOpenInitialization.Size = new System.Drawing.Size(150, 20);
            this.BtOpenInitialization.TabIndex = 12;
            this.BtOpenInitialization.Text = "BtOpenInitialization";
            this.BtOpenInitialization.Click += new System.EventHandler(this.BtOpenInitialization_Click);
            // 
            // BtCloseInitialization
            // 
            this.BtCloseInitialization.Location = new System.Drawing.Point(492, 88);
            this.BtCloseInitialization.Name = "BtCloseInitialization";
            this.BtCloseInitialization.Size = new System.Drawing.Size(150, 20);
            this.BtCloseInitialization.TabIndex = 13;
            this.BtCloseInitialization.Text = "BtCloseInitialization";
            this.BtCloseInitialization.Click += new System.EventHandler(this.BtCloseInitialization_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 14;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mainToolStripMenuItem
            // 
            this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.writeAllToEepromToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem,
            this.closeInitializationToolStripMenuItem,
            this.initializationToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Text = "Chart";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Text = "Create register list";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Text = "Open register list";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // closeInitializationToolStripMenuItem
            // 
            this.closeInitializationToolStripMenuItem.Name = "closeInitializationToolStripMenuItem";
            this.closeInitializationToolStripMenuItem.Text = "Close initialization";
            this.closeInitializationToolStripMenuItem.Click += new System.EventHandler(this.closeInitializationToolStripMenuItem_Click);
            // 
            // initializationToolStripMenuItem
            // 
            this.initializationToolStripMenuItem.Name = "initializationToolStripMenuItem";
            this.initializationToolStripMenuItem.Text = "Open initialization";
            this.initializationToolStripMenuItem.Click += new System.EventHandler(this.initializationToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripProgressBar1});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 15;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Text = "toolStripStatusSTATUS";
            // 
            // ReadingTimer
            // 
            // 
            // saveFileDialog1
            // 
            // 
            // openFileDialog1
            // 
            // 
            // FormUI450
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 174);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Controls.Add(this.CbWaitTime);
            this.Controls.Add(this.CbStartAction1);
            this.Controls.Add(this.CbStartAction2);
            this.Controls.Add(this.TbCorrRH);
            this.Controls.Add(this.CbDecShowPlacesTemp);
            this.Controls.Add(this.CbDecShowPlacesHumidity);
            this.Controls.Add(this.TbInitialization);
            this.Controls.Add(this.BtMinimalize);
            this.Controls.Add(this.BtMaximalize);
            this.Controls.Add(this.BtWriteAllToEeprom);
            this.Controls.Add(this.LbModul);
            this.Controls.Add(this.BtInitialization);
            this.Controls.Add(this.BtOpenInitialization);
            this.Controls.Add(this.BtCloseInitialization);
            this.Name = "FormUI450";
            this.Text = "FormUI450";
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormUI450_KeyDown);
            this.Load += new System.EventHandler(this.FormUI450_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormUI450_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox CbWaitTime;
        private System.Windows.Forms.ComboBox CbStartAction1;
        private System.Windows.Forms.ComboBox CbStartAction2;
        private System.Windows.Forms.TextBox TbCorrRH;
        private System.Windows.Forms.ComboBox CbDecShowPlacesTemp;
        private System.Windows.Forms.ComboBox CbDecShowPlacesHumidity;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.Button BtMinimalize;
        private System.Windows.Forms.Button BtMaximalize;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.ToolStripMenuItem closeInitializationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem initializationToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.Button BtOpenInitialization;
        private System.Windows.Forms.Button BtCloseInitialization;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSettingFileToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
    }
}
