namespace Caldelio
{
    partial class Form_id_F060_fw_0210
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
            this.PnContent = new System.Windows.Forms.Panel();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsTemperatureCorrection = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsPresenceModeType = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsResetTempCorrection = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsValveExercise = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsValvePolarity = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsControllerType = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsDIFunction = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsTracingRegulation = new System.Windows.Forms.GroupBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1_1 = new System.Windows.Forms.TabPage();
            this.tabPage1_2 = new System.Windows.Forms.TabPage();
            this.tabPage1_3 = new System.Windows.Forms.TabPage();
            this.tabPage1_4 = new System.Windows.Forms.TabPage();
            this.tabPage1_5 = new System.Windows.Forms.TabPage();
            this.tabPage1_6 = new System.Windows.Forms.TabPage();
            this.tabPage1_7 = new System.Windows.Forms.TabPage();
            this.tabPage1_8 = new System.Windows.Forms.TabPage();
            this.tabPage1_9 = new System.Windows.Forms.TabPage();
            this.tabPage2_1 = new System.Windows.Forms.TabPage();
            this.tabPage2_2 = new System.Windows.Forms.TabPage();
            this.btdi1 = new System.Windows.Forms.Button();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.btoutcool = new System.Windows.Forms.Button();
            this.btoutfan1 = new System.Windows.Forms.Button();
            this.btoutfan2 = new System.Windows.Forms.Button();
            this.btoutfan3 = new System.Windows.Forms.Button();
            this.btoutheat = new System.Windows.Forms.Button();
            this.BtSynchronize = new System.Windows.Forms.Button();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.Cb_Backlight_Afterglow = new System.Windows.Forms.ComboBox();
            this.Cb_Backlight_Knob = new System.Windows.Forms.ComboBox();
            this.Cb_Backlight_LCD = new System.Windows.Forms.ComboBox();
            this.Cb_Backlight_Mode = new System.Windows.Forms.ComboBox();
            this.Cb_ControllerSettings_QuickEditMode = new System.Windows.Forms.ComboBox();
            this.Cb_Inputs_DI1_NormalState = new System.Windows.Forms.ComboBox();
            this.Cb_Inputs_DI1_regulation = new System.Windows.Forms.ComboBox();
            this.Cb_SerialPortSettings_Parity = new System.Windows.Forms.ComboBox();
            this.Cb_SerialPortSettings_StopBits = new System.Windows.Forms.ComboBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.CbSynchronizeDay = new System.Windows.Forms.ComboBox();
            this.Chb_ControllerSettings_RegulationType_ONOFF = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_RegulationType_PI = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_Humidity = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_OutTemp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_RegulationTemp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_Temp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_Tempcorr = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_Time = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DayTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DepressTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_NightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_PresenceMode = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_TempCorrection = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_Time = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_TimeProgram = new System.Windows.Forms.CheckBox();
            this.Chb_Outputs_ManualOverHeat = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Auto = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Comfort = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Day = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Depression = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Economy = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Night = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Party = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Precomfort = new System.Windows.Forms.CheckBox();
            this.ChbPt1000 = new System.Windows.Forms.CheckBox();
            this.ChbSynchronizePCTime = new System.Windows.Forms.CheckBox();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.pictureBox26 = new System.Windows.Forms.PictureBox();
            this.pictureBox27 = new System.Windows.Forms.PictureBox();
            this.pictureBox28 = new System.Windows.Forms.PictureBox();
            this.pictureBox29 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox30 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.PictureEepromWrite = new System.Windows.Forms.PictureBox();
            this.Rb_ControllerSettings_ControllerType_FloorController = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ControllerType_IRCAverageTemp = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ControllerType_IRCExternalTemp = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_DIFunction_Window = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_PresenceMode_Hotel = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ResetTempCorrection_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_TempCorr_Absolute = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_TracingRegulation_ON = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValveExercise_On = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValvePolarity_NO = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Auto = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Comfort = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Day = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Depression = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Economy = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Night = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Party = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Precomfort = new System.Windows.Forms.RadioButton();
            this.RbPmResidential = new System.Windows.Forms.RadioButton();
            this.RbTcRelative = new System.Windows.Forms.RadioButton();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.sWResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Tb_Backlight_KNOBAfterglow = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_KNOBIntensityHight = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_KNOBIntensityLow = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_LCDAfterglow = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_LCDIntensityHight = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_LCDIntensityLow = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_EditReturnTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_Iconst = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_LongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_OutTempSensorCorr = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_PBand = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_ShowTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_SuperLongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TemperatureStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TempSensorCorr = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TimeSchedStep = new System.Windows.Forms.TextBox();
            this.Tb_Outputs_ManualOverHeat_Value = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxExternalTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxTracingExternalTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MinRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MinUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDayHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDepressionHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetTempCorrection = new System.Windows.Forms.TextBox();
            this.TbActRH = new System.Windows.Forms.TextBox();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.TbDate = new System.Windows.Forms.TextBox();
            this.TbDay = new System.Windows.Forms.TextBox();
            this.TbFirmwareHex = new System.Windows.Forms.TextBox();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.TbModulHexa = new System.Windows.Forms.TextBox();
            this.TbPIDHeat = new System.Windows.Forms.TextBox();
            this.TbRHCorr = new System.Windows.Forms.TextBox();
            this.TbSynchronizeDaynumber = new System.Windows.Forms.TextBox();
            this.TbSynchronizeHour = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMinute = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMonth = new System.Windows.Forms.TextBox();
            this.TbSynchronizeSeconds = new System.Windows.Forms.TextBox();
            this.TbSynchronizeYear = new System.Windows.Forms.TextBox();
            this.TbTime = new System.Windows.Forms.TextBox();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.textBox36 = new System.Windows.Forms.TextBox();
            this.textBox42 = new System.Windows.Forms.TextBox();
            this.toolStripStatusCOMMISSIONING = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.GbControllerSettingsTemperatureCorrection.SuspendLayout();
            this.GbControllerSettingsPresenceModeType.SuspendLayout();
            this.GbControllerSettingsResetTempCorrection.SuspendLayout();
            this.GbControllerSettingsValveExercise.SuspendLayout();
            this.GbControllerSettingsValvePolarity.SuspendLayout();
            this.GbControllerSettingsControllerType.SuspendLayout();
            this.GbControllerSettingsDIFunction.SuspendLayout();
            this.GbControllerSettingsTracingRegulation.SuspendLayout();
            this.PnContent.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabPage1_2.SuspendLayout();
            this.tabPage1_3.SuspendLayout();
            this.tabPage1_4.SuspendLayout();
            this.tabPage1_5.SuspendLayout();
            this.tabPage1_6.SuspendLayout();
            this.tabPage1_7.SuspendLayout();
            this.tabPage1_8.SuspendLayout();
            this.tabPage1_9.SuspendLayout();
            this.tabPage1_1.SuspendLayout();
            this.tabPage2_1.SuspendLayout();
            this.tabPage2_2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem,
            this.refreshToolStripMenuItem,
            this.sWResetToolStripMenuItem,
            this.writeAllToEepromToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.graphToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(840, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.createRegisterFileToolStripMenuItem.Text = "createRegisterFile";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openSettingFileToolStripMenuItem.Text = "openSettingFile";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.refreshToolStripMenuItem.Text = "refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // sWResetToolStripMenuItem
            // 
            this.sWResetToolStripMenuItem.Name = "sWResetToolStripMenuItem";
            this.sWResetToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.sWResetToolStripMenuItem.Text = "sWReset";
            this.sWResetToolStripMenuItem.Click += new System.EventHandler(this.sWResetToolStripMenuItem_Click);
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.writeAllToEepromToolStripMenuItem.Text = "writeAllToEeprom";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.closeToolStripMenuItem.Text = "close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.graphToolStripMenuItem.Text = "graph";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusCOMMISSIONING,
            this.toolStripStatusINIT,
            this.toolStripStatusSTATUS,
            this.toolStripStatusUPTIME});
            this.statusStrip1.Location = new System.Drawing.Point(0, 640);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(840, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusCOMMISSIONING
            // 
            this.toolStripStatusCOMMISSIONING.Name = "toolStripStatusCOMMISSIONING";
            this.toolStripStatusCOMMISSIONING.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusCOMMISSIONING.Text = "COMMISSIONING";
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusINIT.Text = "INIT";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusSTATUS.Text = "STATUS";
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusUPTIME.Text = "UPTIME";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1_1);
            this.tabControl1.Controls.Add(this.tabPage1_2);
            this.tabControl1.Controls.Add(this.tabPage1_3);
            this.tabControl1.Controls.Add(this.tabPage1_4);
            this.tabControl1.Controls.Add(this.tabPage1_5);
            this.tabControl1.Controls.Add(this.tabPage1_6);
            this.tabControl1.Controls.Add(this.tabPage1_7);
            this.tabControl1.Controls.Add(this.tabPage1_8);
            this.tabControl1.Controls.Add(this.tabPage1_9);
            this.tabControl1.Location = new System.Drawing.Point(10, 30);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(570, 440);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1_1
            // 
            this.tabPage1_1.Controls.Add(this.tabControl2);
            this.tabPage1_1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_1.Name = "tabPage1_1";
            this.tabPage1_1.Size = new System.Drawing.Size(562, 414);
            this.tabPage1_1.TabIndex = 0;
            this.tabPage1_1.Text = "Presence mode";
            this.tabPage1_1.UseVisualStyleBackColor = true;
            // 
            // tabPage1_2
            // 
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_TempCorrection);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_DayTemp);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_NightTemp);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_DepressTemp);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_Time);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_PresenceMode);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_TimeProgram);
            this.tabPage1_2.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_2.Name = "tabPage1_2";
            this.tabPage1_2.Size = new System.Drawing.Size(562, 414);
            this.tabPage1_2.TabIndex = 1;
            this.tabPage1_2.Text = "Edit modes";
            this.tabPage1_2.UseVisualStyleBackColor = true;
            // 
            // tabPage1_3
            // 
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_PBand);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_Iconst);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_TempSensorCorr);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_OutTempSensorCorr);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_TemperatureStep);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_TimeSchedStep);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_ShowTime);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_EditReturnTime);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_LongPushTime);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_SuperLongPushTime);
            this.tabPage1_3.Controls.Add(this.Cb_ControllerSettings_QuickEditMode);
            this.tabPage1_3.Controls.Add(this.Chb_ControllerSettings_RegulationType_ONOFF);
            this.tabPage1_3.Controls.Add(this.Chb_ControllerSettings_RegulationType_PI);
            this.tabPage1_3.Controls.Add(this.Chb_ControllerSettings_ShowMode_Temp);
            this.tabPage1_3.Controls.Add(this.Chb_ControllerSettings_ShowMode_OutTemp);
            this.tabPage1_3.Controls.Add(this.Chb_ControllerSettings_ShowMode_Time);
            this.tabPage1_3.Controls.Add(this.Chb_ControllerSettings_ShowMode_RegulationTemp);
            this.tabPage1_3.Controls.Add(this.Chb_ControllerSettings_ShowMode_Tempcorr);
            this.tabPage1_3.Controls.Add(this.Chb_ControllerSettings_ShowMode_Humidity);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsTemperatureCorrection);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsPresenceModeType);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsControllerType);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsResetTempCorrection);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsValveExercise);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsValvePolarity);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsDIFunction);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsTracingRegulation);
            this.tabPage1_3.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_3.Name = "tabPage1_3";
            this.tabPage1_3.Size = new System.Drawing.Size(562, 414);
            this.tabPage1_3.TabIndex = 2;
            this.tabPage1_3.Text = "Controller settings";
            this.tabPage1_3.UseVisualStyleBackColor = true;
            // 
            // tabPage1_4
            // 
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_SetTempCorrection);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_SetDayHeatingTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_SetNightHeatingTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_SetDepressionHeatingTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_MaxExternalTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_MaxTracingExternalTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_MinRelativeTempCorrection);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_MaxRelativeTempCorrection);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_MinUserSettingsTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_MaxUserSettingsTemp);
            this.tabPage1_4.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_4.Name = "tabPage1_4";
            this.tabPage1_4.Size = new System.Drawing.Size(562, 414);
            this.tabPage1_4.TabIndex = 3;
            this.tabPage1_4.Text = "Temperature";
            this.tabPage1_4.UseVisualStyleBackColor = true;
            // 
            // tabPage1_5
            // 
            this.tabPage1_5.Controls.Add(this.Cb_Inputs_DI1_regulation);
            this.tabPage1_5.Controls.Add(this.Cb_Inputs_DI1_NormalState);
            this.tabPage1_5.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_5.Name = "tabPage1_5";
            this.tabPage1_5.Size = new System.Drawing.Size(562, 414);
            this.tabPage1_5.TabIndex = 4;
            this.tabPage1_5.Text = "Inputs";
            this.tabPage1_5.UseVisualStyleBackColor = true;
            // 
            // tabPage1_6
            // 
            this.tabPage1_6.Controls.Add(this.Chb_Outputs_ManualOverHeat);
            this.tabPage1_6.Controls.Add(this.Tb_Outputs_ManualOverHeat_Value);
            this.tabPage1_6.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_6.Name = "tabPage1_6";
            this.tabPage1_6.Size = new System.Drawing.Size(562, 414);
            this.tabPage1_6.TabIndex = 5;
            this.tabPage1_6.Text = "Outputs";
            this.tabPage1_6.UseVisualStyleBackColor = true;
            // 
            // tabPage1_7
            // 
            this.tabPage1_7.Controls.Add(this.Cb_SerialPortSettings_Parity);
            this.tabPage1_7.Controls.Add(this.Cb_SerialPortSettings_StopBits);
            this.tabPage1_7.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_7.Name = "tabPage1_7";
            this.tabPage1_7.Size = new System.Drawing.Size(562, 414);
            this.tabPage1_7.TabIndex = 6;
            this.tabPage1_7.Text = "Serial port settings";
            this.tabPage1_7.UseVisualStyleBackColor = true;
            // 
            // tabPage1_8
            // 
            this.tabPage1_8.Controls.Add(this.Cb_Backlight_Mode);
            this.tabPage1_8.Controls.Add(this.Cb_Backlight_LCD);
            this.tabPage1_8.Controls.Add(this.Cb_Backlight_Knob);
            this.tabPage1_8.Controls.Add(this.Cb_Backlight_Afterglow);
            this.tabPage1_8.Controls.Add(this.Tb_Backlight_LCDIntensityHight);
            this.tabPage1_8.Controls.Add(this.Tb_Backlight_LCDIntensityLow);
            this.tabPage1_8.Controls.Add(this.Tb_Backlight_LCDAfterglow);
            this.tabPage1_8.Controls.Add(this.Tb_Backlight_KNOBIntensityHight);
            this.tabPage1_8.Controls.Add(this.Tb_Backlight_KNOBIntensityLow);
            this.tabPage1_8.Controls.Add(this.Tb_Backlight_KNOBAfterglow);
            this.tabPage1_8.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_8.Name = "tabPage1_8";
            this.tabPage1_8.Size = new System.Drawing.Size(562, 414);
            this.tabPage1_8.TabIndex = 7;
            this.tabPage1_8.Text = "Backlight";
            this.tabPage1_8.UseVisualStyleBackColor = true;
            // 
            // tabPage1_9
            // 
            this.tabPage1_9.Controls.Add(this.TbRHCorr);
            this.tabPage1_9.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_9.Name = "tabPage1_9";
            this.tabPage1_9.Size = new System.Drawing.Size(562, 414);
            this.tabPage1_9.TabIndex = 8;
            this.tabPage1_9.Text = "Humidity";
            this.tabPage1_9.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage2_1);
            this.tabControl2.Controls.Add(this.tabPage2_2);
            this.tabControl2.Location = new System.Drawing.Point(6, 6);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(550, 196);
            this.tabControl2.TabIndex = 3;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage2_1
            // 
            this.tabPage2_1.Controls.Add(this.groupBox10);
            this.tabPage2_1.Controls.Add(this.groupBox9);
            this.tabPage2_1.Location = new System.Drawing.Point(4, 22);
            this.tabPage2_1.Name = "tabPage2_1";
            this.tabPage2_1.Size = new System.Drawing.Size(542, 170);
            this.tabPage2_1.TabIndex = 0;
            this.tabPage2_1.Text = "Allowed modes";
            this.tabPage2_1.UseVisualStyleBackColor = true;
            // 
            // tabPage2_2
            // 
            this.tabPage2_2.Controls.Add(this.groupBox13);
            this.tabPage2_2.Controls.Add(this.groupBox12);
            this.tabPage2_2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2_2.Name = "tabPage2_2";
            this.tabPage2_2.Size = new System.Drawing.Size(542, 170);
            this.tabPage2_2.TabIndex = 1;
            this.tabPage2_2.Text = "Set mode";
            this.tabPage2_2.UseVisualStyleBackColor = true;
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(10, 478);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(190, 22);
            this.GbInitialization.TabIndex = 4;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Day);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Night);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Depression);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Auto);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Party);
            this.groupBox10.Location = new System.Drawing.Point(6, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(260, 145);
            this.groupBox10.TabIndex = 5;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Residential";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Comfort);
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Precomfort);
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Economy);
            this.groupBox12.Controls.Add(this.pictureBox4);
            this.groupBox12.Controls.Add(this.pictureBox1);
            this.groupBox12.Controls.Add(this.pictureBox3);
            this.groupBox12.Controls.Add(this.pictureBox2);
            this.groupBox12.Location = new System.Drawing.Point(272, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(260, 97);
            this.groupBox12.TabIndex = 146;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Hotel";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Day);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Night);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Depression);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Auto);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Party);
            this.groupBox13.Controls.Add(this.pictureBox29);
            this.groupBox13.Controls.Add(this.pictureBox28);
            this.groupBox13.Controls.Add(this.pictureBox30);
            this.groupBox13.Controls.Add(this.pictureBox27);
            this.groupBox13.Controls.Add(this.pictureBox26);
            this.groupBox13.Controls.Add(this.pictureBox20);
            this.groupBox13.Controls.Add(this.pictureBox9);
            this.groupBox13.Controls.Add(this.pictureBox8);
            this.groupBox13.Controls.Add(this.pictureBox7);
            this.groupBox13.Controls.Add(this.pictureBox6);
            this.groupBox13.Controls.Add(this.pictureBox5);
            this.groupBox13.Location = new System.Drawing.Point(6, 6);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(260, 145);
            this.groupBox13.TabIndex = 147;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Residential";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Comfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Precomfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Economy);
            this.groupBox9.Location = new System.Drawing.Point(272, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(260, 97);
            this.groupBox9.TabIndex = 8;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Hotel";
            // 
            // btdi1
            // 
            this.btdi1.Location = new System.Drawing.Point(205, 478);
            this.btdi1.Name = "btdi1";
            this.btdi1.Size = new System.Drawing.Size(190, 22);
            this.btdi1.TabIndex = 9;
            this.btdi1.Text = "btdi1";
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(400, 478);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(190, 22);
            this.BtInitialization.TabIndex = 10;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // btoutcool
            // 
            this.btoutcool.Location = new System.Drawing.Point(10, 504);
            this.btoutcool.Name = "btoutcool";
            this.btoutcool.Size = new System.Drawing.Size(190, 22);
            this.btoutcool.TabIndex = 11;
            this.btoutcool.Text = "btoutcool";
            this.btoutcool.Click += new System.EventHandler(this.btoutcool_Click);
            // 
            // btoutfan1
            // 
            this.btoutfan1.Location = new System.Drawing.Point(205, 504);
            this.btoutfan1.Name = "btoutfan1";
            this.btoutfan1.Size = new System.Drawing.Size(190, 22);
            this.btoutfan1.TabIndex = 12;
            this.btoutfan1.Text = "btoutfan1";
            this.btoutfan1.Click += new System.EventHandler(this.btoutfan1_Click);
            // 
            // btoutfan2
            // 
            this.btoutfan2.Location = new System.Drawing.Point(400, 504);
            this.btoutfan2.Name = "btoutfan2";
            this.btoutfan2.Size = new System.Drawing.Size(190, 22);
            this.btoutfan2.TabIndex = 13;
            this.btoutfan2.Text = "btoutfan2";
            this.btoutfan2.Click += new System.EventHandler(this.btoutfan2_Click);
            // 
            // btoutfan3
            // 
            this.btoutfan3.Location = new System.Drawing.Point(10, 530);
            this.btoutfan3.Name = "btoutfan3";
            this.btoutfan3.Size = new System.Drawing.Size(190, 22);
            this.btoutfan3.TabIndex = 14;
            this.btoutfan3.Text = "btoutfan3";
            this.btoutfan3.Click += new System.EventHandler(this.btoutfan3_Click);
            // 
            // btoutheat
            // 
            this.btoutheat.Location = new System.Drawing.Point(205, 530);
            this.btoutheat.Name = "btoutheat";
            this.btoutheat.Size = new System.Drawing.Size(190, 22);
            this.btoutheat.TabIndex = 15;
            this.btoutheat.Text = "btoutheat";
            this.btoutheat.Click += new System.EventHandler(this.btoutheat_Click);
            // 
            // BtSynchronize
            // 
            this.BtSynchronize.Location = new System.Drawing.Point(400, 530);
            this.BtSynchronize.Name = "BtSynchronize";
            this.BtSynchronize.Size = new System.Drawing.Size(190, 22);
            this.BtSynchronize.TabIndex = 16;
            this.BtSynchronize.Text = "BtSynchronize";
            this.BtSynchronize.Click += new System.EventHandler(this.BtSynchronize_Click);
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(10, 556);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(190, 22);
            this.BtWriteAllToEeprom.TabIndex = 17;
            this.BtWriteAllToEeprom.Text = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // Cb_Backlight_Afterglow
            // 
            this.Cb_Backlight_Afterglow.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.Cb_Backlight_Afterglow.Location = new System.Drawing.Point(6, 32);
            this.Cb_Backlight_Afterglow.Name = "Cb_Backlight_Afterglow";
            this.Cb_Backlight_Afterglow.Size = new System.Drawing.Size(176, 22);
            this.Cb_Backlight_Afterglow.TabIndex = 18;
            this.Cb_Backlight_Afterglow.SelectedIndexChanged += new System.EventHandler(this.Cb_Backlight_Afterglow_SelectedIndexChanged);
            // 
            // Cb_Backlight_Knob
            // 
            this.Cb_Backlight_Knob.Items.AddRange(new object[] {
            "Manual low",
            "Manual high"});
            this.Cb_Backlight_Knob.Location = new System.Drawing.Point(374, 6);
            this.Cb_Backlight_Knob.Name = "Cb_Backlight_Knob";
            this.Cb_Backlight_Knob.Size = new System.Drawing.Size(176, 22);
            this.Cb_Backlight_Knob.TabIndex = 19;
            this.Cb_Backlight_Knob.SelectedIndexChanged += new System.EventHandler(this.Cb_Backlight_Knob_SelectedIndexChanged);
            // 
            // Cb_Backlight_LCD
            // 
            this.Cb_Backlight_LCD.Items.AddRange(new object[] {
            "Manual low",
            "Manual high"});
            this.Cb_Backlight_LCD.Location = new System.Drawing.Point(190, 6);
            this.Cb_Backlight_LCD.Name = "Cb_Backlight_LCD";
            this.Cb_Backlight_LCD.Size = new System.Drawing.Size(176, 22);
            this.Cb_Backlight_LCD.TabIndex = 20;
            this.Cb_Backlight_LCD.SelectedIndexChanged += new System.EventHandler(this.Cb_Backlight_LCD_SelectedIndexChanged);
            // 
            // Cb_Backlight_Mode
            // 
            this.Cb_Backlight_Mode.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.Cb_Backlight_Mode.Location = new System.Drawing.Point(6, 6);
            this.Cb_Backlight_Mode.Name = "Cb_Backlight_Mode";
            this.Cb_Backlight_Mode.Size = new System.Drawing.Size(176, 22);
            this.Cb_Backlight_Mode.TabIndex = 21;
            this.Cb_Backlight_Mode.SelectedIndexChanged += new System.EventHandler(this.Cb_Backlight_Mode_SelectedIndexChanged);
            // 
            // Cb_ControllerSettings_QuickEditMode
            // 
            this.Cb_ControllerSettings_QuickEditMode.Items.AddRange(new object[] {
            "None",
            "Presence",
            "Fan mode"});
            this.Cb_ControllerSettings_QuickEditMode.Location = new System.Drawing.Point(190, 84);
            this.Cb_ControllerSettings_QuickEditMode.Name = "Cb_ControllerSettings_QuickEditMode";
            this.Cb_ControllerSettings_QuickEditMode.Size = new System.Drawing.Size(176, 22);
            this.Cb_ControllerSettings_QuickEditMode.TabIndex = 22;
            this.Cb_ControllerSettings_QuickEditMode.SelectedIndexChanged += new System.EventHandler(this.Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged);
            // 
            // Cb_Inputs_DI1_NormalState
            // 
            this.Cb_Inputs_DI1_NormalState.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.Cb_Inputs_DI1_NormalState.Location = new System.Drawing.Point(190, 6);
            this.Cb_Inputs_DI1_NormalState.Name = "Cb_Inputs_DI1_NormalState";
            this.Cb_Inputs_DI1_NormalState.Size = new System.Drawing.Size(176, 22);
            this.Cb_Inputs_DI1_NormalState.TabIndex = 23;
            this.Cb_Inputs_DI1_NormalState.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI1_NormalState_SelectedIndexChanged);
            // 
            // Cb_Inputs_DI1_regulation
            // 
            this.Cb_Inputs_DI1_regulation.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.Cb_Inputs_DI1_regulation.Location = new System.Drawing.Point(6, 6);
            this.Cb_Inputs_DI1_regulation.Name = "Cb_Inputs_DI1_regulation";
            this.Cb_Inputs_DI1_regulation.Size = new System.Drawing.Size(176, 22);
            this.Cb_Inputs_DI1_regulation.TabIndex = 24;
            this.Cb_Inputs_DI1_regulation.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI1_regulation_SelectedIndexChanged);
            // 
            // Cb_SerialPortSettings_Parity
            // 
            this.Cb_SerialPortSettings_Parity.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd"});
            this.Cb_SerialPortSettings_Parity.Location = new System.Drawing.Point(6, 6);
            this.Cb_SerialPortSettings_Parity.Name = "Cb_SerialPortSettings_Parity";
            this.Cb_SerialPortSettings_Parity.Size = new System.Drawing.Size(176, 22);
            this.Cb_SerialPortSettings_Parity.TabIndex = 25;
            this.Cb_SerialPortSettings_Parity.SelectedIndexChanged += new System.EventHandler(this.Cb_SerialPortSettings_Parity_SelectedIndexChanged);
            // 
            // Cb_SerialPortSettings_StopBits
            // 
            this.Cb_SerialPortSettings_StopBits.Items.AddRange(new object[] {
            "One",
            "Two"});
            this.Cb_SerialPortSettings_StopBits.Location = new System.Drawing.Point(190, 6);
            this.Cb_SerialPortSettings_StopBits.Name = "Cb_SerialPortSettings_StopBits";
            this.Cb_SerialPortSettings_StopBits.Size = new System.Drawing.Size(176, 22);
            this.Cb_SerialPortSettings_StopBits.TabIndex = 26;
            this.Cb_SerialPortSettings_StopBits.SelectedIndexChanged += new System.EventHandler(this.Cb_SerialPortSettings_StopBits_SelectedIndexChanged);
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.CbBaudrate.Location = new System.Drawing.Point(205, 556);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(190, 22);
            this.CbBaudrate.TabIndex = 27;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbNewBaudrate_SelectedIndexChanged);
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(400, 556);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(190, 22);
            this.CbNewAddress.TabIndex = 28;
            // 
            // CbSynchronizeDay
            // 
            this.CbSynchronizeDay.Location = new System.Drawing.Point(10, 582);
            this.CbSynchronizeDay.Name = "CbSynchronizeDay";
            this.CbSynchronizeDay.Size = new System.Drawing.Size(190, 22);
            this.CbSynchronizeDay.TabIndex = 30;
            // 
            // Chb_ControllerSettings_RegulationType_ONOFF
            // 
            this.Chb_ControllerSettings_RegulationType_ONOFF.Location = new System.Drawing.Point(374, 84);
            this.Chb_ControllerSettings_RegulationType_ONOFF.Name = "Chb_ControllerSettings_RegulationType_ONOFF";
            this.Chb_ControllerSettings_RegulationType_ONOFF.Size = new System.Drawing.Size(176, 22);
            this.Chb_ControllerSettings_RegulationType_ONOFF.TabIndex = 31;
            this.Chb_ControllerSettings_RegulationType_ONOFF.Text = "Chb_ControllerSettings_RegulationType_ONOFF";
            this.Chb_ControllerSettings_RegulationType_ONOFF.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_RegulationType_ONOFF_CheckedChanged);
            // 
            // Chb_ControllerSettings_RegulationType_PI
            // 
            this.Chb_ControllerSettings_RegulationType_PI.Location = new System.Drawing.Point(6, 110);
            this.Chb_ControllerSettings_RegulationType_PI.Name = "Chb_ControllerSettings_RegulationType_PI";
            this.Chb_ControllerSettings_RegulationType_PI.Size = new System.Drawing.Size(176, 22);
            this.Chb_ControllerSettings_RegulationType_PI.TabIndex = 32;
            this.Chb_ControllerSettings_RegulationType_PI.Text = "Chb_ControllerSettings_RegulationType_PI";
            // 
            // Chb_ControllerSettings_ShowMode_Humidity
            // 
            this.Chb_ControllerSettings_ShowMode_Humidity.Location = new System.Drawing.Point(6, 162);
            this.Chb_ControllerSettings_ShowMode_Humidity.Name = "Chb_ControllerSettings_ShowMode_Humidity";
            this.Chb_ControllerSettings_ShowMode_Humidity.Size = new System.Drawing.Size(176, 22);
            this.Chb_ControllerSettings_ShowMode_Humidity.TabIndex = 33;
            this.Chb_ControllerSettings_ShowMode_Humidity.Text = "Chb_ControllerSettings_ShowMode_Humidity";
            this.Chb_ControllerSettings_ShowMode_Humidity.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_OutTemp
            // 
            this.Chb_ControllerSettings_ShowMode_OutTemp.Location = new System.Drawing.Point(374, 110);
            this.Chb_ControllerSettings_ShowMode_OutTemp.Name = "Chb_ControllerSettings_ShowMode_OutTemp";
            this.Chb_ControllerSettings_ShowMode_OutTemp.Size = new System.Drawing.Size(176, 22);
            this.Chb_ControllerSettings_ShowMode_OutTemp.TabIndex = 34;
            this.Chb_ControllerSettings_ShowMode_OutTemp.Text = "Chb_ControllerSettings_ShowMode_OutTemp";
            this.Chb_ControllerSettings_ShowMode_OutTemp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_RegulationTemp
            // 
            this.Chb_ControllerSettings_ShowMode_RegulationTemp.Location = new System.Drawing.Point(190, 136);
            this.Chb_ControllerSettings_ShowMode_RegulationTemp.Name = "Chb_ControllerSettings_ShowMode_RegulationTemp";
            this.Chb_ControllerSettings_ShowMode_RegulationTemp.Size = new System.Drawing.Size(176, 22);
            this.Chb_ControllerSettings_ShowMode_RegulationTemp.TabIndex = 35;
            this.Chb_ControllerSettings_ShowMode_RegulationTemp.Text = "Chb_ControllerSettings_ShowMode_RegulationTemp";
            this.Chb_ControllerSettings_ShowMode_RegulationTemp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_RegulationTemp_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_Temp
            // 
            this.Chb_ControllerSettings_ShowMode_Temp.Location = new System.Drawing.Point(190, 110);
            this.Chb_ControllerSettings_ShowMode_Temp.Name = "Chb_ControllerSettings_ShowMode_Temp";
            this.Chb_ControllerSettings_ShowMode_Temp.Size = new System.Drawing.Size(176, 22);
            this.Chb_ControllerSettings_ShowMode_Temp.TabIndex = 36;
            this.Chb_ControllerSettings_ShowMode_Temp.Text = "Chb_ControllerSettings_ShowMode_Temp";
            this.Chb_ControllerSettings_ShowMode_Temp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Temp_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_Tempcorr
            // 
            this.Chb_ControllerSettings_ShowMode_Tempcorr.Location = new System.Drawing.Point(374, 136);
            this.Chb_ControllerSettings_ShowMode_Tempcorr.Name = "Chb_ControllerSettings_ShowMode_Tempcorr";
            this.Chb_ControllerSettings_ShowMode_Tempcorr.Size = new System.Drawing.Size(176, 22);
            this.Chb_ControllerSettings_ShowMode_Tempcorr.TabIndex = 37;
            this.Chb_ControllerSettings_ShowMode_Tempcorr.Text = "Chb_ControllerSettings_ShowMode_Tempcorr";
            this.Chb_ControllerSettings_ShowMode_Tempcorr.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Tempcorr_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_Time
            // 
            this.Chb_ControllerSettings_ShowMode_Time.Location = new System.Drawing.Point(6, 136);
            this.Chb_ControllerSettings_ShowMode_Time.Name = "Chb_ControllerSettings_ShowMode_Time";
            this.Chb_ControllerSettings_ShowMode_Time.Size = new System.Drawing.Size(176, 22);
            this.Chb_ControllerSettings_ShowMode_Time.TabIndex = 38;
            this.Chb_ControllerSettings_ShowMode_Time.Text = "Chb_ControllerSettings_ShowMode_Time";
            this.Chb_ControllerSettings_ShowMode_Time.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Time_CheckedChanged);
            // 
            // Chb_EditModes_DayTemp
            // 
            this.Chb_EditModes_DayTemp.Location = new System.Drawing.Point(190, 6);
            this.Chb_EditModes_DayTemp.Name = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.Size = new System.Drawing.Size(176, 22);
            this.Chb_EditModes_DayTemp.TabIndex = 39;
            this.Chb_EditModes_DayTemp.Text = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_DayTemp_CheckedChanged);
            // 
            // Chb_EditModes_DepressTemp
            // 
            this.Chb_EditModes_DepressTemp.Location = new System.Drawing.Point(6, 32);
            this.Chb_EditModes_DepressTemp.Name = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.Size = new System.Drawing.Size(176, 22);
            this.Chb_EditModes_DepressTemp.TabIndex = 40;
            this.Chb_EditModes_DepressTemp.Text = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_DepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_NightTemp
            // 
            this.Chb_EditModes_NightTemp.Location = new System.Drawing.Point(374, 6);
            this.Chb_EditModes_NightTemp.Name = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.Size = new System.Drawing.Size(176, 22);
            this.Chb_EditModes_NightTemp.TabIndex = 41;
            this.Chb_EditModes_NightTemp.Text = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_NightTemp_CheckedChanged);
            // 
            // Chb_EditModes_PresenceMode
            // 
            this.Chb_EditModes_PresenceMode.Location = new System.Drawing.Point(374, 32);
            this.Chb_EditModes_PresenceMode.Name = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.Size = new System.Drawing.Size(176, 22);
            this.Chb_EditModes_PresenceMode.TabIndex = 42;
            this.Chb_EditModes_PresenceMode.Text = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.CheckedChanged += new System.EventHandler(this.Chb_EditModes_PresenceMode_CheckedChanged);
            // 
            // Chb_EditModes_TempCorrection
            // 
            this.Chb_EditModes_TempCorrection.Location = new System.Drawing.Point(6, 6);
            this.Chb_EditModes_TempCorrection.Name = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.Size = new System.Drawing.Size(176, 22);
            this.Chb_EditModes_TempCorrection.TabIndex = 43;
            this.Chb_EditModes_TempCorrection.Text = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.CheckedChanged += new System.EventHandler(this.Chb_EditModes_TempCorrection_CheckedChanged);
            // 
            // Chb_EditModes_Time
            // 
            this.Chb_EditModes_Time.Location = new System.Drawing.Point(190, 32);
            this.Chb_EditModes_Time.Name = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.Size = new System.Drawing.Size(176, 22);
            this.Chb_EditModes_Time.TabIndex = 44;
            this.Chb_EditModes_Time.Text = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.CheckedChanged += new System.EventHandler(this.Chb_EditModes_Time_CheckedChanged);
            // 
            // Chb_EditModes_TimeProgram
            // 
            this.Chb_EditModes_TimeProgram.Location = new System.Drawing.Point(6, 58);
            this.Chb_EditModes_TimeProgram.Name = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.Size = new System.Drawing.Size(176, 22);
            this.Chb_EditModes_TimeProgram.TabIndex = 45;
            this.Chb_EditModes_TimeProgram.Text = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.CheckedChanged += new System.EventHandler(this.Chb_EditModes_TimeProgram_CheckedChanged);
            // 
            // Chb_Outputs_ManualOverHeat
            // 
            this.Chb_Outputs_ManualOverHeat.Location = new System.Drawing.Point(6, 6);
            this.Chb_Outputs_ManualOverHeat.Name = "Chb_Outputs_ManualOverHeat";
            this.Chb_Outputs_ManualOverHeat.Size = new System.Drawing.Size(176, 22);
            this.Chb_Outputs_ManualOverHeat.TabIndex = 46;
            this.Chb_Outputs_ManualOverHeat.Text = "Chb_Outputs_ManualOverHeat";
            this.Chb_Outputs_ManualOverHeat.CheckedChanged += new System.EventHandler(this.Chb_Outputs_ManualOverHeat_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Auto
            // 
            this.Chb_PresenceMode_Allowed_Auto.Location = new System.Drawing.Point(6, 91);
            this.Chb_PresenceMode_Allowed_Auto.Name = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.Size = new System.Drawing.Size(178, 22);
            this.Chb_PresenceMode_Allowed_Auto.TabIndex = 47;
            this.Chb_PresenceMode_Allowed_Auto.Text = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Auto_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Comfort
            // 
            this.Chb_PresenceMode_Allowed_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Chb_PresenceMode_Allowed_Comfort.Name = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.Size = new System.Drawing.Size(178, 22);
            this.Chb_PresenceMode_Allowed_Comfort.TabIndex = 48;
            this.Chb_PresenceMode_Allowed_Comfort.Text = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Comfort_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Day
            // 
            this.Chb_PresenceMode_Allowed_Day.Location = new System.Drawing.Point(6, 19);
            this.Chb_PresenceMode_Allowed_Day.Name = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.Size = new System.Drawing.Size(178, 22);
            this.Chb_PresenceMode_Allowed_Day.TabIndex = 49;
            this.Chb_PresenceMode_Allowed_Day.Text = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Day_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Depression
            // 
            this.Chb_PresenceMode_Allowed_Depression.Location = new System.Drawing.Point(6, 67);
            this.Chb_PresenceMode_Allowed_Depression.Name = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.Size = new System.Drawing.Size(178, 22);
            this.Chb_PresenceMode_Allowed_Depression.TabIndex = 50;
            this.Chb_PresenceMode_Allowed_Depression.Text = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Depression_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Economy
            // 
            this.Chb_PresenceMode_Allowed_Economy.Location = new System.Drawing.Point(6, 67);
            this.Chb_PresenceMode_Allowed_Economy.Name = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.Size = new System.Drawing.Size(178, 22);
            this.Chb_PresenceMode_Allowed_Economy.TabIndex = 51;
            this.Chb_PresenceMode_Allowed_Economy.Text = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Economy_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Night
            // 
            this.Chb_PresenceMode_Allowed_Night.Location = new System.Drawing.Point(6, 43);
            this.Chb_PresenceMode_Allowed_Night.Name = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.Size = new System.Drawing.Size(178, 22);
            this.Chb_PresenceMode_Allowed_Night.TabIndex = 52;
            this.Chb_PresenceMode_Allowed_Night.Text = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Night_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Party
            // 
            this.Chb_PresenceMode_Allowed_Party.Location = new System.Drawing.Point(6, 115);
            this.Chb_PresenceMode_Allowed_Party.Name = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.Size = new System.Drawing.Size(178, 22);
            this.Chb_PresenceMode_Allowed_Party.TabIndex = 53;
            this.Chb_PresenceMode_Allowed_Party.Text = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Party_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Precomfort
            // 
            this.Chb_PresenceMode_Allowed_Precomfort.Location = new System.Drawing.Point(6, 43);
            this.Chb_PresenceMode_Allowed_Precomfort.Name = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.Size = new System.Drawing.Size(178, 22);
            this.Chb_PresenceMode_Allowed_Precomfort.TabIndex = 54;
            this.Chb_PresenceMode_Allowed_Precomfort.Text = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Precomfort_CheckedChanged);
            // 
            // ChbPt1000
            // 
            this.ChbPt1000.Location = new System.Drawing.Point(205, 582);
            this.ChbPt1000.Name = "ChbPt1000";
            this.ChbPt1000.Size = new System.Drawing.Size(190, 22);
            this.ChbPt1000.TabIndex = 55;
            this.ChbPt1000.Text = "ChbPt1000";
            // 
            // ChbSynchronizePCTime
            // 
            this.ChbSynchronizePCTime.Location = new System.Drawing.Point(400, 582);
            this.ChbSynchronizePCTime.Name = "ChbSynchronizePCTime";
            this.ChbSynchronizePCTime.Size = new System.Drawing.Size(190, 22);
            this.ChbSynchronizePCTime.TabIndex = 56;
            this.ChbSynchronizePCTime.Text = "ChbSynchronizePCTime";
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(10, 608);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(190, 22);
            this.LbBaudrate.TabIndex = 57;
            this.LbBaudrate.Text = "LbBaudrate";
            this.LbBaudrate.AutoSize = false;
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(205, 608);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(190, 22);
            this.LbFirmware.TabIndex = 58;
            this.LbFirmware.Text = "LbFirmware";
            this.LbFirmware.AutoSize = false;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(400, 608);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(190, 22);
            this.LbModul.TabIndex = 59;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = false;
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(10, 634);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(190, 22);
            this.PbMaxSize.TabIndex = 60;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(205, 634);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(190, 22);
            this.PbMinSize.TabIndex = 61;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(210, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.TabIndex = 62;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(190, 70);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.TabIndex = 63;
            // 
            // pictureBox20
            // 
            this.pictureBox20.Location = new System.Drawing.Point(230, 46);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(16, 16);
            this.pictureBox20.TabIndex = 64;
            // 
            // pictureBox26
            // 
            this.pictureBox26.Location = new System.Drawing.Point(210, 46);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(16, 16);
            this.pictureBox26.TabIndex = 65;
            // 
            // pictureBox27
            // 
            this.pictureBox27.Location = new System.Drawing.Point(190, 46);
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox27.Size = new System.Drawing.Size(16, 16);
            this.pictureBox27.TabIndex = 66;
            // 
            // pictureBox28
            // 
            this.pictureBox28.Location = new System.Drawing.Point(210, 22);
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.Size = new System.Drawing.Size(16, 16);
            this.pictureBox28.TabIndex = 67;
            // 
            // pictureBox29
            // 
            this.pictureBox29.Location = new System.Drawing.Point(190, 22);
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.Size = new System.Drawing.Size(16, 16);
            this.pictureBox29.TabIndex = 68;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(190, 46);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.TabIndex = 69;
            // 
            // pictureBox30
            // 
            this.pictureBox30.Location = new System.Drawing.Point(230, 22);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(16, 16);
            this.pictureBox30.TabIndex = 70;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(190, 22);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            this.pictureBox4.TabIndex = 71;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(230, 118);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(16, 16);
            this.pictureBox5.TabIndex = 72;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(210, 118);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(16, 16);
            this.pictureBox6.TabIndex = 73;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(190, 118);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(16, 16);
            this.pictureBox7.TabIndex = 74;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(190, 94);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(16, 16);
            this.pictureBox8.TabIndex = 75;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(190, 70);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(16, 16);
            this.pictureBox9.TabIndex = 76;
            // 
            // PictureEepromWrite
            // 
            this.PictureEepromWrite.Location = new System.Drawing.Point(400, 634);
            this.PictureEepromWrite.Name = "PictureEepromWrite";
            this.PictureEepromWrite.Size = new System.Drawing.Size(190, 22);
            this.PictureEepromWrite.TabIndex = 77;
            // 
            // Rb_ControllerSettings_ControllerType_FloorController
            // 
            this.Rb_ControllerSettings_ControllerType_FloorController.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ControllerType_FloorController.Name = "Rb_ControllerSettings_ControllerType_FloorController";
            this.Rb_ControllerSettings_ControllerType_FloorController.Size = new System.Drawing.Size(164, 22);
            this.Rb_ControllerSettings_ControllerType_FloorController.TabIndex = 0;
            this.Rb_ControllerSettings_ControllerType_FloorController.Text = "Rb_ControllerSettings_ControllerType_FloorController";
            this.Rb_ControllerSettings_ControllerType_FloorController.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ControllerType_FloorController_CheckedChanged);
            // 
            // Rb_ControllerSettings_ControllerType_IRCAverageTemp
            // 
            this.Rb_ControllerSettings_ControllerType_IRCAverageTemp.Location = new System.Drawing.Point(6, 43);
            this.Rb_ControllerSettings_ControllerType_IRCAverageTemp.Name = "Rb_ControllerSettings_ControllerType_IRCAverageTemp";
            this.Rb_ControllerSettings_ControllerType_IRCAverageTemp.Size = new System.Drawing.Size(164, 22);
            this.Rb_ControllerSettings_ControllerType_IRCAverageTemp.TabIndex = 1;
            this.Rb_ControllerSettings_ControllerType_IRCAverageTemp.Text = "Rb_ControllerSettings_ControllerType_IRCAverageTemp";
            this.Rb_ControllerSettings_ControllerType_IRCAverageTemp.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ControllerType_IRCAverageTemp_CheckedChanged);
            // 
            // Rb_ControllerSettings_ControllerType_IRCExternalTemp
            // 
            this.Rb_ControllerSettings_ControllerType_IRCExternalTemp.Location = new System.Drawing.Point(6, 67);
            this.Rb_ControllerSettings_ControllerType_IRCExternalTemp.Name = "Rb_ControllerSettings_ControllerType_IRCExternalTemp";
            this.Rb_ControllerSettings_ControllerType_IRCExternalTemp.Size = new System.Drawing.Size(164, 22);
            this.Rb_ControllerSettings_ControllerType_IRCExternalTemp.TabIndex = 2;
            this.Rb_ControllerSettings_ControllerType_IRCExternalTemp.Text = "Rb_ControllerSettings_ControllerType_IRCExternalTemp";
            this.Rb_ControllerSettings_ControllerType_IRCExternalTemp.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ControllerType_IRCExternalTemp_CheckedChanged);
            // 
            // Rb_ControllerSettings_DIFunction_Window
            // 
            this.Rb_ControllerSettings_DIFunction_Window.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_DIFunction_Window.Name = "Rb_ControllerSettings_DIFunction_Window";
            this.Rb_ControllerSettings_DIFunction_Window.Size = new System.Drawing.Size(164, 22);
            this.Rb_ControllerSettings_DIFunction_Window.TabIndex = 0;
            this.Rb_ControllerSettings_DIFunction_Window.Text = "Rb_ControllerSettings_DIFunction_Window";
            this.Rb_ControllerSettings_DIFunction_Window.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_DIFunction_Window_CheckedChanged);
            // 
            // Rb_ControllerSettings_PresenceMode_Hotel
            // 
            this.Rb_ControllerSettings_PresenceMode_Hotel.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_PresenceMode_Hotel.Name = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.Size = new System.Drawing.Size(164, 22);
            this.Rb_ControllerSettings_PresenceMode_Hotel.TabIndex = 0;
            this.Rb_ControllerSettings_PresenceMode_Hotel.Text = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged);
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Enable
            // 
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Name = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Size = new System.Drawing.Size(164, 22);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.TabIndex = 0;
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Text = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged);
            // 
            // Rb_ControllerSettings_TempCorr_Absolute
            // 
            this.Rb_ControllerSettings_TempCorr_Absolute.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_TempCorr_Absolute.Name = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.Size = new System.Drawing.Size(164, 22);
            this.Rb_ControllerSettings_TempCorr_Absolute.TabIndex = 0;
            this.Rb_ControllerSettings_TempCorr_Absolute.Text = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged);
            // 
            // Rb_ControllerSettings_TracingRegulation_ON
            // 
            this.Rb_ControllerSettings_TracingRegulation_ON.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_TracingRegulation_ON.Name = "Rb_ControllerSettings_TracingRegulation_ON";
            this.Rb_ControllerSettings_TracingRegulation_ON.Size = new System.Drawing.Size(164, 22);
            this.Rb_ControllerSettings_TracingRegulation_ON.TabIndex = 0;
            this.Rb_ControllerSettings_TracingRegulation_ON.Text = "Rb_ControllerSettings_TracingRegulation_ON";
            this.Rb_ControllerSettings_TracingRegulation_ON.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_TracingRegulation_ON_CheckedChanged);
            // 
            // Rb_ControllerSettings_ValveExercise_On
            // 
            this.Rb_ControllerSettings_ValveExercise_On.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValveExercise_On.Name = "Rb_ControllerSettings_ValveExercise_On";
            this.Rb_ControllerSettings_ValveExercise_On.Size = new System.Drawing.Size(164, 22);
            this.Rb_ControllerSettings_ValveExercise_On.TabIndex = 0;
            this.Rb_ControllerSettings_ValveExercise_On.Text = "Rb_ControllerSettings_ValveExercise_On";
            this.Rb_ControllerSettings_ValveExercise_On.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValveExercise_On_CheckedChanged);
            // 
            // Rb_ControllerSettings_ValvePolarity_NO
            // 
            this.Rb_ControllerSettings_ValvePolarity_NO.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValvePolarity_NO.Name = "Rb_ControllerSettings_ValvePolarity_NO";
            this.Rb_ControllerSettings_ValvePolarity_NO.Size = new System.Drawing.Size(164, 22);
            this.Rb_ControllerSettings_ValvePolarity_NO.TabIndex = 0;
            this.Rb_ControllerSettings_ValvePolarity_NO.Text = "Rb_ControllerSettings_ValvePolarity_NO";
            this.Rb_ControllerSettings_ValvePolarity_NO.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Auto
            // 
            this.Rb_PresenceMode_SET_Auto.Location = new System.Drawing.Point(6, 91);
            this.Rb_PresenceMode_SET_Auto.Name = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.Size = new System.Drawing.Size(178, 22);
            this.Rb_PresenceMode_SET_Auto.TabIndex = 3;
            this.Rb_PresenceMode_SET_Auto.Text = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Auto_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Comfort
            // 
            this.Rb_PresenceMode_SET_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Comfort.Name = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.Size = new System.Drawing.Size(178, 22);
            this.Rb_PresenceMode_SET_Comfort.TabIndex = 0;
            this.Rb_PresenceMode_SET_Comfort.Text = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Comfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Day
            // 
            this.Rb_PresenceMode_SET_Day.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Day.Name = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.Size = new System.Drawing.Size(178, 22);
            this.Rb_PresenceMode_SET_Day.TabIndex = 0;
            this.Rb_PresenceMode_SET_Day.Text = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Day_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Depression
            // 
            this.Rb_PresenceMode_SET_Depression.Location = new System.Drawing.Point(6, 67);
            this.Rb_PresenceMode_SET_Depression.Name = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.Size = new System.Drawing.Size(178, 22);
            this.Rb_PresenceMode_SET_Depression.TabIndex = 2;
            this.Rb_PresenceMode_SET_Depression.Text = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Depression_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Economy
            // 
            this.Rb_PresenceMode_SET_Economy.Location = new System.Drawing.Point(6, 67);
            this.Rb_PresenceMode_SET_Economy.Name = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.Size = new System.Drawing.Size(178, 22);
            this.Rb_PresenceMode_SET_Economy.TabIndex = 2;
            this.Rb_PresenceMode_SET_Economy.Text = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Economy_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Night
            // 
            this.Rb_PresenceMode_SET_Night.Location = new System.Drawing.Point(6, 43);
            this.Rb_PresenceMode_SET_Night.Name = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.Size = new System.Drawing.Size(178, 22);
            this.Rb_PresenceMode_SET_Night.TabIndex = 1;
            this.Rb_PresenceMode_SET_Night.Text = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Night_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Party
            // 
            this.Rb_PresenceMode_SET_Party.Location = new System.Drawing.Point(6, 115);
            this.Rb_PresenceMode_SET_Party.Name = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.Size = new System.Drawing.Size(178, 22);
            this.Rb_PresenceMode_SET_Party.TabIndex = 4;
            this.Rb_PresenceMode_SET_Party.Text = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Party_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Precomfort
            // 
            this.Rb_PresenceMode_SET_Precomfort.Location = new System.Drawing.Point(6, 43);
            this.Rb_PresenceMode_SET_Precomfort.Name = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.Size = new System.Drawing.Size(178, 22);
            this.Rb_PresenceMode_SET_Precomfort.TabIndex = 1;
            this.Rb_PresenceMode_SET_Precomfort.Text = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Precomfort_CheckedChanged);
            // 
            // RbPmResidential
            // 
            this.RbPmResidential.Location = new System.Drawing.Point(6, 43);
            this.RbPmResidential.Name = "RbPmResidential";
            this.RbPmResidential.Size = new System.Drawing.Size(164, 22);
            this.RbPmResidential.TabIndex = 1;
            this.RbPmResidential.Text = "RbPmResidential";
            // 
            // RbTcRelative
            // 
            this.RbTcRelative.Location = new System.Drawing.Point(6, 43);
            this.RbTcRelative.Name = "RbTcRelative";
            this.RbTcRelative.Size = new System.Drawing.Size(164, 22);
            this.RbTcRelative.TabIndex = 1;
            this.RbTcRelative.Text = "RbTcRelative";
            // 
            // Tb_Backlight_KNOBAfterglow
            // 
            this.Tb_Backlight_KNOBAfterglow.Location = new System.Drawing.Point(6, 84);
            this.Tb_Backlight_KNOBAfterglow.Name = "Tb_Backlight_KNOBAfterglow";
            this.Tb_Backlight_KNOBAfterglow.Size = new System.Drawing.Size(176, 22);
            this.Tb_Backlight_KNOBAfterglow.TabIndex = 98;
            this.Tb_Backlight_KNOBAfterglow.Enter += new System.EventHandler(this.Tb_Backlight_KNOBAfterglow_Enter);
            this.Tb_Backlight_KNOBAfterglow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Backlight_KNOBAfterglow_KeyDown);
            this.Tb_Backlight_KNOBAfterglow.Leave += new System.EventHandler(this.Tb_Backlight_KNOBAfterglow_Leave);
            // 
            // Tb_Backlight_KNOBIntensityHight
            // 
            this.Tb_Backlight_KNOBIntensityHight.Location = new System.Drawing.Point(190, 58);
            this.Tb_Backlight_KNOBIntensityHight.Name = "Tb_Backlight_KNOBIntensityHight";
            this.Tb_Backlight_KNOBIntensityHight.Size = new System.Drawing.Size(176, 22);
            this.Tb_Backlight_KNOBIntensityHight.TabIndex = 99;
            this.Tb_Backlight_KNOBIntensityHight.Enter += new System.EventHandler(this.Tb_Backlight_KNOBIntensityHight_Enter);
            this.Tb_Backlight_KNOBIntensityHight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Backlight_KNOBIntensityHight_KeyDown);
            this.Tb_Backlight_KNOBIntensityHight.Leave += new System.EventHandler(this.Tb_Backlight_KNOBIntensityHight_Leave);
            // 
            // Tb_Backlight_KNOBIntensityLow
            // 
            this.Tb_Backlight_KNOBIntensityLow.Location = new System.Drawing.Point(374, 58);
            this.Tb_Backlight_KNOBIntensityLow.Name = "Tb_Backlight_KNOBIntensityLow";
            this.Tb_Backlight_KNOBIntensityLow.Size = new System.Drawing.Size(176, 22);
            this.Tb_Backlight_KNOBIntensityLow.TabIndex = 100;
            this.Tb_Backlight_KNOBIntensityLow.Enter += new System.EventHandler(this.Tb_Backlight_KNOBIntensityLow_Enter);
            this.Tb_Backlight_KNOBIntensityLow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Backlight_KNOBIntensityLow_KeyDown);
            this.Tb_Backlight_KNOBIntensityLow.Leave += new System.EventHandler(this.Tb_Backlight_KNOBIntensityLow_Leave);
            // 
            // Tb_Backlight_LCDAfterglow
            // 
            this.Tb_Backlight_LCDAfterglow.Location = new System.Drawing.Point(6, 58);
            this.Tb_Backlight_LCDAfterglow.Name = "Tb_Backlight_LCDAfterglow";
            this.Tb_Backlight_LCDAfterglow.Size = new System.Drawing.Size(176, 22);
            this.Tb_Backlight_LCDAfterglow.TabIndex = 101;
            this.Tb_Backlight_LCDAfterglow.Enter += new System.EventHandler(this.Tb_Backlight_LCDAfterglow_Enter);
            this.Tb_Backlight_LCDAfterglow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Backlight_LCDAfterglow_KeyDown);
            this.Tb_Backlight_LCDAfterglow.Leave += new System.EventHandler(this.Tb_Backlight_LCDAfterglow_Leave);
            // 
            // Tb_Backlight_LCDIntensityHight
            // 
            this.Tb_Backlight_LCDIntensityHight.Location = new System.Drawing.Point(190, 32);
            this.Tb_Backlight_LCDIntensityHight.Name = "Tb_Backlight_LCDIntensityHight";
            this.Tb_Backlight_LCDIntensityHight.Size = new System.Drawing.Size(176, 22);
            this.Tb_Backlight_LCDIntensityHight.TabIndex = 102;
            this.Tb_Backlight_LCDIntensityHight.Enter += new System.EventHandler(this.Tb_Backlight_LCDIntensityHight_Enter);
            this.Tb_Backlight_LCDIntensityHight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Backlight_LCDIntensityHight_KeyDown);
            this.Tb_Backlight_LCDIntensityHight.Leave += new System.EventHandler(this.Tb_Backlight_LCDIntensityHight_Leave);
            // 
            // Tb_Backlight_LCDIntensityLow
            // 
            this.Tb_Backlight_LCDIntensityLow.Location = new System.Drawing.Point(374, 32);
            this.Tb_Backlight_LCDIntensityLow.Name = "Tb_Backlight_LCDIntensityLow";
            this.Tb_Backlight_LCDIntensityLow.Size = new System.Drawing.Size(176, 22);
            this.Tb_Backlight_LCDIntensityLow.TabIndex = 103;
            this.Tb_Backlight_LCDIntensityLow.Enter += new System.EventHandler(this.Tb_Backlight_LCDIntensityLow_Enter);
            this.Tb_Backlight_LCDIntensityLow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Backlight_LCDIntensityLow_KeyDown);
            this.Tb_Backlight_LCDIntensityLow.Leave += new System.EventHandler(this.Tb_Backlight_LCDIntensityLow_Leave);
            // 
            // Tb_ControllerSettings_EditReturnTime
            // 
            this.Tb_ControllerSettings_EditReturnTime.Location = new System.Drawing.Point(190, 58);
            this.Tb_ControllerSettings_EditReturnTime.Name = "Tb_ControllerSettings_EditReturnTime";
            this.Tb_ControllerSettings_EditReturnTime.Size = new System.Drawing.Size(176, 22);
            this.Tb_ControllerSettings_EditReturnTime.TabIndex = 104;
            this.Tb_ControllerSettings_EditReturnTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Enter);
            this.Tb_ControllerSettings_EditReturnTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_EditReturnTime_KeyDown);
            this.Tb_ControllerSettings_EditReturnTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Leave);
            // 
            // Tb_ControllerSettings_Iconst
            // 
            this.Tb_ControllerSettings_Iconst.Location = new System.Drawing.Point(190, 6);
            this.Tb_ControllerSettings_Iconst.Name = "Tb_ControllerSettings_Iconst";
            this.Tb_ControllerSettings_Iconst.Size = new System.Drawing.Size(176, 22);
            this.Tb_ControllerSettings_Iconst.TabIndex = 105;
            this.Tb_ControllerSettings_Iconst.Enter += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Enter);
            this.Tb_ControllerSettings_Iconst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Iconst_KeyDown);
            this.Tb_ControllerSettings_Iconst.Leave += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Leave);
            // 
            // Tb_ControllerSettings_LongPushTime
            // 
            this.Tb_ControllerSettings_LongPushTime.Location = new System.Drawing.Point(374, 58);
            this.Tb_ControllerSettings_LongPushTime.Name = "Tb_ControllerSettings_LongPushTime";
            this.Tb_ControllerSettings_LongPushTime.Size = new System.Drawing.Size(176, 22);
            this.Tb_ControllerSettings_LongPushTime.TabIndex = 106;
            this.Tb_ControllerSettings_LongPushTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_LongPushTime_Enter);
            this.Tb_ControllerSettings_LongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_LongPushTime_KeyDown);
            this.Tb_ControllerSettings_LongPushTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_LongPushTime_Leave);
            // 
            // Tb_ControllerSettings_OutTempSensorCorr
            // 
            this.Tb_ControllerSettings_OutTempSensorCorr.Location = new System.Drawing.Point(6, 32);
            this.Tb_ControllerSettings_OutTempSensorCorr.Name = "Tb_ControllerSettings_OutTempSensorCorr";
            this.Tb_ControllerSettings_OutTempSensorCorr.Size = new System.Drawing.Size(176, 22);
            this.Tb_ControllerSettings_OutTempSensorCorr.TabIndex = 107;
            this.Tb_ControllerSettings_OutTempSensorCorr.Enter += new System.EventHandler(this.Tb_ControllerSettings_OutTempSensorCorr_Enter);
            this.Tb_ControllerSettings_OutTempSensorCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_OutTempSensorCorr_KeyDown);
            this.Tb_ControllerSettings_OutTempSensorCorr.Leave += new System.EventHandler(this.Tb_ControllerSettings_OutTempSensorCorr_Leave);
            // 
            // Tb_ControllerSettings_PBand
            // 
            this.Tb_ControllerSettings_PBand.Location = new System.Drawing.Point(6, 6);
            this.Tb_ControllerSettings_PBand.Name = "Tb_ControllerSettings_PBand";
            this.Tb_ControllerSettings_PBand.Size = new System.Drawing.Size(176, 22);
            this.Tb_ControllerSettings_PBand.TabIndex = 108;
            this.Tb_ControllerSettings_PBand.Enter += new System.EventHandler(this.Tb_ControllerSettings_PBand_Enter);
            this.Tb_ControllerSettings_PBand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_PBand_KeyDown);
            this.Tb_ControllerSettings_PBand.Leave += new System.EventHandler(this.Tb_ControllerSettings_PBand_Leave);
            // 
            // Tb_ControllerSettings_ShowTime
            // 
            this.Tb_ControllerSettings_ShowTime.Location = new System.Drawing.Point(6, 58);
            this.Tb_ControllerSettings_ShowTime.Name = "Tb_ControllerSettings_ShowTime";
            this.Tb_ControllerSettings_ShowTime.Size = new System.Drawing.Size(176, 22);
            this.Tb_ControllerSettings_ShowTime.TabIndex = 109;
            this.Tb_ControllerSettings_ShowTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_ShowTime_Enter);
            this.Tb_ControllerSettings_ShowTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_ShowTime_KeyDown);
            this.Tb_ControllerSettings_ShowTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_ShowTime_Leave);
            // 
            // Tb_ControllerSettings_SuperLongPushTime
            // 
            this.Tb_ControllerSettings_SuperLongPushTime.Location = new System.Drawing.Point(6, 84);
            this.Tb_ControllerSettings_SuperLongPushTime.Name = "Tb_ControllerSettings_SuperLongPushTime";
            this.Tb_ControllerSettings_SuperLongPushTime.Size = new System.Drawing.Size(176, 22);
            this.Tb_ControllerSettings_SuperLongPushTime.TabIndex = 110;
            this.Tb_ControllerSettings_SuperLongPushTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Enter);
            this.Tb_ControllerSettings_SuperLongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_SuperLongPushTime_KeyDown);
            this.Tb_ControllerSettings_SuperLongPushTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Leave);
            // 
            // Tb_ControllerSettings_TemperatureStep
            // 
            this.Tb_ControllerSettings_TemperatureStep.Location = new System.Drawing.Point(190, 32);
            this.Tb_ControllerSettings_TemperatureStep.Name = "Tb_ControllerSettings_TemperatureStep";
            this.Tb_ControllerSettings_TemperatureStep.Size = new System.Drawing.Size(176, 22);
            this.Tb_ControllerSettings_TemperatureStep.TabIndex = 111;
            this.Tb_ControllerSettings_TemperatureStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TemperatureStep_Enter);
            this.Tb_ControllerSettings_TemperatureStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TemperatureStep_KeyDown);
            this.Tb_ControllerSettings_TemperatureStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TemperatureStep_Leave);
            // 
            // Tb_ControllerSettings_TempSensorCorr
            // 
            this.Tb_ControllerSettings_TempSensorCorr.Location = new System.Drawing.Point(374, 6);
            this.Tb_ControllerSettings_TempSensorCorr.Name = "Tb_ControllerSettings_TempSensorCorr";
            this.Tb_ControllerSettings_TempSensorCorr.Size = new System.Drawing.Size(176, 22);
            this.Tb_ControllerSettings_TempSensorCorr.TabIndex = 112;
            this.Tb_ControllerSettings_TempSensorCorr.Enter += new System.EventHandler(this.Tb_ControllerSettings_TempSensorCorr_Enter);
            this.Tb_ControllerSettings_TempSensorCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TempSensorCorr_KeyDown);
            this.Tb_ControllerSettings_TempSensorCorr.Leave += new System.EventHandler(this.Tb_ControllerSettings_TempSensorCorr_Leave);
            // 
            // Tb_ControllerSettings_TimeSchedStep
            // 
            this.Tb_ControllerSettings_TimeSchedStep.Location = new System.Drawing.Point(374, 32);
            this.Tb_ControllerSettings_TimeSchedStep.Name = "Tb_ControllerSettings_TimeSchedStep";
            this.Tb_ControllerSettings_TimeSchedStep.Size = new System.Drawing.Size(176, 22);
            this.Tb_ControllerSettings_TimeSchedStep.TabIndex = 113;
            this.Tb_ControllerSettings_TimeSchedStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Enter);
            this.Tb_ControllerSettings_TimeSchedStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TimeSchedStep_KeyDown);
            this.Tb_ControllerSettings_TimeSchedStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Leave);
            // 
            // Tb_Outputs_ManualOverHeat_Value
            // 
            this.Tb_Outputs_ManualOverHeat_Value.Location = new System.Drawing.Point(190, 6);
            this.Tb_Outputs_ManualOverHeat_Value.Name = "Tb_Outputs_ManualOverHeat_Value";
            this.Tb_Outputs_ManualOverHeat_Value.Size = new System.Drawing.Size(176, 22);
            this.Tb_Outputs_ManualOverHeat_Value.TabIndex = 114;
            this.Tb_Outputs_ManualOverHeat_Value.Enter += new System.EventHandler(this.Tb_Outputs_ManualOverHeat_Value_Enter);
            this.Tb_Outputs_ManualOverHeat_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Outputs_ManualOverHeat_Value_KeyDown);
            this.Tb_Outputs_ManualOverHeat_Value.Leave += new System.EventHandler(this.Tb_Outputs_ManualOverHeat_Value_Leave);
            // 
            // Tb_Temperature_MaxExternalTemp
            // 
            this.Tb_Temperature_MaxExternalTemp.Location = new System.Drawing.Point(190, 32);
            this.Tb_Temperature_MaxExternalTemp.Name = "Tb_Temperature_MaxExternalTemp";
            this.Tb_Temperature_MaxExternalTemp.Size = new System.Drawing.Size(176, 22);
            this.Tb_Temperature_MaxExternalTemp.TabIndex = 115;
            this.Tb_Temperature_MaxExternalTemp.Enter += new System.EventHandler(this.Tb_Temperature_MaxExternalTemp_Enter);
            this.Tb_Temperature_MaxExternalTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxExternalTemp_KeyDown);
            this.Tb_Temperature_MaxExternalTemp.Leave += new System.EventHandler(this.Tb_Temperature_MaxExternalTemp_Leave);
            // 
            // Tb_Temperature_MaxRelativeTempCorrection
            // 
            this.Tb_Temperature_MaxRelativeTempCorrection.Location = new System.Drawing.Point(190, 58);
            this.Tb_Temperature_MaxRelativeTempCorrection.Name = "Tb_Temperature_MaxRelativeTempCorrection";
            this.Tb_Temperature_MaxRelativeTempCorrection.Size = new System.Drawing.Size(176, 22);
            this.Tb_Temperature_MaxRelativeTempCorrection.TabIndex = 116;
            this.Tb_Temperature_MaxRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Enter);
            this.Tb_Temperature_MaxRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MaxRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Leave);
            // 
            // Tb_Temperature_MaxTracingExternalTemp
            // 
            this.Tb_Temperature_MaxTracingExternalTemp.Location = new System.Drawing.Point(374, 32);
            this.Tb_Temperature_MaxTracingExternalTemp.Name = "Tb_Temperature_MaxTracingExternalTemp";
            this.Tb_Temperature_MaxTracingExternalTemp.Size = new System.Drawing.Size(176, 22);
            this.Tb_Temperature_MaxTracingExternalTemp.TabIndex = 117;
            this.Tb_Temperature_MaxTracingExternalTemp.Enter += new System.EventHandler(this.Tb_Temperature_MaxTracingExternalTemp_Enter);
            this.Tb_Temperature_MaxTracingExternalTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxTracingExternalTemp_KeyDown);
            this.Tb_Temperature_MaxTracingExternalTemp.Leave += new System.EventHandler(this.Tb_Temperature_MaxTracingExternalTemp_Leave);
            // 
            // Tb_Temperature_MaxUserSettingsTemp
            // 
            this.Tb_Temperature_MaxUserSettingsTemp.Location = new System.Drawing.Point(6, 84);
            this.Tb_Temperature_MaxUserSettingsTemp.Name = "Tb_Temperature_MaxUserSettingsTemp";
            this.Tb_Temperature_MaxUserSettingsTemp.Size = new System.Drawing.Size(176, 22);
            this.Tb_Temperature_MaxUserSettingsTemp.TabIndex = 118;
            this.Tb_Temperature_MaxUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Enter);
            this.Tb_Temperature_MaxUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MaxUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Leave);
            // 
            // Tb_Temperature_MinRelativeTempCorrection
            // 
            this.Tb_Temperature_MinRelativeTempCorrection.Location = new System.Drawing.Point(6, 58);
            this.Tb_Temperature_MinRelativeTempCorrection.Name = "Tb_Temperature_MinRelativeTempCorrection";
            this.Tb_Temperature_MinRelativeTempCorrection.Size = new System.Drawing.Size(176, 22);
            this.Tb_Temperature_MinRelativeTempCorrection.TabIndex = 119;
            this.Tb_Temperature_MinRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Enter);
            this.Tb_Temperature_MinRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MinRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Leave);
            // 
            // Tb_Temperature_MinUserSettingsTemp
            // 
            this.Tb_Temperature_MinUserSettingsTemp.Location = new System.Drawing.Point(374, 58);
            this.Tb_Temperature_MinUserSettingsTemp.Name = "Tb_Temperature_MinUserSettingsTemp";
            this.Tb_Temperature_MinUserSettingsTemp.Size = new System.Drawing.Size(176, 22);
            this.Tb_Temperature_MinUserSettingsTemp.TabIndex = 120;
            this.Tb_Temperature_MinUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Enter);
            this.Tb_Temperature_MinUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MinUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Leave);
            // 
            // Tb_Temperature_SetDayHeatingTemp
            // 
            this.Tb_Temperature_SetDayHeatingTemp.Location = new System.Drawing.Point(190, 6);
            this.Tb_Temperature_SetDayHeatingTemp.Name = "Tb_Temperature_SetDayHeatingTemp";
            this.Tb_Temperature_SetDayHeatingTemp.Size = new System.Drawing.Size(176, 22);
            this.Tb_Temperature_SetDayHeatingTemp.TabIndex = 121;
            this.Tb_Temperature_SetDayHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Enter);
            this.Tb_Temperature_SetDayHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDayHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetDepressionHeatingTemp
            // 
            this.Tb_Temperature_SetDepressionHeatingTemp.Location = new System.Drawing.Point(6, 32);
            this.Tb_Temperature_SetDepressionHeatingTemp.Name = "Tb_Temperature_SetDepressionHeatingTemp";
            this.Tb_Temperature_SetDepressionHeatingTemp.Size = new System.Drawing.Size(176, 22);
            this.Tb_Temperature_SetDepressionHeatingTemp.TabIndex = 122;
            this.Tb_Temperature_SetDepressionHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Enter);
            this.Tb_Temperature_SetDepressionHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetNightHeatingTemp
            // 
            this.Tb_Temperature_SetNightHeatingTemp.Location = new System.Drawing.Point(374, 6);
            this.Tb_Temperature_SetNightHeatingTemp.Name = "Tb_Temperature_SetNightHeatingTemp";
            this.Tb_Temperature_SetNightHeatingTemp.Size = new System.Drawing.Size(176, 22);
            this.Tb_Temperature_SetNightHeatingTemp.TabIndex = 123;
            this.Tb_Temperature_SetNightHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Enter);
            this.Tb_Temperature_SetNightHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightHeatingTemp_KeyDown);
            this.Tb_Temperature_SetNightHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetTempCorrection
            // 
            this.Tb_Temperature_SetTempCorrection.Location = new System.Drawing.Point(6, 6);
            this.Tb_Temperature_SetTempCorrection.Name = "Tb_Temperature_SetTempCorrection";
            this.Tb_Temperature_SetTempCorrection.Size = new System.Drawing.Size(176, 22);
            this.Tb_Temperature_SetTempCorrection.TabIndex = 124;
            this.Tb_Temperature_SetTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Enter);
            this.Tb_Temperature_SetTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTempCorrection_KeyDown);
            this.Tb_Temperature_SetTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Leave);
            // 
            // TbActRH
            // 
            this.TbActRH.Location = new System.Drawing.Point(10, 660);
            this.TbActRH.Name = "TbActRH";
            this.TbActRH.Size = new System.Drawing.Size(190, 22);
            this.TbActRH.TabIndex = 125;
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(205, 660);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(190, 22);
            this.TbAddress.TabIndex = 126;
            // 
            // TbDate
            // 
            this.TbDate.Location = new System.Drawing.Point(400, 660);
            this.TbDate.Name = "TbDate";
            this.TbDate.Size = new System.Drawing.Size(190, 22);
            this.TbDate.TabIndex = 127;
            // 
            // TbDay
            // 
            this.TbDay.Location = new System.Drawing.Point(10, 686);
            this.TbDay.Name = "TbDay";
            this.TbDay.Size = new System.Drawing.Size(190, 22);
            this.TbDay.TabIndex = 128;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(205, 686);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(190, 22);
            this.TbFirmwareHex.TabIndex = 129;
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(400, 686);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(190, 22);
            this.TbInitialization.TabIndex = 130;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(10, 712);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(190, 22);
            this.TbModulHexa.TabIndex = 131;
            // 
            // TbPIDHeat
            // 
            this.TbPIDHeat.Location = new System.Drawing.Point(205, 712);
            this.TbPIDHeat.Name = "TbPIDHeat";
            this.TbPIDHeat.Size = new System.Drawing.Size(190, 22);
            this.TbPIDHeat.TabIndex = 132;
            // 
            // TbRHCorr
            // 
            this.TbRHCorr.Location = new System.Drawing.Point(6, 6);
            this.TbRHCorr.Name = "TbRHCorr";
            this.TbRHCorr.Size = new System.Drawing.Size(176, 22);
            this.TbRHCorr.TabIndex = 133;
            this.TbRHCorr.Enter += new System.EventHandler(this.TbRHCorr_Enter);
            this.TbRHCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbRHCorr_KeyDown);
            this.TbRHCorr.Leave += new System.EventHandler(this.TbRHCorr_Leave);
            // 
            // TbSynchronizeDaynumber
            // 
            this.TbSynchronizeDaynumber.Location = new System.Drawing.Point(400, 712);
            this.TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
            this.TbSynchronizeDaynumber.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeDaynumber.TabIndex = 134;
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(10, 738);
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeHour.TabIndex = 135;
            // 
            // TbSynchronizeMinute
            // 
            this.TbSynchronizeMinute.Location = new System.Drawing.Point(205, 738);
            this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            this.TbSynchronizeMinute.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeMinute.TabIndex = 136;
            // 
            // TbSynchronizeMonth
            // 
            this.TbSynchronizeMonth.Location = new System.Drawing.Point(400, 738);
            this.TbSynchronizeMonth.Name = "TbSynchronizeMonth";
            this.TbSynchronizeMonth.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeMonth.TabIndex = 137;
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(10, 764);
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeSeconds.TabIndex = 138;
            // 
            // TbSynchronizeYear
            // 
            this.TbSynchronizeYear.Location = new System.Drawing.Point(205, 764);
            this.TbSynchronizeYear.Name = "TbSynchronizeYear";
            this.TbSynchronizeYear.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeYear.TabIndex = 139;
            // 
            // TbTime
            // 
            this.TbTime.Location = new System.Drawing.Point(400, 764);
            this.TbTime.Name = "TbTime";
            this.TbTime.Size = new System.Drawing.Size(190, 22);
            this.TbTime.TabIndex = 140;
            // 
            // textBox19
            // 
            this.textBox19.Location = new System.Drawing.Point(10, 790);
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new System.Drawing.Size(190, 22);
            this.textBox19.TabIndex = 141;
            // 
            // textBox23
            // 
            this.textBox23.Location = new System.Drawing.Point(205, 790);
            this.textBox23.Name = "textBox23";
            this.textBox23.Size = new System.Drawing.Size(190, 22);
            this.textBox23.TabIndex = 142;
            // 
            // textBox24
            // 
            this.textBox24.Location = new System.Drawing.Point(400, 790);
            this.textBox24.Name = "textBox24";
            this.textBox24.Size = new System.Drawing.Size(190, 22);
            this.textBox24.TabIndex = 143;
            // 
            // textBox36
            // 
            this.textBox36.Location = new System.Drawing.Point(10, 816);
            this.textBox36.Name = "textBox36";
            this.textBox36.Size = new System.Drawing.Size(190, 22);
            this.textBox36.TabIndex = 144;
            // 
            // textBox42
            // 
            this.textBox42.Location = new System.Drawing.Point(205, 816);
            this.textBox42.Name = "textBox42";
            this.textBox42.Size = new System.Drawing.Size(190, 22);
            this.textBox42.TabIndex = 145;
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // serialPort1
            // 
            // 
            // toolTip1
            // 
            // 
            // GbControllerSettingsTemperatureCorrection
            // 
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TempCorr_Absolute);
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.RbTcRelative);
            this.GbControllerSettingsTemperatureCorrection.Location = new System.Drawing.Point(6, 194);
            this.GbControllerSettingsTemperatureCorrection.Name = "GbControllerSettingsTemperatureCorrection";
            this.GbControllerSettingsTemperatureCorrection.Size = new System.Drawing.Size(176, 72);
            this.GbControllerSettingsTemperatureCorrection.TabIndex = 148;
            this.GbControllerSettingsTemperatureCorrection.TabStop = false;
            this.GbControllerSettingsTemperatureCorrection.Text = "Temperature correction";
            // 
            // GbControllerSettingsPresenceModeType
            // 
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Hotel);
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.RbPmResidential);
            this.GbControllerSettingsPresenceModeType.Location = new System.Drawing.Point(190, 194);
            this.GbControllerSettingsPresenceModeType.Name = "GbControllerSettingsPresenceModeType";
            this.GbControllerSettingsPresenceModeType.Size = new System.Drawing.Size(176, 72);
            this.GbControllerSettingsPresenceModeType.TabIndex = 149;
            this.GbControllerSettingsPresenceModeType.TabStop = false;
            this.GbControllerSettingsPresenceModeType.Text = "Presence mode type";
            // 
            // GbControllerSettingsResetTempCorrection
            // 
            this.GbControllerSettingsResetTempCorrection.Controls.Add(this.Rb_ControllerSettings_ResetTempCorrection_Enable);
            this.GbControllerSettingsResetTempCorrection.Location = new System.Drawing.Point(6, 296);
            this.GbControllerSettingsResetTempCorrection.Name = "GbControllerSettingsResetTempCorrection";
            this.GbControllerSettingsResetTempCorrection.Size = new System.Drawing.Size(176, 48);
            this.GbControllerSettingsResetTempCorrection.TabIndex = 150;
            this.GbControllerSettingsResetTempCorrection.TabStop = false;
            this.GbControllerSettingsResetTempCorrection.Text = "Reset temp correction";
            // 
            // GbControllerSettingsValveExercise
            // 
            this.GbControllerSettingsValveExercise.Controls.Add(this.Rb_ControllerSettings_ValveExercise_On);
            this.GbControllerSettingsValveExercise.Location = new System.Drawing.Point(190, 296);
            this.GbControllerSettingsValveExercise.Name = "GbControllerSettingsValveExercise";
            this.GbControllerSettingsValveExercise.Size = new System.Drawing.Size(176, 48);
            this.GbControllerSettingsValveExercise.TabIndex = 151;
            this.GbControllerSettingsValveExercise.TabStop = false;
            this.GbControllerSettingsValveExercise.Text = "Valve exercise";
            // 
            // GbControllerSettingsValvePolarity
            // 
            this.GbControllerSettingsValvePolarity.Controls.Add(this.Rb_ControllerSettings_ValvePolarity_NO);
            this.GbControllerSettingsValvePolarity.Location = new System.Drawing.Point(374, 296);
            this.GbControllerSettingsValvePolarity.Name = "GbControllerSettingsValvePolarity";
            this.GbControllerSettingsValvePolarity.Size = new System.Drawing.Size(176, 48);
            this.GbControllerSettingsValvePolarity.TabIndex = 152;
            this.GbControllerSettingsValvePolarity.TabStop = false;
            this.GbControllerSettingsValvePolarity.Text = "Valve polarity";
            // 
            // GbControllerSettingsControllerType
            // 
            this.GbControllerSettingsControllerType.Controls.Add(this.Rb_ControllerSettings_ControllerType_FloorController);
            this.GbControllerSettingsControllerType.Controls.Add(this.Rb_ControllerSettings_ControllerType_IRCAverageTemp);
            this.GbControllerSettingsControllerType.Controls.Add(this.Rb_ControllerSettings_ControllerType_IRCExternalTemp);
            this.GbControllerSettingsControllerType.Location = new System.Drawing.Point(374, 194);
            this.GbControllerSettingsControllerType.Name = "GbControllerSettingsControllerType";
            this.GbControllerSettingsControllerType.Size = new System.Drawing.Size(176, 96);
            this.GbControllerSettingsControllerType.TabIndex = 153;
            this.GbControllerSettingsControllerType.TabStop = false;
            this.GbControllerSettingsControllerType.Text = "Controller type";
            // 
            // GbControllerSettingsDIFunction
            // 
            this.GbControllerSettingsDIFunction.Controls.Add(this.Rb_ControllerSettings_DIFunction_Window);
            this.GbControllerSettingsDIFunction.Location = new System.Drawing.Point(6, 350);
            this.GbControllerSettingsDIFunction.Name = "GbControllerSettingsDIFunction";
            this.GbControllerSettingsDIFunction.Size = new System.Drawing.Size(176, 48);
            this.GbControllerSettingsDIFunction.TabIndex = 154;
            this.GbControllerSettingsDIFunction.TabStop = false;
            this.GbControllerSettingsDIFunction.Text = "DI function";
            // 
            // GbControllerSettingsTracingRegulation
            // 
            this.GbControllerSettingsTracingRegulation.Controls.Add(this.Rb_ControllerSettings_TracingRegulation_ON);
            this.GbControllerSettingsTracingRegulation.Location = new System.Drawing.Point(190, 350);
            this.GbControllerSettingsTracingRegulation.Name = "GbControllerSettingsTracingRegulation";
            this.GbControllerSettingsTracingRegulation.Size = new System.Drawing.Size(176, 48);
            this.GbControllerSettingsTracingRegulation.TabIndex = 155;
            this.GbControllerSettingsTracingRegulation.TabStop = false;
            this.GbControllerSettingsTracingRegulation.Text = "Tracing regulation";
            // 
            // PnContent
            // 
            this.PnContent.AutoScroll = true;
            this.PnContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnContent.Name = "PnContent";
            this.PnContent.TabIndex = 0;
            // 
            // Form_id_F060_fw_0210
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(840, 662);
            this.PnContent.Controls.Add(this.tabControl1);
            this.PnContent.Controls.Add(this.GbInitialization);
            this.PnContent.Controls.Add(this.btdi1);
            this.PnContent.Controls.Add(this.BtInitialization);
            this.PnContent.Controls.Add(this.btoutcool);
            this.PnContent.Controls.Add(this.btoutfan1);
            this.PnContent.Controls.Add(this.btoutfan2);
            this.PnContent.Controls.Add(this.btoutfan3);
            this.PnContent.Controls.Add(this.btoutheat);
            this.PnContent.Controls.Add(this.BtSynchronize);
            this.PnContent.Controls.Add(this.BtWriteAllToEeprom);
            this.PnContent.Controls.Add(this.CbBaudrate);
            this.PnContent.Controls.Add(this.CbNewAddress);
            this.PnContent.Controls.Add(this.CbSynchronizeDay);
            this.PnContent.Controls.Add(this.ChbPt1000);
            this.PnContent.Controls.Add(this.ChbSynchronizePCTime);
            this.PnContent.Controls.Add(this.LbBaudrate);
            this.PnContent.Controls.Add(this.LbFirmware);
            this.PnContent.Controls.Add(this.LbModul);
            this.PnContent.Controls.Add(this.PbMaxSize);
            this.PnContent.Controls.Add(this.PbMinSize);
            this.PnContent.Controls.Add(this.PictureEepromWrite);
            this.PnContent.Controls.Add(this.TbActRH);
            this.PnContent.Controls.Add(this.TbAddress);
            this.PnContent.Controls.Add(this.TbDate);
            this.PnContent.Controls.Add(this.TbDay);
            this.PnContent.Controls.Add(this.TbFirmwareHex);
            this.PnContent.Controls.Add(this.TbInitialization);
            this.PnContent.Controls.Add(this.TbModulHexa);
            this.PnContent.Controls.Add(this.TbPIDHeat);
            this.PnContent.Controls.Add(this.TbSynchronizeDaynumber);
            this.PnContent.Controls.Add(this.TbSynchronizeHour);
            this.PnContent.Controls.Add(this.TbSynchronizeMinute);
            this.PnContent.Controls.Add(this.TbSynchronizeMonth);
            this.PnContent.Controls.Add(this.TbSynchronizeSeconds);
            this.PnContent.Controls.Add(this.TbSynchronizeYear);
            this.PnContent.Controls.Add(this.TbTime);
            this.PnContent.Controls.Add(this.textBox19);
            this.PnContent.Controls.Add(this.textBox23);
            this.PnContent.Controls.Add(this.textBox24);
            this.PnContent.Controls.Add(this.textBox36);
            this.PnContent.Controls.Add(this.textBox42);
            this.Controls.Add(this.PnContent);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form_id_F060_fw_0210";
            this.Text = "Form_id_F060_fw_0210";
            this.Load += new System.EventHandler(this.FormFC010_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFC010_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.GbControllerSettingsTemperatureCorrection.ResumeLayout(false);
            this.GbControllerSettingsTemperatureCorrection.PerformLayout();
            this.GbControllerSettingsPresenceModeType.ResumeLayout(false);
            this.GbControllerSettingsPresenceModeType.PerformLayout();
            this.GbControllerSettingsResetTempCorrection.ResumeLayout(false);
            this.GbControllerSettingsResetTempCorrection.PerformLayout();
            this.GbControllerSettingsValveExercise.ResumeLayout(false);
            this.GbControllerSettingsValveExercise.PerformLayout();
            this.GbControllerSettingsValvePolarity.ResumeLayout(false);
            this.GbControllerSettingsValvePolarity.PerformLayout();
            this.GbControllerSettingsControllerType.ResumeLayout(false);
            this.GbControllerSettingsControllerType.PerformLayout();
            this.GbControllerSettingsDIFunction.ResumeLayout(false);
            this.GbControllerSettingsDIFunction.PerformLayout();
            this.GbControllerSettingsTracingRegulation.ResumeLayout(false);
            this.GbControllerSettingsTracingRegulation.PerformLayout();
            this.PnContent.ResumeLayout(false);
            this.PnContent.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.tabPage1_2.ResumeLayout(false);
            this.tabPage1_2.PerformLayout();
            this.tabPage1_3.ResumeLayout(false);
            this.tabPage1_3.PerformLayout();
            this.tabPage1_4.ResumeLayout(false);
            this.tabPage1_4.PerformLayout();
            this.tabPage1_5.ResumeLayout(false);
            this.tabPage1_5.PerformLayout();
            this.tabPage1_6.ResumeLayout(false);
            this.tabPage1_6.PerformLayout();
            this.tabPage1_7.ResumeLayout(false);
            this.tabPage1_7.PerformLayout();
            this.tabPage1_8.ResumeLayout(false);
            this.tabPage1_8.PerformLayout();
            this.tabPage1_9.ResumeLayout(false);
            this.tabPage1_9.PerformLayout();
            this.tabPage1_1.ResumeLayout(false);
            this.tabPage1_1.PerformLayout();
            this.tabPage2_1.ResumeLayout(false);
            this.tabPage2_1.PerformLayout();
            this.tabPage2_2.ResumeLayout(false);
            this.tabPage2_2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel PnContent;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox GbControllerSettingsTemperatureCorrection;
        private System.Windows.Forms.GroupBox GbControllerSettingsPresenceModeType;
        private System.Windows.Forms.GroupBox GbControllerSettingsResetTempCorrection;
        private System.Windows.Forms.GroupBox GbControllerSettingsValveExercise;
        private System.Windows.Forms.GroupBox GbControllerSettingsValvePolarity;
        private System.Windows.Forms.GroupBox GbControllerSettingsControllerType;
        private System.Windows.Forms.GroupBox GbControllerSettingsDIFunction;
        private System.Windows.Forms.GroupBox GbControllerSettingsTracingRegulation;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage1_1;
        private System.Windows.Forms.TabPage tabPage1_2;
        private System.Windows.Forms.TabPage tabPage1_3;
        private System.Windows.Forms.TabPage tabPage1_4;
        private System.Windows.Forms.TabPage tabPage1_5;
        private System.Windows.Forms.TabPage tabPage1_6;
        private System.Windows.Forms.TabPage tabPage1_7;
        private System.Windows.Forms.TabPage tabPage1_8;
        private System.Windows.Forms.TabPage tabPage1_9;
        private System.Windows.Forms.TabPage tabPage2_1;
        private System.Windows.Forms.TabPage tabPage2_2;
        private System.Windows.Forms.Button btdi1;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.Button btoutcool;
        private System.Windows.Forms.Button btoutfan1;
        private System.Windows.Forms.Button btoutfan2;
        private System.Windows.Forms.Button btoutfan3;
        private System.Windows.Forms.Button btoutheat;
        private System.Windows.Forms.Button BtSynchronize;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.ComboBox Cb_Backlight_Afterglow;
        private System.Windows.Forms.ComboBox Cb_Backlight_Knob;
        private System.Windows.Forms.ComboBox Cb_Backlight_LCD;
        private System.Windows.Forms.ComboBox Cb_Backlight_Mode;
        private System.Windows.Forms.ComboBox Cb_ControllerSettings_QuickEditMode;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI1_NormalState;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI1_regulation;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_Parity;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_StopBits;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.ComboBox CbSynchronizeDay;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_RegulationType_ONOFF;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_RegulationType_PI;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Humidity;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_OutTemp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_RegulationTemp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Temp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Tempcorr;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Time;
        private System.Windows.Forms.CheckBox Chb_EditModes_DayTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_DepressTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_NightTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_PresenceMode;
        private System.Windows.Forms.CheckBox Chb_EditModes_TempCorrection;
        private System.Windows.Forms.CheckBox Chb_EditModes_Time;
        private System.Windows.Forms.CheckBox Chb_EditModes_TimeProgram;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualOverHeat;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Auto;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Comfort;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Day;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Depression;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Economy;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Night;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Party;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Precomfort;
        private System.Windows.Forms.CheckBox ChbPt1000;
        private System.Windows.Forms.CheckBox ChbSynchronizePCTime;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.ToolStripMenuItem openSettingFileToolStripMenuItem;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.PictureBox pictureBox28;
        private System.Windows.Forms.PictureBox pictureBox29;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox30;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox PictureEepromWrite;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ControllerType_FloorController;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ControllerType_IRCAverageTemp;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ControllerType_IRCExternalTemp;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_DIFunction_Window;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_PresenceMode_Hotel;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ResetTempCorrection_Enable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TempCorr_Absolute;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TracingRegulation_ON;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValveExercise_On;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValvePolarity_NO;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Auto;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Comfort;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Day;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Depression;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Economy;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Night;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Party;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Precomfort;
        private System.Windows.Forms.RadioButton RbPmResidential;
        private System.Windows.Forms.RadioButton RbTcRelative;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.ToolStripMenuItem sWResetToolStripMenuItem;
        private System.Windows.Forms.TextBox Tb_Backlight_KNOBAfterglow;
        private System.Windows.Forms.TextBox Tb_Backlight_KNOBIntensityHight;
        private System.Windows.Forms.TextBox Tb_Backlight_KNOBIntensityLow;
        private System.Windows.Forms.TextBox Tb_Backlight_LCDAfterglow;
        private System.Windows.Forms.TextBox Tb_Backlight_LCDIntensityHight;
        private System.Windows.Forms.TextBox Tb_Backlight_LCDIntensityLow;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_EditReturnTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Iconst;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_LongPushTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_OutTempSensorCorr;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_PBand;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_ShowTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_SuperLongPushTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TemperatureStep;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TempSensorCorr;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TimeSchedStep;
        private System.Windows.Forms.TextBox Tb_Outputs_ManualOverHeat_Value;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxExternalTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxRelativeTempCorrection;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxTracingExternalTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxUserSettingsTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_MinRelativeTempCorrection;
        private System.Windows.Forms.TextBox Tb_Temperature_MinUserSettingsTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDepressionHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTempCorrection;
        private System.Windows.Forms.TextBox TbActRH;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.TextBox TbDate;
        private System.Windows.Forms.TextBox TbDay;
        private System.Windows.Forms.TextBox TbFirmwareHex;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.TextBox TbModulHexa;
        private System.Windows.Forms.TextBox TbPIDHeat;
        private System.Windows.Forms.TextBox TbRHCorr;
        private System.Windows.Forms.TextBox TbSynchronizeDaynumber;
        private System.Windows.Forms.TextBox TbSynchronizeHour;
        private System.Windows.Forms.TextBox TbSynchronizeMinute;
        private System.Windows.Forms.TextBox TbSynchronizeMonth;
        private System.Windows.Forms.TextBox TbSynchronizeSeconds;
        private System.Windows.Forms.TextBox TbSynchronizeYear;
        private System.Windows.Forms.TextBox TbTime;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.TextBox textBox24;
        private System.Windows.Forms.TextBox textBox36;
        private System.Windows.Forms.TextBox textBox42;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusCOMMISSIONING;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem writeAllToEepromToolStripMenuItem;
    }
}
