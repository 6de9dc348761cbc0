namespace Caldelio
{
    partial class FormMain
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LbChannel = new System.Windows.Forms.Label();
            this.CbChannel = new System.Windows.Forms.ComboBox();
            this.LbType = new System.Windows.Forms.Label();
            this.CbType = new System.Windows.Forms.ComboBox();
            this.LbHost = new System.Windows.Forms.Label();
            this.TbHost = new System.Windows.Forms.TextBox();
            this.LbBaudPort = new System.Windows.Forms.Label();
            this.TbBaudPort = new System.Windows.Forms.TextBox();
            this.LbCalibratorPort = new System.Windows.Forms.Label();
            this.CbCalibratorPort = new System.Windows.Forms.ComboBox();
            this.BtOpenChannel = new System.Windows.Forms.Button();
            this.LvResume = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.ResumeTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(624, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeModeToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // changeModeToolStripMenuItem
            // 
            this.changeModeToolStripMenuItem.Name = "changeModeToolStripMenuItem";
            this.changeModeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.changeModeToolStripMenuItem.Text = "Change mode";
            this.changeModeToolStripMenuItem.Click += new System.EventHandler(this.changeModeToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkUpdatesToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // checkUpdatesToolStripMenuItem
            // 
            this.checkUpdatesToolStripMenuItem.Name = "checkUpdatesToolStripMenuItem";
            this.checkUpdatesToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.checkUpdatesToolStripMenuItem.Text = "Check updates";
            this.checkUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkUpdatesToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.LbChannel);
            this.groupBox1.Controls.Add(this.CbChannel);
            this.groupBox1.Controls.Add(this.LbType);
            this.groupBox1.Controls.Add(this.CbType);
            this.groupBox1.Controls.Add(this.LbHost);
            this.groupBox1.Controls.Add(this.TbHost);
            this.groupBox1.Controls.Add(this.LbBaudPort);
            this.groupBox1.Controls.Add(this.TbBaudPort);
            this.groupBox1.Controls.Add(this.LbCalibratorPort);
            this.groupBox1.Controls.Add(this.CbCalibratorPort);
            this.groupBox1.Controls.Add(this.BtOpenChannel);
            this.groupBox1.Location = new System.Drawing.Point(12, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(600, 75);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Channel";
            // 
            // LbChannel
            // 
            this.LbChannel.AutoSize = true;
            this.LbChannel.Location = new System.Drawing.Point(6, 20);
            this.LbChannel.Name = "LbChannel";
            this.LbChannel.Size = new System.Drawing.Size(49, 13);
            this.LbChannel.TabIndex = 0;
            this.LbChannel.Text = "Channel:";
            // 
            // CbChannel
            // 
            this.CbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbChannel.FormattingEnabled = true;
            this.CbChannel.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.CbChannel.Location = new System.Drawing.Point(9, 40);
            this.CbChannel.Name = "CbChannel";
            this.CbChannel.Size = new System.Drawing.Size(50, 21);
            this.CbChannel.TabIndex = 1;
            // 
            // LbType
            // 
            this.LbType.AutoSize = true;
            this.LbType.Location = new System.Drawing.Point(65, 20);
            this.LbType.Name = "LbType";
            this.LbType.Size = new System.Drawing.Size(34, 13);
            this.LbType.TabIndex = 2;
            this.LbType.Text = "Type:";
            // 
            // CbType
            // 
            this.CbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbType.FormattingEnabled = true;
            this.CbType.Items.AddRange(new object[] {
            "Serial",
            "TCP",
            "TCPGate"});
            this.CbType.Location = new System.Drawing.Point(68, 40);
            this.CbType.Name = "CbType";
            this.CbType.Size = new System.Drawing.Size(80, 21);
            this.CbType.TabIndex = 3;
            this.CbType.SelectedIndexChanged += new System.EventHandler(this.CbType_SelectedIndexChanged);
            // 
            // LbHost
            // 
            this.LbHost.AutoSize = true;
            this.LbHost.Location = new System.Drawing.Point(154, 20);
            this.LbHost.Name = "LbHost";
            this.LbHost.Size = new System.Drawing.Size(29, 13);
            this.LbHost.TabIndex = 4;
            this.LbHost.Text = "Port:";
            // 
            // TbHost
            // 
            this.TbHost.Location = new System.Drawing.Point(157, 40);
            this.TbHost.Name = "TbHost";
            this.TbHost.Size = new System.Drawing.Size(120, 20);
            this.TbHost.TabIndex = 5;
            // 
            // LbBaudPort
            // 
            this.LbBaudPort.AutoSize = true;
            this.LbBaudPort.Location = new System.Drawing.Point(283, 20);
            this.LbBaudPort.Name = "LbBaudPort";
            this.LbBaudPort.Size = new System.Drawing.Size(56, 13);
            this.LbBaudPort.TabIndex = 6;
            this.LbBaudPort.Text = "Baud rate:";
            // 
            // TbBaudPort
            // 
            this.TbBaudPort.Location = new System.Drawing.Point(286, 40);
            this.TbBaudPort.Name = "TbBaudPort";
            this.TbBaudPort.Size = new System.Drawing.Size(60, 20);
            this.TbBaudPort.TabIndex = 7;
            // 
            // LbCalibratorPort
            // 
            this.LbCalibratorPort.AutoSize = true;
            this.LbCalibratorPort.Location = new System.Drawing.Point(352, 20);
            this.LbCalibratorPort.Name = "LbCalibratorPort";
            this.LbCalibratorPort.Size = new System.Drawing.Size(77, 13);
            this.LbCalibratorPort.TabIndex = 8;
            this.LbCalibratorPort.Text = "Calibrator port:";
            // 
            // CbCalibratorPort
            // 
            this.CbCalibratorPort.FormattingEnabled = true;
            this.CbCalibratorPort.Location = new System.Drawing.Point(355, 40);
            this.CbCalibratorPort.Name = "CbCalibratorPort";
            this.CbCalibratorPort.Size = new System.Drawing.Size(120, 21);
            this.CbCalibratorPort.TabIndex = 9;
            // 
            // BtOpenChannel
            // 
            this.BtOpenChannel.Location = new System.Drawing.Point(490, 38);
            this.BtOpenChannel.Name = "BtOpenChannel";
            this.BtOpenChannel.Size = new System.Drawing.Size(100, 23);
            this.BtOpenChannel.TabIndex = 10;
            this.BtOpenChannel.Text = "Open channel";
            this.BtOpenChannel.UseVisualStyleBackColor = true;
            this.BtOpenChannel.Click += new System.EventHandler(this.BtOpenChannel_Click);
            // 
            // LvResume
            // 
            this.LvResume.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LvResume.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.LvResume.FullRowSelect = true;
            this.LvResume.GridLines = true;
            this.LvResume.Location = new System.Drawing.Point(12, 108);
            this.LvResume.Name = "LvResume";
            this.LvResume.Size = new System.Drawing.Size(600, 250);
            this.LvResume.TabIndex = 2;
            this.LvResume.UseCompatibleStateImageBehavior = false;
            this.LvResume.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Channel";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Address";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Module";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Status 1";
            this.columnHeader4.Width = 90;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Status 2";
            this.columnHeader5.Width = 90;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Status 3";
            this.columnHeader6.Width = 90;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Status 4";
            this.columnHeader7.Width = 90;
            // 
            // ResumeTimer
            // 
            this.ResumeTimer.Interval = 1000;
            this.ResumeTimer.Tick += new System.EventHandler(this.ResumeTimer_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 370);
            this.Controls.Add(this.LvResume);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormMain";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkUpdatesToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label LbChannel;
        private System.Windows.Forms.ComboBox CbChannel;
        private System.Windows.Forms.Label LbType;
        private System.Windows.Forms.ComboBox CbType;
        private System.Windows.Forms.Label LbHost;
        private System.Windows.Forms.TextBox TbHost;
        private System.Windows.Forms.Label LbBaudPort;
        private System.Windows.Forms.TextBox TbBaudPort;
        private System.Windows.Forms.Label LbCalibratorPort;
        private System.Windows.Forms.ComboBox CbCalibratorPort;
        private System.Windows.Forms.Button BtOpenChannel;
        private System.Windows.Forms.ListView LvResume;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Timer ResumeTimer;
    }
}
