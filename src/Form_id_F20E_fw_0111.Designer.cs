namespace Caldelio
{
    partial class Form_id_F20E_fw_0111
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_id_F20E_fw_0111));
			this.TbInitialization = new System.Windows.Forms.TextBox();
			this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
			this.CalibratorSerialPort = new System.IO.Ports.SerialPort(this.components);
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.TbUserID = new System.Windows.Forms.TextBox();
			this.TbAddress = new System.Windows.Forms.Label();
			this.PbMinSize = new System.Windows.Forms.PictureBox();
			this.PbMaxSize = new System.Windows.Forms.PictureBox();
			this.TbFirmwareHex = new System.Windows.Forms.Label();
			this.TbModulHexa = new System.Windows.Forms.Label();
			this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
			this.LbModul = new System.Windows.Forms.Label();
			this.CbBaudrate = new System.Windows.Forms.ComboBox();
			this.LbAddress = new System.Windows.Forms.Label();
			this.LbBaudrate = new System.Windows.Forms.Label();
			this.LbFirmware = new System.Windows.Forms.Label();
			this.CbNewAddress = new System.Windows.Forms.ComboBox();
			this.LbNewAddress = new System.Windows.Forms.Label();
			this.LbTemp = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.LbHumid = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.TbHumidCorr = new System.Windows.Forms.TextBox();
			this.TbTempCorr = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sWResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeInitializationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.initializationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
			this.PictureEepromWrite = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
			this.GbInitialization = new System.Windows.Forms.GroupBox();
			this.BtInitialization = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.LbIAQAccurancy = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.LbPRESSURE = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.LbIAQ = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.TbPressCorr = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.label10 = new System.Windows.Forms.Label();
			this.Cb_SerialPortSettings_StopBits = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.Cb_SerialPortSettings_Parity = new System.Windows.Forms.ComboBox();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.GbInitialization.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.SuspendLayout();
			// 
			// TbInitialization
			// 
			this.TbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.TbInitialization.Location = new System.Drawing.Point(6, 19);
			this.TbInitialization.Multiline = true;
			this.TbInitialization.Name = "TbInitialization";
			this.TbInitialization.Size = new System.Drawing.Size(297, 85);
			this.TbInitialization.TabIndex = 1;
			// 
			// ReadingTimer
			// 
			this.ReadingTimer.Enabled = true;
			this.ReadingTimer.Interval = 1000;
			this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Controls.Add(this.TbUserID);
			this.groupBox4.Controls.Add(this.TbAddress);
			this.groupBox4.Controls.Add(this.PbMinSize);
			this.groupBox4.Controls.Add(this.PbMaxSize);
			this.groupBox4.Controls.Add(this.TbFirmwareHex);
			this.groupBox4.Controls.Add(this.TbModulHexa);
			this.groupBox4.Controls.Add(this.BtWriteAllToEeprom);
			this.groupBox4.Controls.Add(this.LbModul);
			this.groupBox4.Controls.Add(this.CbBaudrate);
			this.groupBox4.Controls.Add(this.LbAddress);
			this.groupBox4.Controls.Add(this.LbBaudrate);
			this.groupBox4.Controls.Add(this.LbFirmware);
			this.groupBox4.Controls.Add(this.CbNewAddress);
			this.groupBox4.Controls.Add(this.LbNewAddress);
			this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox4.Location = new System.Drawing.Point(3, 27);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(150, 210);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Settings";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label8.Location = new System.Drawing.Point(9, 160);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(46, 13);
			this.label8.TabIndex = 160;
			this.label8.Text = "User ID:";
			this.toolTip1.SetToolTip(this.label8, "User ID (HEX format)");
			// 
			// TbUserID
			// 
			this.TbUserID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.TbUserID.Location = new System.Drawing.Point(75, 157);
			this.TbUserID.Name = "TbUserID";
			this.TbUserID.Size = new System.Drawing.Size(69, 20);
			this.TbUserID.TabIndex = 159;
			this.toolTip1.SetToolTip(this.TbUserID, "User ID (HEX format)");
			this.TbUserID.Enter += new System.EventHandler(this.TbUserID_Enter);
			this.TbUserID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbUserID_KeyDown);
			this.TbUserID.Leave += new System.EventHandler(this.TbUserID_Leave);
			// 
			// TbAddress
			// 
			this.TbAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.TbAddress.Location = new System.Drawing.Point(75, 59);
			this.TbAddress.Name = "TbAddress";
			this.TbAddress.Size = new System.Drawing.Size(69, 21);
			this.TbAddress.TabIndex = 151;
			this.TbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PbMinSize
			// 
			this.PbMinSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMinSize.Image")));
			this.PbMinSize.Location = new System.Drawing.Point(123, 183);
			this.PbMinSize.Name = "PbMinSize";
			this.PbMinSize.Size = new System.Drawing.Size(21, 21);
			this.PbMinSize.TabIndex = 45;
			this.PbMinSize.TabStop = false;
			this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
			// 
			// PbMaxSize
			// 
			this.PbMaxSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMaxSize.Image")));
			this.PbMaxSize.Location = new System.Drawing.Point(123, 183);
			this.PbMaxSize.Name = "PbMaxSize";
			this.PbMaxSize.Size = new System.Drawing.Size(21, 21);
			this.PbMaxSize.TabIndex = 44;
			this.PbMaxSize.TabStop = false;
			this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
			// 
			// TbFirmwareHex
			// 
			this.TbFirmwareHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.TbFirmwareHex.Location = new System.Drawing.Point(75, 37);
			this.TbFirmwareHex.Name = "TbFirmwareHex";
			this.TbFirmwareHex.Size = new System.Drawing.Size(69, 21);
			this.TbFirmwareHex.TabIndex = 150;
			this.TbFirmwareHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TbModulHexa
			// 
			this.TbModulHexa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.TbModulHexa.Location = new System.Drawing.Point(75, 15);
			this.TbModulHexa.Name = "TbModulHexa";
			this.TbModulHexa.Size = new System.Drawing.Size(69, 21);
			this.TbModulHexa.TabIndex = 149;
			this.TbModulHexa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// BtWriteAllToEeprom
			// 
			this.BtWriteAllToEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtWriteAllToEeprom.Image = ((System.Drawing.Image)(resources.GetObject("BtWriteAllToEeprom.Image")));
			this.BtWriteAllToEeprom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BtWriteAllToEeprom.Location = new System.Drawing.Point(9, 129);
			this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
			this.BtWriteAllToEeprom.Size = new System.Drawing.Size(135, 25);
			this.BtWriteAllToEeprom.TabIndex = 20;
			this.BtWriteAllToEeprom.Text = "Write all to eeprom";
			this.BtWriteAllToEeprom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
			this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
			// 
			// LbModul
			// 
			this.LbModul.AutoSize = true;
			this.LbModul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbModul.ForeColor = System.Drawing.SystemColors.ControlText;
			this.LbModul.Location = new System.Drawing.Point(6, 19);
			this.LbModul.Name = "LbModul";
			this.LbModul.Size = new System.Drawing.Size(45, 13);
			this.LbModul.TabIndex = 0;
			this.LbModul.Text = "Module:";
			// 
			// CbBaudrate
			// 
			this.CbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CbBaudrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbBaudrate.FormattingEnabled = true;
			this.CbBaudrate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
			this.CbBaudrate.Location = new System.Drawing.Point(75, 105);
			this.CbBaudrate.Name = "CbBaudrate";
			this.CbBaudrate.Size = new System.Drawing.Size(69, 21);
			this.CbBaudrate.TabIndex = 19;
			this.CbBaudrate.Visible = false;
			this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
			// 
			// LbAddress
			// 
			this.LbAddress.AutoSize = true;
			this.LbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbAddress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.LbAddress.Location = new System.Drawing.Point(6, 63);
			this.LbAddress.Name = "LbAddress";
			this.LbAddress.Size = new System.Drawing.Size(48, 13);
			this.LbAddress.TabIndex = 0;
			this.LbAddress.Text = "Address:";
			// 
			// LbBaudrate
			// 
			this.LbBaudrate.AutoSize = true;
			this.LbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbBaudrate.Location = new System.Drawing.Point(6, 108);
			this.LbBaudrate.Name = "LbBaudrate";
			this.LbBaudrate.Size = new System.Drawing.Size(53, 13);
			this.LbBaudrate.TabIndex = 0;
			this.LbBaudrate.Text = "Baudrate:";
			this.LbBaudrate.Visible = false;
			// 
			// LbFirmware
			// 
			this.LbFirmware.AutoSize = true;
			this.LbFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbFirmware.ForeColor = System.Drawing.SystemColors.ControlText;
			this.LbFirmware.Location = new System.Drawing.Point(6, 41);
			this.LbFirmware.Name = "LbFirmware";
			this.LbFirmware.Size = new System.Drawing.Size(49, 13);
			this.LbFirmware.TabIndex = 0;
			this.LbFirmware.Text = "Firmware";
			// 
			// CbNewAddress
			// 
			this.CbNewAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CbNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.CbNewAddress.FormattingEnabled = true;
			this.CbNewAddress.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
			this.CbNewAddress.Location = new System.Drawing.Point(75, 82);
			this.CbNewAddress.Name = "CbNewAddress";
			this.CbNewAddress.Size = new System.Drawing.Size(69, 21);
			this.CbNewAddress.TabIndex = 18;
			this.CbNewAddress.Text = "1";
			this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
			this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
			this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAddress_KeyDown);
			this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
			// 
			// LbNewAddress
			// 
			this.LbNewAddress.AutoSize = true;
			this.LbNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbNewAddress.Location = new System.Drawing.Point(6, 85);
			this.LbNewAddress.Name = "LbNewAddress";
			this.LbNewAddress.Size = new System.Drawing.Size(72, 13);
			this.LbNewAddress.TabIndex = 0;
			this.LbNewAddress.Text = "New address:";
			// 
			// LbTemp
			// 
			this.LbTemp.AutoSize = true;
			this.LbTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbTemp.Location = new System.Drawing.Point(81, 9);
			this.LbTemp.Name = "LbTemp";
			this.LbTemp.Size = new System.Drawing.Size(13, 13);
			this.LbTemp.TabIndex = 43;
			this.LbTemp.Text = "0";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(6, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 13);
			this.label1.TabIndex = 42;
			this.label1.Text = "Temp:";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label9.Location = new System.Drawing.Point(6, 35);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(40, 13);
			this.label9.TabIndex = 48;
			this.label9.Text = "Humid:";
			// 
			// LbHumid
			// 
			this.LbHumid.AutoSize = true;
			this.LbHumid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbHumid.Location = new System.Drawing.Point(81, 35);
			this.LbHumid.Name = "LbHumid";
			this.LbHumid.Size = new System.Drawing.Size(13, 13);
			this.LbHumid.TabIndex = 49;
			this.LbHumid.Text = "0";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label2.Location = new System.Drawing.Point(6, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(61, 13);
			this.label2.TabIndex = 47;
			this.label2.Text = "Temp corr.:";
			// 
			// TbHumidCorr
			// 
			this.TbHumidCorr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.TbHumidCorr.Location = new System.Drawing.Point(75, 28);
			this.TbHumidCorr.Name = "TbHumidCorr";
			this.TbHumidCorr.Size = new System.Drawing.Size(57, 20);
			this.TbHumidCorr.TabIndex = 50;
			this.TbHumidCorr.Enter += new System.EventHandler(this.TbHumidCorr_Enter);
			this.TbHumidCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbHumidCorr_KeyDown);
			this.TbHumidCorr.Leave += new System.EventHandler(this.TbHumidCorr_Leave);
			// 
			// TbTempCorr
			// 
			this.TbTempCorr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.TbTempCorr.Location = new System.Drawing.Point(75, 6);
			this.TbTempCorr.Name = "TbTempCorr";
			this.TbTempCorr.Size = new System.Drawing.Size(57, 20);
			this.TbTempCorr.TabIndex = 46;
			this.TbTempCorr.Enter += new System.EventHandler(this.TbTempCorr_Enter);
			this.TbTempCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTempCorr_KeyDown);
			this.TbTempCorr.Leave += new System.EventHandler(this.TbTempCorr_Leave);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label11.Location = new System.Drawing.Point(6, 32);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(64, 13);
			this.label11.TabIndex = 51;
			this.label11.Text = "Humid corr.:";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(414, 24);
			this.menuStrip1.TabIndex = 118;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// mainToolStripMenuItem
			// 
			this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.writeAllToEepromToolStripMenuItem,
            this.sWResetToolStripMenuItem,
            this.closeToolStripMenuItem});
			this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
			this.mainToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
			this.mainToolStripMenuItem.Text = "Main";
			// 
			// refreshToolStripMenuItem
			// 
			this.refreshToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripMenuItem.Image")));
			this.refreshToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
			this.refreshToolStripMenuItem.Size = new System.Drawing.Size(208, 26);
			this.refreshToolStripMenuItem.Text = "Refresh   (F5)";
			this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
			// 
			// writeAllToEepromToolStripMenuItem
			// 
			this.writeAllToEepromToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("writeAllToEepromToolStripMenuItem.Image")));
			this.writeAllToEepromToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
			this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(208, 26);
			this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom   (F8)";
			this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
			// 
			// sWResetToolStripMenuItem
			// 
			this.sWResetToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("sWResetToolStripMenuItem.Image")));
			this.sWResetToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.sWResetToolStripMenuItem.Name = "sWResetToolStripMenuItem";
			this.sWResetToolStripMenuItem.Size = new System.Drawing.Size(208, 26);
			this.sWResetToolStripMenuItem.Text = "SW reset    (F9)";
			this.sWResetToolStripMenuItem.Click += new System.EventHandler(this.sWResetToolStripMenuItem_Click);
			// 
			// closeToolStripMenuItem
			// 
			this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
			this.closeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			this.closeToolStripMenuItem.Size = new System.Drawing.Size(208, 26);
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
			this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
			this.toolsToolStripMenuItem.Text = "Tools";
			// 
			// graphToolStripMenuItem
			// 
			this.graphToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("graphToolStripMenuItem.Image")));
			this.graphToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
			this.graphToolStripMenuItem.Size = new System.Drawing.Size(174, 26);
			this.graphToolStripMenuItem.Text = "Chart";
			this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
			// 
			// createRegisterFileToolStripMenuItem
			// 
			this.createRegisterFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createRegisterFileToolStripMenuItem.Image")));
			this.createRegisterFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
			this.createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size(174, 26);
			this.createRegisterFileToolStripMenuItem.Text = "Create register list";
			this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
			// 
			// openSettingFileToolStripMenuItem
			// 
			this.openSettingFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openSettingFileToolStripMenuItem.Image")));
			this.openSettingFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
			this.openSettingFileToolStripMenuItem.Size = new System.Drawing.Size(174, 26);
			this.openSettingFileToolStripMenuItem.Text = "Open register list";
			this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
			// 
			// closeInitializationToolStripMenuItem
			// 
			this.closeInitializationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeInitializationToolStripMenuItem.Image")));
			this.closeInitializationToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.closeInitializationToolStripMenuItem.Name = "closeInitializationToolStripMenuItem";
			this.closeInitializationToolStripMenuItem.Size = new System.Drawing.Size(174, 26);
			this.closeInitializationToolStripMenuItem.Text = "Close initialization";
			this.closeInitializationToolStripMenuItem.Visible = false;
			this.closeInitializationToolStripMenuItem.Click += new System.EventHandler(this.closeInitializationToolStripMenuItem_Click);
			// 
			// initializationToolStripMenuItem
			// 
			this.initializationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("initializationToolStripMenuItem.Image")));
			this.initializationToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.initializationToolStripMenuItem.Name = "initializationToolStripMenuItem";
			this.initializationToolStripMenuItem.Size = new System.Drawing.Size(174, 26);
			this.initializationToolStripMenuItem.Text = "Open initialization";
			this.initializationToolStripMenuItem.Visible = false;
			this.initializationToolStripMenuItem.Click += new System.EventHandler(this.initializationToolStripMenuItem_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripStatusUPTIME,
            this.PictureEepromWrite,
            this.toolStripStatusINIT,
            this.toolStripProgressBar1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 356);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(414, 25);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 119;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusSTATUS
			// 
			this.toolStripStatusSTATUS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.toolStripStatusSTATUS.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusSTATUS.Image")));
			this.toolStripStatusSTATUS.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
			this.toolStripStatusSTATUS.Size = new System.Drawing.Size(58, 20);
			this.toolStripStatusSTATUS.Text = "Status";
			// 
			// toolStripStatusUPTIME
			// 
			this.toolStripStatusUPTIME.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusUPTIME.Image")));
			this.toolStripStatusUPTIME.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
			this.toolStripStatusUPTIME.Size = new System.Drawing.Size(66, 20);
			this.toolStripStatusUPTIME.Text = "Uptime";
			this.toolStripStatusUPTIME.ToolTipText = "Uptime";
			// 
			// PictureEepromWrite
			// 
			this.PictureEepromWrite.Image = ((System.Drawing.Image)(resources.GetObject("PictureEepromWrite.Image")));
			this.PictureEepromWrite.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.PictureEepromWrite.Name = "PictureEepromWrite";
			this.PictureEepromWrite.Size = new System.Drawing.Size(20, 20);
			this.PictureEepromWrite.ToolTipText = "Eeprom writes";
			// 
			// toolStripStatusINIT
			// 
			this.toolStripStatusINIT.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusINIT.Image")));
			this.toolStripStatusINIT.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripStatusINIT.Name = "toolStripStatusINIT";
			this.toolStripStatusINIT.Size = new System.Drawing.Size(44, 20);
			this.toolStripStatusINIT.Text = "Init";
			this.toolStripStatusINIT.Visible = false;
			// 
			// toolStripProgressBar1
			// 
			this.toolStripProgressBar1.Maximum = 137;
			this.toolStripProgressBar1.Name = "toolStripProgressBar1";
			this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 19);
			this.toolStripProgressBar1.Visible = false;
			// 
			// GbInitialization
			// 
			this.GbInitialization.Controls.Add(this.TbInitialization);
			this.GbInitialization.Controls.Add(this.BtInitialization);
			this.GbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.GbInitialization.Location = new System.Drawing.Point(3, 243);
			this.GbInitialization.Name = "GbInitialization";
			this.GbInitialization.Size = new System.Drawing.Size(406, 110);
			this.GbInitialization.TabIndex = 120;
			this.GbInitialization.TabStop = false;
			this.GbInitialization.Text = "Initialization";
			// 
			// BtInitialization
			// 
			this.BtInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.BtInitialization.Location = new System.Drawing.Point(309, 81);
			this.BtInitialization.Name = "BtInitialization";
			this.BtInitialization.Size = new System.Drawing.Size(88, 23);
			this.BtInitialization.TabIndex = 3;
			this.BtInitialization.Text = "Initialization";
			this.BtInitialization.UseVisualStyleBackColor = true;
			this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Location = new System.Drawing.Point(159, 28);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(250, 209);
			this.tabControl1.TabIndex = 52;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.LbIAQAccurancy);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.LbPRESSURE);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.LbIAQ);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.LbTemp);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Controls.Add(this.LbHumid);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(242, 183);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Values";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// LbIAQAccurancy
			// 
			this.LbIAQAccurancy.AutoSize = true;
			this.LbIAQAccurancy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbIAQAccurancy.Location = new System.Drawing.Point(109, 80);
			this.LbIAQAccurancy.Name = "LbIAQAccurancy";
			this.LbIAQAccurancy.Size = new System.Drawing.Size(16, 13);
			this.LbIAQAccurancy.TabIndex = 54;
			this.LbIAQAccurancy.Text = "...";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label6.Location = new System.Drawing.Point(6, 58);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(69, 13);
			this.label6.TabIndex = 52;
			this.label6.Text = "PRESSURE:";
			// 
			// LbPRESSURE
			// 
			this.LbPRESSURE.AutoSize = true;
			this.LbPRESSURE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbPRESSURE.Location = new System.Drawing.Point(81, 58);
			this.LbPRESSURE.Name = "LbPRESSURE";
			this.LbPRESSURE.Size = new System.Drawing.Size(13, 13);
			this.LbPRESSURE.TabIndex = 53;
			this.LbPRESSURE.Text = "0";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label4.Location = new System.Drawing.Point(6, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(28, 13);
			this.label4.TabIndex = 50;
			this.label4.Text = "IAQ:";
			// 
			// LbIAQ
			// 
			this.LbIAQ.AutoSize = true;
			this.LbIAQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.LbIAQ.Location = new System.Drawing.Point(81, 80);
			this.LbIAQ.Name = "LbIAQ";
			this.LbIAQ.Size = new System.Drawing.Size(13, 13);
			this.LbIAQ.TabIndex = 51;
			this.LbIAQ.Text = "0";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.TbPressCorr);
			this.tabPage2.Controls.Add(this.label7);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.label11);
			this.tabPage2.Controls.Add(this.TbTempCorr);
			this.tabPage2.Controls.Add(this.TbHumidCorr);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(242, 183);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Settings";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// TbPressCorr
			// 
			this.TbPressCorr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.TbPressCorr.Location = new System.Drawing.Point(75, 50);
			this.TbPressCorr.Name = "TbPressCorr";
			this.TbPressCorr.Size = new System.Drawing.Size(57, 20);
			this.TbPressCorr.TabIndex = 53;
			this.TbPressCorr.Enter += new System.EventHandler(this.TbPressCorr_Enter);
			this.TbPressCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbPressCorr_KeyDown);
			this.TbPressCorr.Leave += new System.EventHandler(this.TbPressCorr_Leave);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label7.Location = new System.Drawing.Point(6, 53);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(60, 13);
			this.label7.TabIndex = 54;
			this.label7.Text = "Press corr.:";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.label10);
			this.tabPage3.Controls.Add(this.Cb_SerialPortSettings_StopBits);
			this.tabPage3.Controls.Add(this.label12);
			this.tabPage3.Controls.Add(this.Cb_SerialPortSettings_Parity);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(242, 183);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "SP";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label10.Location = new System.Drawing.Point(8, 33);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(48, 13);
			this.label10.TabIndex = 25;
			this.label10.Text = "Stop bits";
			// 
			// Cb_SerialPortSettings_StopBits
			// 
			this.Cb_SerialPortSettings_StopBits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Cb_SerialPortSettings_StopBits.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Cb_SerialPortSettings_StopBits.FormattingEnabled = true;
			this.Cb_SerialPortSettings_StopBits.Items.AddRange(new object[] {
            "One",
            "Two"});
			this.Cb_SerialPortSettings_StopBits.Location = new System.Drawing.Point(74, 30);
			this.Cb_SerialPortSettings_StopBits.Name = "Cb_SerialPortSettings_StopBits";
			this.Cb_SerialPortSettings_StopBits.Size = new System.Drawing.Size(60, 21);
			this.Cb_SerialPortSettings_StopBits.TabIndex = 24;
			this.Cb_SerialPortSettings_StopBits.SelectedIndexChanged += new System.EventHandler(this.Cb_SerialPortSettings_StopBits_SelectedIndexChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label12.Location = new System.Drawing.Point(8, 12);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(33, 13);
			this.label12.TabIndex = 23;
			this.label12.Text = "Parity";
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
			this.Cb_SerialPortSettings_Parity.Location = new System.Drawing.Point(74, 9);
			this.Cb_SerialPortSettings_Parity.Name = "Cb_SerialPortSettings_Parity";
			this.Cb_SerialPortSettings_Parity.Size = new System.Drawing.Size(60, 21);
			this.Cb_SerialPortSettings_Parity.TabIndex = 22;
			this.Cb_SerialPortSettings_Parity.SelectedIndexChanged += new System.EventHandler(this.Cb_SerialPortSettings_Parity_SelectedIndexChanged);
			// 
			// Form_id_F20E_fw_0111
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(414, 381);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.GbInitialization);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximumSize = new System.Drawing.Size(430, 420);
			this.MinimumSize = new System.Drawing.Size(167, 155);
			this.Name = "Form_id_F20E_fw_0111";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "STHC102";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form100_FormClosed);
			this.Load += new System.EventHandler(this.Form100_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form100_KeyDown);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.GbInitialization.ResumeLayout(false);
			this.GbInitialization.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.IO.Ports.SerialPort CalibratorSerialPort;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Label LbAddress;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.Label LbNewAddress;
        private System.Windows.Forms.Label LbTemp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSettingFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeInitializationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem initializationToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TbTempCorr;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label TbAddress;
        private System.Windows.Forms.Label TbFirmwareHex;
        private System.Windows.Forms.Label TbModulHexa;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label LbHumid;
        private System.Windows.Forms.TextBox TbHumidCorr;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.ToolStripStatusLabel PictureEepromWrite;
        private System.Windows.Forms.ToolStripMenuItem sWResetToolStripMenuItem;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label LbIAQ;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label LbPRESSURE;
		private System.Windows.Forms.Label LbIAQAccurancy;
		private System.Windows.Forms.TextBox TbPressCorr;
		private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TbUserID;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_StopBits;
		private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_Parity;
    }
}
