namespace Caldelio
{
    partial class FormMLIO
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMLIO));
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.LbAI4_Resistance = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.LbAI3_Resistance = new System.Windows.Forms.Label();
            this.LbAI4_Voltage = new System.Windows.Forms.Label();
            this.LbAI2_Resistance = new System.Windows.Forms.Label();
            this.LbAI3_Voltage = new System.Windows.Forms.Label();
            this.LbAI1_Resistance = new System.Windows.Forms.Label();
            this.LbAI2_Voltage = new System.Windows.Forms.Label();
            this.LbAI1_Voltage = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LbAIRange4 = new System.Windows.Forms.Label();
            this.LbAIRange3 = new System.Windows.Forms.Label();
            this.LbAIRange2 = new System.Windows.Forms.Label();
            this.LbAIRange1 = new System.Windows.Forms.Label();
            this.LbAI4_Pt1000 = new System.Windows.Forms.Label();
            this.LbAI3_Pt1000 = new System.Windows.Forms.Label();
            this.LbAI2_Pt1000 = new System.Windows.Forms.Label();
            this.LbAI1_Pt1000 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.TbAddress = new System.Windows.Forms.Label();
            this.TbFirmwareHex = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.Label();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.LbModul = new System.Windows.Forms.Label();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbAddress = new System.Windows.Forms.Label();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.LbNewAddress = new System.Windows.Forms.Label();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.CbAO1 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BtRelay3 = new System.Windows.Forms.Button();
            this.BtRelay2 = new System.Windows.Forms.Button();
            this.BtRelay1 = new System.Windows.Forms.Button();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.Chb10V = new System.Windows.Forms.CheckBox();
            this.Chb5000Ohm = new System.Windows.Forms.CheckBox();
            this.Chb1600Ohm = new System.Windows.Forms.CheckBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.ChbSetAO = new System.Windows.Forms.CheckBox();
            this.TbInfo = new System.Windows.Forms.TextBox();
            this.BtAbortInitialzitation = new System.Windows.Forms.Button();
            this.CalibratorSerialPort = new System.IO.Ports.SerialPort(this.components);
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
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.GbInitialization.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.Transparent;
            this.groupBox6.Controls.Add(this.label56);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.label55);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.label54);
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.label51);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.label42);
            this.groupBox6.Controls.Add(this.label41);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.label40);
            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Controls.Add(this.label39);
            this.groupBox6.Controls.Add(this.label29);
            this.groupBox6.Controls.Add(this.LbAI4_Resistance);
            this.groupBox6.Controls.Add(this.label30);
            this.groupBox6.Controls.Add(this.LbAI3_Resistance);
            this.groupBox6.Controls.Add(this.LbAI4_Voltage);
            this.groupBox6.Controls.Add(this.LbAI2_Resistance);
            this.groupBox6.Controls.Add(this.LbAI3_Voltage);
            this.groupBox6.Controls.Add(this.LbAI1_Resistance);
            this.groupBox6.Controls.Add(this.LbAI2_Voltage);
            this.groupBox6.Controls.Add(this.LbAI1_Voltage);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Controls.Add(this.LbAIRange4);
            this.groupBox6.Controls.Add(this.LbAIRange3);
            this.groupBox6.Controls.Add(this.LbAIRange2);
            this.groupBox6.Controls.Add(this.LbAIRange1);
            this.groupBox6.Controls.Add(this.LbAI4_Pt1000);
            this.groupBox6.Controls.Add(this.LbAI3_Pt1000);
            this.groupBox6.Controls.Add(this.LbAI2_Pt1000);
            this.groupBox6.Controls.Add(this.LbAI1_Pt1000);
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox6.Location = new System.Drawing.Point(2, 201);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(150, 221);
            this.groupBox6.TabIndex = 11;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Analog Inputs";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label56.Location = new System.Drawing.Point(10, 131);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(23, 13);
            this.label56.TabIndex = 71;
            this.label56.Text = "AI4";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label19.Location = new System.Drawing.Point(10, 63);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(23, 13);
            this.label19.TabIndex = 71;
            this.label19.Text = "AI4";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label55.Location = new System.Drawing.Point(10, 117);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(23, 13);
            this.label55.TabIndex = 72;
            this.label55.Text = "AI3";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label20.Location = new System.Drawing.Point(10, 49);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(23, 13);
            this.label20.TabIndex = 72;
            this.label20.Text = "AI3";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label54.Location = new System.Drawing.Point(10, 103);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(23, 13);
            this.label54.TabIndex = 74;
            this.label54.Text = "AI2";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label21.Location = new System.Drawing.Point(10, 35);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(23, 13);
            this.label21.TabIndex = 74;
            this.label21.Text = "AI2";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label51.Location = new System.Drawing.Point(10, 88);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(23, 13);
            this.label51.TabIndex = 73;
            this.label51.Text = "AI1";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label22.Location = new System.Drawing.Point(10, 20);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(23, 13);
            this.label22.TabIndex = 73;
            this.label22.Text = "AI1";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label42.Location = new System.Drawing.Point(114, 131);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(29, 13);
            this.label42.TabIndex = 61;
            this.label42.Text = "Ohm";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label41.Location = new System.Drawing.Point(114, 117);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(29, 13);
            this.label41.TabIndex = 60;
            this.label41.Text = "Ohm";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label27.Location = new System.Drawing.Point(114, 63);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(14, 13);
            this.label27.TabIndex = 61;
            this.label27.Text = "V";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label40.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label40.Location = new System.Drawing.Point(114, 103);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(29, 13);
            this.label40.TabIndex = 59;
            this.label40.Text = "Ohm";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label28.Location = new System.Drawing.Point(114, 49);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(14, 13);
            this.label28.TabIndex = 60;
            this.label28.Text = "V";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label39.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label39.Location = new System.Drawing.Point(114, 89);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(29, 13);
            this.label39.TabIndex = 62;
            this.label39.Text = "Ohm";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label29.Location = new System.Drawing.Point(114, 35);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(14, 13);
            this.label29.TabIndex = 59;
            this.label29.Text = "V";
            // 
            // LbAI4_Resistance
            // 
            this.LbAI4_Resistance.AutoSize = true;
            this.LbAI4_Resistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAI4_Resistance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAI4_Resistance.Location = new System.Drawing.Point(69, 131);
            this.LbAI4_Resistance.Name = "LbAI4_Resistance";
            this.LbAI4_Resistance.Size = new System.Drawing.Size(34, 13);
            this.LbAI4_Resistance.TabIndex = 65;
            this.LbAI4_Resistance.Text = "0,000";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label30.Location = new System.Drawing.Point(114, 21);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(14, 13);
            this.label30.TabIndex = 62;
            this.label30.Text = "V";
            // 
            // LbAI3_Resistance
            // 
            this.LbAI3_Resistance.AutoSize = true;
            this.LbAI3_Resistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAI3_Resistance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAI3_Resistance.Location = new System.Drawing.Point(69, 117);
            this.LbAI3_Resistance.Name = "LbAI3_Resistance";
            this.LbAI3_Resistance.Size = new System.Drawing.Size(34, 13);
            this.LbAI3_Resistance.TabIndex = 64;
            this.LbAI3_Resistance.Text = "0,000";
            // 
            // LbAI4_Voltage
            // 
            this.LbAI4_Voltage.AutoSize = true;
            this.LbAI4_Voltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAI4_Voltage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAI4_Voltage.Location = new System.Drawing.Point(69, 63);
            this.LbAI4_Voltage.Name = "LbAI4_Voltage";
            this.LbAI4_Voltage.Size = new System.Drawing.Size(34, 13);
            this.LbAI4_Voltage.TabIndex = 65;
            this.LbAI4_Voltage.Text = "0,000";
            // 
            // LbAI2_Resistance
            // 
            this.LbAI2_Resistance.AutoSize = true;
            this.LbAI2_Resistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAI2_Resistance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAI2_Resistance.Location = new System.Drawing.Point(69, 103);
            this.LbAI2_Resistance.Name = "LbAI2_Resistance";
            this.LbAI2_Resistance.Size = new System.Drawing.Size(34, 13);
            this.LbAI2_Resistance.TabIndex = 63;
            this.LbAI2_Resistance.Text = "0,000";
            // 
            // LbAI3_Voltage
            // 
            this.LbAI3_Voltage.AutoSize = true;
            this.LbAI3_Voltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAI3_Voltage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAI3_Voltage.Location = new System.Drawing.Point(69, 49);
            this.LbAI3_Voltage.Name = "LbAI3_Voltage";
            this.LbAI3_Voltage.Size = new System.Drawing.Size(34, 13);
            this.LbAI3_Voltage.TabIndex = 64;
            this.LbAI3_Voltage.Text = "0,000";
            // 
            // LbAI1_Resistance
            // 
            this.LbAI1_Resistance.AutoSize = true;
            this.LbAI1_Resistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAI1_Resistance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAI1_Resistance.Location = new System.Drawing.Point(69, 89);
            this.LbAI1_Resistance.Name = "LbAI1_Resistance";
            this.LbAI1_Resistance.Size = new System.Drawing.Size(34, 13);
            this.LbAI1_Resistance.TabIndex = 66;
            this.LbAI1_Resistance.Text = "0,000";
            // 
            // LbAI2_Voltage
            // 
            this.LbAI2_Voltage.AutoSize = true;
            this.LbAI2_Voltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAI2_Voltage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAI2_Voltage.Location = new System.Drawing.Point(69, 35);
            this.LbAI2_Voltage.Name = "LbAI2_Voltage";
            this.LbAI2_Voltage.Size = new System.Drawing.Size(34, 13);
            this.LbAI2_Voltage.TabIndex = 63;
            this.LbAI2_Voltage.Text = "0,000";
            // 
            // LbAI1_Voltage
            // 
            this.LbAI1_Voltage.AutoSize = true;
            this.LbAI1_Voltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAI1_Voltage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAI1_Voltage.Location = new System.Drawing.Point(69, 21);
            this.LbAI1_Voltage.Name = "LbAI1_Voltage";
            this.LbAI1_Voltage.Size = new System.Drawing.Size(34, 13);
            this.LbAI1_Voltage.TabIndex = 66;
            this.LbAI1_Voltage.Text = "0,000";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label16.Location = new System.Drawing.Point(10, 201);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(23, 13);
            this.label16.TabIndex = 58;
            this.label16.Text = "AI4";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label15.Location = new System.Drawing.Point(10, 187);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(23, 13);
            this.label15.TabIndex = 58;
            this.label15.Text = "AI3";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new System.Drawing.Point(10, 173);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(23, 13);
            this.label8.TabIndex = 58;
            this.label8.Text = "AI2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(10, 158);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 58;
            this.label3.Text = "AI1";
            // 
            // LbAIRange4
            // 
            this.LbAIRange4.AutoSize = true;
            this.LbAIRange4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAIRange4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAIRange4.Location = new System.Drawing.Point(114, 201);
            this.LbAIRange4.Name = "LbAIRange4";
            this.LbAIRange4.Size = new System.Drawing.Size(18, 13);
            this.LbAIRange4.TabIndex = 0;
            this.LbAIRange4.Text = "°C";
            // 
            // LbAIRange3
            // 
            this.LbAIRange3.AutoSize = true;
            this.LbAIRange3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAIRange3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAIRange3.Location = new System.Drawing.Point(114, 187);
            this.LbAIRange3.Name = "LbAIRange3";
            this.LbAIRange3.Size = new System.Drawing.Size(18, 13);
            this.LbAIRange3.TabIndex = 0;
            this.LbAIRange3.Text = "°C";
            // 
            // LbAIRange2
            // 
            this.LbAIRange2.AutoSize = true;
            this.LbAIRange2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAIRange2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAIRange2.Location = new System.Drawing.Point(114, 173);
            this.LbAIRange2.Name = "LbAIRange2";
            this.LbAIRange2.Size = new System.Drawing.Size(18, 13);
            this.LbAIRange2.TabIndex = 0;
            this.LbAIRange2.Text = "°C";
            // 
            // LbAIRange1
            // 
            this.LbAIRange1.AutoSize = true;
            this.LbAIRange1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAIRange1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAIRange1.Location = new System.Drawing.Point(114, 159);
            this.LbAIRange1.Name = "LbAIRange1";
            this.LbAIRange1.Size = new System.Drawing.Size(18, 13);
            this.LbAIRange1.TabIndex = 0;
            this.LbAIRange1.Text = "°C";
            // 
            // LbAI4_Pt1000
            // 
            this.LbAI4_Pt1000.AutoSize = true;
            this.LbAI4_Pt1000.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAI4_Pt1000.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAI4_Pt1000.Location = new System.Drawing.Point(69, 201);
            this.LbAI4_Pt1000.Name = "LbAI4_Pt1000";
            this.LbAI4_Pt1000.Size = new System.Drawing.Size(34, 13);
            this.LbAI4_Pt1000.TabIndex = 0;
            this.LbAI4_Pt1000.Text = "0,000";
            // 
            // LbAI3_Pt1000
            // 
            this.LbAI3_Pt1000.AutoSize = true;
            this.LbAI3_Pt1000.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAI3_Pt1000.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAI3_Pt1000.Location = new System.Drawing.Point(69, 187);
            this.LbAI3_Pt1000.Name = "LbAI3_Pt1000";
            this.LbAI3_Pt1000.Size = new System.Drawing.Size(34, 13);
            this.LbAI3_Pt1000.TabIndex = 0;
            this.LbAI3_Pt1000.Text = "0,000";
            // 
            // LbAI2_Pt1000
            // 
            this.LbAI2_Pt1000.AutoSize = true;
            this.LbAI2_Pt1000.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAI2_Pt1000.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAI2_Pt1000.Location = new System.Drawing.Point(69, 173);
            this.LbAI2_Pt1000.Name = "LbAI2_Pt1000";
            this.LbAI2_Pt1000.Size = new System.Drawing.Size(34, 13);
            this.LbAI2_Pt1000.TabIndex = 0;
            this.LbAI2_Pt1000.Text = "0,000";
            // 
            // LbAI1_Pt1000
            // 
            this.LbAI1_Pt1000.AutoSize = true;
            this.LbAI1_Pt1000.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAI1_Pt1000.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAI1_Pt1000.Location = new System.Drawing.Point(69, 159);
            this.LbAI1_Pt1000.Name = "LbAI1_Pt1000";
            this.LbAI1_Pt1000.Size = new System.Drawing.Size(34, 13);
            this.LbAI1_Pt1000.TabIndex = 0;
            this.LbAI1_Pt1000.Text = "0,000";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.CbNewAddress);
            this.groupBox7.Controls.Add(this.TbAddress);
            this.groupBox7.Controls.Add(this.TbFirmwareHex);
            this.groupBox7.Controls.Add(this.TbModulHexa);
            this.groupBox7.Controls.Add(this.BtWriteAllToEeprom);
            this.groupBox7.Controls.Add(this.LbModul);
            this.groupBox7.Controls.Add(this.LbFirmware);
            this.groupBox7.Controls.Add(this.LbAddress);
            this.groupBox7.Controls.Add(this.LbBaudrate);
            this.groupBox7.Controls.Add(this.CbBaudrate);
            this.groupBox7.Controls.Add(this.LbNewAddress);
            this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox7.Location = new System.Drawing.Point(3, 27);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(150, 170);
            this.groupBox7.TabIndex = 9;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Settings";
            // 
            // TbAddress
            // 
            this.TbAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbAddress.Location = new System.Drawing.Point(75, 59);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(69, 21);
            this.TbAddress.TabIndex = 163;
            this.TbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbFirmwareHex.Location = new System.Drawing.Point(75, 37);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(69, 21);
            this.TbFirmwareHex.TabIndex = 162;
            this.TbFirmwareHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbModulHexa.Location = new System.Drawing.Point(75, 15);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(69, 21);
            this.TbModulHexa.TabIndex = 161;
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
            this.BtWriteAllToEeprom.TabIndex = 5;
            this.BtWriteAllToEeprom.Text = "Write all to eeprom";
            this.BtWriteAllToEeprom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWritealleeprom_Click);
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
            // LbFirmware
            // 
            this.LbFirmware.AutoSize = true;
            this.LbFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbFirmware.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbFirmware.Location = new System.Drawing.Point(6, 41);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(52, 13);
            this.LbFirmware.TabIndex = 0;
            this.LbFirmware.Text = "Firmware:";
            // 
            // LbAddress
            // 
            this.LbAddress.AutoSize = true;
            this.LbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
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
            this.CbBaudrate.TabIndex = 4;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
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
            this.CbNewAddress.TabIndex = 3;
            this.CbNewAddress.Text = "1";
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAdress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAdress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAdress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAdress_Leave);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.PbMinSize);
            this.groupBox4.Controls.Add(this.PbMaxSize);
            this.groupBox4.Controls.Add(this.CbAO1);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.label61);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox4.Location = new System.Drawing.Point(158, 308);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(150, 114);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Analog Outputs";
            // 
            // PbMinSize
            // 
            this.PbMinSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMinSize.Image")));
            this.PbMinSize.Location = new System.Drawing.Point(126, 89);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(21, 21);
            this.PbMinSize.TabIndex = 154;
            this.PbMinSize.TabStop = false;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMaxSize.Image")));
            this.PbMaxSize.Location = new System.Drawing.Point(126, 89);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(21, 21);
            this.PbMaxSize.TabIndex = 153;
            this.PbMaxSize.TabStop = false;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // CbAO1
            // 
            this.CbAO1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbAO1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbAO1.FormattingEnabled = true;
            this.CbAO1.Items.AddRange(new object[] {
            "0,00",
            "1,00",
            "2,00",
            "4,00",
            "6,00",
            "8,00",
            "9,00",
            "10,00"});
            this.CbAO1.Location = new System.Drawing.Point(43, 17);
            this.CbAO1.Name = "CbAO1";
            this.CbAO1.Size = new System.Drawing.Size(85, 21);
            this.CbAO1.TabIndex = 0;
            this.CbAO1.Text = "0,00";
            this.CbAO1.SelectedIndexChanged += new System.EventHandler(this.CbAO1_SelectedIndexChanged);
            this.CbAO1.Enter += new System.EventHandler(this.CbAO1_Enter);
            this.CbAO1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbAO1_KeyDown);
            this.CbAO1.Leave += new System.EventHandler(this.CbAO1_Leave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label17.Location = new System.Drawing.Point(6, 21);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(28, 13);
            this.label17.TabIndex = 58;
            this.label17.Text = "AO1";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label61.Location = new System.Drawing.Point(129, 20);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(14, 13);
            this.label61.TabIndex = 0;
            this.label61.Text = "V";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.BtRelay3);
            this.groupBox1.Controls.Add(this.BtRelay2);
            this.groupBox1.Controls.Add(this.BtRelay1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(158, 201);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(150, 102);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Digital Outputs";
            // 
            // BtRelay3
            // 
            this.BtRelay3.Enabled = false;
            this.BtRelay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay3.Location = new System.Drawing.Point(41, 61);
            this.BtRelay3.Name = "BtRelay3";
            this.BtRelay3.Size = new System.Drawing.Size(87, 21);
            this.BtRelay3.TabIndex = 2;
            this.BtRelay3.Text = "Relay 3";
            this.BtRelay3.UseVisualStyleBackColor = true;
            this.BtRelay3.Click += new System.EventHandler(this.BtRelay3_Click);
            // 
            // BtRelay2
            // 
            this.BtRelay2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay2.Location = new System.Drawing.Point(41, 40);
            this.BtRelay2.Name = "BtRelay2";
            this.BtRelay2.Size = new System.Drawing.Size(87, 21);
            this.BtRelay2.TabIndex = 1;
            this.BtRelay2.Text = "Relay 2";
            this.BtRelay2.UseVisualStyleBackColor = true;
            this.BtRelay2.Click += new System.EventHandler(this.BtRelay2_Click);
            // 
            // BtRelay1
            // 
            this.BtRelay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay1.Location = new System.Drawing.Point(41, 19);
            this.BtRelay1.Name = "BtRelay1";
            this.BtRelay1.Size = new System.Drawing.Size(87, 21);
            this.BtRelay1.TabIndex = 0;
            this.BtRelay1.Text = "Relay 1";
            this.BtRelay1.UseVisualStyleBackColor = true;
            this.BtRelay1.Click += new System.EventHandler(this.BtRelay1_Click);
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Enabled = true;
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // GbInitialization
            // 
            this.GbInitialization.BackColor = System.Drawing.Color.Transparent;
            this.GbInitialization.Controls.Add(this.Chb10V);
            this.GbInitialization.Controls.Add(this.Chb5000Ohm);
            this.GbInitialization.Controls.Add(this.Chb1600Ohm);
            this.GbInitialization.Controls.Add(this.BtInitialization);
            this.GbInitialization.Controls.Add(this.ChbSetAO);
            this.GbInitialization.Controls.Add(this.TbInfo);
            this.GbInitialization.Controls.Add(this.BtAbortInitialzitation);
            this.GbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbInitialization.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GbInitialization.Location = new System.Drawing.Point(2, 430);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(629, 125);
            this.GbInitialization.TabIndex = 93;
            this.GbInitialization.TabStop = false;
            this.GbInitialization.Text = "Initialization ";
            // 
            // Chb10V
            // 
            this.Chb10V.AutoSize = true;
            this.Chb10V.Checked = true;
            this.Chb10V.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chb10V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb10V.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Chb10V.Location = new System.Drawing.Point(520, 45);
            this.Chb10V.Name = "Chb10V";
            this.Chb10V.Size = new System.Drawing.Size(79, 17);
            this.Chb10V.TabIndex = 3;
            this.Chb10V.Text = "AI1-4 (10V)";
            this.Chb10V.UseVisualStyleBackColor = true;
            // 
            // Chb5000Ohm
            // 
            this.Chb5000Ohm.AutoSize = true;
            this.Chb5000Ohm.Checked = true;
            this.Chb5000Ohm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chb5000Ohm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb5000Ohm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Chb5000Ohm.Location = new System.Drawing.Point(520, 28);
            this.Chb5000Ohm.Name = "Chb5000Ohm";
            this.Chb5000Ohm.Size = new System.Drawing.Size(94, 17);
            this.Chb5000Ohm.TabIndex = 2;
            this.Chb5000Ohm.Text = "AI1-4 (5kOhm)";
            this.Chb5000Ohm.UseVisualStyleBackColor = true;
            // 
            // Chb1600Ohm
            // 
            this.Chb1600Ohm.AutoSize = true;
            this.Chb1600Ohm.Checked = true;
            this.Chb1600Ohm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chb1600Ohm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Chb1600Ohm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Chb1600Ohm.Location = new System.Drawing.Point(520, 11);
            this.Chb1600Ohm.Name = "Chb1600Ohm";
            this.Chb1600Ohm.Size = new System.Drawing.Size(103, 17);
            this.Chb1600Ohm.TabIndex = 1;
            this.Chb1600Ohm.Text = "AI1-4 (1.6kOhm)";
            this.Chb1600Ohm.UseVisualStyleBackColor = true;
            // 
            // BtInitialization
            // 
            this.BtInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtInitialization.Location = new System.Drawing.Point(518, 98);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(105, 23);
            this.BtInitialization.TabIndex = 6;
            this.BtInitialization.Text = "Initialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // ChbSetAO
            // 
            this.ChbSetAO.AutoSize = true;
            this.ChbSetAO.Checked = true;
            this.ChbSetAO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChbSetAO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChbSetAO.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ChbSetAO.Location = new System.Drawing.Point(520, 79);
            this.ChbSetAO.Name = "ChbSetAO";
            this.ChbSetAO.Size = new System.Drawing.Size(41, 17);
            this.ChbSetAO.TabIndex = 5;
            this.ChbSetAO.Text = "AO";
            this.ChbSetAO.UseVisualStyleBackColor = true;
            // 
            // TbInfo
            // 
            this.TbInfo.BackColor = System.Drawing.SystemColors.Window;
            this.TbInfo.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TbInfo.Location = new System.Drawing.Point(6, 14);
            this.TbInfo.Multiline = true;
            this.TbInfo.Name = "TbInfo";
            this.TbInfo.ReadOnly = true;
            this.TbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbInfo.Size = new System.Drawing.Size(508, 105);
            this.TbInfo.TabIndex = 0;
            // 
            // BtAbortInitialzitation
            // 
            this.BtAbortInitialzitation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtAbortInitialzitation.Location = new System.Drawing.Point(518, 98);
            this.BtAbortInitialzitation.Name = "BtAbortInitialzitation";
            this.BtAbortInitialzitation.Size = new System.Drawing.Size(105, 23);
            this.BtAbortInitialzitation.TabIndex = 77;
            this.BtAbortInitialzitation.Text = "Abort";
            this.BtAbortInitialzitation.UseVisualStyleBackColor = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(637, 25);
            this.menuStrip1.TabIndex = 151;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mainToolStripMenuItem
            // 
            this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.writeAllToEepromToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            this.mainToolStripMenuItem.Size = new System.Drawing.Size(49, 21);
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripMenuItem.Image")));
            this.refreshToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.refreshToolStripMenuItem.Text = "Refresh   (F5)";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("writeAllToEepromToolStripMenuItem.Image")));
            this.writeAllToEepromToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom   (F8)";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
            this.closeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.closeToolStripMenuItem.Text = "Close   (Alt+F4)";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(52, 21);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("graphToolStripMenuItem.Image")));
            this.graphToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(187, 26);
            this.graphToolStripMenuItem.Text = "Chart";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createRegisterFileToolStripMenuItem.Image")));
            this.createRegisterFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size(187, 26);
            this.createRegisterFileToolStripMenuItem.Text = "Create register list";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openSettingFileToolStripMenuItem.Image")));
            this.openSettingFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Size = new System.Drawing.Size(187, 26);
            this.openSettingFileToolStripMenuItem.Text = "Open register list";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripProgressBar1,
            this.toolStripStatusINIT});
            this.statusStrip1.Location = new System.Drawing.Point(0, 559);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(637, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 152;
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
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Maximum = 14;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 19);
            this.toolStripProgressBar1.Visible = false;
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusINIT.Image")));
            this.toolStripStatusINIT.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Size = new System.Drawing.Size(45, 20);
            this.toolStripStatusINIT.Text = "Init";
            this.toolStripStatusINIT.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FormMLIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 584);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormMLIO";
            this.Text = "FormMLIO";
            this.Activated += new System.EventHandler(this.FormMiniMulti_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMiniMulti_FormClosed);
            this.Load += new System.EventHandler(this.FormMiniMulti_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMiniMulti_KeyDown);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label LbAIRange4;
        private System.Windows.Forms.Label LbAIRange3;
        private System.Windows.Forms.Label LbAIRange2;
        private System.Windows.Forms.Label LbAIRange1;
        private System.Windows.Forms.Label LbAI4_Pt1000;
        private System.Windows.Forms.Label LbAI3_Pt1000;
        private System.Windows.Forms.Label LbAI2_Pt1000;
        private System.Windows.Forms.Label LbAI1_Pt1000;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbAddress;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Label LbNewAddress;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox CbAO1;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button BtRelay3;
        private System.Windows.Forms.Button BtRelay2;
        private System.Windows.Forms.Button BtRelay1;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.TextBox TbInfo;
        private System.Windows.Forms.Button BtAbortInitialzitation;
        private System.Windows.Forms.CheckBox ChbSetAO;
        private System.IO.Ports.SerialPort CalibratorSerialPort;
        private System.Windows.Forms.Button BtInitialization;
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
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.CheckBox Chb10V;
        private System.Windows.Forms.CheckBox Chb5000Ohm;
        private System.Windows.Forms.CheckBox Chb1600Ohm;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label LbAI4_Resistance;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label LbAI3_Resistance;
        private System.Windows.Forms.Label LbAI4_Voltage;
        private System.Windows.Forms.Label LbAI2_Resistance;
        private System.Windows.Forms.Label LbAI3_Voltage;
        private System.Windows.Forms.Label LbAI1_Resistance;
        private System.Windows.Forms.Label LbAI2_Voltage;
        private System.Windows.Forms.Label LbAI1_Voltage;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label TbAddress;
        private System.Windows.Forms.Label TbFirmwareHex;
        private System.Windows.Forms.Label TbModulHexa;
    }
}
