namespace Caldelio
{
    partial class Form_id_033A_fw_0101
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_id_033A_fw_0101));
            this.BtInitialization = new System.Windows.Forms.Button();
            this.CalibratorSerialPort = new System.IO.Ports.SerialPort(this.components);
            this.GbAnalogInputs = new System.Windows.Forms.GroupBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.LbAnalogInput4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.LbAnalogInput3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LbAnalogInput2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.LbAnalogInput1 = new System.Windows.Forms.Label();
            this.LbValueAI1 = new System.Windows.Forms.Label();
            this.LbUnitAI8 = new System.Windows.Forms.Label();
            this.LbUnitAI7 = new System.Windows.Forms.Label();
            this.LbValueAI8 = new System.Windows.Forms.Label();
            this.LbValueAI7 = new System.Windows.Forms.Label();
            this.LbValueAI6 = new System.Windows.Forms.Label();
            this.LbUnitAI6 = new System.Windows.Forms.Label();
            this.LbUnitAI5 = new System.Windows.Forms.Label();
            this.LbUnitAI4 = new System.Windows.Forms.Label();
            this.LbValueAI5 = new System.Windows.Forms.Label();
            this.LbUnitAI3 = new System.Windows.Forms.Label();
            this.LbUnitAI2 = new System.Windows.Forms.Label();
            this.LbValueAI4 = new System.Windows.Forms.Label();
            this.LbUnitAI1 = new System.Windows.Forms.Label();
            this.LbValueAI3 = new System.Windows.Forms.Label();
            this.LbValueAI2 = new System.Windows.Forms.Label();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.TbInfo = new System.Windows.Forms.TextBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.ChBInitializationRange0_20mA = new System.Windows.Forms.CheckBox();
            this.ChBInitializationRange0_10V = new System.Windows.Forms.CheckBox();
            this.ChBInitializationRange0_5000Ohm = new System.Windows.Forms.CheckBox();
            this.ChBInitializationRange0_1600Ohm = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.GbSettings = new System.Windows.Forms.GroupBox();
            this.Lball = new System.Windows.Forms.Label();
            this.CbAll = new System.Windows.Forms.ComboBox();
            this.CbSetAO1 = new System.Windows.Forms.ComboBox();
            this.CbSetAO2 = new System.Windows.Forms.ComboBox();
            this.CbSetAO3 = new System.Windows.Forms.ComboBox();
            this.CbSetAO4 = new System.Windows.Forms.ComboBox();
            this.CbSetAO5 = new System.Windows.Forms.ComboBox();
            this.CbSetAO6 = new System.Windows.Forms.ComboBox();
            this.CbSetAO7 = new System.Windows.Forms.ComboBox();
            this.CbSetAO8 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI1 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI8 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI2 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI3 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI4 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI5 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI6 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI7 = new System.Windows.Forms.ComboBox();
            this.LbHexValueAI1 = new System.Windows.Forms.Label();
            this.LbHexValueAI2 = new System.Windows.Forms.Label();
            this.LbHexValueAI3 = new System.Windows.Forms.Label();
            this.LbHexValueAI4 = new System.Windows.Forms.Label();
            this.LbHexValueAI5 = new System.Windows.Forms.Label();
            this.LbHexValueAI6 = new System.Windows.Forms.Label();
            this.LbHexValueAI8 = new System.Windows.Forms.Label();
            this.LbHexValueAI7 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.TbAddress = new System.Windows.Forms.Label();
            this.TbFirmwareHex = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.Label();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.LbModul = new System.Windows.Forms.Label();
            this.LbAddress = new System.Windows.Forms.Label();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.LbNewAddress = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusEEPROMWRITE = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.GbAnalogInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.GbInitialization.SuspendLayout();
            this.GbSettings.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // BtInitialization
            this.BtInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtInitialization.Location = new System.Drawing.Point(507, 121);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(115, 23);
            this.BtInitialization.TabIndex = 2;
            this.BtInitialization.Text = "Initialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // CalibratorSerialPort
            this.CalibratorSerialPort.PortName = "COM3";
            // GbAnalogInputs
            this.GbAnalogInputs.Controls.Add(this.PbMinSize);
            this.GbAnalogInputs.Controls.Add(this.PbMaxSize);
            this.GbAnalogInputs.Controls.Add(this.label6);
            this.GbAnalogInputs.Controls.Add(this.LbAnalogInput4);
            this.GbAnalogInputs.Controls.Add(this.label5);
            this.GbAnalogInputs.Controls.Add(this.LbAnalogInput3);
            this.GbAnalogInputs.Controls.Add(this.label2);
            this.GbAnalogInputs.Controls.Add(this.LbAnalogInput2);
            this.GbAnalogInputs.Controls.Add(this.label1);
            this.GbAnalogInputs.Controls.Add(this.LbAnalogInput1);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI1);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI8);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI7);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI8);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI7);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI6);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI6);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI5);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI4);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI5);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI3);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI2);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI4);
            this.GbAnalogInputs.Controls.Add(this.LbUnitAI1);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI3);
            this.GbAnalogInputs.Controls.Add(this.LbValueAI2);
            this.GbAnalogInputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbAnalogInputs.Location = new System.Drawing.Point(159, 27);
            this.GbAnalogInputs.Name = "GbAnalogInputs";
            this.GbAnalogInputs.Size = new System.Drawing.Size(150, 210);
            this.GbAnalogInputs.TabIndex = 28;
            this.GbAnalogInputs.TabStop = false;
            this.GbAnalogInputs.Text = "Analog inputs";
            // PbMinSize
            this.PbMinSize.Location = new System.Drawing.Point(127, 187);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(21, 21);
            this.PbMinSize.TabIndex = 45;
            this.PbMinSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PbMinSize, "Resize window");
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // PbMaxSize
            this.PbMaxSize.Location = new System.Drawing.Point(127, 187);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(21, 21);
            this.PbMaxSize.TabIndex = 44;
            this.PbMaxSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PbMaxSize, "Resize window");
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // label6
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(12, 165);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 13);
            this.label6.TabIndex = 41;
            this.label6.Text = "AI8:";
            // LbAnalogInput4
            this.LbAnalogInput4.AutoSize = true;
            this.LbAnalogInput4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput4.Location = new System.Drawing.Point(12, 82);
            this.LbAnalogInput4.Name = "LbAnalogInput4";
            this.LbAnalogInput4.Size = new System.Drawing.Size(26, 13);
            this.LbAnalogInput4.TabIndex = 40;
            this.LbAnalogInput4.Text = "AI4:";
            // label5
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(12, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 13);
            this.label5.TabIndex = 43;
            this.label5.Text = "AI7:";
            // LbAnalogInput3
            this.LbAnalogInput3.AutoSize = true;
            this.LbAnalogInput3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput3.Location = new System.Drawing.Point(12, 61);
            this.LbAnalogInput3.Name = "LbAnalogInput3";
            this.LbAnalogInput3.Size = new System.Drawing.Size(26, 13);
            this.LbAnalogInput3.TabIndex = 42;
            this.LbAnalogInput3.Text = "AI3:";
            // label2
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(12, 122);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 37;
            this.label2.Text = "AI6:";
            // LbAnalogInput2
            this.LbAnalogInput2.AutoSize = true;
            this.LbAnalogInput2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput2.Location = new System.Drawing.Point(12, 39);
            this.LbAnalogInput2.Name = "LbAnalogInput2";
            this.LbAnalogInput2.Size = new System.Drawing.Size(26, 13);
            this.LbAnalogInput2.TabIndex = 36;
            this.LbAnalogInput2.Text = "AI2:";
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "AI5:";
            // LbAnalogInput1
            this.LbAnalogInput1.AutoSize = true;
            this.LbAnalogInput1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput1.Location = new System.Drawing.Point(12, 18);
            this.LbAnalogInput1.Name = "LbAnalogInput1";
            this.LbAnalogInput1.Size = new System.Drawing.Size(26, 13);
            this.LbAnalogInput1.TabIndex = 38;
            this.LbAnalogInput1.Text = "AI1:";
            // LbValueAI1
            this.LbValueAI1.AutoSize = true;
            this.LbValueAI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI1.Location = new System.Drawing.Point(66, 18);
            this.LbValueAI1.Name = "LbValueAI1";
            this.LbValueAI1.Size = new System.Drawing.Size(34, 13);
            this.LbValueAI1.TabIndex = 8;
            this.LbValueAI1.Text = "0,000";
            // LbUnitAI8
            this.LbUnitAI8.AutoSize = true;
            this.LbUnitAI8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI8.Location = new System.Drawing.Point(115, 165);
            this.LbUnitAI8.Name = "LbUnitAI8";
            this.LbUnitAI8.Size = new System.Drawing.Size(29, 13);
            this.LbUnitAI8.TabIndex = 31;
            this.LbUnitAI8.Text = "Ohm";
            // LbUnitAI7
            this.LbUnitAI7.AutoSize = true;
            this.LbUnitAI7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI7.Location = new System.Drawing.Point(115, 144);
            this.LbUnitAI7.Name = "LbUnitAI7";
            this.LbUnitAI7.Size = new System.Drawing.Size(29, 13);
            this.LbUnitAI7.TabIndex = 30;
            this.LbUnitAI7.Text = "Ohm";
            // LbValueAI8
            this.LbValueAI8.AutoSize = true;
            this.LbValueAI8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI8.Location = new System.Drawing.Point(66, 165);
            this.LbValueAI8.Name = "LbValueAI8";
            this.LbValueAI8.Size = new System.Drawing.Size(34, 13);
            this.LbValueAI8.TabIndex = 15;
            this.LbValueAI8.Text = "0,000";
            // LbValueAI7
            this.LbValueAI7.AutoSize = true;
            this.LbValueAI7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI7.Location = new System.Drawing.Point(66, 144);
            this.LbValueAI7.Name = "LbValueAI7";
            this.LbValueAI7.Size = new System.Drawing.Size(34, 13);
            this.LbValueAI7.TabIndex = 14;
            this.LbValueAI7.Text = "0,000";
            // LbValueAI6
            this.LbValueAI6.AutoSize = true;
            this.LbValueAI6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI6.Location = new System.Drawing.Point(66, 123);
            this.LbValueAI6.Name = "LbValueAI6";
            this.LbValueAI6.Size = new System.Drawing.Size(34, 13);
            this.LbValueAI6.TabIndex = 13;
            this.LbValueAI6.Text = "0,000";
            // LbUnitAI6
            this.LbUnitAI6.AutoSize = true;
            this.LbUnitAI6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI6.Location = new System.Drawing.Point(115, 123);
            this.LbUnitAI6.Name = "LbUnitAI6";
            this.LbUnitAI6.Size = new System.Drawing.Size(29, 13);
            this.LbUnitAI6.TabIndex = 29;
            this.LbUnitAI6.Text = "Ohm";
            // LbUnitAI5
            this.LbUnitAI5.AutoSize = true;
            this.LbUnitAI5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI5.Location = new System.Drawing.Point(115, 102);
            this.LbUnitAI5.Name = "LbUnitAI5";
            this.LbUnitAI5.Size = new System.Drawing.Size(29, 13);
            this.LbUnitAI5.TabIndex = 28;
            this.LbUnitAI5.Text = "Ohm";
            // LbUnitAI4
            this.LbUnitAI4.AutoSize = true;
            this.LbUnitAI4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI4.Location = new System.Drawing.Point(115, 81);
            this.LbUnitAI4.Name = "LbUnitAI4";
            this.LbUnitAI4.Size = new System.Drawing.Size(29, 13);
            this.LbUnitAI4.TabIndex = 27;
            this.LbUnitAI4.Text = "Ohm";
            // LbValueAI5
            this.LbValueAI5.AutoSize = true;
            this.LbValueAI5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI5.Location = new System.Drawing.Point(66, 102);
            this.LbValueAI5.Name = "LbValueAI5";
            this.LbValueAI5.Size = new System.Drawing.Size(34, 13);
            this.LbValueAI5.TabIndex = 12;
            this.LbValueAI5.Text = "0,000";
            // LbUnitAI3
            this.LbUnitAI3.AutoSize = true;
            this.LbUnitAI3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI3.Location = new System.Drawing.Point(115, 60);
            this.LbUnitAI3.Name = "LbUnitAI3";
            this.LbUnitAI3.Size = new System.Drawing.Size(29, 13);
            this.LbUnitAI3.TabIndex = 26;
            this.LbUnitAI3.Text = "Ohm";
            // LbUnitAI2
            this.LbUnitAI2.AutoSize = true;
            this.LbUnitAI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI2.Location = new System.Drawing.Point(115, 39);
            this.LbUnitAI2.Name = "LbUnitAI2";
            this.LbUnitAI2.Size = new System.Drawing.Size(29, 13);
            this.LbUnitAI2.TabIndex = 25;
            this.LbUnitAI2.Text = "Ohm";
            // LbValueAI4
            this.LbValueAI4.AutoSize = true;
            this.LbValueAI4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI4.Location = new System.Drawing.Point(66, 81);
            this.LbValueAI4.Name = "LbValueAI4";
            this.LbValueAI4.Size = new System.Drawing.Size(34, 13);
            this.LbValueAI4.TabIndex = 11;
            this.LbValueAI4.Text = "0,000";
            // LbUnitAI1
            this.LbUnitAI1.AutoSize = true;
            this.LbUnitAI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbUnitAI1.Location = new System.Drawing.Point(115, 18);
            this.LbUnitAI1.Name = "LbUnitAI1";
            this.LbUnitAI1.Size = new System.Drawing.Size(29, 13);
            this.LbUnitAI1.TabIndex = 24;
            this.LbUnitAI1.Text = "Ohm";
            // LbValueAI3
            this.LbValueAI3.AutoSize = true;
            this.LbValueAI3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI3.Location = new System.Drawing.Point(66, 60);
            this.LbValueAI3.Name = "LbValueAI3";
            this.LbValueAI3.Size = new System.Drawing.Size(34, 13);
            this.LbValueAI3.TabIndex = 10;
            this.LbValueAI3.Text = "0,000";
            // LbValueAI2
            this.LbValueAI2.AutoSize = true;
            this.LbValueAI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbValueAI2.Location = new System.Drawing.Point(66, 39);
            this.LbValueAI2.Name = "LbValueAI2";
            this.LbValueAI2.Size = new System.Drawing.Size(34, 13);
            this.LbValueAI2.TabIndex = 9;
            this.LbValueAI2.Text = "0,000";
            // ReadingTimer
            this.ReadingTimer.Enabled = true;
            this.ReadingTimer.Interval = 250;
            this.ReadingTimer.Tick += new System.EventHandler(this.tm_Tick_Tick);
            // TbInfo
            this.TbInfo.BackColor = System.Drawing.SystemColors.Window;
            this.TbInfo.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbInfo.Location = new System.Drawing.Point(6, 19);
            this.TbInfo.Multiline = true;
            this.TbInfo.Name = "TbInfo";
            this.TbInfo.Size = new System.Drawing.Size(491, 125);
            this.TbInfo.TabIndex = 31;
            // GbInitialization
            this.GbInitialization.Controls.Add(this.ChBInitializationRange0_20mA);
            this.GbInitialization.Controls.Add(this.ChBInitializationRange0_10V);
            this.GbInitialization.Controls.Add(this.ChBInitializationRange0_5000Ohm);
            this.GbInitialization.Controls.Add(this.ChBInitializationRange0_1600Ohm);
            this.GbInitialization.Controls.Add(this.TbInfo);
            this.GbInitialization.Controls.Add(this.BtInitialization);
            this.GbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbInitialization.Location = new System.Drawing.Point(3, 243);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(630, 150);
            this.GbInitialization.TabIndex = 32;
            this.GbInitialization.TabStop = false;
            this.GbInitialization.Text = "Initialization";
            this.GbInitialization.Visible = false;
            // ChBInitializationRange0_20mA
            this.ChBInitializationRange0_20mA.AutoSize = true;
            this.ChBInitializationRange0_20mA.Checked = true;
            this.ChBInitializationRange0_20mA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChBInitializationRange0_20mA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChBInitializationRange0_20mA.Location = new System.Drawing.Point(507, 70);
            this.ChBInitializationRange0_20mA.Name = "ChBInitializationRange0_20mA";
            this.ChBInitializationRange0_20mA.Size = new System.Drawing.Size(100, 17);
            this.ChBInitializationRange0_20mA.TabIndex = 32;
            this.ChBInitializationRange0_20mA.Text = "Range 0-20 mA";
            this.ChBInitializationRange0_20mA.UseVisualStyleBackColor = true;
            // ChBInitializationRange0_10V
            this.ChBInitializationRange0_10V.AutoSize = true;
            this.ChBInitializationRange0_10V.Checked = true;
            this.ChBInitializationRange0_10V.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChBInitializationRange0_10V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChBInitializationRange0_10V.Location = new System.Drawing.Point(507, 53);
            this.ChBInitializationRange0_10V.Name = "ChBInitializationRange0_10V";
            this.ChBInitializationRange0_10V.Size = new System.Drawing.Size(92, 17);
            this.ChBInitializationRange0_10V.TabIndex = 32;
            this.ChBInitializationRange0_10V.Text = "Range 0-10 V";
            this.ChBInitializationRange0_10V.UseVisualStyleBackColor = true;
            // ChBInitializationRange0_5000Ohm
            this.ChBInitializationRange0_5000Ohm.AutoSize = true;
            this.ChBInitializationRange0_5000Ohm.Checked = true;
            this.ChBInitializationRange0_5000Ohm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChBInitializationRange0_5000Ohm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChBInitializationRange0_5000Ohm.Location = new System.Drawing.Point(507, 36);
            this.ChBInitializationRange0_5000Ohm.Name = "ChBInitializationRange0_5000Ohm";
            this.ChBInitializationRange0_5000Ohm.Size = new System.Drawing.Size(119, 17);
            this.ChBInitializationRange0_5000Ohm.TabIndex = 32;
            this.ChBInitializationRange0_5000Ohm.Text = "Range 0-5000 Ohm";
            this.ChBInitializationRange0_5000Ohm.UseVisualStyleBackColor = true;
            // ChBInitializationRange0_1600Ohm
            this.ChBInitializationRange0_1600Ohm.AutoSize = true;
            this.ChBInitializationRange0_1600Ohm.Checked = true;
            this.ChBInitializationRange0_1600Ohm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChBInitializationRange0_1600Ohm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChBInitializationRange0_1600Ohm.Location = new System.Drawing.Point(507, 19);
            this.ChBInitializationRange0_1600Ohm.Name = "ChBInitializationRange0_1600Ohm";
            this.ChBInitializationRange0_1600Ohm.Size = new System.Drawing.Size(119, 17);
            this.ChBInitializationRange0_1600Ohm.TabIndex = 32;
            this.ChBInitializationRange0_1600Ohm.Text = "Range 0-1600 Ohm";
            this.ChBInitializationRange0_1600Ohm.UseVisualStyleBackColor = true;
            // toolTip1
            this.toolTip1.AutomaticDelay = 200;
            this.toolTip1.AutoPopDelay = 4000;
            this.toolTip1.InitialDelay = 200;
            this.toolTip1.ReshowDelay = 40;
            // CbBaudrate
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
            this.CbBaudrate.TabIndex = 45;
            this.toolTip1.SetToolTip(this.CbBaudrate, "Numbers (1200,2400,4800,9600,19200)");
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // CbNewAddress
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
            this.CbNewAddress.TabIndex = 46;
            this.CbNewAddress.Text = "1";
            this.toolTip1.SetToolTip(this.CbNewAddress, "Number (1-255)");
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAddress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
            // GbSettings
            this.GbSettings.Controls.Add(this.Lball);
            this.GbSettings.Controls.Add(this.CbAll);
            this.GbSettings.Controls.Add(this.CbRangeAI1);
            this.GbSettings.Controls.Add(this.CbRangeAI8);
            this.GbSettings.Controls.Add(this.CbRangeAI2);
            this.GbSettings.Controls.Add(this.CbRangeAI3);
            this.GbSettings.Controls.Add(this.CbRangeAI4);
            this.GbSettings.Controls.Add(this.CbRangeAI5);
            this.GbSettings.Controls.Add(this.CbRangeAI6);
            this.GbSettings.Controls.Add(this.CbRangeAI7);
            this.GbSettings.Controls.Add(this.LbHexValueAI1);
            this.GbSettings.Controls.Add(this.LbHexValueAI2);
            this.GbSettings.Controls.Add(this.LbHexValueAI3);
            this.GbSettings.Controls.Add(this.LbHexValueAI4);
            this.GbSettings.Controls.Add(this.LbHexValueAI5);
            this.GbSettings.Controls.Add(this.LbHexValueAI6);
            this.GbSettings.Controls.Add(this.LbHexValueAI8);
            this.GbSettings.Controls.Add(this.LbHexValueAI7);
            this.GbSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbSettings.Location = new System.Drawing.Point(315, 27);
            this.GbSettings.Name = "GbSettings";
            this.GbSettings.Size = new System.Drawing.Size(150, 210);
            this.GbSettings.TabIndex = 42;
            this.GbSettings.TabStop = false;
            this.GbSettings.Text = "Settings";
            // Lball
            this.Lball.AutoSize = true;
            this.Lball.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Lball.Location = new System.Drawing.Point(6, 187);
            this.Lball.Name = "Lball";
            this.Lball.Size = new System.Drawing.Size(18, 13);
            this.Lball.TabIndex = 60;
            this.Lball.Text = "All";
            this.Lball.Visible = false;
            // CbAll
            this.CbAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbAll.FormattingEnabled = true;
            this.CbAll.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbAll.Location = new System.Drawing.Point(43, 184);
            this.CbAll.Name = "CbAll";
            this.CbAll.Size = new System.Drawing.Size(89, 21);
            this.CbAll.TabIndex = 59;
            this.CbAll.Visible = false;
            this.CbAll.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // CbSetAO1
            // 
            this.CbSetAO1.FormattingEnabled = true;
            this.CbSetAO1.Location = new System.Drawing.Point(475, 43);
            this.CbSetAO1.Name = "CbSetAO1";
            this.CbSetAO1.Size = new System.Drawing.Size(89, 21);
            this.CbSetAO1.TabIndex = 201;
            // 
            // CbSetAO2
            // 
            this.CbSetAO2.FormattingEnabled = true;
            this.CbSetAO2.Location = new System.Drawing.Point(475, 64);
            this.CbSetAO2.Name = "CbSetAO2";
            this.CbSetAO2.Size = new System.Drawing.Size(89, 21);
            this.CbSetAO2.TabIndex = 202;
            // 
            // CbSetAO3
            // 
            this.CbSetAO3.FormattingEnabled = true;
            this.CbSetAO3.Location = new System.Drawing.Point(475, 85);
            this.CbSetAO3.Name = "CbSetAO3";
            this.CbSetAO3.Size = new System.Drawing.Size(89, 21);
            this.CbSetAO3.TabIndex = 203;
            // 
            // CbSetAO4
            // 
            this.CbSetAO4.FormattingEnabled = true;
            this.CbSetAO4.Location = new System.Drawing.Point(475, 106);
            this.CbSetAO4.Name = "CbSetAO4";
            this.CbSetAO4.Size = new System.Drawing.Size(89, 21);
            this.CbSetAO4.TabIndex = 204;
            // 
            // CbSetAO5
            // 
            this.CbSetAO5.FormattingEnabled = true;
            this.CbSetAO5.Location = new System.Drawing.Point(475, 127);
            this.CbSetAO5.Name = "CbSetAO5";
            this.CbSetAO5.Size = new System.Drawing.Size(89, 21);
            this.CbSetAO5.TabIndex = 205;
            // 
            // CbSetAO6
            // 
            this.CbSetAO6.FormattingEnabled = true;
            this.CbSetAO6.Location = new System.Drawing.Point(475, 148);
            this.CbSetAO6.Name = "CbSetAO6";
            this.CbSetAO6.Size = new System.Drawing.Size(89, 21);
            this.CbSetAO6.TabIndex = 206;
            // 
            // CbSetAO7
            // 
            this.CbSetAO7.FormattingEnabled = true;
            this.CbSetAO7.Location = new System.Drawing.Point(475, 169);
            this.CbSetAO7.Name = "CbSetAO7";
            this.CbSetAO7.Size = new System.Drawing.Size(89, 21);
            this.CbSetAO7.TabIndex = 207;
            // 
            // CbSetAO8
            // 
            this.CbSetAO8.FormattingEnabled = true;
            this.CbSetAO8.Location = new System.Drawing.Point(475, 190);
            this.CbSetAO8.Name = "CbSetAO8";
            this.CbSetAO8.Size = new System.Drawing.Size(89, 21);
            this.CbSetAO8.TabIndex = 208;
            // CbRangeAI1
            this.CbRangeAI1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI1.FormattingEnabled = true;
            this.CbRangeAI1.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI1.Location = new System.Drawing.Point(43, 16);
            this.CbRangeAI1.Name = "CbRangeAI1";
            this.CbRangeAI1.Size = new System.Drawing.Size(89, 21);
            this.CbRangeAI1.TabIndex = 51;
            this.CbRangeAI1.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI1_SelectedIndexChanged);
            // CbRangeAI8
            this.CbRangeAI8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI8.FormattingEnabled = true;
            this.CbRangeAI8.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI8.Location = new System.Drawing.Point(43, 163);
            this.CbRangeAI8.Name = "CbRangeAI8";
            this.CbRangeAI8.Size = new System.Drawing.Size(89, 21);
            this.CbRangeAI8.TabIndex = 58;
            this.CbRangeAI8.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI8_SelectedIndexChanged);
            // CbRangeAI2
            this.CbRangeAI2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI2.FormattingEnabled = true;
            this.CbRangeAI2.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI2.Location = new System.Drawing.Point(43, 37);
            this.CbRangeAI2.Name = "CbRangeAI2";
            this.CbRangeAI2.Size = new System.Drawing.Size(89, 21);
            this.CbRangeAI2.TabIndex = 52;
            this.CbRangeAI2.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI2_SelectedIndexChanged);
            // CbRangeAI3
            this.CbRangeAI3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI3.FormattingEnabled = true;
            this.CbRangeAI3.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI3.Location = new System.Drawing.Point(43, 58);
            this.CbRangeAI3.Name = "CbRangeAI3";
            this.CbRangeAI3.Size = new System.Drawing.Size(89, 21);
            this.CbRangeAI3.TabIndex = 53;
            this.CbRangeAI3.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI3_SelectedIndexChanged);
            // CbRangeAI4
            this.CbRangeAI4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI4.FormattingEnabled = true;
            this.CbRangeAI4.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI4.Location = new System.Drawing.Point(43, 79);
            this.CbRangeAI4.Name = "CbRangeAI4";
            this.CbRangeAI4.Size = new System.Drawing.Size(89, 21);
            this.CbRangeAI4.TabIndex = 54;
            this.CbRangeAI4.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI4_SelectedIndexChanged);
            // CbRangeAI5
            this.CbRangeAI5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI5.FormattingEnabled = true;
            this.CbRangeAI5.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI5.Location = new System.Drawing.Point(43, 100);
            this.CbRangeAI5.Name = "CbRangeAI5";
            this.CbRangeAI5.Size = new System.Drawing.Size(89, 21);
            this.CbRangeAI5.TabIndex = 55;
            this.CbRangeAI5.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI5_SelectedIndexChanged);
            // CbRangeAI6
            this.CbRangeAI6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI6.FormattingEnabled = true;
            this.CbRangeAI6.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI6.Location = new System.Drawing.Point(43, 121);
            this.CbRangeAI6.Name = "CbRangeAI6";
            this.CbRangeAI6.Size = new System.Drawing.Size(89, 21);
            this.CbRangeAI6.TabIndex = 56;
            this.CbRangeAI6.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI6_SelectedIndexChanged);
            // CbRangeAI7
            this.CbRangeAI7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI7.FormattingEnabled = true;
            this.CbRangeAI7.Items.AddRange(new object[] {
            "Pt1000/3850",
            "0-10 V",
            "0-1600 Ohm",
            "0-20 mA",
            "0-5000 Ohm"});
            this.CbRangeAI7.Location = new System.Drawing.Point(43, 142);
            this.CbRangeAI7.Name = "CbRangeAI7";
            this.CbRangeAI7.Size = new System.Drawing.Size(89, 21);
            this.CbRangeAI7.TabIndex = 57;
            this.CbRangeAI7.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI7_SelectedIndexChanged);
            // LbHexValueAI1
            this.LbHexValueAI1.AutoSize = true;
            this.LbHexValueAI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI1.Location = new System.Drawing.Point(6, 18);
            this.LbHexValueAI1.Name = "LbHexValueAI1";
            this.LbHexValueAI1.Size = new System.Drawing.Size(31, 13);
            this.LbHexValueAI1.TabIndex = 43;
            this.LbHexValueAI1.Text = "FFFF";
            // LbHexValueAI2
            this.LbHexValueAI2.AutoSize = true;
            this.LbHexValueAI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI2.Location = new System.Drawing.Point(6, 40);
            this.LbHexValueAI2.Name = "LbHexValueAI2";
            this.LbHexValueAI2.Size = new System.Drawing.Size(31, 13);
            this.LbHexValueAI2.TabIndex = 44;
            this.LbHexValueAI2.Text = "FFFF";
            // LbHexValueAI3
            this.LbHexValueAI3.AutoSize = true;
            this.LbHexValueAI3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI3.Location = new System.Drawing.Point(6, 61);
            this.LbHexValueAI3.Name = "LbHexValueAI3";
            this.LbHexValueAI3.Size = new System.Drawing.Size(31, 13);
            this.LbHexValueAI3.TabIndex = 45;
            this.LbHexValueAI3.Text = "FFFF";
            // LbHexValueAI4
            this.LbHexValueAI4.AutoSize = true;
            this.LbHexValueAI4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI4.Location = new System.Drawing.Point(6, 82);
            this.LbHexValueAI4.Name = "LbHexValueAI4";
            this.LbHexValueAI4.Size = new System.Drawing.Size(31, 13);
            this.LbHexValueAI4.TabIndex = 46;
            this.LbHexValueAI4.Text = "FFFF";
            // LbHexValueAI5
            this.LbHexValueAI5.AutoSize = true;
            this.LbHexValueAI5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI5.Location = new System.Drawing.Point(6, 103);
            this.LbHexValueAI5.Name = "LbHexValueAI5";
            this.LbHexValueAI5.Size = new System.Drawing.Size(31, 13);
            this.LbHexValueAI5.TabIndex = 47;
            this.LbHexValueAI5.Text = "FFFF";
            // LbHexValueAI6
            this.LbHexValueAI6.AutoSize = true;
            this.LbHexValueAI6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI6.Location = new System.Drawing.Point(6, 124);
            this.LbHexValueAI6.Name = "LbHexValueAI6";
            this.LbHexValueAI6.Size = new System.Drawing.Size(31, 13);
            this.LbHexValueAI6.TabIndex = 48;
            this.LbHexValueAI6.Text = "FFFF";
            // LbHexValueAI8
            this.LbHexValueAI8.AutoSize = true;
            this.LbHexValueAI8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI8.Location = new System.Drawing.Point(6, 166);
            this.LbHexValueAI8.Name = "LbHexValueAI8";
            this.LbHexValueAI8.Size = new System.Drawing.Size(31, 13);
            this.LbHexValueAI8.TabIndex = 50;
            this.LbHexValueAI8.Text = "FFFF";
            // LbHexValueAI7
            this.LbHexValueAI7.AutoSize = true;
            this.LbHexValueAI7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbHexValueAI7.Location = new System.Drawing.Point(6, 145);
            this.LbHexValueAI7.Name = "LbHexValueAI7";
            this.LbHexValueAI7.Size = new System.Drawing.Size(31, 13);
            this.LbHexValueAI7.TabIndex = 49;
            this.LbHexValueAI7.Text = "FFFF";
            // groupBox4
            this.groupBox4.Controls.Add(this.TbAddress);
            this.groupBox4.Controls.Add(this.TbFirmwareHex);
            this.groupBox4.Controls.Add(this.TbModulHexa);
            this.groupBox4.Controls.Add(this.BtWriteAllToEeprom);
            this.groupBox4.Controls.Add(this.CbBaudrate);
            this.groupBox4.Controls.Add(this.CbNewAddress);
            this.groupBox4.Controls.Add(this.LbModul);
            this.groupBox4.Controls.Add(this.LbAddress);
            this.groupBox4.Controls.Add(this.LbFirmware);
            this.groupBox4.Controls.Add(this.LbBaudrate);
            this.groupBox4.Controls.Add(this.LbNewAddress);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox4.Location = new System.Drawing.Point(3, 27);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(150, 210);
            this.groupBox4.TabIndex = 45;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Settings";
            // TbAddress
            this.TbAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbAddress.Location = new System.Drawing.Point(75, 59);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(69, 21);
            this.TbAddress.TabIndex = 157;
            this.TbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // TbFirmwareHex
            this.TbFirmwareHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbFirmwareHex.Location = new System.Drawing.Point(75, 37);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(69, 21);
            this.TbFirmwareHex.TabIndex = 156;
            this.TbFirmwareHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // TbModulHexa
            this.TbModulHexa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbModulHexa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbModulHexa.Location = new System.Drawing.Point(75, 15);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(69, 21);
            this.TbModulHexa.TabIndex = 155;
            this.TbModulHexa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // BtWriteAllToEeprom
            this.BtWriteAllToEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtWriteAllToEeprom.Image = ((System.Drawing.Image)(resources.GetObject("BtWriteAllToEeprom.Image")));
            this.BtWriteAllToEeprom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(9, 129);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(135, 25);
            this.BtWriteAllToEeprom.TabIndex = 48;
            this.BtWriteAllToEeprom.Text = "Write all to eeprom";
            this.BtWriteAllToEeprom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // LbModul
            this.LbModul.AutoSize = true;
            this.LbModul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbModul.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbModul.Location = new System.Drawing.Point(6, 19);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(45, 13);
            this.LbModul.TabIndex = 47;
            this.LbModul.Text = "Module:";
            // LbAddress
            this.LbAddress.AutoSize = true;
            this.LbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAddress.Location = new System.Drawing.Point(6, 63);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new System.Drawing.Size(48, 13);
            this.LbAddress.TabIndex = 52;
            this.LbAddress.Text = "Address:";
            // LbFirmware
            this.LbFirmware.AutoSize = true;
            this.LbFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbFirmware.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbFirmware.Location = new System.Drawing.Point(6, 41);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(52, 13);
            this.LbFirmware.TabIndex = 49;
            this.LbFirmware.Text = "Firmware:";
            // LbBaudrate
            this.LbBaudrate.AutoSize = true;
            this.LbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbBaudrate.Location = new System.Drawing.Point(6, 108);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(53, 13);
            this.LbBaudrate.TabIndex = 43;
            this.LbBaudrate.Text = "Baudrate:";
            // LbNewAddress
            this.LbNewAddress.AutoSize = true;
            this.LbNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbNewAddress.Location = new System.Drawing.Point(6, 85);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new System.Drawing.Size(72, 13);
            this.LbNewAddress.TabIndex = 44;
            this.LbNewAddress.Text = "New address:";
            // openFileDialog1
            this.openFileDialog1.FileName = "openFileDialog1";
            // menuStrip1
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(644, 24);
            this.menuStrip1.TabIndex = 144;
            this.menuStrip1.Text = "menuStrip1";
            // mainToolStripMenuItem
            this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.writeAllToEepromToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            this.mainToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.mainToolStripMenuItem.Text = "Main";
            // refreshToolStripMenuItem
            this.refreshToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripMenuItem.Image")));
            this.refreshToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(179, 26);
            this.refreshToolStripMenuItem.Text = "Refresh   (F5)";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // writeAllToEepromToolStripMenuItem
            this.writeAllToEepromToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("writeAllToEepromToolStripMenuItem.Image")));
            this.writeAllToEepromToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(179, 26);
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // closeToolStripMenuItem
            this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
            this.closeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(179, 26);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // toolsToolStripMenuItem
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // graphToolStripMenuItem
            this.graphToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("graphToolStripMenuItem.Image")));
            this.graphToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(172, 26);
            this.graphToolStripMenuItem.Text = "Chart";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // createRegisterFileToolStripMenuItem
            this.createRegisterFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createRegisterFileToolStripMenuItem.Image")));
            this.createRegisterFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size(172, 26);
            this.createRegisterFileToolStripMenuItem.Text = "Create register list";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // openSettingFileToolStripMenuItem
            this.openSettingFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openSettingFileToolStripMenuItem.Image")));
            this.openSettingFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Size = new System.Drawing.Size(172, 26);
            this.openSettingFileToolStripMenuItem.Text = "Open register list";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // statusStrip1
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripStatusEEPROMWRITE,
            this.toolStripProgressBar1,
            this.toolStripStatusINIT,
            this.toolStripStatusUPTIME});
            this.statusStrip1.Location = new System.Drawing.Point(0, 403);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(644, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 145;
            this.statusStrip1.Text = "statusStrip1";
            // toolStripStatusSTATUS
            this.toolStripStatusSTATUS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusSTATUS.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusSTATUS.Image")));
            this.toolStripStatusSTATUS.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Size = new System.Drawing.Size(62, 20);
            this.toolStripStatusSTATUS.Text = "Status";
            // toolStripStatusEEPROMWRITE
            this.toolStripStatusEEPROMWRITE.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusEEPROMWRITE.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusEEPROMWRITE.Image")));
            this.toolStripStatusEEPROMWRITE.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusEEPROMWRITE.Name = "toolStripStatusEEPROMWRITE";
            this.toolStripStatusEEPROMWRITE.Size = new System.Drawing.Size(106, 20);
            this.toolStripStatusEEPROMWRITE.Text = "Eeprom writes";
            this.toolStripStatusEEPROMWRITE.ToolTipText = "Eeprom writes";
            // toolStripProgressBar1
            this.toolStripProgressBar1.Maximum = 20;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 19);
            this.toolStripProgressBar1.Visible = false;
            // toolStripStatusINIT
            this.toolStripStatusINIT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusINIT.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusINIT.Image")));
            this.toolStripStatusINIT.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Size = new System.Drawing.Size(45, 20);
            this.toolStripStatusINIT.Text = "Init";
            this.toolStripStatusINIT.Visible = false;
            // toolStripStatusUPTIME
            this.toolStripStatusUPTIME.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusUPTIME.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusUPTIME.Image")));
            this.toolStripStatusUPTIME.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Size = new System.Drawing.Size(66, 20);
            this.toolStripStatusUPTIME.Text = "Uptime";
            this.toolStripStatusUPTIME.ToolTipText = "Uptime";
            // Form_id_033A_fw_0101
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 428);
            this.Controls.Add(this.CbSetAO1);
            this.Controls.Add(this.CbSetAO2);
            this.Controls.Add(this.CbSetAO3);
            this.Controls.Add(this.CbSetAO4);
            this.Controls.Add(this.CbSetAO5);
            this.Controls.Add(this.CbSetAO6);
            this.Controls.Add(this.CbSetAO7);
            this.Controls.Add(this.CbSetAO8);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.GbSettings);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.GbAnalogInputs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(320, 280);
            this.Name = "Form_id_033A_fw_0101";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "B-AI8-01";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form560_FormClosed);
            this.Load += new System.EventHandler(this.Form560_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form560_KeyDown);
            this.GbAnalogInputs.ResumeLayout(false);
            this.GbAnalogInputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.GbSettings.ResumeLayout(false);
            this.GbSettings.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button BtInitialization;
        private System.IO.Ports.SerialPort CalibratorSerialPort;
        private System.Windows.Forms.GroupBox GbAnalogInputs;
        private System.Windows.Forms.Label LbValueAI7;
        private System.Windows.Forms.Label LbValueAI6;
        private System.Windows.Forms.Label LbValueAI5;
        private System.Windows.Forms.Label LbValueAI4;
        private System.Windows.Forms.Label LbValueAI3;
        private System.Windows.Forms.Label LbValueAI2;
        private System.Windows.Forms.Label LbValueAI1;
        private System.Windows.Forms.Label LbValueAI8;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.Label LbUnitAI8;
        private System.Windows.Forms.Label LbUnitAI7;
        private System.Windows.Forms.Label LbUnitAI6;
        private System.Windows.Forms.Label LbUnitAI5;
        private System.Windows.Forms.Label LbUnitAI4;
        private System.Windows.Forms.Label LbUnitAI3;
        private System.Windows.Forms.Label LbUnitAI2;
        private System.Windows.Forms.Label LbUnitAI1;
        private System.Windows.Forms.TextBox TbInfo;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox GbSettings;
        private System.Windows.Forms.ComboBox CbSetAO1;
        private System.Windows.Forms.ComboBox CbSetAO2;
        private System.Windows.Forms.ComboBox CbSetAO3;
        private System.Windows.Forms.ComboBox CbSetAO4;
        private System.Windows.Forms.ComboBox CbSetAO5;
        private System.Windows.Forms.ComboBox CbSetAO6;
        private System.Windows.Forms.ComboBox CbSetAO7;
        private System.Windows.Forms.ComboBox CbSetAO8;
        private System.Windows.Forms.ComboBox CbRangeAI1;
        private System.Windows.Forms.ComboBox CbRangeAI8;
        private System.Windows.Forms.ComboBox CbRangeAI2;
        private System.Windows.Forms.ComboBox CbRangeAI3;
        private System.Windows.Forms.ComboBox CbRangeAI4;
        private System.Windows.Forms.ComboBox CbRangeAI5;
        private System.Windows.Forms.ComboBox CbRangeAI6;
        private System.Windows.Forms.ComboBox CbRangeAI7;
        private System.Windows.Forms.Label LbHexValueAI1;
        private System.Windows.Forms.Label LbHexValueAI2;
        private System.Windows.Forms.Label LbHexValueAI3;
        private System.Windows.Forms.Label LbHexValueAI4;
        private System.Windows.Forms.Label LbHexValueAI5;
        private System.Windows.Forms.Label LbHexValueAI6;
        private System.Windows.Forms.Label LbHexValueAI8;
        private System.Windows.Forms.Label LbHexValueAI7;
        private System.Windows.Forms.CheckBox ChBInitializationRange0_1600Ohm;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.Label LbAddress;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Label LbNewAddress;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSettingFileToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label LbAnalogInput4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label LbAnalogInput3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LbAnalogInput2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LbAnalogInput1;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.CheckBox ChBInitializationRange0_10V;
        private System.Windows.Forms.CheckBox ChBInitializationRange0_20mA;
        private System.Windows.Forms.CheckBox ChBInitializationRange0_5000Ohm;
        private System.Windows.Forms.Label TbAddress;
        private System.Windows.Forms.Label TbFirmwareHex;
        private System.Windows.Forms.Label TbModulHexa;
        private System.Windows.Forms.Label Lball;
        private System.Windows.Forms.ComboBox CbAll;
    }
}
