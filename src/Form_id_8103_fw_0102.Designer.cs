namespace Caldelio
{
    partial class Form_id_8103_fw_0102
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
            this.CalibratorSerialPort = new System.IO.Ports.SerialPort(this.components);
            this.TbInfo = new System.Windows.Forms.TextBox();
            this.ChBRange5 = new System.Windows.Forms.CheckBox();
            this.ChBRange6 = new System.Windows.Forms.CheckBox();
            this.ChBRange3 = new System.Windows.Forms.CheckBox();
            this.ChBRange4 = new System.Windows.Forms.CheckBox();
            this.ChBRange1 = new System.Windows.Forms.CheckBox();
            this.ChBRange2 = new System.Windows.Forms.CheckBox();
            this.CbRelays = new System.Windows.Forms.CheckBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.TbFirmwareHex = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.TextBox();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.CbAIOApplyToAll = new System.Windows.Forms.ComboBox();
            this.LbAI1_8ApplyToAll = new System.Windows.Forms.Label();
            this.LbAI9_16ApplyToAll = new System.Windows.Forms.Label();
            this.CbAIOUnitApplyToAll = new System.Windows.Forms.ComboBox();
            this.LbAIOApplyToAll = new System.Windows.Forms.Label();
            this.LbDOApplyToAll = new System.Windows.Forms.Label();
            this.CbDOApplyToAll = new System.Windows.Forms.ComboBox();
            this.CbAI1_8ApplyToAll = new System.Windows.Forms.ComboBox();
            this.CbAI9_16ApplyToAll = new System.Windows.Forms.ComboBox();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.SuspendLayout();
            // 
            // TbInfo
            // 
            this.TbInfo.Location = new System.Drawing.Point(12, 12);
            this.TbInfo.Multiline = true;
            this.TbInfo.Name = "TbInfo";
            this.TbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbInfo.Size = new System.Drawing.Size(150, 20);
            this.TbInfo.TabIndex = 0;
            // 
            // ChBRange5
            // 
            this.ChBRange5.Location = new System.Drawing.Point(172, 12);
            this.ChBRange5.Name = "ChBRange5";
            this.ChBRange5.Size = new System.Drawing.Size(150, 20);
            this.ChBRange5.TabIndex = 1;
            this.ChBRange5.Text = "ChBRange5";
            // 
            // ChBRange6
            // 
            this.ChBRange6.Location = new System.Drawing.Point(332, 12);
            this.ChBRange6.Name = "ChBRange6";
            this.ChBRange6.Size = new System.Drawing.Size(150, 20);
            this.ChBRange6.TabIndex = 2;
            this.ChBRange6.Text = "ChBRange6";
            // 
            // ChBRange3
            // 
            this.ChBRange3.Location = new System.Drawing.Point(492, 12);
            this.ChBRange3.Name = "ChBRange3";
            this.ChBRange3.Size = new System.Drawing.Size(150, 20);
            this.ChBRange3.TabIndex = 3;
            this.ChBRange3.Text = "ChBRange3";
            // 
            // ChBRange4
            // 
            this.ChBRange4.Location = new System.Drawing.Point(652, 12);
            this.ChBRange4.Name = "ChBRange4";
            this.ChBRange4.Size = new System.Drawing.Size(150, 20);
            this.ChBRange4.TabIndex = 4;
            this.ChBRange4.Text = "ChBRange4";
            // 
            // ChBRange1
            // 
            this.ChBRange1.Location = new System.Drawing.Point(12, 38);
            this.ChBRange1.Name = "ChBRange1";
            this.ChBRange1.Size = new System.Drawing.Size(150, 20);
            this.ChBRange1.TabIndex = 5;
            this.ChBRange1.Text = "ChBRange1";
            // 
            // ChBRange2
            // 
            this.ChBRange2.Location = new System.Drawing.Point(172, 38);
            this.ChBRange2.Name = "ChBRange2";
            this.ChBRange2.Size = new System.Drawing.Size(150, 20);
            this.ChBRange2.TabIndex = 6;
            this.ChBRange2.Text = "ChBRange2";
            // 
            // CbRelays
            // 
            this.CbRelays.Location = new System.Drawing.Point(332, 38);
            this.CbRelays.Name = "CbRelays";
            this.CbRelays.Size = new System.Drawing.Size(150, 20);
            this.CbRelays.TabIndex = 7;
            this.CbRelays.Text = "CbRelays";
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(492, 38);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(150, 80);
            this.GbInitialization.TabIndex = 8;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Location = new System.Drawing.Point(652, 38);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            this.CbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbBaudrate.TabIndex = 9;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(12, 124);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(150, 20);
            this.TbFirmwareHex.TabIndex = 10;
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(172, 124);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(150, 20);
            this.LbFirmware.TabIndex = 11;
            this.LbFirmware.Text = "LbFirmware";
            this.LbFirmware.AutoSize = true;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(332, 124);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 20);
            this.LbModul.TabIndex = 12;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = true;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(492, 124);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(150, 20);
            this.TbModulHexa.TabIndex = 13;
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(652, 124);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(150, 20);
            this.TbAddress.TabIndex = 14;
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(12, 150);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(150, 20);
            this.CbNewAddress.TabIndex = 15;
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAddress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(172, 150);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.LbBaudrate.TabIndex = 16;
            this.LbBaudrate.Text = "LbBaudrate";
            this.LbBaudrate.AutoSize = true;
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(332, 150);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(150, 20);
            this.PbMinSize.TabIndex = 17;
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(492, 150);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(150, 20);
            this.PbMaxSize.TabIndex = 18;
            // 
            // CbAIOApplyToAll
            // 
            this.CbAIOApplyToAll.Location = new System.Drawing.Point(652, 150);
            this.CbAIOApplyToAll.Name = "CbAIOApplyToAll";
            this.CbAIOApplyToAll.Size = new System.Drawing.Size(150, 20);
            this.CbAIOApplyToAll.TabIndex = 19;
            // 
            // LbAI1_8ApplyToAll
            // 
            this.LbAI1_8ApplyToAll.Location = new System.Drawing.Point(12, 176);
            this.LbAI1_8ApplyToAll.Name = "LbAI1_8ApplyToAll";
            this.LbAI1_8ApplyToAll.Size = new System.Drawing.Size(150, 20);
            this.LbAI1_8ApplyToAll.TabIndex = 20;
            this.LbAI1_8ApplyToAll.Text = "LbAI1_8ApplyToAll";
            this.LbAI1_8ApplyToAll.AutoSize = true;
            // 
            // LbAI9_16ApplyToAll
            // 
            this.LbAI9_16ApplyToAll.Location = new System.Drawing.Point(172, 176);
            this.LbAI9_16ApplyToAll.Name = "LbAI9_16ApplyToAll";
            this.LbAI9_16ApplyToAll.Size = new System.Drawing.Size(150, 20);
            this.LbAI9_16ApplyToAll.TabIndex = 21;
            this.LbAI9_16ApplyToAll.Text = "LbAI9_16ApplyToAll";
            this.LbAI9_16ApplyToAll.AutoSize = true;
            // 
            // CbAIOUnitApplyToAll
            // 
            this.CbAIOUnitApplyToAll.Location = new System.Drawing.Point(332, 176);
            this.CbAIOUnitApplyToAll.Name = "CbAIOUnitApplyToAll";
            this.CbAIOUnitApplyToAll.Size = new System.Drawing.Size(150, 20);
            this.CbAIOUnitApplyToAll.TabIndex = 22;
            // 
            // LbAIOApplyToAll
            // 
            this.LbAIOApplyToAll.Location = new System.Drawing.Point(492, 176);
            this.LbAIOApplyToAll.Name = "LbAIOApplyToAll";
            this.LbAIOApplyToAll.Size = new System.Drawing.Size(150, 20);
            this.LbAIOApplyToAll.TabIndex = 23;
            this.LbAIOApplyToAll.Text = "LbAIOApplyToAll";
            this.LbAIOApplyToAll.AutoSize = true;
            // 
            // LbDOApplyToAll
            // 
            this.LbDOApplyToAll.Location = new System.Drawing.Point(652, 176);
            this.LbDOApplyToAll.Name = "LbDOApplyToAll";
            this.LbDOApplyToAll.Size = new System.Drawing.Size(150, 20);
            this.LbDOApplyToAll.TabIndex = 24;
            this.LbDOApplyToAll.Text = "LbDOApplyToAll";
            this.LbDOApplyToAll.AutoSize = true;
            // 
            // CbDOApplyToAll
            // 
            this.CbDOApplyToAll.Location = new System.Drawing.Point(12, 202);
            this.CbDOApplyToAll.Name = "CbDOApplyToAll";
            this.CbDOApplyToAll.Size = new System.Drawing.Size(150, 20);
            this.CbDOApplyToAll.TabIndex = 25;
            // 
            // CbAI1_8ApplyToAll
            // 
            this.CbAI1_8ApplyToAll.Location = new System.Drawing.Point(172, 202);
            this.CbAI1_8ApplyToAll.Name = "CbAI1_8ApplyToAll";
            this.CbAI1_8ApplyToAll.Size = new System.Drawing.Size(150, 20);
            this.CbAI1_8ApplyToAll.TabIndex = 26;
            // 
            // CbAI9_16ApplyToAll
            // 
            this.CbAI9_16ApplyToAll.Location = new System.Drawing.Point(332, 202);
            this.CbAI9_16ApplyToAll.Name = "CbAI9_16ApplyToAll";
            this.CbAI9_16ApplyToAll.Size = new System.Drawing.Size(150, 20);
            this.CbAI9_16ApplyToAll.TabIndex = 27;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripStatusINIT,
            this.toolStripStatusUPTIME});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 28;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Text = "toolStripStatusSTATUS";
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Text = "toolStripStatusINIT";
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Text = "toolStripStatusUPTIME";
            // 
            // CalibratorSerialPort
            // 
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // toolTip1
            // 
            // 
            // Form_id_8103_fw_0102
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 232);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.TbInfo);
            this.Controls.Add(this.ChBRange5);
            this.Controls.Add(this.ChBRange6);
            this.Controls.Add(this.ChBRange3);
            this.Controls.Add(this.ChBRange4);
            this.Controls.Add(this.ChBRange1);
            this.Controls.Add(this.ChBRange2);
            this.Controls.Add(this.CbRelays);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.CbBaudrate);
            this.Controls.Add(this.TbFirmwareHex);
            this.Controls.Add(this.LbFirmware);
            this.Controls.Add(this.LbModul);
            this.Controls.Add(this.TbModulHexa);
            this.Controls.Add(this.TbAddress);
            this.Controls.Add(this.CbNewAddress);
            this.Controls.Add(this.LbBaudrate);
            this.Controls.Add(this.PbMinSize);
            this.Controls.Add(this.PbMaxSize);
            this.Controls.Add(this.CbAIOApplyToAll);
            this.Controls.Add(this.LbAI1_8ApplyToAll);
            this.Controls.Add(this.LbAI9_16ApplyToAll);
            this.Controls.Add(this.CbAIOUnitApplyToAll);
            this.Controls.Add(this.LbAIOApplyToAll);
            this.Controls.Add(this.LbDOApplyToAll);
            this.Controls.Add(this.CbDOApplyToAll);
            this.Controls.Add(this.CbAI1_8ApplyToAll);
            this.Controls.Add(this.CbAI9_16ApplyToAll);
            this.Name = "Form_id_8103_fw_0102";
            this.Text = "Form_id_8103_fw_0102";
            this.Load += new System.EventHandler(this.FormMaxiMulti_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMaxiMulti_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.IO.Ports.SerialPort CalibratorSerialPort;
        private System.Windows.Forms.TextBox TbInfo;
        private System.Windows.Forms.CheckBox ChBRange5;
        private System.Windows.Forms.CheckBox ChBRange6;
        private System.Windows.Forms.CheckBox ChBRange3;
        private System.Windows.Forms.CheckBox ChBRange4;
        private System.Windows.Forms.CheckBox ChBRange1;
        private System.Windows.Forms.CheckBox ChBRange2;
        private System.Windows.Forms.CheckBox CbRelays;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.TextBox TbFirmwareHex;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.TextBox TbModulHexa;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.ComboBox CbAIOApplyToAll;
        private System.Windows.Forms.Label LbAI1_8ApplyToAll;
        private System.Windows.Forms.Label LbAI9_16ApplyToAll;
        private System.Windows.Forms.ComboBox CbAIOUnitApplyToAll;
        private System.Windows.Forms.Label LbAIOApplyToAll;
        private System.Windows.Forms.Label LbDOApplyToAll;
        private System.Windows.Forms.ComboBox CbDOApplyToAll;
        private System.Windows.Forms.ComboBox CbAI1_8ApplyToAll;
        private System.Windows.Forms.ComboBox CbAI9_16ApplyToAll;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.StatusStrip statusStrip1;
    }
}
