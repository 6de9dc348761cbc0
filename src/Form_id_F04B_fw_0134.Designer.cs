namespace Caldelio
{
    partial class Form_id_F04B_fw_0134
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
            this.GbDigitalOutputs = new System.Windows.Forms.GroupBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.GbRTC = new System.Windows.Forms.GroupBox();
            this.GbSettings = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsPresenceModeType = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsTemperatureCorrection = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsValveExercise = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsResetTempCorrection = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsSymbolState = new System.Windows.Forms.GroupBox();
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
            this.tabPage2_1 = new System.Windows.Forms.TabPage();
            this.tabPage2_2 = new System.Windows.Forms.TabPage();
            this.btdi1 = new System.Windows.Forms.Button();
            this.btdi2 = new System.Windows.Forms.Button();
            this.BtDO1CO = new System.Windows.Forms.Button();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.btoutcool = new System.Windows.Forms.Button();
            this.btoutfan1 = new System.Windows.Forms.Button();
            this.btoutfan2 = new System.Windows.Forms.Button();
            this.btoutfan3 = new System.Windows.Forms.Button();
            this.btoutheat = new System.Windows.Forms.Button();
            this.BtSynchronize = new System.Windows.Forms.Button();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.Cb_ControllerSettings_QuickEditMode = new System.Windows.Forms.ComboBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.CbInputsDI1regulationDI1 = new System.Windows.Forms.ComboBox();
            this.CbInputsDI1regulationDI2 = new System.Windows.Forms.ComboBox();
            this.CbInputsNormalStateDI1 = new System.Windows.Forms.ComboBox();
            this.CbInputsNormalStateDI2 = new System.Windows.Forms.ComboBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.CbSerialPortSettingsParity = new System.Windows.Forms.ComboBox();
            this.CbSerialPortSettingsStopBits = new System.Windows.Forms.ComboBox();
            this.CbSynchronizeDay = new System.Windows.Forms.ComboBox();
            this.Chb_ControllerSettings_RegulationType_ONOFF = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_Showmode_OutTemp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_Showmode_Temp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_Showmode_Time = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_Valvepolarity_NO = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingDayTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingDepressTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingNightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DayTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DepressTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_NightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_PresenceMode = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_TempCorrection = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_Time = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_TimeProgram = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Auto = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Comfort = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Day = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Depression = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Economy = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Night = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Party = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Precomfort = new System.Windows.Forms.CheckBox();
            this.Chb_RTC_SynchronizePCTime = new System.Windows.Forms.CheckBox();
            this.ChbManualOverCool = new System.Windows.Forms.CheckBox();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LbActualMode = new System.Windows.Forms.Label();
            this.LbActualTemp = new System.Windows.Forms.Label();
            this.LbAddress = new System.Windows.Forms.Label();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.LbDate = new System.Windows.Forms.Label();
            this.LbDay = new System.Windows.Forms.Label();
            this.LbDOHeat = new System.Windows.Forms.Label();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.LbNewAddress = new System.Windows.Forms.Label();
            this.LbOutsideTemp = new System.Windows.Forms.Label();
            this.LbPIDCool = new System.Windows.Forms.Label();
            this.LbPIDHeat = new System.Windows.Forms.Label();
            this.LbSetpointCool = new System.Windows.Forms.Label();
            this.LbSetpointHeat = new System.Windows.Forms.Label();
            this.LbTempCorrection = new System.Windows.Forms.Label();
            this.LbTime = new System.Windows.Forms.Label();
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
            this.Rb_ControllerSettings_PresenceMode_Hotel = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ResetTempCorrection_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_SymbolState_MediaState = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_TempCorr_Absolute = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValveExcercise_ON = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Auto = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Comfort = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Day = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Depression = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Economy = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Night = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Party = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Precomfort = new System.Windows.Forms.RadioButton();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.Tb_ControllerSettings_ChangeOverPeriod = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_EditReturnTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_Iconst = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_Pband = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_Showtime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_SuperLongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TbLongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TempSensCorr = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TempStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TimeSchedStep = new System.Windows.Forms.TextBox();
            this.Tb_Outputs_ManualOverCool_Value = new System.Windows.Forms.TextBox();
            this.Tb_Outputs_ManualOverheat = new System.Windows.Forms.CheckBox();
            this.Tb_Outputs_ManualOverheat_Value = new System.Windows.Forms.TextBox();
            this.Tb_RTC_Date = new System.Windows.Forms.TextBox();
            this.Tb_RTC_Day = new System.Windows.Forms.TextBox();
            this.Tb_RTC_Time = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MinRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MinUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDayCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDayHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDepressionCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDepressionHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetTempCorrection = new System.Windows.Forms.TextBox();
            this.TbActMode = new System.Windows.Forms.TextBox();
            this.TbActTemp = new System.Windows.Forms.TextBox();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.TbFirmwareHex = new System.Windows.Forms.TextBox();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.TbModulHexa = new System.Windows.Forms.TextBox();
            this.TbOutsideTemp = new System.Windows.Forms.TextBox();
            this.TbPIDCool = new System.Windows.Forms.TextBox();
            this.TbPIDHeat = new System.Windows.Forms.TextBox();
            this.TbSetptCool = new System.Windows.Forms.TextBox();
            this.TbSetptHeat = new System.Windows.Forms.TextBox();
            this.TbSetTempCorr = new System.Windows.Forms.TextBox();
            this.TbSynchronizeDaynumber = new System.Windows.Forms.TextBox();
            this.TbSynchronizeHour = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMinute = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMonth = new System.Windows.Forms.TextBox();
            this.TbSynchronizeSeconds = new System.Windows.Forms.TextBox();
            this.TbSynchronizeYear = new System.Windows.Forms.TextBox();
            this.toolStripStatusCOMMISSIONING = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.GbControllerSettingsPresenceModeType.SuspendLayout();
            this.GbControllerSettingsTemperatureCorrection.SuspendLayout();
            this.GbControllerSettingsValveExercise.SuspendLayout();
            this.GbControllerSettingsResetTempCorrection.SuspendLayout();
            this.GbControllerSettingsSymbolState.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabPage2_1.SuspendLayout();
            this.tabPage2_2.SuspendLayout();
            this.tabPage1_1.SuspendLayout();
            this.tabPage1_2.SuspendLayout();
            this.tabPage1_3.SuspendLayout();
            this.tabPage1_4.SuspendLayout();
            this.tabPage1_5.SuspendLayout();
            this.tabPage1_6.SuspendLayout();
            this.tabPage1_7.SuspendLayout();
            this.GbInitialization.SuspendLayout();
            this.PnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem,
            this.refreshToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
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
            this.tabControl1.Location = new System.Drawing.Point(6, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(590, 428);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1_1
            // 
            this.tabPage1_1.Controls.Add(this.tabControl2);
            this.tabPage1_1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_1.Name = "tabPage1_1";
            this.tabPage1_1.Size = new System.Drawing.Size(582, 402);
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
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_CoolingDayTemp);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_CoolingNightTemp);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_CoolingDepressTemp);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_Time);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_PresenceMode);
            this.tabPage1_2.Controls.Add(this.Chb_EditModes_TimeProgram);
            this.tabPage1_2.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_2.Name = "tabPage1_2";
            this.tabPage1_2.Size = new System.Drawing.Size(582, 402);
            this.tabPage1_2.TabIndex = 1;
            this.tabPage1_2.Text = "Edit modes";
            this.tabPage1_2.UseVisualStyleBackColor = true;
            // 
            // tabPage1_3
            // 
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsPresenceModeType);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsTemperatureCorrection);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsValveExercise);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsSymbolState);
            this.tabPage1_3.Controls.Add(this.GbControllerSettingsResetTempCorrection);
            this.tabPage1_3.Controls.Add(this.Chb_ControllerSettings_RegulationType_ONOFF);
            this.tabPage1_3.Controls.Add(this.Chb_ControllerSettings_Valvepolarity_NO);
            this.tabPage1_3.Controls.Add(this.Cb_ControllerSettings_QuickEditMode);
            this.tabPage1_3.Controls.Add(this.Chb_ControllerSettings_Showmode_Temp);
            this.tabPage1_3.Controls.Add(this.Chb_ControllerSettings_Showmode_OutTemp);
            this.tabPage1_3.Controls.Add(this.Chb_ControllerSettings_Showmode_Time);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_Pband);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_Iconst);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_TempSensCorr);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_TempStep);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_TimeSchedStep);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_Showtime);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_EditReturnTime);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_TbLongPushTime);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_SuperLongPushTime);
            this.tabPage1_3.Controls.Add(this.Tb_ControllerSettings_ChangeOverPeriod);
            this.tabPage1_3.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_3.Name = "tabPage1_3";
            this.tabPage1_3.Size = new System.Drawing.Size(582, 402);
            this.tabPage1_3.TabIndex = 2;
            this.tabPage1_3.Text = "Controller settings";
            this.tabPage1_3.UseVisualStyleBackColor = true;
            // 
            // tabPage1_4
            // 
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_SetDayHeatingTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_SetNightHeatingTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_SetDepressionHeatingTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_SetDayCoolingTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_SetNightCoolingTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_SetDepressionCoolingTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_SetTempCorrection);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_MinRelativeTempCorrection);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_MaxRelativeTempCorrection);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_MinUserSettingsTemp);
            this.tabPage1_4.Controls.Add(this.Tb_Temperature_MaxUserSettingsTemp);
            this.tabPage1_4.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_4.Name = "tabPage1_4";
            this.tabPage1_4.Size = new System.Drawing.Size(582, 402);
            this.tabPage1_4.TabIndex = 3;
            this.tabPage1_4.Text = "Temperature";
            this.tabPage1_4.UseVisualStyleBackColor = true;
            // 
            // tabPage1_5
            // 
            this.tabPage1_5.Controls.Add(this.Tb_Outputs_ManualOverheat);
            this.tabPage1_5.Controls.Add(this.Tb_Outputs_ManualOverheat_Value);
            this.tabPage1_5.Controls.Add(this.ChbManualOverCool);
            this.tabPage1_5.Controls.Add(this.Tb_Outputs_ManualOverCool_Value);
            this.tabPage1_5.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_5.Name = "tabPage1_5";
            this.tabPage1_5.Size = new System.Drawing.Size(582, 402);
            this.tabPage1_5.TabIndex = 4;
            this.tabPage1_5.Text = "Outputs";
            this.tabPage1_5.UseVisualStyleBackColor = true;
            // 
            // tabPage1_6
            // 
            this.tabPage1_6.Controls.Add(this.CbSerialPortSettingsParity);
            this.tabPage1_6.Controls.Add(this.CbSerialPortSettingsStopBits);
            this.tabPage1_6.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_6.Name = "tabPage1_6";
            this.tabPage1_6.Size = new System.Drawing.Size(582, 402);
            this.tabPage1_6.TabIndex = 5;
            this.tabPage1_6.Text = "SP settings";
            this.tabPage1_6.UseVisualStyleBackColor = true;
            // 
            // tabPage1_7
            // 
            this.tabPage1_7.Controls.Add(this.CbInputsDI1regulationDI1);
            this.tabPage1_7.Controls.Add(this.CbInputsNormalStateDI1);
            this.tabPage1_7.Controls.Add(this.CbInputsDI1regulationDI2);
            this.tabPage1_7.Controls.Add(this.CbInputsNormalStateDI2);
            this.tabPage1_7.Location = new System.Drawing.Point(4, 22);
            this.tabPage1_7.Name = "tabPage1_7";
            this.tabPage1_7.Size = new System.Drawing.Size(582, 402);
            this.tabPage1_7.TabIndex = 6;
            this.tabPage1_7.Text = "Inputs";
            this.tabPage1_7.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage2_1);
            this.tabControl2.Controls.Add(this.tabPage2_2);
            this.tabControl2.Location = new System.Drawing.Point(6, 6);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(570, 390);
            this.tabControl2.TabIndex = 3;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage2_1
            // 
            this.tabPage2_1.Controls.Add(this.groupBox9);
            this.tabPage2_1.Controls.Add(this.groupBox10);
            this.tabPage2_1.Location = new System.Drawing.Point(4, 22);
            this.tabPage2_1.Name = "tabPage2_1";
            this.tabPage2_1.Size = new System.Drawing.Size(562, 364);
            this.tabPage2_1.TabIndex = 0;
            this.tabPage2_1.Text = "Allowed modes";
            this.tabPage2_1.UseVisualStyleBackColor = true;
            // 
            // tabPage2_2
            // 
            this.tabPage2_2.Controls.Add(this.groupBox12);
            this.tabPage2_2.Controls.Add(this.groupBox13);
            this.tabPage2_2.Controls.Add(this.pictureBox1);
            this.tabPage2_2.Controls.Add(this.pictureBox4);
            this.tabPage2_2.Controls.Add(this.pictureBox28);
            this.tabPage2_2.Controls.Add(this.pictureBox29);
            this.tabPage2_2.Controls.Add(this.pictureBox30);
            this.tabPage2_2.Controls.Add(this.pictureBox3);
            this.tabPage2_2.Controls.Add(this.pictureBox20);
            this.tabPage2_2.Controls.Add(this.pictureBox26);
            this.tabPage2_2.Controls.Add(this.pictureBox27);
            this.tabPage2_2.Controls.Add(this.pictureBox2);
            this.tabPage2_2.Controls.Add(this.pictureBox9);
            this.tabPage2_2.Controls.Add(this.pictureBox8);
            this.tabPage2_2.Controls.Add(this.pictureBox5);
            this.tabPage2_2.Controls.Add(this.pictureBox6);
            this.tabPage2_2.Controls.Add(this.pictureBox7);
            this.tabPage2_2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2_2.Name = "tabPage2_2";
            this.tabPage2_2.Size = new System.Drawing.Size(562, 364);
            this.tabPage2_2.TabIndex = 1;
            this.tabPage2_2.Text = "Set mode";
            this.tabPage2_2.UseVisualStyleBackColor = true;
            // 
            // GbDigitalOutputs
            // 
            this.GbDigitalOutputs.Location = new System.Drawing.Point(6, 1034);
            this.GbDigitalOutputs.Name = "GbDigitalOutputs";
            this.GbDigitalOutputs.Size = new System.Drawing.Size(190, 22);
            this.GbDigitalOutputs.TabIndex = 4;
            this.GbDigitalOutputs.Text = "GbDigitalOutputs";
            // 
            // GbInitialization
            // 
            this.GbInitialization.Controls.Add(this.BtInitialization);
            this.GbInitialization.Controls.Add(this.TbInitialization);
            this.GbInitialization.Location = new System.Drawing.Point(6, 958);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(190, 72);
            this.GbInitialization.TabIndex = 5;
            this.GbInitialization.Text = "Initialization";
            // 
            // GbRTC
            // 
            this.GbRTC.Location = new System.Drawing.Point(198, 958);
            this.GbRTC.Name = "GbRTC";
            this.GbRTC.Size = new System.Drawing.Size(190, 22);
            this.GbRTC.TabIndex = 6;
            this.GbRTC.Text = "GbRTC";
            // 
            // GbSettings
            // 
            this.GbSettings.Location = new System.Drawing.Point(390, 958);
            this.GbSettings.Name = "GbSettings";
            this.GbSettings.Size = new System.Drawing.Size(190, 22);
            this.GbSettings.TabIndex = 7;
            this.GbSettings.Text = "GbSettings";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Day);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Night);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Depression);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Auto);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Party);
            this.groupBox10.Location = new System.Drawing.Point(198, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(190, 144);
            this.groupBox10.TabIndex = 8;
            this.groupBox10.Text = "Residential";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Comfort);
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Precomfort);
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Economy);
            this.groupBox12.Location = new System.Drawing.Point(6, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(190, 96);
            this.groupBox12.TabIndex = 183;
            this.groupBox12.Text = "Hotel";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Day);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Night);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Depression);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Auto);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Party);
            this.groupBox13.Location = new System.Drawing.Point(198, 6);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(190, 144);
            this.groupBox13.TabIndex = 184;
            this.groupBox13.Text = "Residential";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Comfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Precomfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Economy);
            this.groupBox9.Location = new System.Drawing.Point(6, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(190, 96);
            this.groupBox9.TabIndex = 11;
            this.groupBox9.Text = "Hotel";
            // 
            // btdi1
            // 
            this.btdi1.Location = new System.Drawing.Point(390, 516);
            this.btdi1.Name = "btdi1";
            this.btdi1.Size = new System.Drawing.Size(190, 22);
            this.btdi1.TabIndex = 12;
            this.btdi1.Text = "btdi1";
            // 
            // btdi2
            // 
            this.btdi2.Location = new System.Drawing.Point(390, 542);
            this.btdi2.Name = "btdi2";
            this.btdi2.Size = new System.Drawing.Size(190, 22);
            this.btdi2.TabIndex = 13;
            this.btdi2.Text = "btdi2";
            // 
            // BtDO1CO
            // 
            this.BtDO1CO.Location = new System.Drawing.Point(390, 568);
            this.BtDO1CO.Name = "BtDO1CO";
            this.BtDO1CO.Size = new System.Drawing.Size(190, 22);
            this.BtDO1CO.TabIndex = 14;
            this.BtDO1CO.Text = "BtDO1CO";
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(6, 19);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(178, 22);
            this.BtInitialization.TabIndex = 15;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // btoutcool
            // 
            this.btoutcool.Location = new System.Drawing.Point(390, 776);
            this.btoutcool.Name = "btoutcool";
            this.btoutcool.Size = new System.Drawing.Size(190, 22);
            this.btoutcool.TabIndex = 16;
            this.btoutcool.Text = "btoutcool";
            this.btoutcool.Click += new System.EventHandler(this.btoutcool_Click);
            // 
            // btoutfan1
            // 
            this.btoutfan1.Location = new System.Drawing.Point(6, 802);
            this.btoutfan1.Name = "btoutfan1";
            this.btoutfan1.Size = new System.Drawing.Size(190, 22);
            this.btoutfan1.TabIndex = 17;
            this.btoutfan1.Text = "btoutfan1";
            this.btoutfan1.Click += new System.EventHandler(this.btoutfan1_Click);
            // 
            // btoutfan2
            // 
            this.btoutfan2.Location = new System.Drawing.Point(198, 802);
            this.btoutfan2.Name = "btoutfan2";
            this.btoutfan2.Size = new System.Drawing.Size(190, 22);
            this.btoutfan2.TabIndex = 18;
            this.btoutfan2.Text = "btoutfan2";
            this.btoutfan2.Click += new System.EventHandler(this.btoutfan2_Click);
            // 
            // btoutfan3
            // 
            this.btoutfan3.Location = new System.Drawing.Point(390, 802);
            this.btoutfan3.Name = "btoutfan3";
            this.btoutfan3.Size = new System.Drawing.Size(190, 22);
            this.btoutfan3.TabIndex = 19;
            this.btoutfan3.Text = "btoutfan3";
            this.btoutfan3.Click += new System.EventHandler(this.btoutfan3_Click);
            // 
            // btoutheat
            // 
            this.btoutheat.Location = new System.Drawing.Point(198, 776);
            this.btoutheat.Name = "btoutheat";
            this.btoutheat.Size = new System.Drawing.Size(190, 22);
            this.btoutheat.TabIndex = 20;
            this.btoutheat.Text = "btoutheat";
            this.btoutheat.Click += new System.EventHandler(this.btoutheat_Click);
            // 
            // BtSynchronize
            // 
            this.BtSynchronize.Location = new System.Drawing.Point(390, 880);
            this.BtSynchronize.Name = "BtSynchronize";
            this.BtSynchronize.Size = new System.Drawing.Size(190, 22);
            this.BtSynchronize.TabIndex = 21;
            this.BtSynchronize.Text = "BtSynchronize";
            this.BtSynchronize.Click += new System.EventHandler(this.BtSynchronize_Click);
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(390, 490);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(190, 22);
            this.BtWriteAllToEeprom.TabIndex = 22;
            this.BtWriteAllToEeprom.Text = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // Cb_ControllerSettings_QuickEditMode
            // 
            this.Cb_ControllerSettings_QuickEditMode.Items.AddRange(new object[] {
            "None",
            "Presence"});
            this.Cb_ControllerSettings_QuickEditMode.Location = new System.Drawing.Point(390, 110);
            this.Cb_ControllerSettings_QuickEditMode.Name = "Cb_ControllerSettings_QuickEditMode";
            this.Cb_ControllerSettings_QuickEditMode.Size = new System.Drawing.Size(190, 22);
            this.Cb_ControllerSettings_QuickEditMode.TabIndex = 23;
            this.Cb_ControllerSettings_QuickEditMode.SelectedIndexChanged += new System.EventHandler(this.Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged);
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
            this.CbBaudrate.Location = new System.Drawing.Point(198, 542);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(190, 22);
            this.CbBaudrate.TabIndex = 24;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // CbInputsDI1regulationDI1
            // 
            this.CbInputsDI1regulationDI1.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.CbInputsDI1regulationDI1.Location = new System.Drawing.Point(6, 6);
            this.CbInputsDI1regulationDI1.Name = "CbInputsDI1regulationDI1";
            this.CbInputsDI1regulationDI1.Size = new System.Drawing.Size(190, 22);
            this.CbInputsDI1regulationDI1.TabIndex = 25;
            this.CbInputsDI1regulationDI1.SelectedIndexChanged += new System.EventHandler(this.CbInputsDI1regulationDI1_SelectedIndexChanged);
            // 
            // CbInputsDI1regulationDI2
            // 
            this.CbInputsDI1regulationDI2.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.CbInputsDI1regulationDI2.Location = new System.Drawing.Point(6, 32);
            this.CbInputsDI1regulationDI2.Name = "CbInputsDI1regulationDI2";
            this.CbInputsDI1regulationDI2.Size = new System.Drawing.Size(190, 22);
            this.CbInputsDI1regulationDI2.TabIndex = 26;
            this.CbInputsDI1regulationDI2.SelectedIndexChanged += new System.EventHandler(this.CbInputsDI1regulationDI2_SelectedIndexChanged);
            // 
            // CbInputsNormalStateDI1
            // 
            this.CbInputsNormalStateDI1.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.CbInputsNormalStateDI1.Location = new System.Drawing.Point(198, 6);
            this.CbInputsNormalStateDI1.Name = "CbInputsNormalStateDI1";
            this.CbInputsNormalStateDI1.Size = new System.Drawing.Size(190, 22);
            this.CbInputsNormalStateDI1.TabIndex = 27;
            this.CbInputsNormalStateDI1.SelectedIndexChanged += new System.EventHandler(this.CbInputsNormalStateDI1_SelectedIndexChanged);
            // 
            // CbInputsNormalStateDI2
            // 
            this.CbInputsNormalStateDI2.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.CbInputsNormalStateDI2.Location = new System.Drawing.Point(198, 32);
            this.CbInputsNormalStateDI2.Name = "CbInputsNormalStateDI2";
            this.CbInputsNormalStateDI2.Size = new System.Drawing.Size(190, 22);
            this.CbInputsNormalStateDI2.TabIndex = 28;
            this.CbInputsNormalStateDI2.SelectedIndexChanged += new System.EventHandler(this.CbInputsNormalStateDI2_SelectedIndexChanged);
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(198, 516);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(190, 22);
            this.CbNewAddress.TabIndex = 29;
            // 
            // CbSerialPortSettingsParity
            // 
            this.CbSerialPortSettingsParity.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd"});
            this.CbSerialPortSettingsParity.Location = new System.Drawing.Point(6, 6);
            this.CbSerialPortSettingsParity.Name = "CbSerialPortSettingsParity";
            this.CbSerialPortSettingsParity.Size = new System.Drawing.Size(190, 22);
            this.CbSerialPortSettingsParity.TabIndex = 30;
            this.CbSerialPortSettingsParity.SelectedIndexChanged += new System.EventHandler(this.CbSerialPortSettingsParity_SelectedIndexChanged);
            // 
            // CbSerialPortSettingsStopBits
            // 
            this.CbSerialPortSettingsStopBits.Items.AddRange(new object[] {
            "One",
            "Two"});
            this.CbSerialPortSettingsStopBits.Location = new System.Drawing.Point(198, 6);
            this.CbSerialPortSettingsStopBits.Name = "CbSerialPortSettingsStopBits";
            this.CbSerialPortSettingsStopBits.Size = new System.Drawing.Size(190, 22);
            this.CbSerialPortSettingsStopBits.TabIndex = 31;
            this.CbSerialPortSettingsStopBits.SelectedIndexChanged += new System.EventHandler(this.CbSerialPortSettingsStopBits_SelectedIndexChanged);
            // 
            // CbSynchronizeDay
            // 
            this.CbSynchronizeDay.Location = new System.Drawing.Point(390, 854);
            this.CbSynchronizeDay.Name = "CbSynchronizeDay";
            this.CbSynchronizeDay.Size = new System.Drawing.Size(190, 22);
            this.CbSynchronizeDay.TabIndex = 32;
            // 
            // Chb_ControllerSettings_RegulationType_ONOFF
            // 
            this.Chb_ControllerSettings_RegulationType_ONOFF.Location = new System.Drawing.Point(6, 110);
            this.Chb_ControllerSettings_RegulationType_ONOFF.Name = "Chb_ControllerSettings_RegulationType_ONOFF";
            this.Chb_ControllerSettings_RegulationType_ONOFF.Size = new System.Drawing.Size(190, 22);
            this.Chb_ControllerSettings_RegulationType_ONOFF.TabIndex = 33;
            this.Chb_ControllerSettings_RegulationType_ONOFF.Text = "Chb_ControllerSettings_RegulationType_ONOFF";
            this.Chb_ControllerSettings_RegulationType_ONOFF.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_RegulationType_ONOFF_CheckedChanged);
            // 
            // Chb_ControllerSettings_Showmode_OutTemp
            // 
            this.Chb_ControllerSettings_Showmode_OutTemp.Location = new System.Drawing.Point(198, 136);
            this.Chb_ControllerSettings_Showmode_OutTemp.Name = "Chb_ControllerSettings_Showmode_OutTemp";
            this.Chb_ControllerSettings_Showmode_OutTemp.Size = new System.Drawing.Size(190, 22);
            this.Chb_ControllerSettings_Showmode_OutTemp.TabIndex = 34;
            this.Chb_ControllerSettings_Showmode_OutTemp.Text = "Chb_ControllerSettings_Showmode_OutTemp";
            this.Chb_ControllerSettings_Showmode_OutTemp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Showmode_OutTemp_CheckedChanged);
            // 
            // Chb_ControllerSettings_Showmode_Temp
            // 
            this.Chb_ControllerSettings_Showmode_Temp.Location = new System.Drawing.Point(6, 136);
            this.Chb_ControllerSettings_Showmode_Temp.Name = "Chb_ControllerSettings_Showmode_Temp";
            this.Chb_ControllerSettings_Showmode_Temp.Size = new System.Drawing.Size(190, 22);
            this.Chb_ControllerSettings_Showmode_Temp.TabIndex = 35;
            this.Chb_ControllerSettings_Showmode_Temp.Text = "Chb_ControllerSettings_Showmode_Temp";
            this.Chb_ControllerSettings_Showmode_Temp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Showmode_Temp_CheckedChanged);
            // 
            // Chb_ControllerSettings_Showmode_Time
            // 
            this.Chb_ControllerSettings_Showmode_Time.Location = new System.Drawing.Point(390, 136);
            this.Chb_ControllerSettings_Showmode_Time.Name = "Chb_ControllerSettings_Showmode_Time";
            this.Chb_ControllerSettings_Showmode_Time.Size = new System.Drawing.Size(190, 22);
            this.Chb_ControllerSettings_Showmode_Time.TabIndex = 36;
            this.Chb_ControllerSettings_Showmode_Time.Text = "Chb_ControllerSettings_Showmode_Time";
            this.Chb_ControllerSettings_Showmode_Time.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Showmode_Time_CheckedChanged);
            // 
            // Chb_ControllerSettings_Valvepolarity_NO
            // 
            this.Chb_ControllerSettings_Valvepolarity_NO.Location = new System.Drawing.Point(198, 110);
            this.Chb_ControllerSettings_Valvepolarity_NO.Name = "Chb_ControllerSettings_Valvepolarity_NO";
            this.Chb_ControllerSettings_Valvepolarity_NO.Size = new System.Drawing.Size(190, 22);
            this.Chb_ControllerSettings_Valvepolarity_NO.TabIndex = 37;
            this.Chb_ControllerSettings_Valvepolarity_NO.Text = "Chb_ControllerSettings_Valvepolarity_NO";
            this.Chb_ControllerSettings_Valvepolarity_NO.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDayTemp
            // 
            this.Chb_EditModes_CoolingDayTemp.Location = new System.Drawing.Point(198, 32);
            this.Chb_EditModes_CoolingDayTemp.Name = "Chb_EditModes_CoolingDayTemp";
            this.Chb_EditModes_CoolingDayTemp.Size = new System.Drawing.Size(190, 22);
            this.Chb_EditModes_CoolingDayTemp.TabIndex = 38;
            this.Chb_EditModes_CoolingDayTemp.Text = "Chb_EditModes_CoolingDayTemp";
            this.Chb_EditModes_CoolingDayTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesCoolingDayTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDepressTemp
            // 
            this.Chb_EditModes_CoolingDepressTemp.Location = new System.Drawing.Point(6, 58);
            this.Chb_EditModes_CoolingDepressTemp.Name = "Chb_EditModes_CoolingDepressTemp";
            this.Chb_EditModes_CoolingDepressTemp.Size = new System.Drawing.Size(190, 22);
            this.Chb_EditModes_CoolingDepressTemp.TabIndex = 39;
            this.Chb_EditModes_CoolingDepressTemp.Text = "Chb_EditModes_CoolingDepressTemp";
            this.Chb_EditModes_CoolingDepressTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesCoolingDepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingNightTemp
            // 
            this.Chb_EditModes_CoolingNightTemp.Location = new System.Drawing.Point(390, 32);
            this.Chb_EditModes_CoolingNightTemp.Name = "Chb_EditModes_CoolingNightTemp";
            this.Chb_EditModes_CoolingNightTemp.Size = new System.Drawing.Size(190, 22);
            this.Chb_EditModes_CoolingNightTemp.TabIndex = 40;
            this.Chb_EditModes_CoolingNightTemp.Text = "Chb_EditModes_CoolingNightTemp";
            this.Chb_EditModes_CoolingNightTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesCoolingNightTemp_CheckedChanged);
            // 
            // Chb_EditModes_DayTemp
            // 
            this.Chb_EditModes_DayTemp.Location = new System.Drawing.Point(198, 6);
            this.Chb_EditModes_DayTemp.Name = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.Size = new System.Drawing.Size(190, 22);
            this.Chb_EditModes_DayTemp.TabIndex = 41;
            this.Chb_EditModes_DayTemp.Text = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesDayTemp_CheckedChanged);
            // 
            // Chb_EditModes_DepressTemp
            // 
            this.Chb_EditModes_DepressTemp.Location = new System.Drawing.Point(6, 32);
            this.Chb_EditModes_DepressTemp.Name = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.Size = new System.Drawing.Size(190, 22);
            this.Chb_EditModes_DepressTemp.TabIndex = 42;
            this.Chb_EditModes_DepressTemp.Text = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesDepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_NightTemp
            // 
            this.Chb_EditModes_NightTemp.Location = new System.Drawing.Point(390, 6);
            this.Chb_EditModes_NightTemp.Name = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.Size = new System.Drawing.Size(190, 22);
            this.Chb_EditModes_NightTemp.TabIndex = 43;
            this.Chb_EditModes_NightTemp.Text = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesNightTemp_CheckedChanged);
            // 
            // Chb_EditModes_PresenceMode
            // 
            this.Chb_EditModes_PresenceMode.Location = new System.Drawing.Point(390, 58);
            this.Chb_EditModes_PresenceMode.Name = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.Size = new System.Drawing.Size(190, 22);
            this.Chb_EditModes_PresenceMode.TabIndex = 44;
            this.Chb_EditModes_PresenceMode.Text = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.CheckedChanged += new System.EventHandler(this.ChbEditModesPresenceMode_CheckedChanged);
            // 
            // Chb_EditModes_TempCorrection
            // 
            this.Chb_EditModes_TempCorrection.Location = new System.Drawing.Point(6, 6);
            this.Chb_EditModes_TempCorrection.Name = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.Size = new System.Drawing.Size(190, 22);
            this.Chb_EditModes_TempCorrection.TabIndex = 45;
            this.Chb_EditModes_TempCorrection.Text = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.CheckedChanged += new System.EventHandler(this.ChbEditModesTempCorrection_CheckedChanged);
            // 
            // Chb_EditModes_Time
            // 
            this.Chb_EditModes_Time.Location = new System.Drawing.Point(198, 58);
            this.Chb_EditModes_Time.Name = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.Size = new System.Drawing.Size(190, 22);
            this.Chb_EditModes_Time.TabIndex = 46;
            this.Chb_EditModes_Time.Text = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.CheckedChanged += new System.EventHandler(this.ChbEditModesTime_CheckedChanged);
            // 
            // Chb_EditModes_TimeProgram
            // 
            this.Chb_EditModes_TimeProgram.Location = new System.Drawing.Point(6, 84);
            this.Chb_EditModes_TimeProgram.Name = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.Size = new System.Drawing.Size(190, 22);
            this.Chb_EditModes_TimeProgram.TabIndex = 47;
            this.Chb_EditModes_TimeProgram.Text = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.CheckedChanged += new System.EventHandler(this.ChbEditModesTimeProgram_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Auto
            // 
            this.Chb_PresenceMode_Allowed_Auto.Location = new System.Drawing.Point(6, 91);
            this.Chb_PresenceMode_Allowed_Auto.Name = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.Size = new System.Drawing.Size(178, 22);
            this.Chb_PresenceMode_Allowed_Auto.TabIndex = 48;
            this.Chb_PresenceMode_Allowed_Auto.Text = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.CheckedChanged += new System.EventHandler(this.ChbPresenceModeHotelAllowedModesAuto_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Comfort
            // 
            this.Chb_PresenceMode_Allowed_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Chb_PresenceMode_Allowed_Comfort.Name = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.Size = new System.Drawing.Size(178, 22);
            this.Chb_PresenceMode_Allowed_Comfort.TabIndex = 49;
            this.Chb_PresenceMode_Allowed_Comfort.Text = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.CheckedChanged += new System.EventHandler(this.ChbPresenceModeHotelAllowedModesComfort_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Day
            // 
            this.Chb_PresenceMode_Allowed_Day.Location = new System.Drawing.Point(6, 19);
            this.Chb_PresenceMode_Allowed_Day.Name = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.Size = new System.Drawing.Size(178, 22);
            this.Chb_PresenceMode_Allowed_Day.TabIndex = 50;
            this.Chb_PresenceMode_Allowed_Day.Text = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.CheckedChanged += new System.EventHandler(this.ChbPresenceModeHotelAllowedModesDay_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Depression
            // 
            this.Chb_PresenceMode_Allowed_Depression.Location = new System.Drawing.Point(6, 67);
            this.Chb_PresenceMode_Allowed_Depression.Name = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.Size = new System.Drawing.Size(178, 22);
            this.Chb_PresenceMode_Allowed_Depression.TabIndex = 51;
            this.Chb_PresenceMode_Allowed_Depression.Text = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.CheckedChanged += new System.EventHandler(this.ChbPresenceModeHotelAllowedModesDepression_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Economy
            // 
            this.Chb_PresenceMode_Allowed_Economy.Location = new System.Drawing.Point(6, 67);
            this.Chb_PresenceMode_Allowed_Economy.Name = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.Size = new System.Drawing.Size(178, 22);
            this.Chb_PresenceMode_Allowed_Economy.TabIndex = 52;
            this.Chb_PresenceMode_Allowed_Economy.Text = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.CheckedChanged += new System.EventHandler(this.ChbPresenceModeHotelAllowedModesEconomy_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Night
            // 
            this.Chb_PresenceMode_Allowed_Night.Location = new System.Drawing.Point(6, 43);
            this.Chb_PresenceMode_Allowed_Night.Name = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.Size = new System.Drawing.Size(178, 22);
            this.Chb_PresenceMode_Allowed_Night.TabIndex = 53;
            this.Chb_PresenceMode_Allowed_Night.Text = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.CheckedChanged += new System.EventHandler(this.ChbPresenceModeHotelAllowedModesNight_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Party
            // 
            this.Chb_PresenceMode_Allowed_Party.Location = new System.Drawing.Point(6, 115);
            this.Chb_PresenceMode_Allowed_Party.Name = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.Size = new System.Drawing.Size(178, 22);
            this.Chb_PresenceMode_Allowed_Party.TabIndex = 54;
            this.Chb_PresenceMode_Allowed_Party.Text = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.CheckedChanged += new System.EventHandler(this.ChbPresenceModeHotelAllowedModesParty_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Precomfort
            // 
            this.Chb_PresenceMode_Allowed_Precomfort.Location = new System.Drawing.Point(6, 43);
            this.Chb_PresenceMode_Allowed_Precomfort.Name = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.Size = new System.Drawing.Size(178, 22);
            this.Chb_PresenceMode_Allowed_Precomfort.TabIndex = 55;
            this.Chb_PresenceMode_Allowed_Precomfort.Text = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.CheckedChanged += new System.EventHandler(this.ChbPresenceModeHotelAllowedModesPrecomfort_CheckedChanged);
            // 
            // Chb_RTC_SynchronizePCTime
            // 
            this.Chb_RTC_SynchronizePCTime.Location = new System.Drawing.Point(390, 828);
            this.Chb_RTC_SynchronizePCTime.Name = "Chb_RTC_SynchronizePCTime";
            this.Chb_RTC_SynchronizePCTime.Size = new System.Drawing.Size(190, 22);
            this.Chb_RTC_SynchronizePCTime.TabIndex = 56;
            this.Chb_RTC_SynchronizePCTime.Text = "Chb_RTC_SynchronizePCTime";
            // 
            // ChbManualOverCool
            // 
            this.ChbManualOverCool.Location = new System.Drawing.Point(6, 32);
            this.ChbManualOverCool.Name = "ChbManualOverCool";
            this.ChbManualOverCool.Size = new System.Drawing.Size(190, 22);
            this.ChbManualOverCool.TabIndex = 67;
            this.ChbManualOverCool.Text = "ChbManualOverCool";
            this.ChbManualOverCool.CheckedChanged += new System.EventHandler(this.ChbManualOverCool_CheckedChanged);
            // 
            // LbActualMode
            // 
            this.LbActualMode.Location = new System.Drawing.Point(6, 594);
            this.LbActualMode.Name = "LbActualMode";
            this.LbActualMode.Size = new System.Drawing.Size(190, 22);
            this.LbActualMode.TabIndex = 76;
            this.LbActualMode.Text = "LbActualMode";
            this.LbActualMode.AutoSize = false;
            // 
            // LbActualTemp
            // 
            this.LbActualTemp.Location = new System.Drawing.Point(6, 568);
            this.LbActualTemp.Name = "LbActualTemp";
            this.LbActualTemp.Size = new System.Drawing.Size(190, 22);
            this.LbActualTemp.TabIndex = 77;
            this.LbActualTemp.Text = "LbActualTemp";
            this.LbActualTemp.AutoSize = false;
            // 
            // LbAddress
            // 
            this.LbAddress.Location = new System.Drawing.Point(6, 490);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new System.Drawing.Size(190, 22);
            this.LbAddress.TabIndex = 78;
            this.LbAddress.Text = "LbAddress";
            this.LbAddress.AutoSize = false;
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(6, 542);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(190, 22);
            this.LbBaudrate.TabIndex = 79;
            this.LbBaudrate.Text = "LbBaudrate";
            this.LbBaudrate.AutoSize = false;
            // 
            // LbDate
            // 
            this.LbDate.Location = new System.Drawing.Point(6, 880);
            this.LbDate.Name = "LbDate";
            this.LbDate.Size = new System.Drawing.Size(190, 22);
            this.LbDate.TabIndex = 80;
            this.LbDate.Text = "LbDate";
            this.LbDate.AutoSize = false;
            // 
            // LbDay
            // 
            this.LbDay.Location = new System.Drawing.Point(6, 854);
            this.LbDay.Name = "LbDay";
            this.LbDay.Size = new System.Drawing.Size(190, 22);
            this.LbDay.TabIndex = 81;
            this.LbDay.Text = "LbDay";
            this.LbDay.AutoSize = false;
            // 
            // LbDOHeat
            // 
            this.LbDOHeat.Location = new System.Drawing.Point(6, 776);
            this.LbDOHeat.Name = "LbDOHeat";
            this.LbDOHeat.Size = new System.Drawing.Size(190, 22);
            this.LbDOHeat.TabIndex = 82;
            this.LbDOHeat.Text = "LbDOHeat";
            this.LbDOHeat.AutoSize = false;
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(6, 464);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(190, 22);
            this.LbFirmware.TabIndex = 83;
            this.LbFirmware.Text = "LbFirmware";
            this.LbFirmware.AutoSize = false;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(6, 438);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(190, 22);
            this.LbModul.TabIndex = 84;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = false;
            // 
            // LbNewAddress
            // 
            this.LbNewAddress.Location = new System.Drawing.Point(6, 516);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new System.Drawing.Size(190, 22);
            this.LbNewAddress.TabIndex = 85;
            this.LbNewAddress.Text = "LbNewAddress";
            this.LbNewAddress.AutoSize = false;
            // 
            // LbOutsideTemp
            // 
            this.LbOutsideTemp.Location = new System.Drawing.Point(6, 620);
            this.LbOutsideTemp.Name = "LbOutsideTemp";
            this.LbOutsideTemp.Size = new System.Drawing.Size(190, 22);
            this.LbOutsideTemp.TabIndex = 86;
            this.LbOutsideTemp.Text = "LbOutsideTemp";
            this.LbOutsideTemp.AutoSize = false;
            // 
            // LbPIDCool
            // 
            this.LbPIDCool.Location = new System.Drawing.Point(6, 750);
            this.LbPIDCool.Name = "LbPIDCool";
            this.LbPIDCool.Size = new System.Drawing.Size(190, 22);
            this.LbPIDCool.TabIndex = 87;
            this.LbPIDCool.Text = "LbPIDCool";
            this.LbPIDCool.AutoSize = false;
            // 
            // LbPIDHeat
            // 
            this.LbPIDHeat.Location = new System.Drawing.Point(6, 724);
            this.LbPIDHeat.Name = "LbPIDHeat";
            this.LbPIDHeat.Size = new System.Drawing.Size(190, 22);
            this.LbPIDHeat.TabIndex = 88;
            this.LbPIDHeat.Text = "LbPIDHeat";
            this.LbPIDHeat.AutoSize = false;
            // 
            // LbSetpointCool
            // 
            this.LbSetpointCool.Location = new System.Drawing.Point(6, 698);
            this.LbSetpointCool.Name = "LbSetpointCool";
            this.LbSetpointCool.Size = new System.Drawing.Size(190, 22);
            this.LbSetpointCool.TabIndex = 89;
            this.LbSetpointCool.Text = "LbSetpointCool";
            this.LbSetpointCool.AutoSize = false;
            // 
            // LbSetpointHeat
            // 
            this.LbSetpointHeat.Location = new System.Drawing.Point(6, 672);
            this.LbSetpointHeat.Name = "LbSetpointHeat";
            this.LbSetpointHeat.Size = new System.Drawing.Size(190, 22);
            this.LbSetpointHeat.TabIndex = 90;
            this.LbSetpointHeat.Text = "LbSetpointHeat";
            this.LbSetpointHeat.AutoSize = false;
            // 
            // LbTempCorrection
            // 
            this.LbTempCorrection.Location = new System.Drawing.Point(6, 646);
            this.LbTempCorrection.Name = "LbTempCorrection";
            this.LbTempCorrection.Size = new System.Drawing.Size(190, 22);
            this.LbTempCorrection.TabIndex = 91;
            this.LbTempCorrection.Text = "LbTempCorrection";
            this.LbTempCorrection.AutoSize = false;
            // 
            // LbTime
            // 
            this.LbTime.Location = new System.Drawing.Point(6, 828);
            this.LbTime.Name = "LbTime";
            this.LbTime.Size = new System.Drawing.Size(190, 22);
            this.LbTime.TabIndex = 92;
            this.LbTime.Text = "LbTime";
            this.LbTime.AutoSize = false;
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(390, 438);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(190, 22);
            this.PbMaxSize.TabIndex = 93;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(390, 464);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(190, 22);
            this.PbMinSize.TabIndex = 94;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 154);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(190, 22);
            this.pictureBox1.TabIndex = 95;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(198, 258);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(190, 22);
            this.pictureBox2.TabIndex = 96;
            // 
            // pictureBox20
            // 
            this.pictureBox20.Location = new System.Drawing.Point(6, 232);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(190, 22);
            this.pictureBox20.TabIndex = 97;
            // 
            // pictureBox26
            // 
            this.pictureBox26.Location = new System.Drawing.Point(198, 232);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(190, 22);
            this.pictureBox26.TabIndex = 98;
            // 
            // pictureBox27
            // 
            this.pictureBox27.Location = new System.Drawing.Point(6, 258);
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox27.Size = new System.Drawing.Size(190, 22);
            this.pictureBox27.TabIndex = 99;
            // 
            // pictureBox28
            // 
            this.pictureBox28.Location = new System.Drawing.Point(6, 180);
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.Size = new System.Drawing.Size(190, 22);
            this.pictureBox28.TabIndex = 100;
            // 
            // pictureBox29
            // 
            this.pictureBox29.Location = new System.Drawing.Point(198, 180);
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.Size = new System.Drawing.Size(190, 22);
            this.pictureBox29.TabIndex = 101;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(198, 206);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(190, 22);
            this.pictureBox3.TabIndex = 102;
            // 
            // pictureBox30
            // 
            this.pictureBox30.Location = new System.Drawing.Point(6, 206);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(190, 22);
            this.pictureBox30.TabIndex = 103;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(198, 154);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(190, 22);
            this.pictureBox4.TabIndex = 104;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(6, 310);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(190, 22);
            this.pictureBox5.TabIndex = 105;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(198, 310);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(190, 22);
            this.pictureBox6.TabIndex = 106;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(6, 336);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(190, 22);
            this.pictureBox7.TabIndex = 107;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(198, 284);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(190, 22);
            this.pictureBox8.TabIndex = 108;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(6, 284);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(190, 22);
            this.pictureBox9.TabIndex = 109;
            // 
            // Rb_ControllerSettings_PresenceMode_Hotel
            // 
            this.Rb_ControllerSettings_PresenceMode_Hotel.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_PresenceMode_Hotel.Name = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.Size = new System.Drawing.Size(178, 22);
            this.Rb_ControllerSettings_PresenceMode_Hotel.TabIndex = 0;
            this.Rb_ControllerSettings_PresenceMode_Hotel.Text = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged);
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Enable
            // 
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Name = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Size = new System.Drawing.Size(178, 22);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.TabIndex = 0;
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Text = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged);
            // 
            // Rb_ControllerSettings_SymbolState_MediaState
            // 
            this.Rb_ControllerSettings_SymbolState_MediaState.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_SymbolState_MediaState.Name = "Rb_ControllerSettings_SymbolState_MediaState";
            this.Rb_ControllerSettings_SymbolState_MediaState.Size = new System.Drawing.Size(178, 22);
            this.Rb_ControllerSettings_SymbolState_MediaState.TabIndex = 0;
            this.Rb_ControllerSettings_SymbolState_MediaState.Text = "Rb_ControllerSettings_SymbolState_MediaState";
            this.Rb_ControllerSettings_SymbolState_MediaState.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_SymbolState_MediaState_CheckedChanged);
            // 
            // Rb_ControllerSettings_TempCorr_Absolute
            // 
            this.Rb_ControllerSettings_TempCorr_Absolute.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_TempCorr_Absolute.Name = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.Size = new System.Drawing.Size(178, 22);
            this.Rb_ControllerSettings_TempCorr_Absolute.TabIndex = 0;
            this.Rb_ControllerSettings_TempCorr_Absolute.Text = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged);
            // 
            // Rb_ControllerSettings_ValveExcercise_ON
            // 
            this.Rb_ControllerSettings_ValveExcercise_ON.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValveExcercise_ON.Name = "Rb_ControllerSettings_ValveExcercise_ON";
            this.Rb_ControllerSettings_ValveExcercise_ON.Size = new System.Drawing.Size(178, 22);
            this.Rb_ControllerSettings_ValveExcercise_ON.TabIndex = 0;
            this.Rb_ControllerSettings_ValveExcercise_ON.Text = "Rb_ControllerSettings_ValveExcercise_ON";
            this.Rb_ControllerSettings_ValveExcercise_ON.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Auto
            // 
            this.Rb_PresenceMode_SET_Auto.Location = new System.Drawing.Point(6, 91);
            this.Rb_PresenceMode_SET_Auto.Name = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.Size = new System.Drawing.Size(178, 22);
            this.Rb_PresenceMode_SET_Auto.TabIndex = 3;
            this.Rb_PresenceMode_SET_Auto.Text = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModeAuto_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Comfort
            // 
            this.Rb_PresenceMode_SET_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Comfort.Name = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.Size = new System.Drawing.Size(178, 22);
            this.Rb_PresenceMode_SET_Comfort.TabIndex = 0;
            this.Rb_PresenceMode_SET_Comfort.Text = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModeComfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Day
            // 
            this.Rb_PresenceMode_SET_Day.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Day.Name = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.Size = new System.Drawing.Size(178, 22);
            this.Rb_PresenceMode_SET_Day.TabIndex = 0;
            this.Rb_PresenceMode_SET_Day.Text = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModeDay_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Depression
            // 
            this.Rb_PresenceMode_SET_Depression.Location = new System.Drawing.Point(6, 67);
            this.Rb_PresenceMode_SET_Depression.Name = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.Size = new System.Drawing.Size(178, 22);
            this.Rb_PresenceMode_SET_Depression.TabIndex = 2;
            this.Rb_PresenceMode_SET_Depression.Text = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModeDepression_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Economy
            // 
            this.Rb_PresenceMode_SET_Economy.Location = new System.Drawing.Point(6, 67);
            this.Rb_PresenceMode_SET_Economy.Name = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.Size = new System.Drawing.Size(178, 22);
            this.Rb_PresenceMode_SET_Economy.TabIndex = 2;
            this.Rb_PresenceMode_SET_Economy.Text = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModeEconomy_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Night
            // 
            this.Rb_PresenceMode_SET_Night.Location = new System.Drawing.Point(6, 43);
            this.Rb_PresenceMode_SET_Night.Name = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.Size = new System.Drawing.Size(178, 22);
            this.Rb_PresenceMode_SET_Night.TabIndex = 1;
            this.Rb_PresenceMode_SET_Night.Text = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModeNight_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Party
            // 
            this.Rb_PresenceMode_SET_Party.Location = new System.Drawing.Point(6, 115);
            this.Rb_PresenceMode_SET_Party.Name = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.Size = new System.Drawing.Size(178, 22);
            this.Rb_PresenceMode_SET_Party.TabIndex = 4;
            this.Rb_PresenceMode_SET_Party.Text = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModeParty_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Precomfort
            // 
            this.Rb_PresenceMode_SET_Precomfort.Location = new System.Drawing.Point(6, 43);
            this.Rb_PresenceMode_SET_Precomfort.Name = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.Size = new System.Drawing.Size(178, 22);
            this.Rb_PresenceMode_SET_Precomfort.TabIndex = 1;
            this.Rb_PresenceMode_SET_Precomfort.Text = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.CheckedChanged += new System.EventHandler(this.RbPresenceModeHotelSetModePrecomfort_CheckedChanged);
            // 
            // Tb_ControllerSettings_ChangeOverPeriod
            // 
            this.Tb_ControllerSettings_ChangeOverPeriod.Location = new System.Drawing.Point(6, 240);
            this.Tb_ControllerSettings_ChangeOverPeriod.Name = "Tb_ControllerSettings_ChangeOverPeriod";
            this.Tb_ControllerSettings_ChangeOverPeriod.Size = new System.Drawing.Size(190, 22);
            this.Tb_ControllerSettings_ChangeOverPeriod.TabIndex = 131;
            this.Tb_ControllerSettings_ChangeOverPeriod.Enter += new System.EventHandler(this.Tb_ControllerSettings_ChangeOverPeriod_Enter);
            this.Tb_ControllerSettings_ChangeOverPeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_ChangeOverPeriod_KeyDown);
            this.Tb_ControllerSettings_ChangeOverPeriod.Leave += new System.EventHandler(this.Tb_ControllerSettings_ChangeOverPeriod_Leave);
            // 
            // Tb_ControllerSettings_EditReturnTime
            // 
            this.Tb_ControllerSettings_EditReturnTime.Location = new System.Drawing.Point(6, 214);
            this.Tb_ControllerSettings_EditReturnTime.Name = "Tb_ControllerSettings_EditReturnTime";
            this.Tb_ControllerSettings_EditReturnTime.Size = new System.Drawing.Size(190, 22);
            this.Tb_ControllerSettings_EditReturnTime.TabIndex = 132;
            this.Tb_ControllerSettings_EditReturnTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Enter);
            this.Tb_ControllerSettings_EditReturnTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_EditReturnTime_KeyDown);
            this.Tb_ControllerSettings_EditReturnTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Leave);
            // 
            // Tb_ControllerSettings_Iconst
            // 
            this.Tb_ControllerSettings_Iconst.Location = new System.Drawing.Point(198, 162);
            this.Tb_ControllerSettings_Iconst.Name = "Tb_ControllerSettings_Iconst";
            this.Tb_ControllerSettings_Iconst.Size = new System.Drawing.Size(190, 22);
            this.Tb_ControllerSettings_Iconst.TabIndex = 133;
            this.Tb_ControllerSettings_Iconst.Enter += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Enter);
            this.Tb_ControllerSettings_Iconst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Iconst_KeyDown);
            this.Tb_ControllerSettings_Iconst.Leave += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Leave);
            // 
            // Tb_ControllerSettings_Pband
            // 
            this.Tb_ControllerSettings_Pband.Location = new System.Drawing.Point(6, 162);
            this.Tb_ControllerSettings_Pband.Name = "Tb_ControllerSettings_Pband";
            this.Tb_ControllerSettings_Pband.Size = new System.Drawing.Size(190, 22);
            this.Tb_ControllerSettings_Pband.TabIndex = 134;
            this.Tb_ControllerSettings_Pband.Enter += new System.EventHandler(this.Tb_ControllerSettings_Pband_Enter);
            this.Tb_ControllerSettings_Pband.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Pband_KeyDown);
            this.Tb_ControllerSettings_Pband.Leave += new System.EventHandler(this.Tb_ControllerSettings_Pband_Leave);
            // 
            // Tb_ControllerSettings_Showtime
            // 
            this.Tb_ControllerSettings_Showtime.Location = new System.Drawing.Point(390, 188);
            this.Tb_ControllerSettings_Showtime.Name = "Tb_ControllerSettings_Showtime";
            this.Tb_ControllerSettings_Showtime.Size = new System.Drawing.Size(190, 22);
            this.Tb_ControllerSettings_Showtime.TabIndex = 135;
            this.Tb_ControllerSettings_Showtime.Enter += new System.EventHandler(this.Tb_ControllerSettings_Showtime_Enter);
            this.Tb_ControllerSettings_Showtime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Showtime_KeyDown);
            this.Tb_ControllerSettings_Showtime.Leave += new System.EventHandler(this.Tb_ControllerSettings_Showtime_Leave);
            // 
            // Tb_ControllerSettings_SuperLongPushTime
            // 
            this.Tb_ControllerSettings_SuperLongPushTime.Location = new System.Drawing.Point(390, 214);
            this.Tb_ControllerSettings_SuperLongPushTime.Name = "Tb_ControllerSettings_SuperLongPushTime";
            this.Tb_ControllerSettings_SuperLongPushTime.Size = new System.Drawing.Size(190, 22);
            this.Tb_ControllerSettings_SuperLongPushTime.TabIndex = 136;
            this.Tb_ControllerSettings_SuperLongPushTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Enter);
            this.Tb_ControllerSettings_SuperLongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_SuperLongPushTime_KeyDown);
            this.Tb_ControllerSettings_SuperLongPushTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Leave);
            // 
            // Tb_ControllerSettings_TbLongPushTime
            // 
            this.Tb_ControllerSettings_TbLongPushTime.Location = new System.Drawing.Point(198, 214);
            this.Tb_ControllerSettings_TbLongPushTime.Name = "Tb_ControllerSettings_TbLongPushTime";
            this.Tb_ControllerSettings_TbLongPushTime.Size = new System.Drawing.Size(190, 22);
            this.Tb_ControllerSettings_TbLongPushTime.TabIndex = 137;
            this.Tb_ControllerSettings_TbLongPushTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_TbLongPushTime_Leave);
            this.Tb_ControllerSettings_TbLongPushTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_TbLongPushTime_Enter);
            this.Tb_ControllerSettings_TbLongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TbLongPushTime_KeyDown);
            // 
            // Tb_ControllerSettings_TempSensCorr
            // 
            this.Tb_ControllerSettings_TempSensCorr.Location = new System.Drawing.Point(390, 162);
            this.Tb_ControllerSettings_TempSensCorr.Name = "Tb_ControllerSettings_TempSensCorr";
            this.Tb_ControllerSettings_TempSensCorr.Size = new System.Drawing.Size(190, 22);
            this.Tb_ControllerSettings_TempSensCorr.TabIndex = 138;
            this.Tb_ControllerSettings_TempSensCorr.Enter += new System.EventHandler(this.Tb_ControllerSettings_TempSensCorr_Enter);
            this.Tb_ControllerSettings_TempSensCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TempSensCorr_KeyDown);
            this.Tb_ControllerSettings_TempSensCorr.Leave += new System.EventHandler(this.Tb_ControllerSettings_TempSensCorr_Leave);
            // 
            // Tb_ControllerSettings_TempStep
            // 
            this.Tb_ControllerSettings_TempStep.Location = new System.Drawing.Point(6, 188);
            this.Tb_ControllerSettings_TempStep.Name = "Tb_ControllerSettings_TempStep";
            this.Tb_ControllerSettings_TempStep.Size = new System.Drawing.Size(190, 22);
            this.Tb_ControllerSettings_TempStep.TabIndex = 139;
            this.Tb_ControllerSettings_TempStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TempStep_Enter);
            this.Tb_ControllerSettings_TempStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TempStep_KeyDown);
            this.Tb_ControllerSettings_TempStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TempStep_Leave);
            // 
            // Tb_ControllerSettings_TimeSchedStep
            // 
            this.Tb_ControllerSettings_TimeSchedStep.Location = new System.Drawing.Point(198, 188);
            this.Tb_ControllerSettings_TimeSchedStep.Name = "Tb_ControllerSettings_TimeSchedStep";
            this.Tb_ControllerSettings_TimeSchedStep.Size = new System.Drawing.Size(190, 22);
            this.Tb_ControllerSettings_TimeSchedStep.TabIndex = 140;
            this.Tb_ControllerSettings_TimeSchedStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Enter);
            this.Tb_ControllerSettings_TimeSchedStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TimeSchedStep_KeyDown);
            this.Tb_ControllerSettings_TimeSchedStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Leave);
            // 
            // Tb_Outputs_ManualOverCool_Value
            // 
            this.Tb_Outputs_ManualOverCool_Value.Location = new System.Drawing.Point(198, 32);
            this.Tb_Outputs_ManualOverCool_Value.Name = "Tb_Outputs_ManualOverCool_Value";
            this.Tb_Outputs_ManualOverCool_Value.Size = new System.Drawing.Size(190, 22);
            this.Tb_Outputs_ManualOverCool_Value.TabIndex = 141;
            this.Tb_Outputs_ManualOverCool_Value.Enter += new System.EventHandler(this.TbManualovercool_Enter);
            this.Tb_Outputs_ManualOverCool_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbManualovercool_KeyDown);
            this.Tb_Outputs_ManualOverCool_Value.Leave += new System.EventHandler(this.TbManualovercool_Leave);
            // 
            // Tb_Outputs_ManualOverheat
            // 
            this.Tb_Outputs_ManualOverheat.Location = new System.Drawing.Point(6, 6);
            this.Tb_Outputs_ManualOverheat.Name = "Tb_Outputs_ManualOverheat";
            this.Tb_Outputs_ManualOverheat.Size = new System.Drawing.Size(190, 22);
            this.Tb_Outputs_ManualOverheat.TabIndex = 142;
            this.Tb_Outputs_ManualOverheat.Text = "Tb_Outputs_ManualOverheat";
            this.Tb_Outputs_ManualOverheat.CheckedChanged += new System.EventHandler(this.Tb_Outputs_ManualOverheat_CheckedChanged);
            // 
            // Tb_Outputs_ManualOverheat_Value
            // 
            this.Tb_Outputs_ManualOverheat_Value.Location = new System.Drawing.Point(198, 6);
            this.Tb_Outputs_ManualOverheat_Value.Name = "Tb_Outputs_ManualOverheat_Value";
            this.Tb_Outputs_ManualOverheat_Value.Size = new System.Drawing.Size(190, 22);
            this.Tb_Outputs_ManualOverheat_Value.TabIndex = 143;
            this.Tb_Outputs_ManualOverheat_Value.Enter += new System.EventHandler(this.Tb_Outputs_ManualOverheat_Value_Enter);
            this.Tb_Outputs_ManualOverheat_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Outputs_ManualOverheat_Value_KeyDown);
            this.Tb_Outputs_ManualOverheat_Value.Leave += new System.EventHandler(this.Tb_Outputs_ManualOverheat_Value_Leave);
            // 
            // Tb_RTC_Date
            // 
            this.Tb_RTC_Date.Location = new System.Drawing.Point(198, 880);
            this.Tb_RTC_Date.Name = "Tb_RTC_Date";
            this.Tb_RTC_Date.Size = new System.Drawing.Size(190, 22);
            this.Tb_RTC_Date.TabIndex = 144;
            // 
            // Tb_RTC_Day
            // 
            this.Tb_RTC_Day.Location = new System.Drawing.Point(198, 854);
            this.Tb_RTC_Day.Name = "Tb_RTC_Day";
            this.Tb_RTC_Day.Size = new System.Drawing.Size(190, 22);
            this.Tb_RTC_Day.TabIndex = 145;
            // 
            // Tb_RTC_Time
            // 
            this.Tb_RTC_Time.Location = new System.Drawing.Point(198, 828);
            this.Tb_RTC_Time.Name = "Tb_RTC_Time";
            this.Tb_RTC_Time.Size = new System.Drawing.Size(190, 22);
            this.Tb_RTC_Time.TabIndex = 146;
            // 
            // Tb_Temperature_MaxRelativeTempCorrection
            // 
            this.Tb_Temperature_MaxRelativeTempCorrection.Location = new System.Drawing.Point(198, 84);
            this.Tb_Temperature_MaxRelativeTempCorrection.Name = "Tb_Temperature_MaxRelativeTempCorrection";
            this.Tb_Temperature_MaxRelativeTempCorrection.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_MaxRelativeTempCorrection.TabIndex = 147;
            this.Tb_Temperature_MaxRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Enter);
            this.Tb_Temperature_MaxRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MaxRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Leave);
            // 
            // Tb_Temperature_MaxUserSettingsTemp
            // 
            this.Tb_Temperature_MaxUserSettingsTemp.Location = new System.Drawing.Point(198, 110);
            this.Tb_Temperature_MaxUserSettingsTemp.Name = "Tb_Temperature_MaxUserSettingsTemp";
            this.Tb_Temperature_MaxUserSettingsTemp.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_MaxUserSettingsTemp.TabIndex = 148;
            this.Tb_Temperature_MaxUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Enter);
            this.Tb_Temperature_MaxUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MaxUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Leave);
            // 
            // Tb_Temperature_MinRelativeTempCorrection
            // 
            this.Tb_Temperature_MinRelativeTempCorrection.Location = new System.Drawing.Point(6, 84);
            this.Tb_Temperature_MinRelativeTempCorrection.Name = "Tb_Temperature_MinRelativeTempCorrection";
            this.Tb_Temperature_MinRelativeTempCorrection.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_MinRelativeTempCorrection.TabIndex = 149;
            this.Tb_Temperature_MinRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Enter);
            this.Tb_Temperature_MinRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MinRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Leave);
            // 
            // Tb_Temperature_MinUserSettingsTemp
            // 
            this.Tb_Temperature_MinUserSettingsTemp.Location = new System.Drawing.Point(6, 110);
            this.Tb_Temperature_MinUserSettingsTemp.Name = "Tb_Temperature_MinUserSettingsTemp";
            this.Tb_Temperature_MinUserSettingsTemp.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_MinUserSettingsTemp.TabIndex = 150;
            this.Tb_Temperature_MinUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Enter);
            this.Tb_Temperature_MinUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MinUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Leave);
            // 
            // Tb_Temperature_SetDayCoolingTemp
            // 
            this.Tb_Temperature_SetDayCoolingTemp.Location = new System.Drawing.Point(6, 32);
            this.Tb_Temperature_SetDayCoolingTemp.Name = "Tb_Temperature_SetDayCoolingTemp";
            this.Tb_Temperature_SetDayCoolingTemp.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_SetDayCoolingTemp.TabIndex = 151;
            this.Tb_Temperature_SetDayCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Enter);
            this.Tb_Temperature_SetDayCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDayCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Leave);
            // 
            // Tb_Temperature_SetDayHeatingTemp
            // 
            this.Tb_Temperature_SetDayHeatingTemp.Location = new System.Drawing.Point(6, 6);
            this.Tb_Temperature_SetDayHeatingTemp.Name = "Tb_Temperature_SetDayHeatingTemp";
            this.Tb_Temperature_SetDayHeatingTemp.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_SetDayHeatingTemp.TabIndex = 152;
            this.Tb_Temperature_SetDayHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Enter);
            this.Tb_Temperature_SetDayHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDayHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetDepressionCoolingTemp
            // 
            this.Tb_Temperature_SetDepressionCoolingTemp.Location = new System.Drawing.Point(390, 32);
            this.Tb_Temperature_SetDepressionCoolingTemp.Name = "Tb_Temperature_SetDepressionCoolingTemp";
            this.Tb_Temperature_SetDepressionCoolingTemp.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_SetDepressionCoolingTemp.TabIndex = 153;
            this.Tb_Temperature_SetDepressionCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Enter);
            this.Tb_Temperature_SetDepressionCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Leave);
            // 
            // Tb_Temperature_SetDepressionHeatingTemp
            // 
            this.Tb_Temperature_SetDepressionHeatingTemp.Location = new System.Drawing.Point(390, 6);
            this.Tb_Temperature_SetDepressionHeatingTemp.Name = "Tb_Temperature_SetDepressionHeatingTemp";
            this.Tb_Temperature_SetDepressionHeatingTemp.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_SetDepressionHeatingTemp.TabIndex = 154;
            this.Tb_Temperature_SetDepressionHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Enter);
            this.Tb_Temperature_SetDepressionHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetNightCoolingTemp
            // 
            this.Tb_Temperature_SetNightCoolingTemp.Location = new System.Drawing.Point(198, 32);
            this.Tb_Temperature_SetNightCoolingTemp.Name = "Tb_Temperature_SetNightCoolingTemp";
            this.Tb_Temperature_SetNightCoolingTemp.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_SetNightCoolingTemp.TabIndex = 155;
            this.Tb_Temperature_SetNightCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Enter);
            this.Tb_Temperature_SetNightCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightCoolingTemp_KeyDown);
            this.Tb_Temperature_SetNightCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Leave);
            // 
            // Tb_Temperature_SetNightHeatingTemp
            // 
            this.Tb_Temperature_SetNightHeatingTemp.Location = new System.Drawing.Point(198, 6);
            this.Tb_Temperature_SetNightHeatingTemp.Name = "Tb_Temperature_SetNightHeatingTemp";
            this.Tb_Temperature_SetNightHeatingTemp.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_SetNightHeatingTemp.TabIndex = 156;
            this.Tb_Temperature_SetNightHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Enter);
            this.Tb_Temperature_SetNightHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightHeatingTemp_KeyDown);
            this.Tb_Temperature_SetNightHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetTempCorrection
            // 
            this.Tb_Temperature_SetTempCorrection.Location = new System.Drawing.Point(6, 58);
            this.Tb_Temperature_SetTempCorrection.Name = "Tb_Temperature_SetTempCorrection";
            this.Tb_Temperature_SetTempCorrection.Size = new System.Drawing.Size(190, 22);
            this.Tb_Temperature_SetTempCorrection.TabIndex = 157;
            this.Tb_Temperature_SetTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Enter);
            this.Tb_Temperature_SetTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTempCorrection_KeyDown);
            this.Tb_Temperature_SetTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Leave);
            this.Tb_Temperature_SetTempCorrection.TextChanged += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_TextChanged);
            // 
            // TbActMode
            // 
            this.TbActMode.Location = new System.Drawing.Point(198, 594);
            this.TbActMode.Name = "TbActMode";
            this.TbActMode.Size = new System.Drawing.Size(190, 22);
            this.TbActMode.TabIndex = 158;
            // 
            // TbActTemp
            // 
            this.TbActTemp.Location = new System.Drawing.Point(198, 568);
            this.TbActTemp.Name = "TbActTemp";
            this.TbActTemp.Size = new System.Drawing.Size(190, 22);
            this.TbActTemp.TabIndex = 159;
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(198, 490);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(190, 22);
            this.TbAddress.TabIndex = 160;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(198, 464);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(190, 22);
            this.TbFirmwareHex.TabIndex = 161;
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(6, 43);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(178, 22);
            this.TbInitialization.TabIndex = 162;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(198, 438);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(190, 22);
            this.TbModulHexa.TabIndex = 164;
            // 
            // TbOutsideTemp
            // 
            this.TbOutsideTemp.Location = new System.Drawing.Point(198, 620);
            this.TbOutsideTemp.Name = "TbOutsideTemp";
            this.TbOutsideTemp.Size = new System.Drawing.Size(190, 22);
            this.TbOutsideTemp.TabIndex = 165;
            this.TbOutsideTemp.Enter += new System.EventHandler(this.TbOutsideTemp_Enter);
            this.TbOutsideTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbOutsideTemp_KeyDown);
            this.TbOutsideTemp.Leave += new System.EventHandler(this.TbOutsideTemp_Leave);
            // 
            // TbPIDCool
            // 
            this.TbPIDCool.Location = new System.Drawing.Point(198, 750);
            this.TbPIDCool.Name = "TbPIDCool";
            this.TbPIDCool.Size = new System.Drawing.Size(190, 22);
            this.TbPIDCool.TabIndex = 166;
            // 
            // TbPIDHeat
            // 
            this.TbPIDHeat.Location = new System.Drawing.Point(198, 724);
            this.TbPIDHeat.Name = "TbPIDHeat";
            this.TbPIDHeat.Size = new System.Drawing.Size(190, 22);
            this.TbPIDHeat.TabIndex = 167;
            // 
            // TbSetptCool
            // 
            this.TbSetptCool.Location = new System.Drawing.Point(198, 698);
            this.TbSetptCool.Name = "TbSetptCool";
            this.TbSetptCool.Size = new System.Drawing.Size(190, 22);
            this.TbSetptCool.TabIndex = 168;
            // 
            // TbSetptHeat
            // 
            this.TbSetptHeat.Location = new System.Drawing.Point(198, 672);
            this.TbSetptHeat.Name = "TbSetptHeat";
            this.TbSetptHeat.Size = new System.Drawing.Size(190, 22);
            this.TbSetptHeat.TabIndex = 169;
            // 
            // TbSetTempCorr
            // 
            this.TbSetTempCorr.Location = new System.Drawing.Point(198, 646);
            this.TbSetTempCorr.Name = "TbSetTempCorr";
            this.TbSetTempCorr.Size = new System.Drawing.Size(190, 22);
            this.TbSetTempCorr.TabIndex = 170;
            // 
            // TbSynchronizeDaynumber
            // 
            this.TbSynchronizeDaynumber.Location = new System.Drawing.Point(6, 932);
            this.TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
            this.TbSynchronizeDaynumber.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeDaynumber.TabIndex = 171;
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(6, 906);
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeHour.TabIndex = 172;
            // 
            // TbSynchronizeMinute
            // 
            this.TbSynchronizeMinute.Location = new System.Drawing.Point(198, 906);
            this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            this.TbSynchronizeMinute.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeMinute.TabIndex = 173;
            // 
            // TbSynchronizeMonth
            // 
            this.TbSynchronizeMonth.Location = new System.Drawing.Point(198, 932);
            this.TbSynchronizeMonth.Name = "TbSynchronizeMonth";
            this.TbSynchronizeMonth.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeMonth.TabIndex = 174;
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(390, 906);
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeSeconds.TabIndex = 175;
            // 
            // TbSynchronizeYear
            // 
            this.TbSynchronizeYear.Location = new System.Drawing.Point(390, 932);
            this.TbSynchronizeYear.Name = "TbSynchronizeYear";
            this.TbSynchronizeYear.Size = new System.Drawing.Size(190, 22);
            this.TbSynchronizeYear.TabIndex = 176;
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // serialPort1
            // 
            // 
            // GbControllerSettingsPresenceModeType
            // 
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Hotel);
            this.GbControllerSettingsPresenceModeType.Location = new System.Drawing.Point(6, 6);
            this.GbControllerSettingsPresenceModeType.Name = "GbControllerSettingsPresenceModeType";
            this.GbControllerSettingsPresenceModeType.Size = new System.Drawing.Size(190, 48);
            this.GbControllerSettingsPresenceModeType.TabIndex = 177;
            this.GbControllerSettingsPresenceModeType.TabStop = false;
            this.GbControllerSettingsPresenceModeType.Text = "Presence mode type";
            // 
            // GbControllerSettingsTemperatureCorrection
            // 
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TempCorr_Absolute);
            this.GbControllerSettingsTemperatureCorrection.Location = new System.Drawing.Point(198, 6);
            this.GbControllerSettingsTemperatureCorrection.Name = "GbControllerSettingsTemperatureCorrection";
            this.GbControllerSettingsTemperatureCorrection.Size = new System.Drawing.Size(190, 48);
            this.GbControllerSettingsTemperatureCorrection.TabIndex = 178;
            this.GbControllerSettingsTemperatureCorrection.TabStop = false;
            this.GbControllerSettingsTemperatureCorrection.Text = "Temperature correction";
            // 
            // GbControllerSettingsValveExercise
            // 
            this.GbControllerSettingsValveExercise.Controls.Add(this.Rb_ControllerSettings_ValveExcercise_ON);
            this.GbControllerSettingsValveExercise.Location = new System.Drawing.Point(390, 6);
            this.GbControllerSettingsValveExercise.Name = "GbControllerSettingsValveExercise";
            this.GbControllerSettingsValveExercise.Size = new System.Drawing.Size(190, 48);
            this.GbControllerSettingsValveExercise.TabIndex = 179;
            this.GbControllerSettingsValveExercise.TabStop = false;
            this.GbControllerSettingsValveExercise.Text = "Valve exercise";
            // 
            // GbControllerSettingsResetTempCorrection
            // 
            this.GbControllerSettingsResetTempCorrection.Controls.Add(this.Rb_ControllerSettings_ResetTempCorrection_Enable);
            this.GbControllerSettingsResetTempCorrection.Location = new System.Drawing.Point(198, 58);
            this.GbControllerSettingsResetTempCorrection.Name = "GbControllerSettingsResetTempCorrection";
            this.GbControllerSettingsResetTempCorrection.Size = new System.Drawing.Size(190, 48);
            this.GbControllerSettingsResetTempCorrection.TabIndex = 180;
            this.GbControllerSettingsResetTempCorrection.TabStop = false;
            this.GbControllerSettingsResetTempCorrection.Text = "Reset temp correction";
            // 
            // GbControllerSettingsSymbolState
            // 
            this.GbControllerSettingsSymbolState.Controls.Add(this.Rb_ControllerSettings_SymbolState_MediaState);
            this.GbControllerSettingsSymbolState.Location = new System.Drawing.Point(6, 58);
            this.GbControllerSettingsSymbolState.Name = "GbControllerSettingsSymbolState";
            this.GbControllerSettingsSymbolState.Size = new System.Drawing.Size(190, 48);
            this.GbControllerSettingsSymbolState.TabIndex = 181;
            this.GbControllerSettingsSymbolState.TabStop = false;
            this.GbControllerSettingsSymbolState.Text = "Symbol state";
            // 
            // PnContent
            // 
            this.PnContent.AutoScroll = true;
            this.PnContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnContent.Name = "PnContent";
            this.PnContent.TabIndex = 0;
            // 
            // Form_id_F04B_fw_0134
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(840, 662);
            this.PnContent.Controls.Add(this.tabControl1);
            this.PnContent.Controls.Add(this.LbModul);
            this.PnContent.Controls.Add(this.TbModulHexa);
            this.PnContent.Controls.Add(this.PbMaxSize);
            this.PnContent.Controls.Add(this.LbFirmware);
            this.PnContent.Controls.Add(this.TbFirmwareHex);
            this.PnContent.Controls.Add(this.PbMinSize);
            this.PnContent.Controls.Add(this.LbAddress);
            this.PnContent.Controls.Add(this.TbAddress);
            this.PnContent.Controls.Add(this.BtWriteAllToEeprom);
            this.PnContent.Controls.Add(this.LbNewAddress);
            this.PnContent.Controls.Add(this.CbNewAddress);
            this.PnContent.Controls.Add(this.btdi1);
            this.PnContent.Controls.Add(this.LbBaudrate);
            this.PnContent.Controls.Add(this.CbBaudrate);
            this.PnContent.Controls.Add(this.btdi2);
            this.PnContent.Controls.Add(this.LbActualTemp);
            this.PnContent.Controls.Add(this.TbActTemp);
            this.PnContent.Controls.Add(this.BtDO1CO);
            this.PnContent.Controls.Add(this.LbActualMode);
            this.PnContent.Controls.Add(this.TbActMode);
            this.PnContent.Controls.Add(this.LbOutsideTemp);
            this.PnContent.Controls.Add(this.TbOutsideTemp);
            this.PnContent.Controls.Add(this.LbTempCorrection);
            this.PnContent.Controls.Add(this.TbSetTempCorr);
            this.PnContent.Controls.Add(this.LbSetpointHeat);
            this.PnContent.Controls.Add(this.TbSetptHeat);
            this.PnContent.Controls.Add(this.LbSetpointCool);
            this.PnContent.Controls.Add(this.TbSetptCool);
            this.PnContent.Controls.Add(this.LbPIDHeat);
            this.PnContent.Controls.Add(this.TbPIDHeat);
            this.PnContent.Controls.Add(this.LbPIDCool);
            this.PnContent.Controls.Add(this.TbPIDCool);
            this.PnContent.Controls.Add(this.LbDOHeat);
            this.PnContent.Controls.Add(this.btoutheat);
            this.PnContent.Controls.Add(this.btoutcool);
            this.PnContent.Controls.Add(this.btoutfan1);
            this.PnContent.Controls.Add(this.btoutfan2);
            this.PnContent.Controls.Add(this.btoutfan3);
            this.PnContent.Controls.Add(this.LbTime);
            this.PnContent.Controls.Add(this.Tb_RTC_Time);
            this.PnContent.Controls.Add(this.Chb_RTC_SynchronizePCTime);
            this.PnContent.Controls.Add(this.LbDay);
            this.PnContent.Controls.Add(this.Tb_RTC_Day);
            this.PnContent.Controls.Add(this.CbSynchronizeDay);
            this.PnContent.Controls.Add(this.LbDate);
            this.PnContent.Controls.Add(this.Tb_RTC_Date);
            this.PnContent.Controls.Add(this.BtSynchronize);
            this.PnContent.Controls.Add(this.TbSynchronizeHour);
            this.PnContent.Controls.Add(this.TbSynchronizeMinute);
            this.PnContent.Controls.Add(this.TbSynchronizeSeconds);
            this.PnContent.Controls.Add(this.TbSynchronizeDaynumber);
            this.PnContent.Controls.Add(this.TbSynchronizeMonth);
            this.PnContent.Controls.Add(this.TbSynchronizeYear);
            this.PnContent.Controls.Add(this.GbInitialization);
            this.PnContent.Controls.Add(this.GbRTC);
            this.PnContent.Controls.Add(this.GbSettings);
            this.PnContent.Controls.Add(this.GbDigitalOutputs);
            this.Controls.Add(this.PnContent);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form_id_F04B_fw_0134";
            this.Text = "Form_id_F04B_fw_0134";
            this.Load += new System.EventHandler(this.FormUC230_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUC230_FormClosing);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormUC230_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.GbControllerSettingsPresenceModeType.ResumeLayout(false);
            this.GbControllerSettingsPresenceModeType.PerformLayout();
            this.GbControllerSettingsTemperatureCorrection.ResumeLayout(false);
            this.GbControllerSettingsTemperatureCorrection.PerformLayout();
            this.GbControllerSettingsValveExercise.ResumeLayout(false);
            this.GbControllerSettingsValveExercise.PerformLayout();
            this.GbControllerSettingsResetTempCorrection.ResumeLayout(false);
            this.GbControllerSettingsResetTempCorrection.PerformLayout();
            this.GbControllerSettingsSymbolState.ResumeLayout(false);
            this.GbControllerSettingsSymbolState.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.tabPage2_1.ResumeLayout(false);
            this.tabPage2_1.PerformLayout();
            this.tabPage2_2.ResumeLayout(false);
            this.tabPage2_2.PerformLayout();
            this.tabPage1_1.ResumeLayout(false);
            this.tabPage1_1.PerformLayout();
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
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.PnContent.ResumeLayout(false);
            this.PnContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel PnContent;
        private System.Windows.Forms.GroupBox GbDigitalOutputs;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.GroupBox GbRTC;
        private System.Windows.Forms.GroupBox GbSettings;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox GbControllerSettingsPresenceModeType;
        private System.Windows.Forms.GroupBox GbControllerSettingsTemperatureCorrection;
        private System.Windows.Forms.GroupBox GbControllerSettingsValveExercise;
        private System.Windows.Forms.GroupBox GbControllerSettingsResetTempCorrection;
        private System.Windows.Forms.GroupBox GbControllerSettingsSymbolState;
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
        private System.Windows.Forms.TabPage tabPage2_1;
        private System.Windows.Forms.TabPage tabPage2_2;
        private System.Windows.Forms.Button btdi1;
        private System.Windows.Forms.Button btdi2;
        private System.Windows.Forms.Button BtDO1CO;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.Button btoutcool;
        private System.Windows.Forms.Button btoutfan1;
        private System.Windows.Forms.Button btoutfan2;
        private System.Windows.Forms.Button btoutfan3;
        private System.Windows.Forms.Button btoutheat;
        private System.Windows.Forms.Button BtSynchronize;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.ComboBox Cb_ControllerSettings_QuickEditMode;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.ComboBox CbInputsDI1regulationDI1;
        private System.Windows.Forms.ComboBox CbInputsDI1regulationDI2;
        private System.Windows.Forms.ComboBox CbInputsNormalStateDI1;
        private System.Windows.Forms.ComboBox CbInputsNormalStateDI2;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.ComboBox CbSerialPortSettingsParity;
        private System.Windows.Forms.ComboBox CbSerialPortSettingsStopBits;
        private System.Windows.Forms.ComboBox CbSynchronizeDay;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_RegulationType_ONOFF;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Showmode_OutTemp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Showmode_Temp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Showmode_Time;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Valvepolarity_NO;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingDayTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingDepressTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingNightTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_DayTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_DepressTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_NightTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_PresenceMode;
        private System.Windows.Forms.CheckBox Chb_EditModes_TempCorrection;
        private System.Windows.Forms.CheckBox Chb_EditModes_Time;
        private System.Windows.Forms.CheckBox Chb_EditModes_TimeProgram;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Auto;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Comfort;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Day;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Depression;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Economy;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Night;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Party;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Precomfort;
        private System.Windows.Forms.CheckBox Chb_RTC_SynchronizePCTime;
        private System.Windows.Forms.CheckBox ChbManualOverCool;
        private System.Windows.Forms.ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private System.Windows.Forms.Label LbActualMode;
        private System.Windows.Forms.Label LbActualTemp;
        private System.Windows.Forms.Label LbAddress;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.Label LbDate;
        private System.Windows.Forms.Label LbDay;
        private System.Windows.Forms.Label LbDOHeat;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.Label LbNewAddress;
        private System.Windows.Forms.Label LbOutsideTemp;
        private System.Windows.Forms.Label LbPIDCool;
        private System.Windows.Forms.Label LbPIDHeat;
        private System.Windows.Forms.Label LbSetpointCool;
        private System.Windows.Forms.Label LbSetpointHeat;
        private System.Windows.Forms.Label LbTempCorrection;
        private System.Windows.Forms.Label LbTime;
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
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_PresenceMode_Hotel;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ResetTempCorrection_Enable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_SymbolState_MediaState;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TempCorr_Absolute;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValveExcercise_ON;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Auto;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Comfort;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Day;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Depression;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Economy;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Night;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Party;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Precomfort;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_ChangeOverPeriod;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_EditReturnTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Iconst;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Pband;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Showtime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_SuperLongPushTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TbLongPushTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TempSensCorr;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TempStep;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TimeSchedStep;
        private System.Windows.Forms.TextBox Tb_Outputs_ManualOverCool_Value;
        private System.Windows.Forms.CheckBox Tb_Outputs_ManualOverheat;
        private System.Windows.Forms.TextBox Tb_Outputs_ManualOverheat_Value;
        private System.Windows.Forms.TextBox Tb_RTC_Date;
        private System.Windows.Forms.TextBox Tb_RTC_Day;
        private System.Windows.Forms.TextBox Tb_RTC_Time;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxRelativeTempCorrection;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxUserSettingsTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_MinRelativeTempCorrection;
        private System.Windows.Forms.TextBox Tb_Temperature_MinUserSettingsTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayCoolingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDepressionCoolingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDepressionHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightCoolingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTempCorrection;
        private System.Windows.Forms.TextBox TbActMode;
        private System.Windows.Forms.TextBox TbActTemp;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.TextBox TbFirmwareHex;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.TextBox TbModulHexa;
        private System.Windows.Forms.TextBox TbOutsideTemp;
        private System.Windows.Forms.TextBox TbPIDCool;
        private System.Windows.Forms.TextBox TbPIDHeat;
        private System.Windows.Forms.TextBox TbSetptCool;
        private System.Windows.Forms.TextBox TbSetptHeat;
        private System.Windows.Forms.TextBox TbSetTempCorr;
        private System.Windows.Forms.TextBox TbSynchronizeDaynumber;
        private System.Windows.Forms.TextBox TbSynchronizeHour;
        private System.Windows.Forms.TextBox TbSynchronizeMinute;
        private System.Windows.Forms.TextBox TbSynchronizeMonth;
        private System.Windows.Forms.TextBox TbSynchronizeSeconds;
        private System.Windows.Forms.TextBox TbSynchronizeYear;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusCOMMISSIONING;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
    }
}
