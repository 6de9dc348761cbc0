namespace Caldelio
{
    partial class FormMC102
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PnContent = new System.Windows.Forms.Panel();
            this.btoutfan3 = new System.Windows.Forms.Button();
            this.btoutfan2 = new System.Windows.Forms.Button();
            this.btoutfan1 = new System.Windows.Forms.Button();
            this.btoutcool = new System.Windows.Forms.Button();
            this.btoutheat = new System.Windows.Forms.Button();
            this.components = new System.ComponentModel.Container();
            this.GbSettings = new System.Windows.Forms.GroupBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.LbNewAddress = new System.Windows.Forms.Label();
            this.LbAddress = new System.Windows.Forms.Label();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.BtDOHeat = new System.Windows.Forms.Button();
            this.TbPIDHeat = new System.Windows.Forms.TextBox();
            this.TbSetptHeat = new System.Windows.Forms.TextBox();
            this.TbActTemp = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageTemperature = new System.Windows.Forms.TabPage();
            this.label28 = new System.Windows.Forms.Label();
            this.Tb_Temperature_SetDayHeatingTemp = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.Tb_Temperature_SetDepressionHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightHeatingTemp = new System.Windows.Forms.TextBox();
            this.LbTemperatureSetDepressionHeatingTemp = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.LbTemperatureSetDayHeatingTemp = new System.Windows.Forms.Label();
            this.LbTemperatureSetNightHeatingTemp = new System.Windows.Forms.Label();
            this.tabPageOutputs = new System.Windows.Forms.TabPage();
            this.tabPagePresenceMode = new System.Windows.Forms.TabPage();
            this.tabPageControllerSettings = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.Tb_ControllerSettings_Iconst = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Tb_ControllerSettings_Pband = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.LbIConst = new System.Windows.Forms.Label();
            this.LbPBand = new System.Windows.Forms.Label();
            this.tabPageSerialPortSettings = new System.Windows.Forms.TabPage();
            this.LbSerialPortSettingsStopBits = new System.Windows.Forms.Label();
            this.CbSerialPortSettingsStopBits = new System.Windows.Forms.ComboBox();
            this.LbSerialPortSettingsParity = new System.Windows.Forms.Label();
            this.CbSerialPortSettingsParity = new System.Windows.Forms.ComboBox();
            this.LbSerialPortSettingsBaudrate = new System.Windows.Forms.Label();
            this.CbSerialPortSettingsBaudrate = new System.Windows.Forms.ComboBox();
            this.Tb_Outputs_ManualOverheat = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.Tb_Outputs_ManualOverheat_Value = new System.Windows.Forms.TextBox();
            this.TbActMode = new System.Windows.Forms.TextBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.GbRTC = new System.Windows.Forms.GroupBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.TbSynchronizeSeconds = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMinute = new System.Windows.Forms.TextBox();
            this.TbSynchronizeHour = new System.Windows.Forms.TextBox();
            this.Chb_RTC_SynchronizePCTime = new System.Windows.Forms.CheckBox();
            this.LbTime = new System.Windows.Forms.Label();
            this.Tb_RTC_Time = new System.Windows.Forms.TextBox();
            this.BtSynchronize = new System.Windows.Forms.Button();
            this.label47 = new System.Windows.Forms.Label();
            this.Tb_ControllerSettings_TempSensCorr = new System.Windows.Forms.TextBox();
            this.LbTempSensorCorr = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.GbDigitalOutputs = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsValvePolarityUC = new System.Windows.Forms.GroupBox();
            this.Chb_ControllerSettings_NC = new System.Windows.Forms.RadioButton();
            this.Chb_ControllerSettings_Valvepolarity_NO = new System.Windows.Forms.RadioButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.GbControllerSettingsRegulationType = new System.Windows.Forms.GroupBox();
            this.Chb_ControllerSettings_RegulationType_ONOFF = new System.Windows.Forms.RadioButton();
            this.Chb_ControllerSettings_RegulationType_PI = new System.Windows.Forms.RadioButton();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusCOMMISSIONING = new System.Windows.Forms.ToolStripStatusLabel();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.GbControllerSettingsValveExerciseUC = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_ValveExcercise_ON = new System.Windows.Forms.RadioButton();
            this.ValveExcerciseOFFproUC = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LbSetpointHeat = new System.Windows.Forms.Label();
            this.LbPIDHeat = new System.Windows.Forms.Label();
            this.LbActualTemp = new System.Windows.Forms.Label();
            this.LbActualMode = new System.Windows.Forms.Label();
            this.LbDOHeat = new System.Windows.Forms.Label();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.toolStripStatusEEPROMWRITE = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btdi2 = new System.Windows.Forms.Button();
            this.LbDIWindow = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.TbValve = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Chb_ControllerSettings_Shutdownoutput_OFF = new System.Windows.Forms.RadioButton();
            this.Chb_ControllerSettings_Shutdownoutput_ON = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Economy = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Precomfort = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Comfort = new System.Windows.Forms.RadioButton();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.TbValveall = new System.Windows.Forms.TextBox();
            this.TbValveday = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TbValvepref = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.sWResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.RbValvePowerCorr_Off = new System.Windows.Forms.RadioButton();
            this.RbValvePowerCorr_2 = new System.Windows.Forms.RadioButton();
            this.RbValvePowerCorr_1 = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.TbPIDIntegrated = new System.Windows.Forms.TextBox();
            this.TbLoadCurrent = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TbSensorStatus = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TbAddress = new System.Windows.Forms.Label();
            this.TbFirmwareHex = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.GbSettings.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.GbRTC.SuspendLayout();
            this.GbDigitalOutputs.SuspendLayout();
            this.GbControllerSettingsValvePolarityUC.SuspendLayout();
            this.GbControllerSettingsRegulationType.SuspendLayout();
            this.GbInitialization.SuspendLayout();
            this.GbControllerSettingsValveExerciseUC.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPageTemperature.SuspendLayout();
            this.tabPageOutputs.SuspendLayout();
            this.tabPagePresenceMode.SuspendLayout();
            this.tabPageControllerSettings.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPageSerialPortSettings.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.PnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 0;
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
            this.mainToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.writeAllToEepromToolStripMenuItem.Text = "Write All To Eeprom";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.graphToolStripMenuItem.Text = "Graph";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.createRegisterFileToolStripMenuItem.Text = "Create Register File";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openSettingFileToolStripMenuItem.Text = "Open Setting File";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // sWResetToolStripMenuItem
            // 
            this.sWResetToolStripMenuItem.Name = "sWResetToolStripMenuItem";
            this.sWResetToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.sWResetToolStripMenuItem.Text = "SW Reset";
            this.sWResetToolStripMenuItem.Click += new System.EventHandler(this.sWResetToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripProgressBar1,
            this.toolStripStatusUPTIME,
            this.toolStripStatusINIT,
            this.toolStripStatusCOMMISSIONING,
            this.toolStripStatusEEPROMWRITE});
            this.statusStrip1.Location = new System.Drawing.Point(0, 694);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(800, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusSTATUS.Text = "toolStripStatusSTATUS";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 17);
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusUPTIME.Text = "toolStripStatusUPTIME";
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusINIT.Text = "toolStripStatusINIT";
            // 
            // toolStripStatusCOMMISSIONING
            // 
            this.toolStripStatusCOMMISSIONING.Name = "toolStripStatusCOMMISSIONING";
            this.toolStripStatusCOMMISSIONING.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusCOMMISSIONING.Text = "toolStripStatusCOMMISSIONING";
            // 
            // toolStripStatusEEPROMWRITE
            // 
            this.toolStripStatusEEPROMWRITE.Name = "toolStripStatusEEPROMWRITE";
            this.toolStripStatusEEPROMWRITE.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusEEPROMWRITE.Text = "toolStripStatusEEPROMWRITE";
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // toolTip1
            // 
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "saveFileDialog1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // serialPort1
            // 
            // 
            // GbSettings
            // 
            this.GbSettings.Location = new System.Drawing.Point(8, 28);
            this.GbSettings.Name = "GbSettings";
            this.GbSettings.Size = new System.Drawing.Size(124, 23);
            this.GbSettings.TabIndex = 2;
            this.GbSettings.Text = "GbSettings";
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Location = new System.Drawing.Point(138, 28);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(124, 21);
            this.CbBaudrate.TabIndex = 3;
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
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(268, 28);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(124, 21);
            this.CbNewAddress.TabIndex = 4;
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAddress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(398, 28);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(124, 20);
            this.LbBaudrate.TabIndex = 5;
            this.LbBaudrate.Text = "LbBaudrate";
            // 
            // LbNewAddress
            // 
            this.LbNewAddress.Location = new System.Drawing.Point(528, 28);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new System.Drawing.Size(124, 20);
            this.LbNewAddress.TabIndex = 6;
            this.LbNewAddress.Text = "LbNewAddress";
            // 
            // LbAddress
            // 
            this.LbAddress.Location = new System.Drawing.Point(658, 28);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new System.Drawing.Size(124, 20);
            this.LbAddress.TabIndex = 7;
            this.LbAddress.Text = "LbAddress";
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(8, 54);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(124, 20);
            this.LbFirmware.TabIndex = 8;
            this.LbFirmware.Text = "LbFirmware";
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(138, 54);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(124, 20);
            this.LbModul.TabIndex = 9;
            this.LbModul.Text = "LbModul";
            // 
            // BtDOHeat
            // 
            this.BtDOHeat.Location = new System.Drawing.Point(268, 54);
            this.BtDOHeat.Name = "BtDOHeat";
            this.BtDOHeat.Size = new System.Drawing.Size(124, 23);
            this.BtDOHeat.TabIndex = 10;
            this.BtDOHeat.Text = "BtDOHeat";
            this.BtDOHeat.UseVisualStyleBackColor = true;
            // 
            // TbPIDHeat
            // 
            this.TbPIDHeat.Location = new System.Drawing.Point(398, 54);
            this.TbPIDHeat.Name = "TbPIDHeat";
            this.TbPIDHeat.Size = new System.Drawing.Size(124, 20);
            this.TbPIDHeat.TabIndex = 11;
            // 
            // TbSetptHeat
            // 
            this.TbSetptHeat.Location = new System.Drawing.Point(528, 54);
            this.TbSetptHeat.Name = "TbSetptHeat";
            this.TbSetptHeat.Size = new System.Drawing.Size(124, 20);
            this.TbSetptHeat.TabIndex = 12;
            // 
            // TbActTemp
            // 
            this.TbActTemp.Location = new System.Drawing.Point(658, 54);
            this.TbActTemp.Name = "TbActTemp";
            this.TbActTemp.Size = new System.Drawing.Size(124, 20);
            this.TbActTemp.TabIndex = 13;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(266, 6);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(124, 20);
            this.label28.TabIndex = 14;
            this.label28.Text = "label28";
            // 
            // Tb_Temperature_SetDayHeatingTemp
            // 
            this.Tb_Temperature_SetDayHeatingTemp.Location = new System.Drawing.Point(136, 6);
            this.Tb_Temperature_SetDayHeatingTemp.Name = "Tb_Temperature_SetDayHeatingTemp";
            this.Tb_Temperature_SetDayHeatingTemp.Size = new System.Drawing.Size(124, 20);
            this.Tb_Temperature_SetDayHeatingTemp.TabIndex = 15;
            this.Tb_Temperature_SetDayHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Enter);
            this.Tb_Temperature_SetDayHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDayHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Leave);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(6, 32);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(124, 20);
            this.label27.TabIndex = 16;
            this.label27.Text = "label27";
            // 
            // Tb_Temperature_SetDepressionHeatingTemp
            // 
            this.Tb_Temperature_SetDepressionHeatingTemp.Location = new System.Drawing.Point(266, 32);
            this.Tb_Temperature_SetDepressionHeatingTemp.Name = "Tb_Temperature_SetDepressionHeatingTemp";
            this.Tb_Temperature_SetDepressionHeatingTemp.Size = new System.Drawing.Size(124, 20);
            this.Tb_Temperature_SetDepressionHeatingTemp.TabIndex = 17;
            this.Tb_Temperature_SetDepressionHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Enter);
            this.Tb_Temperature_SetDepressionHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetNightHeatingTemp
            // 
            this.Tb_Temperature_SetNightHeatingTemp.Location = new System.Drawing.Point(526, 6);
            this.Tb_Temperature_SetNightHeatingTemp.Name = "Tb_Temperature_SetNightHeatingTemp";
            this.Tb_Temperature_SetNightHeatingTemp.Size = new System.Drawing.Size(124, 20);
            this.Tb_Temperature_SetNightHeatingTemp.TabIndex = 18;
            this.Tb_Temperature_SetNightHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Enter);
            this.Tb_Temperature_SetNightHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightHeatingTemp_KeyDown);
            this.Tb_Temperature_SetNightHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Leave);
            // 
            // LbTemperatureSetDepressionHeatingTemp
            // 
            this.LbTemperatureSetDepressionHeatingTemp.Location = new System.Drawing.Point(136, 32);
            this.LbTemperatureSetDepressionHeatingTemp.Name = "LbTemperatureSetDepressionHeatingTemp";
            this.LbTemperatureSetDepressionHeatingTemp.Size = new System.Drawing.Size(124, 20);
            this.LbTemperatureSetDepressionHeatingTemp.TabIndex = 19;
            this.LbTemperatureSetDepressionHeatingTemp.Text = "LbTemperatureSetDepressionHeatingTemp";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(396, 32);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(124, 20);
            this.label23.TabIndex = 20;
            this.label23.Text = "label23";
            // 
            // LbTemperatureSetDayHeatingTemp
            // 
            this.LbTemperatureSetDayHeatingTemp.Location = new System.Drawing.Point(6, 6);
            this.LbTemperatureSetDayHeatingTemp.Name = "LbTemperatureSetDayHeatingTemp";
            this.LbTemperatureSetDayHeatingTemp.Size = new System.Drawing.Size(124, 20);
            this.LbTemperatureSetDayHeatingTemp.TabIndex = 21;
            this.LbTemperatureSetDayHeatingTemp.Text = "LbTemperatureSetDayHeatingTemp";
            // 
            // LbTemperatureSetNightHeatingTemp
            // 
            this.LbTemperatureSetNightHeatingTemp.Location = new System.Drawing.Point(396, 6);
            this.LbTemperatureSetNightHeatingTemp.Name = "LbTemperatureSetNightHeatingTemp";
            this.LbTemperatureSetNightHeatingTemp.Size = new System.Drawing.Size(124, 20);
            this.LbTemperatureSetNightHeatingTemp.TabIndex = 22;
            this.LbTemperatureSetNightHeatingTemp.Text = "LbTemperatureSetNightHeatingTemp";
            // 
            // Tb_ControllerSettings_Iconst
            // 
            this.Tb_ControllerSettings_Iconst.Location = new System.Drawing.Point(526, 106);
            this.Tb_ControllerSettings_Iconst.Name = "Tb_ControllerSettings_Iconst";
            this.Tb_ControllerSettings_Iconst.Size = new System.Drawing.Size(124, 20);
            this.Tb_ControllerSettings_Iconst.TabIndex = 23;
            this.Tb_ControllerSettings_Iconst.Enter += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Enter);
            this.Tb_ControllerSettings_Iconst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Iconst_KeyDown);
            this.Tb_ControllerSettings_Iconst.Leave += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Leave);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 109);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(124, 20);
            this.label5.TabIndex = 24;
            this.label5.Text = "label5";
            // 
            // Tb_ControllerSettings_Pband
            // 
            this.Tb_ControllerSettings_Pband.Location = new System.Drawing.Point(136, 83);
            this.Tb_ControllerSettings_Pband.Name = "Tb_ControllerSettings_Pband";
            this.Tb_ControllerSettings_Pband.Size = new System.Drawing.Size(124, 20);
            this.Tb_ControllerSettings_Pband.TabIndex = 25;
            this.Tb_ControllerSettings_Pband.Enter += new System.EventHandler(this.Tb_ControllerSettings_Pband_Enter);
            this.Tb_ControllerSettings_Pband.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Pband_KeyDown);
            this.Tb_ControllerSettings_Pband.Leave += new System.EventHandler(this.Tb_ControllerSettings_Pband_Leave);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(266, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 20);
            this.label1.TabIndex = 26;
            this.label1.Text = "label1";
            // 
            // LbIConst
            // 
            this.LbIConst.Location = new System.Drawing.Point(396, 83);
            this.LbIConst.Name = "LbIConst";
            this.LbIConst.Size = new System.Drawing.Size(124, 20);
            this.LbIConst.TabIndex = 27;
            this.LbIConst.Text = "LbIConst";
            // 
            // LbPBand
            // 
            this.LbPBand.Location = new System.Drawing.Point(6, 83);
            this.LbPBand.Name = "LbPBand";
            this.LbPBand.Size = new System.Drawing.Size(124, 20);
            this.LbPBand.TabIndex = 28;
            this.LbPBand.Text = "LbPBand";
            // 
            // LbSerialPortSettingsStopBits
            // 
            this.LbSerialPortSettingsStopBits.Location = new System.Drawing.Point(526, 6);
            this.LbSerialPortSettingsStopBits.Name = "LbSerialPortSettingsStopBits";
            this.LbSerialPortSettingsStopBits.Size = new System.Drawing.Size(124, 20);
            this.LbSerialPortSettingsStopBits.TabIndex = 29;
            this.LbSerialPortSettingsStopBits.Text = "LbSerialPortSettingsStopBits";
            // 
            // CbSerialPortSettingsStopBits
            // 
            this.CbSerialPortSettingsStopBits.Location = new System.Drawing.Point(6, 32);
            this.CbSerialPortSettingsStopBits.Name = "CbSerialPortSettingsStopBits";
            this.CbSerialPortSettingsStopBits.Size = new System.Drawing.Size(124, 21);
            this.CbSerialPortSettingsStopBits.TabIndex = 30;
            this.CbSerialPortSettingsStopBits.FormattingEnabled = true;
            this.CbSerialPortSettingsStopBits.Items.AddRange(new object[] {
            "Two",
            "One"});
            this.CbSerialPortSettingsStopBits.SelectedIndexChanged += new System.EventHandler(this.CbSerialPortSettingsStopBits_SelectedIndexChanged);
            // 
            // LbSerialPortSettingsParity
            // 
            this.LbSerialPortSettingsParity.Location = new System.Drawing.Point(266, 6);
            this.LbSerialPortSettingsParity.Name = "LbSerialPortSettingsParity";
            this.LbSerialPortSettingsParity.Size = new System.Drawing.Size(124, 20);
            this.LbSerialPortSettingsParity.TabIndex = 31;
            this.LbSerialPortSettingsParity.Text = "LbSerialPortSettingsParity";
            // 
            // CbSerialPortSettingsParity
            // 
            this.CbSerialPortSettingsParity.Location = new System.Drawing.Point(396, 6);
            this.CbSerialPortSettingsParity.Name = "CbSerialPortSettingsParity";
            this.CbSerialPortSettingsParity.Size = new System.Drawing.Size(124, 21);
            this.CbSerialPortSettingsParity.TabIndex = 32;
            this.CbSerialPortSettingsParity.FormattingEnabled = true;
            this.CbSerialPortSettingsParity.Items.AddRange(new object[] {
            "Even",
            "Odd",
            "None"});
            this.CbSerialPortSettingsParity.SelectedIndexChanged += new System.EventHandler(this.CbSerialPortSettingsParity_SelectedIndexChanged);
            // 
            // LbSerialPortSettingsBaudrate
            // 
            this.LbSerialPortSettingsBaudrate.Location = new System.Drawing.Point(6, 6);
            this.LbSerialPortSettingsBaudrate.Name = "LbSerialPortSettingsBaudrate";
            this.LbSerialPortSettingsBaudrate.Size = new System.Drawing.Size(124, 20);
            this.LbSerialPortSettingsBaudrate.TabIndex = 33;
            this.LbSerialPortSettingsBaudrate.Text = "LbSerialPortSettingsBaudrate";
            // 
            // CbSerialPortSettingsBaudrate
            // 
            this.CbSerialPortSettingsBaudrate.Location = new System.Drawing.Point(136, 6);
            this.CbSerialPortSettingsBaudrate.Name = "CbSerialPortSettingsBaudrate";
            this.CbSerialPortSettingsBaudrate.Size = new System.Drawing.Size(124, 21);
            this.CbSerialPortSettingsBaudrate.TabIndex = 34;
            this.CbSerialPortSettingsBaudrate.FormattingEnabled = true;
            this.CbSerialPortSettingsBaudrate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            // 
            // Tb_Outputs_ManualOverheat
            // 
            this.Tb_Outputs_ManualOverheat.Location = new System.Drawing.Point(6, 6);
            this.Tb_Outputs_ManualOverheat.Name = "Tb_Outputs_ManualOverheat";
            this.Tb_Outputs_ManualOverheat.Size = new System.Drawing.Size(124, 20);
            this.Tb_Outputs_ManualOverheat.TabIndex = 35;
            this.Tb_Outputs_ManualOverheat.Text = "Tb_Outputs_ManualOverheat";
            this.Tb_Outputs_ManualOverheat.UseVisualStyleBackColor = true;
            this.Tb_Outputs_ManualOverheat.CheckedChanged += new System.EventHandler(this.Tb_Outputs_ManualOverheat_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(266, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(124, 20);
            this.label9.TabIndex = 36;
            this.label9.Text = "label9";
            // 
            // Tb_Outputs_ManualOverheat_Value
            // 
            this.Tb_Outputs_ManualOverheat_Value.Location = new System.Drawing.Point(136, 6);
            this.Tb_Outputs_ManualOverheat_Value.Name = "Tb_Outputs_ManualOverheat_Value";
            this.Tb_Outputs_ManualOverheat_Value.Size = new System.Drawing.Size(124, 20);
            this.Tb_Outputs_ManualOverheat_Value.TabIndex = 37;
            this.Tb_Outputs_ManualOverheat_Value.Enter += new System.EventHandler(this.Tb_Outputs_ManualOverheat_Value_Enter);
            this.Tb_Outputs_ManualOverheat_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Outputs_ManualOverheat_Value_KeyDown);
            this.Tb_Outputs_ManualOverheat_Value.Leave += new System.EventHandler(this.Tb_Outputs_ManualOverheat_Value_Leave);
            // 
            // TbActMode
            // 
            this.TbActMode.Location = new System.Drawing.Point(8, 184);
            this.TbActMode.Name = "TbActMode";
            this.TbActMode.Size = new System.Drawing.Size(124, 20);
            this.TbActMode.TabIndex = 38;
            // 
            // GbRTC
            // 
            this.GbRTC.Location = new System.Drawing.Point(138, 184);
            this.GbRTC.Name = "GbRTC";
            this.GbRTC.Size = new System.Drawing.Size(124, 23);
            this.GbRTC.TabIndex = 39;
            this.GbRTC.Text = "GbRTC";
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(268, 184);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(124, 20);
            this.label56.TabIndex = 40;
            this.label56.Text = "label56";
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(398, 184);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(124, 20);
            this.label58.TabIndex = 41;
            this.label58.Text = "label58";
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(528, 184);
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(124, 20);
            this.TbSynchronizeSeconds.TabIndex = 42;
            // 
            // TbSynchronizeMinute
            // 
            this.TbSynchronizeMinute.Location = new System.Drawing.Point(658, 184);
            this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            this.TbSynchronizeMinute.Size = new System.Drawing.Size(124, 20);
            this.TbSynchronizeMinute.TabIndex = 43;
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(8, 210);
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(124, 20);
            this.TbSynchronizeHour.TabIndex = 44;
            // 
            // Chb_RTC_SynchronizePCTime
            // 
            this.Chb_RTC_SynchronizePCTime.Location = new System.Drawing.Point(138, 210);
            this.Chb_RTC_SynchronizePCTime.Name = "Chb_RTC_SynchronizePCTime";
            this.Chb_RTC_SynchronizePCTime.Size = new System.Drawing.Size(124, 20);
            this.Chb_RTC_SynchronizePCTime.TabIndex = 45;
            this.Chb_RTC_SynchronizePCTime.Text = "Chb_RTC_SynchronizePCTime";
            this.Chb_RTC_SynchronizePCTime.UseVisualStyleBackColor = true;
            // 
            // LbTime
            // 
            this.LbTime.Location = new System.Drawing.Point(268, 210);
            this.LbTime.Name = "LbTime";
            this.LbTime.Size = new System.Drawing.Size(124, 20);
            this.LbTime.TabIndex = 46;
            this.LbTime.Text = "LbTime";
            // 
            // Tb_RTC_Time
            // 
            this.Tb_RTC_Time.Location = new System.Drawing.Point(398, 210);
            this.Tb_RTC_Time.Name = "Tb_RTC_Time";
            this.Tb_RTC_Time.Size = new System.Drawing.Size(124, 20);
            this.Tb_RTC_Time.TabIndex = 47;
            // 
            // BtSynchronize
            // 
            this.BtSynchronize.Location = new System.Drawing.Point(528, 210);
            this.BtSynchronize.Name = "BtSynchronize";
            this.BtSynchronize.Size = new System.Drawing.Size(124, 23);
            this.BtSynchronize.TabIndex = 48;
            this.BtSynchronize.Text = "BtSynchronize";
            this.BtSynchronize.UseVisualStyleBackColor = true;
            this.BtSynchronize.Click += new System.EventHandler(this.BtSynchronize_Click);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(396, 109);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(124, 20);
            this.label47.TabIndex = 49;
            this.label47.Text = "label47";
            // 
            // Tb_ControllerSettings_TempSensCorr
            // 
            this.Tb_ControllerSettings_TempSensCorr.Location = new System.Drawing.Point(266, 109);
            this.Tb_ControllerSettings_TempSensCorr.Name = "Tb_ControllerSettings_TempSensCorr";
            this.Tb_ControllerSettings_TempSensCorr.Size = new System.Drawing.Size(124, 20);
            this.Tb_ControllerSettings_TempSensCorr.TabIndex = 50;
            this.Tb_ControllerSettings_TempSensCorr.Enter += new System.EventHandler(this.Tb_ControllerSettings_TempSensCorr_Enter);
            this.Tb_ControllerSettings_TempSensCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TempSensCorr_KeyDown);
            this.Tb_ControllerSettings_TempSensCorr.Leave += new System.EventHandler(this.Tb_ControllerSettings_TempSensCorr_Leave);
            // 
            // LbTempSensorCorr
            // 
            this.LbTempSensorCorr.Location = new System.Drawing.Point(136, 109);
            this.LbTempSensorCorr.Name = "LbTempSensorCorr";
            this.LbTempSensorCorr.Size = new System.Drawing.Size(124, 20);
            this.LbTempSensorCorr.TabIndex = 51;
            this.LbTempSensorCorr.Text = "LbTempSensorCorr";
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(268, 236);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(124, 23);
            this.BtWriteAllToEeprom.TabIndex = 52;
            this.BtWriteAllToEeprom.Text = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // GbDigitalOutputs
            // 
            this.GbDigitalOutputs.Location = new System.Drawing.Point(398, 236);
            this.GbDigitalOutputs.Name = "GbDigitalOutputs";
            this.GbDigitalOutputs.Size = new System.Drawing.Size(124, 23);
            this.GbDigitalOutputs.TabIndex = 53;
            this.GbDigitalOutputs.Text = "GbDigitalOutputs";
            // 
            // GbControllerSettingsValvePolarityUC
            // 
            this.GbControllerSettingsValvePolarityUC.Controls.Add(this.Chb_ControllerSettings_NC);
            this.GbControllerSettingsValvePolarityUC.Controls.Add(this.Chb_ControllerSettings_Valvepolarity_NO);
            this.GbControllerSettingsValvePolarityUC.Location = new System.Drawing.Point(136, 6);
            this.GbControllerSettingsValvePolarityUC.Name = "GbControllerSettingsValvePolarityUC";
            this.GbControllerSettingsValvePolarityUC.Size = new System.Drawing.Size(124, 71);
            this.GbControllerSettingsValvePolarityUC.TabIndex = 54;
            this.GbControllerSettingsValvePolarityUC.Text = "GbControllerSettingsValvePolarityUC";
            // 
            // Chb_ControllerSettings_NC
            // 
            this.Chb_ControllerSettings_NC.Location = new System.Drawing.Point(6, 19);
            this.Chb_ControllerSettings_NC.Name = "Chb_ControllerSettings_NC";
            this.Chb_ControllerSettings_NC.Size = new System.Drawing.Size(112, 20);
            this.Chb_ControllerSettings_NC.TabIndex = 55;
            this.Chb_ControllerSettings_NC.Text = "Chb_ControllerSettings_NC";
            this.Chb_ControllerSettings_NC.UseVisualStyleBackColor = true;
            // 
            // Chb_ControllerSettings_Valvepolarity_NO
            // 
            this.Chb_ControllerSettings_Valvepolarity_NO.Location = new System.Drawing.Point(6, 42);
            this.Chb_ControllerSettings_Valvepolarity_NO.Name = "Chb_ControllerSettings_Valvepolarity_NO";
            this.Chb_ControllerSettings_Valvepolarity_NO.Size = new System.Drawing.Size(112, 20);
            this.Chb_ControllerSettings_Valvepolarity_NO.TabIndex = 56;
            this.Chb_ControllerSettings_Valvepolarity_NO.Text = "Chb_ControllerSettings_Valvepolarity_NO";
            this.Chb_ControllerSettings_Valvepolarity_NO.UseVisualStyleBackColor = true;
            this.Chb_ControllerSettings_Valvepolarity_NO.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged);
            // 
            // GbControllerSettingsRegulationType
            // 
            this.GbControllerSettingsRegulationType.Controls.Add(this.Chb_ControllerSettings_RegulationType_ONOFF);
            this.GbControllerSettingsRegulationType.Controls.Add(this.Chb_ControllerSettings_RegulationType_PI);
            this.GbControllerSettingsRegulationType.Location = new System.Drawing.Point(6, 6);
            this.GbControllerSettingsRegulationType.Name = "GbControllerSettingsRegulationType";
            this.GbControllerSettingsRegulationType.Size = new System.Drawing.Size(124, 71);
            this.GbControllerSettingsRegulationType.TabIndex = 57;
            this.GbControllerSettingsRegulationType.Text = "GbControllerSettingsRegulationType";
            // 
            // Chb_ControllerSettings_RegulationType_ONOFF
            // 
            this.Chb_ControllerSettings_RegulationType_ONOFF.Location = new System.Drawing.Point(6, 19);
            this.Chb_ControllerSettings_RegulationType_ONOFF.Name = "Chb_ControllerSettings_RegulationType_ONOFF";
            this.Chb_ControllerSettings_RegulationType_ONOFF.Size = new System.Drawing.Size(112, 20);
            this.Chb_ControllerSettings_RegulationType_ONOFF.TabIndex = 58;
            this.Chb_ControllerSettings_RegulationType_ONOFF.Text = "Chb_ControllerSettings_RegulationType_ONOFF";
            this.Chb_ControllerSettings_RegulationType_ONOFF.UseVisualStyleBackColor = true;
            this.Chb_ControllerSettings_RegulationType_ONOFF.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_RegulationType_ONOFF_CheckedChanged);
            // 
            // Chb_ControllerSettings_RegulationType_PI
            // 
            this.Chb_ControllerSettings_RegulationType_PI.Location = new System.Drawing.Point(6, 42);
            this.Chb_ControllerSettings_RegulationType_PI.Name = "Chb_ControllerSettings_RegulationType_PI";
            this.Chb_ControllerSettings_RegulationType_PI.Size = new System.Drawing.Size(112, 20);
            this.Chb_ControllerSettings_RegulationType_PI.TabIndex = 59;
            this.Chb_ControllerSettings_RegulationType_PI.Text = "Chb_ControllerSettings_RegulationType_PI";
            this.Chb_ControllerSettings_RegulationType_PI.UseVisualStyleBackColor = true;
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(528, 262);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(124, 23);
            this.GbInitialization.TabIndex = 60;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(658, 262);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(124, 23);
            this.BtInitialization.TabIndex = 61;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(8, 288);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(124, 20);
            this.TbInitialization.TabIndex = 62;
            // 
            // GbControllerSettingsValveExerciseUC
            // 
            this.GbControllerSettingsValveExerciseUC.Controls.Add(this.Rb_ControllerSettings_ValveExcercise_ON);
            this.GbControllerSettingsValveExerciseUC.Controls.Add(this.ValveExcerciseOFFproUC);
            this.GbControllerSettingsValveExerciseUC.Location = new System.Drawing.Point(396, 6);
            this.GbControllerSettingsValveExerciseUC.Name = "GbControllerSettingsValveExerciseUC";
            this.GbControllerSettingsValveExerciseUC.Size = new System.Drawing.Size(124, 71);
            this.GbControllerSettingsValveExerciseUC.TabIndex = 63;
            this.GbControllerSettingsValveExerciseUC.Text = "GbControllerSettingsValveExerciseUC";
            // 
            // Rb_ControllerSettings_ValveExcercise_ON
            // 
            this.Rb_ControllerSettings_ValveExcercise_ON.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValveExcercise_ON.Name = "Rb_ControllerSettings_ValveExcercise_ON";
            this.Rb_ControllerSettings_ValveExcercise_ON.Size = new System.Drawing.Size(112, 20);
            this.Rb_ControllerSettings_ValveExcercise_ON.TabIndex = 64;
            this.Rb_ControllerSettings_ValveExcercise_ON.Text = "Rb_ControllerSettings_ValveExcercise_ON";
            this.Rb_ControllerSettings_ValveExcercise_ON.UseVisualStyleBackColor = true;
            this.Rb_ControllerSettings_ValveExcercise_ON.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged);
            // 
            // ValveExcerciseOFFproUC
            // 
            this.ValveExcerciseOFFproUC.Location = new System.Drawing.Point(6, 42);
            this.ValveExcerciseOFFproUC.Name = "ValveExcerciseOFFproUC";
            this.ValveExcerciseOFFproUC.Size = new System.Drawing.Size(112, 20);
            this.ValveExcerciseOFFproUC.TabIndex = 65;
            this.ValveExcerciseOFFproUC.Text = "ValveExcerciseOFFproUC";
            this.ValveExcerciseOFFproUC.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(528, 288);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(124, 23);
            this.groupBox1.TabIndex = 66;
            this.groupBox1.Text = "groupBox1";
            // 
            // LbSetpointHeat
            // 
            this.LbSetpointHeat.Location = new System.Drawing.Point(658, 288);
            this.LbSetpointHeat.Name = "LbSetpointHeat";
            this.LbSetpointHeat.Size = new System.Drawing.Size(124, 20);
            this.LbSetpointHeat.TabIndex = 67;
            this.LbSetpointHeat.Text = "LbSetpointHeat";
            // 
            // LbPIDHeat
            // 
            this.LbPIDHeat.Location = new System.Drawing.Point(8, 314);
            this.LbPIDHeat.Name = "LbPIDHeat";
            this.LbPIDHeat.Size = new System.Drawing.Size(124, 20);
            this.LbPIDHeat.TabIndex = 68;
            this.LbPIDHeat.Text = "LbPIDHeat";
            // 
            // LbActualTemp
            // 
            this.LbActualTemp.Location = new System.Drawing.Point(138, 314);
            this.LbActualTemp.Name = "LbActualTemp";
            this.LbActualTemp.Size = new System.Drawing.Size(124, 20);
            this.LbActualTemp.TabIndex = 69;
            this.LbActualTemp.Text = "LbActualTemp";
            // 
            // LbActualMode
            // 
            this.LbActualMode.Location = new System.Drawing.Point(268, 314);
            this.LbActualMode.Name = "LbActualMode";
            this.LbActualMode.Size = new System.Drawing.Size(124, 20);
            this.LbActualMode.TabIndex = 70;
            this.LbActualMode.Text = "LbActualMode";
            // 
            // LbDOHeat
            // 
            this.LbDOHeat.Location = new System.Drawing.Point(398, 314);
            this.LbDOHeat.Name = "LbDOHeat";
            this.LbDOHeat.Size = new System.Drawing.Size(124, 20);
            this.LbDOHeat.TabIndex = 71;
            this.LbDOHeat.Text = "LbDOHeat";
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(528, 314);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(124, 23);
            this.PbMinSize.TabIndex = 72;
            this.PbMinSize.TabStop = false;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(658, 314);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(124, 23);
            this.PbMaxSize.TabIndex = 73;
            this.PbMaxSize.TabStop = false;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 340);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 20);
            this.label2.TabIndex = 74;
            this.label2.Text = "label2";
            // 
            // groupBox5
            // 
            this.groupBox5.Location = new System.Drawing.Point(138, 340);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(124, 23);
            this.groupBox5.TabIndex = 75;
            this.groupBox5.Text = "groupBox5";
            // 
            // btdi2
            // 
            this.btdi2.Location = new System.Drawing.Point(268, 340);
            this.btdi2.Name = "btdi2";
            this.btdi2.Size = new System.Drawing.Size(124, 23);
            this.btdi2.TabIndex = 76;
            this.btdi2.Text = "btdi2";
            this.btdi2.UseVisualStyleBackColor = true;
            // 
            // LbDIWindow
            // 
            this.LbDIWindow.Location = new System.Drawing.Point(398, 340);
            this.LbDIWindow.Name = "LbDIWindow";
            this.LbDIWindow.Size = new System.Drawing.Size(124, 20);
            this.LbDIWindow.TabIndex = 77;
            this.LbDIWindow.Text = "LbDIWindow";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(528, 340);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(124, 20);
            this.label6.TabIndex = 78;
            this.label6.Text = "label6";
            // 
            // TbValve
            // 
            this.TbValve.Location = new System.Drawing.Point(658, 340);
            this.TbValve.Name = "TbValve";
            this.TbValve.Size = new System.Drawing.Size(124, 20);
            this.TbValve.TabIndex = 79;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.Chb_ControllerSettings_Shutdownoutput_OFF);
            this.groupBox4.Controls.Add(this.Chb_ControllerSettings_Shutdownoutput_ON);
            this.groupBox4.Location = new System.Drawing.Point(266, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(124, 71);
            this.groupBox4.TabIndex = 80;
            this.groupBox4.Text = "groupBox4";
            // 
            // Chb_ControllerSettings_Shutdownoutput_OFF
            // 
            this.Chb_ControllerSettings_Shutdownoutput_OFF.Location = new System.Drawing.Point(6, 19);
            this.Chb_ControllerSettings_Shutdownoutput_OFF.Name = "Chb_ControllerSettings_Shutdownoutput_OFF";
            this.Chb_ControllerSettings_Shutdownoutput_OFF.Size = new System.Drawing.Size(112, 20);
            this.Chb_ControllerSettings_Shutdownoutput_OFF.TabIndex = 81;
            this.Chb_ControllerSettings_Shutdownoutput_OFF.Text = "Chb_ControllerSettings_Shutdownoutput_OFF";
            this.Chb_ControllerSettings_Shutdownoutput_OFF.UseVisualStyleBackColor = true;
            // 
            // Chb_ControllerSettings_Shutdownoutput_ON
            // 
            this.Chb_ControllerSettings_Shutdownoutput_ON.Location = new System.Drawing.Point(6, 42);
            this.Chb_ControllerSettings_Shutdownoutput_ON.Name = "Chb_ControllerSettings_Shutdownoutput_ON";
            this.Chb_ControllerSettings_Shutdownoutput_ON.Size = new System.Drawing.Size(112, 20);
            this.Chb_ControllerSettings_Shutdownoutput_ON.TabIndex = 82;
            this.Chb_ControllerSettings_Shutdownoutput_ON.Text = "Chb_ControllerSettings_Shutdownoutput_ON";
            this.Chb_ControllerSettings_Shutdownoutput_ON.UseVisualStyleBackColor = true;
            this.Chb_ControllerSettings_Shutdownoutput_ON.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Shutdownoutput_ON_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Economy
            // 
            this.Rb_PresenceMode_SET_Economy.Location = new System.Drawing.Point(266, 6);
            this.Rb_PresenceMode_SET_Economy.Name = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.Size = new System.Drawing.Size(124, 20);
            this.Rb_PresenceMode_SET_Economy.TabIndex = 83;
            this.Rb_PresenceMode_SET_Economy.Text = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.UseVisualStyleBackColor = true;
            this.Rb_PresenceMode_SET_Economy.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModeEconomy_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Precomfort
            // 
            this.Rb_PresenceMode_SET_Precomfort.Location = new System.Drawing.Point(136, 6);
            this.Rb_PresenceMode_SET_Precomfort.Name = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.Size = new System.Drawing.Size(124, 20);
            this.Rb_PresenceMode_SET_Precomfort.TabIndex = 84;
            this.Rb_PresenceMode_SET_Precomfort.Text = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.UseVisualStyleBackColor = true;
            this.Rb_PresenceMode_SET_Precomfort.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModePrecomfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Comfort
            // 
            this.Rb_PresenceMode_SET_Comfort.Location = new System.Drawing.Point(6, 6);
            this.Rb_PresenceMode_SET_Comfort.Name = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.Size = new System.Drawing.Size(124, 20);
            this.Rb_PresenceMode_SET_Comfort.TabIndex = 85;
            this.Rb_PresenceMode_SET_Comfort.Text = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.UseVisualStyleBackColor = true;
            this.Rb_PresenceMode_SET_Comfort.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModeComfort_CheckedChanged);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(8, 392);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(124, 23);
            this.pictureBox4.TabIndex = 86;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(138, 392);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(124, 23);
            this.pictureBox1.TabIndex = 87;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(268, 392);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(124, 23);
            this.pictureBox3.TabIndex = 88;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(398, 392);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(124, 23);
            this.pictureBox2.TabIndex = 89;
            this.pictureBox2.TabStop = false;
            // 
            // TbValveall
            // 
            this.TbValveall.Location = new System.Drawing.Point(528, 392);
            this.TbValveall.Name = "TbValveall";
            this.TbValveall.Size = new System.Drawing.Size(124, 20);
            this.TbValveall.TabIndex = 90;
            // 
            // TbValveday
            // 
            this.TbValveday.Location = new System.Drawing.Point(658, 392);
            this.TbValveday.Name = "TbValveday";
            this.TbValveday.Size = new System.Drawing.Size(124, 20);
            this.TbValveday.TabIndex = 91;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 418);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(124, 20);
            this.label4.TabIndex = 92;
            this.label4.Text = "label4";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(138, 418);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 20);
            this.label3.TabIndex = 93;
            this.label3.Text = "label3";
            // 
            // TbValvepref
            // 
            this.TbValvepref.Location = new System.Drawing.Point(268, 418);
            this.TbValvepref.Name = "TbValvepref";
            this.TbValvepref.Size = new System.Drawing.Size(124, 20);
            this.TbValvepref.TabIndex = 94;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(398, 418);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(124, 20);
            this.label7.TabIndex = 95;
            this.label7.Text = "label7";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.RbValvePowerCorr_Off);
            this.groupBox2.Controls.Add(this.RbValvePowerCorr_2);
            this.groupBox2.Controls.Add(this.RbValvePowerCorr_1);
            this.groupBox2.Location = new System.Drawing.Point(526, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(124, 94);
            this.groupBox2.TabIndex = 96;
            this.groupBox2.Text = "groupBox2";
            // 
            // RbValvePowerCorr_Off
            // 
            this.RbValvePowerCorr_Off.Location = new System.Drawing.Point(6, 19);
            this.RbValvePowerCorr_Off.Name = "RbValvePowerCorr_Off";
            this.RbValvePowerCorr_Off.Size = new System.Drawing.Size(112, 20);
            this.RbValvePowerCorr_Off.TabIndex = 97;
            this.RbValvePowerCorr_Off.Text = "RbValvePowerCorr_Off";
            this.RbValvePowerCorr_Off.UseVisualStyleBackColor = true;
            this.RbValvePowerCorr_Off.CheckedChanged += new System.EventHandler(this.RbValvePowerCorr_Off_CheckedChanged);
            // 
            // RbValvePowerCorr_2
            // 
            this.RbValvePowerCorr_2.Location = new System.Drawing.Point(6, 42);
            this.RbValvePowerCorr_2.Name = "RbValvePowerCorr_2";
            this.RbValvePowerCorr_2.Size = new System.Drawing.Size(112, 20);
            this.RbValvePowerCorr_2.TabIndex = 98;
            this.RbValvePowerCorr_2.Text = "RbValvePowerCorr_2";
            this.RbValvePowerCorr_2.UseVisualStyleBackColor = true;
            this.RbValvePowerCorr_2.CheckedChanged += new System.EventHandler(this.RbValvePowerCorr_2_CheckedChanged);
            // 
            // RbValvePowerCorr_1
            // 
            this.RbValvePowerCorr_1.Location = new System.Drawing.Point(6, 65);
            this.RbValvePowerCorr_1.Name = "RbValvePowerCorr_1";
            this.RbValvePowerCorr_1.Size = new System.Drawing.Size(112, 20);
            this.RbValvePowerCorr_1.TabIndex = 99;
            this.RbValvePowerCorr_1.Text = "RbValvePowerCorr_1";
            this.RbValvePowerCorr_1.UseVisualStyleBackColor = true;
            this.RbValvePowerCorr_1.CheckedChanged += new System.EventHandler(this.RbValvePowerCorr_1_CheckedChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(268, 444);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(124, 20);
            this.label8.TabIndex = 100;
            this.label8.Text = "label8";
            // 
            // TbPIDIntegrated
            // 
            this.TbPIDIntegrated.Location = new System.Drawing.Point(398, 444);
            this.TbPIDIntegrated.Name = "TbPIDIntegrated";
            this.TbPIDIntegrated.Size = new System.Drawing.Size(124, 20);
            this.TbPIDIntegrated.TabIndex = 101;
            // 
            // TbLoadCurrent
            // 
            this.TbLoadCurrent.Location = new System.Drawing.Point(528, 444);
            this.TbLoadCurrent.Name = "TbLoadCurrent";
            this.TbLoadCurrent.Size = new System.Drawing.Size(124, 20);
            this.TbLoadCurrent.TabIndex = 102;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(658, 444);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(124, 20);
            this.label10.TabIndex = 103;
            this.label10.Text = "label10";
            // 
            // TbSensorStatus
            // 
            this.TbSensorStatus.Location = new System.Drawing.Point(8, 470);
            this.TbSensorStatus.Name = "TbSensorStatus";
            this.TbSensorStatus.Size = new System.Drawing.Size(124, 20);
            this.TbSensorStatus.TabIndex = 104;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(138, 470);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(124, 20);
            this.label11.TabIndex = 105;
            this.label11.Text = "label11";
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(268, 470);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(124, 20);
            this.TbAddress.TabIndex = 106;
            this.TbAddress.Text = "TbAddress";
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(398, 470);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(124, 20);
            this.TbFirmwareHex.TabIndex = 107;
            this.TbFirmwareHex.Text = "TbFirmwareHex";
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(528, 470);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(124, 20);
            this.TbModulHexa.TabIndex = 108;
            this.TbModulHexa.Text = "TbModulHexa";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPagePresenceMode);
            this.tabControl1.Controls.Add(this.tabPageControllerSettings);
            this.tabControl1.Controls.Add(this.tabPageTemperature);
            this.tabControl1.Controls.Add(this.tabPageOutputs);
            this.tabControl1.Controls.Add(this.tabPageSerialPortSettings);
            this.tabControl1.Location = new System.Drawing.Point(8, 530);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(770, 161);
            this.tabControl1.TabIndex = 116;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageTemperature
            // 
            this.tabPageTemperature.Controls.Add(this.LbTemperatureSetDayHeatingTemp);
            this.tabPageTemperature.Controls.Add(this.Tb_Temperature_SetDayHeatingTemp);
            this.tabPageTemperature.Controls.Add(this.label28);
            this.tabPageTemperature.Controls.Add(this.LbTemperatureSetNightHeatingTemp);
            this.tabPageTemperature.Controls.Add(this.Tb_Temperature_SetNightHeatingTemp);
            this.tabPageTemperature.Controls.Add(this.label27);
            this.tabPageTemperature.Controls.Add(this.LbTemperatureSetDepressionHeatingTemp);
            this.tabPageTemperature.Controls.Add(this.Tb_Temperature_SetDepressionHeatingTemp);
            this.tabPageTemperature.Controls.Add(this.label23);
            this.tabPageTemperature.Location = new System.Drawing.Point(4, 22);
            this.tabPageTemperature.Name = "tabPageTemperature";
            this.tabPageTemperature.Size = new System.Drawing.Size(762, 135);
            this.tabPageTemperature.TabIndex = 0;
            this.tabPageTemperature.Text = "tabPageTemperature";
            this.tabPageTemperature.UseVisualStyleBackColor = true;
            // 
            // tabPageOutputs
            // 
            this.tabPageOutputs.Controls.Add(this.Tb_Outputs_ManualOverheat);
            this.tabPageOutputs.Controls.Add(this.Tb_Outputs_ManualOverheat_Value);
            this.tabPageOutputs.Controls.Add(this.label9);
            this.tabPageOutputs.Location = new System.Drawing.Point(4, 22);
            this.tabPageOutputs.Name = "tabPageOutputs";
            this.tabPageOutputs.Size = new System.Drawing.Size(762, 135);
            this.tabPageOutputs.TabIndex = 1;
            this.tabPageOutputs.Text = "tabPageOutputs";
            this.tabPageOutputs.UseVisualStyleBackColor = true;
            // 
            // tabPagePresenceMode
            // 
            this.tabPagePresenceMode.Controls.Add(this.Rb_PresenceMode_SET_Comfort);
            this.tabPagePresenceMode.Controls.Add(this.Rb_PresenceMode_SET_Precomfort);
            this.tabPagePresenceMode.Controls.Add(this.Rb_PresenceMode_SET_Economy);
            this.tabPagePresenceMode.Location = new System.Drawing.Point(4, 22);
            this.tabPagePresenceMode.Name = "tabPagePresenceMode";
            this.tabPagePresenceMode.Size = new System.Drawing.Size(762, 135);
            this.tabPagePresenceMode.TabIndex = 2;
            this.tabPagePresenceMode.Text = "tabPagePresenceMode";
            this.tabPagePresenceMode.UseVisualStyleBackColor = true;
            // 
            // tabPageControllerSettings
            // 
            this.tabPageControllerSettings.Controls.Add(this.GbControllerSettingsRegulationType);
            this.tabPageControllerSettings.Controls.Add(this.GbControllerSettingsValvePolarityUC);
            this.tabPageControllerSettings.Controls.Add(this.groupBox4);
            this.tabPageControllerSettings.Controls.Add(this.GbControllerSettingsValveExerciseUC);
            this.tabPageControllerSettings.Controls.Add(this.groupBox2);
            this.tabPageControllerSettings.Controls.Add(this.LbPBand);
            this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_Pband);
            this.tabPageControllerSettings.Controls.Add(this.label1);
            this.tabPageControllerSettings.Controls.Add(this.LbIConst);
            this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_Iconst);
            this.tabPageControllerSettings.Controls.Add(this.label5);
            this.tabPageControllerSettings.Controls.Add(this.LbTempSensorCorr);
            this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_TempSensCorr);
            this.tabPageControllerSettings.Controls.Add(this.label47);
            this.tabPageControllerSettings.Controls.Add(this.groupBox3);
            this.tabPageControllerSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageControllerSettings.Name = "tabPageControllerSettings";
            this.tabPageControllerSettings.Size = new System.Drawing.Size(762, 135);
            this.tabPageControllerSettings.TabIndex = 3;
            this.tabPageControllerSettings.Text = "tabPageControllerSettings";
            this.tabPageControllerSettings.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton1);
            this.groupBox3.Controls.Add(this.radioButton2);
            this.groupBox3.Location = new System.Drawing.Point(656, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(100, 71);
            this.groupBox3.TabIndex = 122;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "groupBox3";
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(6, 42);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(88, 20);
            this.radioButton2.TabIndex = 124;
            this.radioButton2.Text = "radioButton2";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(6, 19);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(88, 20);
            this.radioButton1.TabIndex = 123;
            this.radioButton1.Text = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // tabPageSerialPortSettings
            // 
            this.tabPageSerialPortSettings.Controls.Add(this.LbSerialPortSettingsBaudrate);
            this.tabPageSerialPortSettings.Controls.Add(this.CbSerialPortSettingsBaudrate);
            this.tabPageSerialPortSettings.Controls.Add(this.LbSerialPortSettingsParity);
            this.tabPageSerialPortSettings.Controls.Add(this.CbSerialPortSettingsParity);
            this.tabPageSerialPortSettings.Controls.Add(this.LbSerialPortSettingsStopBits);
            this.tabPageSerialPortSettings.Controls.Add(this.CbSerialPortSettingsStopBits);
            this.tabPageSerialPortSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageSerialPortSettings.Name = "tabPageSerialPortSettings";
            this.tabPageSerialPortSettings.Size = new System.Drawing.Size(762, 135);
            this.tabPageSerialPortSettings.TabIndex = 4;
            this.tabPageSerialPortSettings.Text = "tabPageSerialPortSettings";
            this.tabPageSerialPortSettings.UseVisualStyleBackColor = true;
            // 
            // PnContent
            // 
            this.PnContent.AutoScroll = true;
            this.PnContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnContent.Name = "PnContent";
            this.PnContent.TabIndex = 0;
            // 
            // btoutfan3
            // 
            this.btoutfan3.Location = new System.Drawing.Point(528, 80);
            this.btoutfan3.Name = "btoutfan3";
            this.btoutfan3.Size = new System.Drawing.Size(124, 23);
            this.btoutfan3.TabIndex = 121;
            this.btoutfan3.Text = "btoutfan3";
            this.btoutfan3.UseVisualStyleBackColor = true;
            this.btoutfan3.Click += new System.EventHandler(this.btoutfan3_Click);
            // 
            // btoutfan2
            // 
            this.btoutfan2.Location = new System.Drawing.Point(398, 80);
            this.btoutfan2.Name = "btoutfan2";
            this.btoutfan2.Size = new System.Drawing.Size(124, 23);
            this.btoutfan2.TabIndex = 120;
            this.btoutfan2.Text = "btoutfan2";
            this.btoutfan2.UseVisualStyleBackColor = true;
            this.btoutfan2.Click += new System.EventHandler(this.btoutfan2_Click);
            // 
            // btoutfan1
            // 
            this.btoutfan1.Location = new System.Drawing.Point(268, 80);
            this.btoutfan1.Name = "btoutfan1";
            this.btoutfan1.Size = new System.Drawing.Size(124, 23);
            this.btoutfan1.TabIndex = 119;
            this.btoutfan1.Text = "btoutfan1";
            this.btoutfan1.UseVisualStyleBackColor = true;
            this.btoutfan1.Click += new System.EventHandler(this.btoutfan1_Click);
            // 
            // btoutcool
            // 
            this.btoutcool.Location = new System.Drawing.Point(138, 80);
            this.btoutcool.Name = "btoutcool";
            this.btoutcool.Size = new System.Drawing.Size(124, 23);
            this.btoutcool.TabIndex = 118;
            this.btoutcool.Text = "btoutcool";
            this.btoutcool.UseVisualStyleBackColor = true;
            this.btoutcool.Click += new System.EventHandler(this.btoutcool_Click);
            // 
            // btoutheat
            // 
            this.btoutheat.Location = new System.Drawing.Point(8, 80);
            this.btoutheat.Name = "btoutheat";
            this.btoutheat.Size = new System.Drawing.Size(124, 23);
            this.btoutheat.TabIndex = 117;
            this.btoutheat.Text = "btoutheat";
            this.btoutheat.UseVisualStyleBackColor = true;
            this.btoutheat.Click += new System.EventHandler(this.btoutheat_Click);
            // 
            // FormMC102
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(800, 716);
            this.PnContent.Controls.Add(this.GbSettings);
            this.PnContent.Controls.Add(this.CbBaudrate);
            this.PnContent.Controls.Add(this.CbNewAddress);
            this.PnContent.Controls.Add(this.LbBaudrate);
            this.PnContent.Controls.Add(this.LbNewAddress);
            this.PnContent.Controls.Add(this.LbAddress);
            this.PnContent.Controls.Add(this.LbFirmware);
            this.PnContent.Controls.Add(this.LbModul);
            this.PnContent.Controls.Add(this.BtDOHeat);
            this.PnContent.Controls.Add(this.TbPIDHeat);
            this.PnContent.Controls.Add(this.TbSetptHeat);
            this.PnContent.Controls.Add(this.TbActTemp);
            this.PnContent.Controls.Add(this.tabControl1);
            this.PnContent.Controls.Add(this.TbActMode);
            this.PnContent.Controls.Add(this.GbRTC);
            this.PnContent.Controls.Add(this.label56);
            this.PnContent.Controls.Add(this.label58);
            this.PnContent.Controls.Add(this.TbSynchronizeSeconds);
            this.PnContent.Controls.Add(this.TbSynchronizeMinute);
            this.PnContent.Controls.Add(this.TbSynchronizeHour);
            this.PnContent.Controls.Add(this.Chb_RTC_SynchronizePCTime);
            this.PnContent.Controls.Add(this.LbTime);
            this.PnContent.Controls.Add(this.Tb_RTC_Time);
            this.PnContent.Controls.Add(this.BtSynchronize);
            this.PnContent.Controls.Add(this.BtWriteAllToEeprom);
            this.PnContent.Controls.Add(this.GbDigitalOutputs);
            this.PnContent.Controls.Add(this.GbInitialization);
            this.PnContent.Controls.Add(this.BtInitialization);
            this.PnContent.Controls.Add(this.TbInitialization);
            this.PnContent.Controls.Add(this.groupBox1);
            this.PnContent.Controls.Add(this.LbSetpointHeat);
            this.PnContent.Controls.Add(this.LbPIDHeat);
            this.PnContent.Controls.Add(this.LbActualTemp);
            this.PnContent.Controls.Add(this.LbActualMode);
            this.PnContent.Controls.Add(this.LbDOHeat);
            this.PnContent.Controls.Add(this.PbMinSize);
            this.PnContent.Controls.Add(this.PbMaxSize);
            this.PnContent.Controls.Add(this.label2);
            this.PnContent.Controls.Add(this.groupBox5);
            this.PnContent.Controls.Add(this.btdi2);
            this.PnContent.Controls.Add(this.LbDIWindow);
            this.PnContent.Controls.Add(this.label6);
            this.PnContent.Controls.Add(this.TbValve);
            this.PnContent.Controls.Add(this.pictureBox4);
            this.PnContent.Controls.Add(this.pictureBox1);
            this.PnContent.Controls.Add(this.pictureBox3);
            this.PnContent.Controls.Add(this.pictureBox2);
            this.PnContent.Controls.Add(this.TbValveall);
            this.PnContent.Controls.Add(this.TbValveday);
            this.PnContent.Controls.Add(this.label4);
            this.PnContent.Controls.Add(this.label3);
            this.PnContent.Controls.Add(this.TbValvepref);
            this.PnContent.Controls.Add(this.label7);
            this.PnContent.Controls.Add(this.label8);
            this.PnContent.Controls.Add(this.TbPIDIntegrated);
            this.PnContent.Controls.Add(this.TbLoadCurrent);
            this.PnContent.Controls.Add(this.label10);
            this.PnContent.Controls.Add(this.TbSensorStatus);
            this.PnContent.Controls.Add(this.label11);
            this.PnContent.Controls.Add(this.TbAddress);
            this.PnContent.Controls.Add(this.TbFirmwareHex);
            this.PnContent.Controls.Add(this.TbModulHexa);
            this.PnContent.Controls.Add(this.btoutheat);
            this.PnContent.Controls.Add(this.btoutcool);
            this.PnContent.Controls.Add(this.btoutfan1);
            this.PnContent.Controls.Add(this.btoutfan2);
            this.PnContent.Controls.Add(this.btoutfan3);
            this.Controls.Add(this.PnContent);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.KeyPreview = true;
            this.Name = "FormMC102";
            this.Text = "FormMC102";
            this.Load += new System.EventHandler(this.FormFC010_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFC010_FormClosed);
            this.Activated += new System.EventHandler(this.FormFC010_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormFC010_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.GbSettings.ResumeLayout(false);
            this.GbSettings.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.GbRTC.ResumeLayout(false);
            this.GbRTC.PerformLayout();
            this.GbDigitalOutputs.ResumeLayout(false);
            this.GbDigitalOutputs.PerformLayout();
            this.GbControllerSettingsValvePolarityUC.ResumeLayout(false);
            this.GbControllerSettingsValvePolarityUC.PerformLayout();
            this.GbControllerSettingsRegulationType.ResumeLayout(false);
            this.GbControllerSettingsRegulationType.PerformLayout();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.GbControllerSettingsValveExerciseUC.ResumeLayout(false);
            this.GbControllerSettingsValveExerciseUC.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPageTemperature.ResumeLayout(false);
            this.tabPageTemperature.PerformLayout();
            this.tabPageOutputs.ResumeLayout(false);
            this.tabPageOutputs.PerformLayout();
            this.tabPagePresenceMode.ResumeLayout(false);
            this.tabPagePresenceMode.PerformLayout();
            this.tabPageControllerSettings.ResumeLayout(false);
            this.tabPageControllerSettings.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPageSerialPortSettings.ResumeLayout(false);
            this.tabPageSerialPortSettings.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.PnContent.ResumeLayout(false);
            this.PnContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel PnContent;
        private System.Windows.Forms.Button btoutheat;
        private System.Windows.Forms.Button btoutcool;
        private System.Windows.Forms.Button btoutfan1;
        private System.Windows.Forms.Button btoutfan2;
        private System.Windows.Forms.Button btoutfan3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
    }
}
