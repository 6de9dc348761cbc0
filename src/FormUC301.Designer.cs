namespace Caldelio
{
    partial class FormUC301
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.LbAddress = new System.Windows.Forms.Label();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.btoutcool = new System.Windows.Forms.Button();
            this.btoutheat = new System.Windows.Forms.Button();
            this.TbSetptHeat = new System.Windows.Forms.TextBox();
            this.TbActTemp = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TabPageTemperature = new System.Windows.Forms.TabPage();
            this.btoutfan3 = new System.Windows.Forms.Button();
            this.btoutfan2 = new System.Windows.Forms.Button();
            this.btoutfan1 = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.Tb_Temperature_SetDayHeatingTemp = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.Tb_Temperature_SetTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDepressionHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.Tb_Temperature_MinRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.Tb_Temperature_MinUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            this.label127 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.TabPageOutput = new System.Windows.Forms.TabPage();
            this.TabPagePresenceMode = new System.Windows.Forms.TabPage();
            this.TabPagesControllerSettings = new System.Windows.Forms.TabPage();
            this.label73 = new System.Windows.Forms.Label();
            this.Tb_ControllerSettings_SuperLongPushTime = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.Tb_ControllerSettings_TbLongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_Pband = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.Tb_ControllerSettings_TimeSchedStep = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.Tb_ControllerSettings_EditReturnTime = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.Tb_ControllerSettings_Showtime = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.TabPageSerialPortSettings = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.CbSerialPortSettingsStopBits = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CbSerialPortSettingsParity = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CbSerialPortBaudrate = new System.Windows.Forms.ComboBox();
            this.ChbManualOverCool = new System.Windows.Forms.CheckBox();
            this.ChbManualOverheat = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.Tb_Outputs_ManualOverCool_Value = new System.Windows.Forms.TextBox();
            this.Tb_Outputs_ManualOverHeat_Value = new System.Windows.Forms.TextBox();
            this.TbActMode = new System.Windows.Forms.TextBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.Chb_PresenceMode_Allowed_Day = new System.Windows.Forms.CheckBox();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.Chb_PresenceMode_Allowed_Comfort = new System.Windows.Forms.CheckBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.Chb_PresenceMode_Allowed_Night = new System.Windows.Forms.CheckBox();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.Chb_PresenceMode_Allowed_Precomfort = new System.Windows.Forms.CheckBox();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.pictureBox22 = new System.Windows.Forms.PictureBox();
            this.pictureBox23 = new System.Windows.Forms.PictureBox();
            this.pictureBox24 = new System.Windows.Forms.PictureBox();
            this.pictureBox21 = new System.Windows.Forms.PictureBox();
            this.Chb_PresenceMode_Allowed_Party = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Auto = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Depression = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Economy = new System.Windows.Forms.CheckBox();
            this.pictureBox25 = new System.Windows.Forms.PictureBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.pictureBox26 = new System.Windows.Forms.PictureBox();
            this.pictureBox27 = new System.Windows.Forms.PictureBox();
            this.pictureBox28 = new System.Windows.Forms.PictureBox();
            this.pictureBox29 = new System.Windows.Forms.PictureBox();
            this.pictureBox30 = new System.Windows.Forms.PictureBox();
            this.TabPageInputs = new System.Windows.Forms.TabPage();
            this.GbControllerSettingsShowMode = new System.Windows.Forms.GroupBox();
            this.Chb_ControllerSettings_Showmode_Time = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_Showmode_OutTemp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_Showmode_Temp = new System.Windows.Forms.CheckBox();
            this.Cb_ControllerSettings_QuickEditMode = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TabPageEditModes = new System.Windows.Forms.TabPage();
            this.Chb_EditModes_TimeProgram = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_TempCorrection = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_PresenceMode = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DayTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_Time = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_NightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DepressTemp = new System.Windows.Forms.CheckBox();
            this.label51 = new System.Windows.Forms.Label();
            this.Tb_ControllerSettings_TempStep = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.Tb_ControllerSettings_TempSensCorr = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.TbSetTempCorr = new System.Windows.Forms.TextBox();
            this.Rb_PresenceMode_SET_Economy = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Precomfort = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Comfort = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Party = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Auto = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Depression = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Night = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Day = new System.Windows.Forms.RadioButton();
            this.TbOutsideTemp = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timeScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ValvePolarity = new System.Windows.Forms.GroupBox();
            this.RbValvePolNCproFC = new System.Windows.Forms.RadioButton();
            this.Chb_ControllerSettings_Valvepolarity_NO = new System.Windows.Forms.RadioButton();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.ResetTempCorrectionDisable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ResetTempCorrection_Enable = new System.Windows.Forms.RadioButton();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusCOMMISSIONING = new System.Windows.Forms.ToolStripStatusLabel();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.LbActualMode = new System.Windows.Forms.Label();
            this.LbOutsideTemp = new System.Windows.Forms.Label();
            this.LbSetptHeat = new System.Windows.Forms.Label();
            this.LbActualTemp = new System.Windows.Forms.Label();
            this.LbSetTempCorr = new System.Windows.Forms.Label();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.LbDOCool = new System.Windows.Forms.Label();
            this.LbDOHeat = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.toolStripStatusEEPROMWRITES = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_RegulationConfig_External = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_RegulationConfig_Internal = new System.Windows.Forms.RadioButton();
            this.Chb_ControllerSettings_Showmode_RegTemp = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Tb_ControllerSettings_ExtSensCorr = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.ChbPt1000 = new System.Windows.Forms.CheckBox();
            this.TbDO2Offset = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.sWResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.TbSynchronizeSeconds = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMinute = new System.Windows.Forms.TextBox();
            this.TbSynchronizeHour = new System.Windows.Forms.TextBox();
            this.ChbSynchronizePCTime = new System.Windows.Forms.CheckBox();
            this.CbSynchronizeDay = new System.Windows.Forms.ComboBox();
            this.TbSynchronizeYear = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMonth = new System.Windows.Forms.TextBox();
            this.TbSynchronizeDaynumber = new System.Windows.Forms.TextBox();
            this.TbDate = new System.Windows.Forms.TextBox();
            this.TbDay = new System.Windows.Forms.TextBox();
            this.TbTime = new System.Windows.Forms.TextBox();
            this.BtSynchronize = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.LbDate = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.LbDay = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.LbTime = new System.Windows.Forms.Label();
            this.TbAddress = new System.Windows.Forms.Label();
            this.TbFirmwareHex = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.TabPageTemperature.SuspendLayout();
            this.TabPageOutput.SuspendLayout();
            this.TabPagePresenceMode.SuspendLayout();
            this.TabPagesControllerSettings.SuspendLayout();
            this.TabPageSerialPortSettings.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.TabPageInputs.SuspendLayout();
            this.TabPageEditModes.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.ValvePolarity.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TabPagePresenceMode);
            this.tabControl1.Controls.Add(this.TabPageEditModes);
            this.tabControl1.Controls.Add(this.TabPagesControllerSettings);
            this.tabControl1.Controls.Add(this.TabPageTemperature);
            this.tabControl1.Controls.Add(this.TabPageInputs);
            this.tabControl1.Controls.Add(this.TabPageOutput);
            this.tabControl1.Controls.Add(this.TabPageSerialPortSettings);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(844, 745);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // TabPageTemperature
            // 
            this.TabPageTemperature.Controls.Add(this.groupBox17);
            this.TabPageTemperature.Controls.Add(this.CbBaudrate);
            this.TabPageTemperature.Controls.Add(this.CbNewAddress);
            this.TabPageTemperature.Controls.Add(this.LbBaudrate);
            this.TabPageTemperature.Controls.Add(this.label100);
            this.TabPageTemperature.Controls.Add(this.LbAddress);
            this.TabPageTemperature.Controls.Add(this.LbFirmware);
            this.TabPageTemperature.Controls.Add(this.LbModul);
            this.TabPageTemperature.Controls.Add(this.btoutcool);
            this.TabPageTemperature.Controls.Add(this.btoutheat);
            this.TabPageTemperature.Controls.Add(this.TbSetptHeat);
            this.TabPageTemperature.Controls.Add(this.TbActTemp);
            this.TabPageTemperature.Controls.Add(this.label28);
            this.TabPageTemperature.Controls.Add(this.label19);
            this.TabPageTemperature.Controls.Add(this.Tb_Temperature_SetDayHeatingTemp);
            this.TabPageTemperature.Controls.Add(this.label27);
            this.TabPageTemperature.Controls.Add(this.Tb_Temperature_SetTempCorrection);
            this.TabPageTemperature.Controls.Add(this.Tb_Temperature_MaxRelativeTempCorrection);
            this.TabPageTemperature.Controls.Add(this.Tb_Temperature_SetDepressionHeatingTemp);
            this.TabPageTemperature.Controls.Add(this.Tb_Temperature_SetNightHeatingTemp);
            this.TabPageTemperature.Controls.Add(this.Tb_Temperature_MaxUserSettingsTemp);
            this.TabPageTemperature.Controls.Add(this.label12);
            this.TabPageTemperature.Controls.Add(this.label130);
            this.TabPageTemperature.Controls.Add(this.Tb_Temperature_MinRelativeTempCorrection);
            this.TabPageTemperature.Controls.Add(this.Tb_Temperature_MinUserSettingsTemp);
            this.TabPageTemperature.Controls.Add(this.btoutfan1);
            this.TabPageTemperature.Controls.Add(this.btoutfan2);
            this.TabPageTemperature.Controls.Add(this.btoutfan3);
            this.TabPageTemperature.AutoScroll = true;
            this.TabPageTemperature.Location = new System.Drawing.Point(4, 22);
            this.TabPageTemperature.Name = "TabPageTemperature";
            this.TabPageTemperature.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageTemperature.Size = new System.Drawing.Size(812, 717);
            this.TabPageTemperature.TabIndex = 1;
            this.TabPageTemperature.Text = "TabPageTemperature";
            this.TabPageTemperature.UseVisualStyleBackColor = true;
            // 
            // btoutfan3
            // 
            this.btoutfan3.Location = new System.Drawing.Point(646, 66);
            this.btoutfan3.Name = "btoutfan3";
            this.btoutfan3.Size = new System.Drawing.Size(150, 20);
            this.btoutfan3.TabIndex = 216;
            this.btoutfan3.Text = "btoutfan3";
            this.btoutfan3.UseVisualStyleBackColor = true;
            this.btoutfan3.Click += new System.EventHandler(this.btoutfan3_Click);
            // 
            // btoutfan2
            // 
            this.btoutfan2.Location = new System.Drawing.Point(486, 66);
            this.btoutfan2.Name = "btoutfan2";
            this.btoutfan2.Size = new System.Drawing.Size(150, 20);
            this.btoutfan2.TabIndex = 215;
            this.btoutfan2.Text = "btoutfan2";
            this.btoutfan2.UseVisualStyleBackColor = true;
            this.btoutfan2.Click += new System.EventHandler(this.btoutfan2_Click);
            // 
            // btoutfan1
            // 
            this.btoutfan1.Location = new System.Drawing.Point(326, 66);
            this.btoutfan1.Name = "btoutfan1";
            this.btoutfan1.Size = new System.Drawing.Size(150, 20);
            this.btoutfan1.TabIndex = 214;
            this.btoutfan1.Text = "btoutfan1";
            this.btoutfan1.UseVisualStyleBackColor = true;
            this.btoutfan1.Click += new System.EventHandler(this.btoutfan1_Click);
            // 
            // TabPageOutput
            // 
            this.TabPageOutput.Controls.Add(this.label37);
            this.TabPageOutput.Controls.Add(this.label23);
            this.TabPageOutput.Controls.Add(this.label34);
            this.TabPageOutput.Controls.Add(this.label129);
            this.TabPageOutput.Controls.Add(this.label127);
            this.TabPageOutput.Controls.Add(this.label36);
            this.TabPageOutput.Controls.Add(this.label18);
            this.TabPageOutput.Controls.Add(this.label22);
            this.TabPageOutput.Controls.Add(this.label35);
            this.TabPageOutput.Controls.Add(this.label128);
            this.TabPageOutput.Controls.Add(this.label13);
            this.TabPageOutput.Controls.Add(this.label73);
            this.TabPageOutput.Controls.Add(this.label71);
            this.TabPageOutput.Controls.Add(this.label20);
            this.TabPageOutput.Controls.Add(this.label26);
            this.TabPageOutput.Controls.Add(this.label16);
            this.TabPageOutput.Controls.Add(this.label15);
            this.TabPageOutput.Controls.Add(this.label14);
            this.TabPageOutput.Controls.Add(this.ChbManualOverCool);
            this.TabPageOutput.Controls.Add(this.ChbManualOverheat);
            this.TabPageOutput.Controls.Add(this.Tb_Outputs_ManualOverCool_Value);
            this.TabPageOutput.Controls.Add(this.Tb_Outputs_ManualOverHeat_Value);
            this.TabPageOutput.AutoScroll = true;
            this.TabPageOutput.Location = new System.Drawing.Point(4, 22);
            this.TabPageOutput.Name = "TabPageOutput";
            this.TabPageOutput.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageOutput.Size = new System.Drawing.Size(812, 717);
            this.TabPageOutput.TabIndex = 2;
            this.TabPageOutput.Text = "TabPageOutput";
            this.TabPageOutput.UseVisualStyleBackColor = true;
            // 
            // TabPagePresenceMode
            // 
            this.TabPagePresenceMode.Controls.Add(this.label17);
            this.TabPagePresenceMode.Controls.Add(this.label21);
            this.TabPagePresenceMode.Controls.Add(this.label72);
            this.TabPagePresenceMode.Controls.Add(this.label1);
            this.TabPagePresenceMode.Controls.Add(this.label8);
            this.TabPagePresenceMode.Controls.Add(this.label2);
            this.TabPagePresenceMode.Controls.Add(this.label3);
            this.TabPagePresenceMode.Controls.Add(this.label7);
            this.TabPagePresenceMode.Controls.Add(this.CbSerialPortBaudrate);
            this.TabPagePresenceMode.Controls.Add(this.label29);
            this.TabPagePresenceMode.Controls.Add(this.label9);
            this.TabPagePresenceMode.Controls.Add(this.TbActMode);
            this.TabPagePresenceMode.Controls.Add(this.tabControl2);
            this.TabPagePresenceMode.AutoScroll = true;
            this.TabPagePresenceMode.Location = new System.Drawing.Point(4, 22);
            this.TabPagePresenceMode.Name = "TabPagePresenceMode";
            this.TabPagePresenceMode.Padding = new System.Windows.Forms.Padding(3);
            this.TabPagePresenceMode.Size = new System.Drawing.Size(812, 717);
            this.TabPagePresenceMode.TabIndex = 3;
            this.TabPagePresenceMode.Text = "TabPagePresenceMode";
            this.TabPagePresenceMode.UseVisualStyleBackColor = true;
            // 
            // TabPagesControllerSettings
            // 
            this.TabPagesControllerSettings.Controls.Add(this.pictureBox15);
            this.TabPagesControllerSettings.Controls.Add(this.pictureBox13);
            this.TabPagesControllerSettings.Controls.Add(this.pictureBox14);
            this.TabPagesControllerSettings.Controls.Add(this.pictureBox10);
            this.TabPagesControllerSettings.Controls.Add(this.pictureBox11);
            this.TabPagesControllerSettings.Controls.Add(this.pictureBox18);
            this.TabPagesControllerSettings.Controls.Add(this.pictureBox12);
            this.TabPagesControllerSettings.Controls.Add(this.pictureBox16);
            this.TabPagesControllerSettings.Controls.Add(this.pictureBox17);
            this.TabPagesControllerSettings.Controls.Add(this.pictureBox19);
            this.TabPagesControllerSettings.Controls.Add(this.pictureBox22);
            this.TabPagesControllerSettings.Controls.Add(this.pictureBox23);
            this.TabPagesControllerSettings.Controls.Add(this.pictureBox24);
            this.TabPagesControllerSettings.Controls.Add(this.pictureBox21);
            this.TabPagesControllerSettings.Controls.Add(this.pictureBox25);
            this.TabPagesControllerSettings.Controls.Add(this.Tb_ControllerSettings_SuperLongPushTime);
            this.TabPagesControllerSettings.Controls.Add(this.Tb_ControllerSettings_TbLongPushTime);
            this.TabPagesControllerSettings.Controls.Add(this.Tb_ControllerSettings_Pband);
            this.TabPagesControllerSettings.Controls.Add(this.Tb_ControllerSettings_TimeSchedStep);
            this.TabPagesControllerSettings.Controls.Add(this.Tb_ControllerSettings_EditReturnTime);
            this.TabPagesControllerSettings.Controls.Add(this.Tb_ControllerSettings_Showtime);
            this.TabPagesControllerSettings.Controls.Add(this.Chb_ControllerSettings_Showmode_Time);
            this.TabPagesControllerSettings.Controls.Add(this.Chb_ControllerSettings_Showmode_OutTemp);
            this.TabPagesControllerSettings.Controls.Add(this.Chb_ControllerSettings_Showmode_Temp);
            this.TabPagesControllerSettings.Controls.Add(this.Cb_ControllerSettings_QuickEditMode);
            this.TabPagesControllerSettings.Controls.Add(this.Tb_ControllerSettings_TempStep);
            this.TabPagesControllerSettings.Controls.Add(this.Tb_ControllerSettings_TempSensCorr);
            this.TabPagesControllerSettings.Controls.Add(this.Chb_ControllerSettings_Showmode_RegTemp);
            this.TabPagesControllerSettings.Controls.Add(this.Tb_ControllerSettings_ExtSensCorr);
            this.TabPagesControllerSettings.Controls.Add(this.TbDO2Offset);
            this.TabPagesControllerSettings.Controls.Add(this.ValvePolarity);
            this.TabPagesControllerSettings.Controls.Add(this.groupBox2);
            this.TabPagesControllerSettings.Controls.Add(this.groupBox4);
            this.TabPagesControllerSettings.AutoScroll = true;
            this.TabPagesControllerSettings.Location = new System.Drawing.Point(4, 22);
            this.TabPagesControllerSettings.Name = "TabPagesControllerSettings";
            this.TabPagesControllerSettings.Padding = new System.Windows.Forms.Padding(3);
            this.TabPagesControllerSettings.Size = new System.Drawing.Size(812, 717);
            this.TabPagesControllerSettings.TabIndex = 4;
            this.TabPagesControllerSettings.Text = "TabPagesControllerSettings";
            this.TabPagesControllerSettings.UseVisualStyleBackColor = true;
            // 
            // TabPageSerialPortSettings
            // 
            this.TabPageSerialPortSettings.Controls.Add(this.GbControllerSettingsShowMode);
            this.TabPageSerialPortSettings.Controls.Add(this.label4);
            this.TabPageSerialPortSettings.Controls.Add(this.CbSerialPortSettingsStopBits);
            this.TabPageSerialPortSettings.Controls.Add(this.CbSerialPortSettingsParity);
            this.TabPageSerialPortSettings.AutoScroll = true;
            this.TabPageSerialPortSettings.Location = new System.Drawing.Point(4, 22);
            this.TabPageSerialPortSettings.Name = "TabPageSerialPortSettings";
            this.TabPageSerialPortSettings.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageSerialPortSettings.Size = new System.Drawing.Size(812, 717);
            this.TabPageSerialPortSettings.TabIndex = 5;
            this.TabPageSerialPortSettings.Text = "TabPageSerialPortSettings";
            this.TabPageSerialPortSettings.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.label51);
            this.tabPage7.Controls.Add(this.label48);
            this.tabPage7.Controls.Add(this.label47);
            this.tabPage7.Controls.Add(this.label46);
            this.tabPage7.Controls.Add(this.TbSetTempCorr);
            this.tabPage7.Controls.Add(this.TbOutsideTemp);
            this.tabPage7.Controls.Add(this.groupBox10);
            this.tabPage7.Controls.Add(this.groupBox9);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(796, 549);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "tabPage7";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.BtWriteAllToEeprom);
            this.tabPage8.Controls.Add(this.groupBox15);
            this.tabPage8.Controls.Add(this.groupBox27);
            this.tabPage8.Controls.Add(this.groupBox26);
            this.tabPage8.Controls.Add(this.groupBox25);
            this.tabPage8.Controls.Add(this.groupBox24);
            this.tabPage8.Controls.Add(this.GbInitialization);
            this.tabPage8.Controls.Add(this.BtInitialization);
            this.tabPage8.Controls.Add(this.TbInitialization);
            this.tabPage8.Controls.Add(this.LbActualMode);
            this.tabPage8.Controls.Add(this.LbOutsideTemp);
            this.tabPage8.Controls.Add(this.LbSetptHeat);
            this.tabPage8.Controls.Add(this.LbActualTemp);
            this.tabPage8.Controls.Add(this.LbSetTempCorr);
            this.tabPage8.Controls.Add(this.PbMinSize);
            this.tabPage8.Controls.Add(this.PbMaxSize);
            this.tabPage8.Controls.Add(this.LbDOCool);
            this.tabPage8.Controls.Add(this.groupBox13);
            this.tabPage8.Controls.Add(this.groupBox12);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(796, 549);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "tabPage8";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // TabPageInputs
            // 
            this.TabPageInputs.Controls.Add(this.LbDOHeat);
            this.TabPageInputs.Controls.Add(this.groupBox3);
            this.TabPageInputs.Controls.Add(this.label6);
            this.TabPageInputs.Controls.Add(this.label24);
            this.TabPageInputs.Controls.Add(this.ChbPt1000);
            this.TabPageInputs.Controls.Add(this.label5);
            this.TabPageInputs.Controls.Add(this.label10);
            this.TabPageInputs.Controls.Add(this.groupBox11);
            this.TabPageInputs.Controls.Add(this.label56);
            this.TabPageInputs.Controls.Add(this.label58);
            this.TabPageInputs.Controls.Add(this.TbSynchronizeSeconds);
            this.TabPageInputs.Controls.Add(this.TbSynchronizeMinute);
            this.TabPageInputs.Controls.Add(this.TbSynchronizeHour);
            this.TabPageInputs.Controls.Add(this.ChbSynchronizePCTime);
            this.TabPageInputs.Controls.Add(this.CbSynchronizeDay);
            this.TabPageInputs.Controls.Add(this.TbSynchronizeYear);
            this.TabPageInputs.Controls.Add(this.TbSynchronizeMonth);
            this.TabPageInputs.AutoScroll = true;
            this.TabPageInputs.Location = new System.Drawing.Point(4, 22);
            this.TabPageInputs.Name = "TabPageInputs";
            this.TabPageInputs.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageInputs.Size = new System.Drawing.Size(812, 717);
            this.TabPageInputs.TabIndex = 8;
            this.TabPageInputs.Text = "TabPageInputs";
            this.TabPageInputs.UseVisualStyleBackColor = true;
            // 
            // TabPageEditModes
            // 
            this.TabPageEditModes.Controls.Add(this.TbSynchronizeDaynumber);
            this.TabPageEditModes.Controls.Add(this.TbDate);
            this.TabPageEditModes.Controls.Add(this.TbDay);
            this.TabPageEditModes.Controls.Add(this.TbTime);
            this.TabPageEditModes.Controls.Add(this.BtSynchronize);
            this.TabPageEditModes.Controls.Add(this.label43);
            this.TabPageEditModes.Controls.Add(this.LbDate);
            this.TabPageEditModes.Controls.Add(this.label40);
            this.TabPageEditModes.Controls.Add(this.LbDay);
            this.TabPageEditModes.Controls.Add(this.label39);
            this.TabPageEditModes.Controls.Add(this.LbTime);
            this.TabPageEditModes.Controls.Add(this.TbAddress);
            this.TabPageEditModes.Controls.Add(this.TbFirmwareHex);
            this.TabPageEditModes.Controls.Add(this.TbModulHexa);
            this.TabPageEditModes.Controls.Add(this.Chb_EditModes_TimeProgram);
            this.TabPageEditModes.Controls.Add(this.Chb_EditModes_TempCorrection);
            this.TabPageEditModes.Controls.Add(this.Chb_EditModes_PresenceMode);
            this.TabPageEditModes.Controls.Add(this.Chb_EditModes_DayTemp);
            this.TabPageEditModes.Controls.Add(this.Chb_EditModes_Time);
            this.TabPageEditModes.Controls.Add(this.Chb_EditModes_NightTemp);
            this.TabPageEditModes.Controls.Add(this.Chb_EditModes_DepressTemp);
            this.TabPageEditModes.AutoScroll = true;
            this.TabPageEditModes.Location = new System.Drawing.Point(4, 22);
            this.TabPageEditModes.Name = "TabPageEditModes";
            this.TabPageEditModes.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageEditModes.Size = new System.Drawing.Size(812, 717);
            this.TabPageEditModes.TabIndex = 9;
            this.TabPageEditModes.Text = "TabPageEditModes";
            this.TabPageEditModes.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Location = new System.Drawing.Point(6, 136);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(804, 575);
            this.tabControl2.TabIndex = 213;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // groupBox17
            // 
            this.groupBox17.Location = new System.Drawing.Point(6, 6);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(150, 80);
            this.groupBox17.TabIndex = 10;
            this.groupBox17.Text = "groupBox17";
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
            this.CbBaudrate.Location = new System.Drawing.Point(166, 6);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbBaudrate.TabIndex = 11;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(326, 6);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(150, 20);
            this.CbNewAddress.TabIndex = 12;
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAdress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAdress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAdress_SelectedIndexChanged);
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(486, 6);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.LbBaudrate.TabIndex = 13;
            this.LbBaudrate.Text = "LbBaudrate";
            this.LbBaudrate.AutoSize = true;
            // 
            // label100
            // 
            this.label100.Location = new System.Drawing.Point(646, 6);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(150, 20);
            this.label100.TabIndex = 14;
            this.label100.Text = "label100";
            this.label100.AutoSize = true;
            // 
            // LbAddress
            // 
            this.LbAddress.Location = new System.Drawing.Point(6, 92);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new System.Drawing.Size(150, 20);
            this.LbAddress.TabIndex = 15;
            this.LbAddress.Text = "LbAddress";
            this.LbAddress.AutoSize = true;
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(166, 92);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(150, 20);
            this.LbFirmware.TabIndex = 16;
            this.LbFirmware.Text = "LbFirmware";
            this.LbFirmware.AutoSize = true;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(326, 92);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 20);
            this.LbModul.TabIndex = 17;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = true;
            // 
            // btoutcool
            // 
            this.btoutcool.Location = new System.Drawing.Point(486, 92);
            this.btoutcool.Name = "btoutcool";
            this.btoutcool.Size = new System.Drawing.Size(150, 20);
            this.btoutcool.TabIndex = 18;
            this.btoutcool.Text = "btoutcool";
            this.btoutcool.Click += new System.EventHandler(this.btoutcool_Click);
            // 
            // btoutheat
            // 
            this.btoutheat.Location = new System.Drawing.Point(646, 92);
            this.btoutheat.Name = "btoutheat";
            this.btoutheat.Size = new System.Drawing.Size(150, 20);
            this.btoutheat.TabIndex = 19;
            this.btoutheat.Text = "btoutheat";
            this.btoutheat.Click += new System.EventHandler(this.btoutheat_Click);
            // 
            // TbSetptHeat
            // 
            this.TbSetptHeat.Location = new System.Drawing.Point(6, 118);
            this.TbSetptHeat.Name = "TbSetptHeat";
            this.TbSetptHeat.Size = new System.Drawing.Size(150, 20);
            this.TbSetptHeat.TabIndex = 20;
            // 
            // TbActTemp
            // 
            this.TbActTemp.Location = new System.Drawing.Point(166, 118);
            this.TbActTemp.Name = "TbActTemp";
            this.TbActTemp.Size = new System.Drawing.Size(150, 20);
            this.TbActTemp.TabIndex = 21;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(326, 118);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(150, 20);
            this.label28.TabIndex = 22;
            this.label28.Text = "label28";
            this.label28.AutoSize = true;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(486, 118);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(150, 20);
            this.label19.TabIndex = 23;
            this.label19.Text = "label19";
            this.label19.AutoSize = true;
            // 
            // Tb_Temperature_SetDayHeatingTemp
            // 
            this.Tb_Temperature_SetDayHeatingTemp.Location = new System.Drawing.Point(646, 118);
            this.Tb_Temperature_SetDayHeatingTemp.Name = "Tb_Temperature_SetDayHeatingTemp";
            this.Tb_Temperature_SetDayHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDayHeatingTemp.TabIndex = 24;
            this.Tb_Temperature_SetDayHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetDayHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDayHeatingTemp.Leave += new System.EventHandler(this.TbSetDayHeatingTemp_Leave);
            this.Tb_Temperature_SetDayHeatingTemp.Enter += new System.EventHandler(this.TbSetDayHeatingTemp_Enter);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(6, 144);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(150, 20);
            this.label27.TabIndex = 25;
            this.label27.Text = "label27";
            this.label27.AutoSize = true;
            // 
            // Tb_Temperature_SetTempCorrection
            // 
            this.Tb_Temperature_SetTempCorrection.Location = new System.Drawing.Point(166, 144);
            this.Tb_Temperature_SetTempCorrection.Name = "Tb_Temperature_SetTempCorrection";
            this.Tb_Temperature_SetTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetTempCorrection.TabIndex = 26;
            this.Tb_Temperature_SetTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Enter);
            this.Tb_Temperature_SetTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTempCorrection_KeyDown);
            this.Tb_Temperature_SetTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Leave);
            // 
            // Tb_Temperature_MaxRelativeTempCorrection
            // 
            this.Tb_Temperature_MaxRelativeTempCorrection.Location = new System.Drawing.Point(326, 144);
            this.Tb_Temperature_MaxRelativeTempCorrection.Name = "Tb_Temperature_MaxRelativeTempCorrection";
            this.Tb_Temperature_MaxRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MaxRelativeTempCorrection.TabIndex = 27;
            this.Tb_Temperature_MaxRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMaxRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MaxRelativeTempCorrection.Leave += new System.EventHandler(this.TbMaxRelativeTempCorrection_Leave);
            this.Tb_Temperature_MaxRelativeTempCorrection.Enter += new System.EventHandler(this.TbMaxRelativeTempCorrection_Enter);
            // 
            // Tb_Temperature_SetDepressionHeatingTemp
            // 
            this.Tb_Temperature_SetDepressionHeatingTemp.Location = new System.Drawing.Point(486, 144);
            this.Tb_Temperature_SetDepressionHeatingTemp.Name = "Tb_Temperature_SetDepressionHeatingTemp";
            this.Tb_Temperature_SetDepressionHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDepressionHeatingTemp.TabIndex = 28;
            this.Tb_Temperature_SetDepressionHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetDepressionHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionHeatingTemp.Leave += new System.EventHandler(this.TbSetDepressionHeatingTemp_Leave);
            this.Tb_Temperature_SetDepressionHeatingTemp.Enter += new System.EventHandler(this.TbSetDepressionHeatingTemp_Enter);
            // 
            // Tb_Temperature_SetNightHeatingTemp
            // 
            this.Tb_Temperature_SetNightHeatingTemp.Location = new System.Drawing.Point(646, 144);
            this.Tb_Temperature_SetNightHeatingTemp.Name = "Tb_Temperature_SetNightHeatingTemp";
            this.Tb_Temperature_SetNightHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetNightHeatingTemp.TabIndex = 29;
            this.Tb_Temperature_SetNightHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetNightHeatingTemp_KeyDown);
            this.Tb_Temperature_SetNightHeatingTemp.Leave += new System.EventHandler(this.TbSetNightHeatingTemp_Leave);
            this.Tb_Temperature_SetNightHeatingTemp.Enter += new System.EventHandler(this.TbSetNightHeatingTemp_Enter);
            // 
            // Tb_Temperature_MaxUserSettingsTemp
            // 
            this.Tb_Temperature_MaxUserSettingsTemp.Location = new System.Drawing.Point(6, 170);
            this.Tb_Temperature_MaxUserSettingsTemp.Name = "Tb_Temperature_MaxUserSettingsTemp";
            this.Tb_Temperature_MaxUserSettingsTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MaxUserSettingsTemp.TabIndex = 30;
            this.Tb_Temperature_MaxUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMaxUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MaxUserSettingsTemp.Leave += new System.EventHandler(this.TbMaxUserSettingsTemp_Leave);
            this.Tb_Temperature_MaxUserSettingsTemp.Enter += new System.EventHandler(this.TbMaxUserSettingsTemp_Enter);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(166, 170);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(150, 20);
            this.label12.TabIndex = 31;
            this.label12.Text = "label12";
            this.label12.AutoSize = true;
            // 
            // label130
            // 
            this.label130.Location = new System.Drawing.Point(326, 170);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(150, 20);
            this.label130.TabIndex = 32;
            this.label130.Text = "label130";
            this.label130.AutoSize = true;
            // 
            // Tb_Temperature_MinRelativeTempCorrection
            // 
            this.Tb_Temperature_MinRelativeTempCorrection.Location = new System.Drawing.Point(166, 32);
            this.Tb_Temperature_MinRelativeTempCorrection.Name = "Tb_Temperature_MinRelativeTempCorrection";
            this.Tb_Temperature_MinRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MinRelativeTempCorrection.TabIndex = 33;
            this.Tb_Temperature_MinRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMinRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MinRelativeTempCorrection.Leave += new System.EventHandler(this.TbMinRelativeTempCorrection_Leave);
            this.Tb_Temperature_MinRelativeTempCorrection.Enter += new System.EventHandler(this.TbMinRelativeTempCorrection_Enter);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(166, 6);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(150, 20);
            this.label37.TabIndex = 34;
            this.label37.Text = "label37";
            this.label37.AutoSize = true;
            // 
            // Tb_Temperature_MinUserSettingsTemp
            // 
            this.Tb_Temperature_MinUserSettingsTemp.Location = new System.Drawing.Point(326, 32);
            this.Tb_Temperature_MinUserSettingsTemp.Name = "Tb_Temperature_MinUserSettingsTemp";
            this.Tb_Temperature_MinUserSettingsTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MinUserSettingsTemp.TabIndex = 35;
            this.Tb_Temperature_MinUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMinUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MinUserSettingsTemp.Leave += new System.EventHandler(this.TbMinUserSettingsTemp_Leave);
            this.Tb_Temperature_MinUserSettingsTemp.Enter += new System.EventHandler(this.TbMinUserSettingsTemp_Enter);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(486, 6);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(150, 20);
            this.label23.TabIndex = 36;
            this.label23.Text = "label23";
            this.label23.AutoSize = true;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(646, 6);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(150, 20);
            this.label34.TabIndex = 37;
            this.label34.Text = "label34";
            this.label34.AutoSize = true;
            // 
            // label129
            // 
            this.label129.Location = new System.Drawing.Point(6, 32);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(150, 20);
            this.label129.TabIndex = 38;
            this.label129.Text = "label129";
            this.label129.AutoSize = true;
            // 
            // label127
            // 
            this.label127.Location = new System.Drawing.Point(166, 32);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(150, 20);
            this.label127.TabIndex = 39;
            this.label127.Text = "label127";
            this.label127.AutoSize = true;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(326, 32);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(150, 20);
            this.label36.TabIndex = 40;
            this.label36.Text = "label36";
            this.label36.AutoSize = true;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(486, 32);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(150, 20);
            this.label18.TabIndex = 41;
            this.label18.Text = "label18";
            this.label18.AutoSize = true;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(646, 32);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(150, 20);
            this.label22.TabIndex = 42;
            this.label22.Text = "label22";
            this.label22.AutoSize = true;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(6, 58);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(150, 20);
            this.label35.TabIndex = 43;
            this.label35.Text = "label35";
            this.label35.AutoSize = true;
            // 
            // label128
            // 
            this.label128.Location = new System.Drawing.Point(166, 58);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(150, 20);
            this.label128.TabIndex = 44;
            this.label128.Text = "label128";
            this.label128.AutoSize = true;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(326, 58);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(150, 20);
            this.label13.TabIndex = 45;
            this.label13.Text = "label13";
            this.label13.AutoSize = true;
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(486, 58);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(150, 20);
            this.label73.TabIndex = 46;
            this.label73.Text = "label73";
            this.label73.AutoSize = true;
            // 
            // Tb_ControllerSettings_SuperLongPushTime
            // 
            this.Tb_ControllerSettings_SuperLongPushTime.Location = new System.Drawing.Point(486, 6);
            this.Tb_ControllerSettings_SuperLongPushTime.Name = "Tb_ControllerSettings_SuperLongPushTime";
            this.Tb_ControllerSettings_SuperLongPushTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_SuperLongPushTime.TabIndex = 47;
            this.Tb_ControllerSettings_SuperLongPushTime.Enter += new System.EventHandler(this.TbSuperLongPushTime_Enter);
            this.Tb_ControllerSettings_SuperLongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSuperLongPushTime_KeyDown);
            this.Tb_ControllerSettings_SuperLongPushTime.Leave += new System.EventHandler(this.TbSuperLongPushTime_Leave);
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(6, 84);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(150, 20);
            this.label71.TabIndex = 48;
            this.label71.Text = "label71";
            this.label71.AutoSize = true;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(166, 84);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(150, 20);
            this.label20.TabIndex = 49;
            this.label20.Text = "label20";
            this.label20.AutoSize = true;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(326, 84);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(150, 20);
            this.label26.TabIndex = 50;
            this.label26.Text = "label26";
            this.label26.AutoSize = true;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(486, 84);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(150, 20);
            this.label16.TabIndex = 51;
            this.label16.Text = "label16";
            this.label16.AutoSize = true;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(646, 84);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(150, 20);
            this.label15.TabIndex = 52;
            this.label15.Text = "label15";
            this.label15.AutoSize = true;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 110);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(150, 20);
            this.label14.TabIndex = 53;
            this.label14.Text = "label14";
            this.label14.AutoSize = true;
            // 
            // Tb_ControllerSettings_TbLongPushTime
            // 
            this.Tb_ControllerSettings_TbLongPushTime.Location = new System.Drawing.Point(646, 6);
            this.Tb_ControllerSettings_TbLongPushTime.Name = "Tb_ControllerSettings_TbLongPushTime";
            this.Tb_ControllerSettings_TbLongPushTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TbLongPushTime.TabIndex = 54;
            this.Tb_ControllerSettings_TbLongPushTime.Enter += new System.EventHandler(this.TbLongPushTime_Enter);
            this.Tb_ControllerSettings_TbLongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbLongPushTime_KeyDown);
            this.Tb_ControllerSettings_TbLongPushTime.Leave += new System.EventHandler(this.TbLongPushTime_Leave);
            // 
            // Tb_ControllerSettings_Pband
            // 
            this.Tb_ControllerSettings_Pband.Location = new System.Drawing.Point(6, 32);
            this.Tb_ControllerSettings_Pband.Name = "Tb_ControllerSettings_Pband";
            this.Tb_ControllerSettings_Pband.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_Pband.TabIndex = 55;
            this.Tb_ControllerSettings_Pband.Enter += new System.EventHandler(this.Tb_ControllerSettings_Pband_Enter);
            this.Tb_ControllerSettings_Pband.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbPband_KeyDown);
            this.Tb_ControllerSettings_Pband.Leave += new System.EventHandler(this.TbPband_Leave);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(6, 6);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(150, 20);
            this.label17.TabIndex = 56;
            this.label17.Text = "label17";
            this.label17.AutoSize = true;
            // 
            // Tb_ControllerSettings_TimeSchedStep
            // 
            this.Tb_ControllerSettings_TimeSchedStep.Location = new System.Drawing.Point(166, 32);
            this.Tb_ControllerSettings_TimeSchedStep.Name = "Tb_ControllerSettings_TimeSchedStep";
            this.Tb_ControllerSettings_TimeSchedStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TimeSchedStep.TabIndex = 57;
            this.Tb_ControllerSettings_TimeSchedStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTimeSchedStep_KeyDown);
            this.Tb_ControllerSettings_TimeSchedStep.Leave += new System.EventHandler(this.TbTimeSchedStep_Leave);
            this.Tb_ControllerSettings_TimeSchedStep.Enter += new System.EventHandler(this.TbTimeSchedStep_Enter);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(326, 6);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(150, 20);
            this.label21.TabIndex = 58;
            this.label21.Text = "label21";
            this.label21.AutoSize = true;
            // 
            // Tb_ControllerSettings_EditReturnTime
            // 
            this.Tb_ControllerSettings_EditReturnTime.Location = new System.Drawing.Point(326, 32);
            this.Tb_ControllerSettings_EditReturnTime.Name = "Tb_ControllerSettings_EditReturnTime";
            this.Tb_ControllerSettings_EditReturnTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_EditReturnTime.TabIndex = 59;
            this.Tb_ControllerSettings_EditReturnTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbEditReturnTime_KeyDown);
            this.Tb_ControllerSettings_EditReturnTime.Leave += new System.EventHandler(this.TbEditReturnTime_Leave);
            this.Tb_ControllerSettings_EditReturnTime.Enter += new System.EventHandler(this.TbEditReturnTime_Enter);
            // 
            // label72
            // 
            this.label72.Location = new System.Drawing.Point(646, 6);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(150, 20);
            this.label72.TabIndex = 60;
            this.label72.Text = "label72";
            this.label72.AutoSize = true;
            // 
            // Tb_ControllerSettings_Showtime
            // 
            this.Tb_ControllerSettings_Showtime.Location = new System.Drawing.Point(486, 32);
            this.Tb_ControllerSettings_Showtime.Name = "Tb_ControllerSettings_Showtime";
            this.Tb_ControllerSettings_Showtime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_Showtime.TabIndex = 61;
            this.Tb_ControllerSettings_Showtime.Enter += new System.EventHandler(this.TbShowTime_Enter);
            this.Tb_ControllerSettings_Showtime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Showtime_KeyDown);
            this.Tb_ControllerSettings_Showtime.Leave += new System.EventHandler(this.TbShowTime_Leave);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(166, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 20);
            this.label1.TabIndex = 62;
            this.label1.Text = "label1";
            this.label1.AutoSize = true;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(326, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 20);
            this.label8.TabIndex = 63;
            this.label8.Text = "label8";
            this.label8.AutoSize = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(486, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 20);
            this.label2.TabIndex = 64;
            this.label2.Text = "label2";
            this.label2.AutoSize = true;
            // 
            // CbSerialPortSettingsStopBits
            // 
            this.CbSerialPortSettingsStopBits.Items.AddRange(new object[] {
            "One",
            "Two"});
            this.CbSerialPortSettingsStopBits.Location = new System.Drawing.Point(6, 6);
            this.CbSerialPortSettingsStopBits.Name = "CbSerialPortSettingsStopBits";
            this.CbSerialPortSettingsStopBits.Size = new System.Drawing.Size(150, 20);
            this.CbSerialPortSettingsStopBits.TabIndex = 65;
            this.CbSerialPortSettingsStopBits.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 20);
            this.label3.TabIndex = 66;
            this.label3.Text = "label3";
            this.label3.AutoSize = true;
            // 
            // CbSerialPortSettingsParity
            // 
            this.CbSerialPortSettingsParity.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd"});
            this.CbSerialPortSettingsParity.Location = new System.Drawing.Point(166, 6);
            this.CbSerialPortSettingsParity.Name = "CbSerialPortSettingsParity";
            this.CbSerialPortSettingsParity.Size = new System.Drawing.Size(150, 20);
            this.CbSerialPortSettingsParity.TabIndex = 67;
            this.CbSerialPortSettingsParity.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(326, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 20);
            this.label7.TabIndex = 68;
            this.label7.Text = "label7";
            this.label7.AutoSize = true;
            // 
            // CbSerialPortBaudrate
            // 
            this.CbSerialPortBaudrate.Location = new System.Drawing.Point(486, 58);
            this.CbSerialPortBaudrate.Name = "CbSerialPortBaudrate";
            this.CbSerialPortBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbSerialPortBaudrate.TabIndex = 69;
            // 
            // ChbManualOverCool
            // 
            this.ChbManualOverCool.Location = new System.Drawing.Point(6, 6);
            this.ChbManualOverCool.Name = "ChbManualOverCool";
            this.ChbManualOverCool.Size = new System.Drawing.Size(150, 20);
            this.ChbManualOverCool.TabIndex = 70;
            this.ChbManualOverCool.Text = "ChbManualOverCool";
            this.ChbManualOverCool.CheckedChanged += new System.EventHandler(this.ChbManualOverCool_CheckedChanged);
            // 
            // ChbManualOverheat
            // 
            this.ChbManualOverheat.Location = new System.Drawing.Point(326, 6);
            this.ChbManualOverheat.Name = "ChbManualOverheat";
            this.ChbManualOverheat.Size = new System.Drawing.Size(150, 20);
            this.ChbManualOverheat.TabIndex = 71;
            this.ChbManualOverheat.Text = "ChbManualOverheat";
            this.ChbManualOverheat.CheckedChanged += new System.EventHandler(this.ChbManualOverheat_CheckedChanged);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(166, 84);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(150, 20);
            this.label29.TabIndex = 72;
            this.label29.Text = "label29";
            this.label29.AutoSize = true;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(326, 84);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 20);
            this.label9.TabIndex = 73;
            this.label9.Text = "label9";
            this.label9.AutoSize = true;
            // 
            // Tb_Outputs_ManualOverCool_Value
            // 
            this.Tb_Outputs_ManualOverCool_Value.Location = new System.Drawing.Point(646, 58);
            this.Tb_Outputs_ManualOverCool_Value.Name = "Tb_Outputs_ManualOverCool_Value";
            this.Tb_Outputs_ManualOverCool_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Outputs_ManualOverCool_Value.TabIndex = 74;
            this.Tb_Outputs_ManualOverCool_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbManualovercool_KeyDown);
            this.Tb_Outputs_ManualOverCool_Value.Leave += new System.EventHandler(this.TbManualovercool_Leave);
            this.Tb_Outputs_ManualOverCool_Value.Enter += new System.EventHandler(this.TbManualovercool_Enter);
            // 
            // Tb_Outputs_ManualOverHeat_Value
            // 
            this.Tb_Outputs_ManualOverHeat_Value.Location = new System.Drawing.Point(166, 110);
            this.Tb_Outputs_ManualOverHeat_Value.Name = "Tb_Outputs_ManualOverHeat_Value";
            this.Tb_Outputs_ManualOverHeat_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Outputs_ManualOverHeat_Value.TabIndex = 75;
            this.Tb_Outputs_ManualOverHeat_Value.Enter += new System.EventHandler(this.Tb_Outputs_ManualOverHeat_Value_Enter);
            this.Tb_Outputs_ManualOverHeat_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Outputs_ManualOverHeat_Value_KeyDown);
            this.Tb_Outputs_ManualOverHeat_Value.Leave += new System.EventHandler(this.Tb_Outputs_ManualOverHeat_Value_Leave);
            // 
            // TbActMode
            // 
            this.TbActMode.Location = new System.Drawing.Point(6, 110);
            this.TbActMode.Name = "TbActMode";
            this.TbActMode.Size = new System.Drawing.Size(150, 20);
            this.TbActMode.TabIndex = 76;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Day);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Night);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Depression);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Auto);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Party);
            this.groupBox10.Location = new System.Drawing.Point(6, 136);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(322, 97);
            this.groupBox10.TabIndex = 77;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Residential";
            // 
            // Chb_PresenceMode_Allowed_Day
            // 
            this.Chb_PresenceMode_Allowed_Day.Location = new System.Drawing.Point(6, 19);
            this.Chb_PresenceMode_Allowed_Day.Name = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Day.TabIndex = 78;
            this.Chb_PresenceMode_Allowed_Day.Text = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Day_CheckedChanged);
            // 
            // pictureBox15
            // 
            this.pictureBox15.Location = new System.Drawing.Point(6, 6);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(150, 20);
            this.pictureBox15.TabIndex = 79;
            // 
            // pictureBox13
            // 
            this.pictureBox13.Location = new System.Drawing.Point(166, 6);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(150, 20);
            this.pictureBox13.TabIndex = 80;
            // 
            // pictureBox14
            // 
            this.pictureBox14.Location = new System.Drawing.Point(326, 6);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(150, 20);
            this.pictureBox14.TabIndex = 81;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Comfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Precomfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Economy);
            this.groupBox9.Location = new System.Drawing.Point(338, 136);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(322, 71);
            this.groupBox9.TabIndex = 82;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Hotel";
            // 
            // Chb_PresenceMode_Allowed_Comfort
            // 
            this.Chb_PresenceMode_Allowed_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Chb_PresenceMode_Allowed_Comfort.Name = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Comfort.TabIndex = 83;
            this.Chb_PresenceMode_Allowed_Comfort.Text = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Comfort_CheckedChanged);
            // 
            // pictureBox10
            // 
            this.pictureBox10.Location = new System.Drawing.Point(6, 92);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(150, 20);
            this.pictureBox10.TabIndex = 84;
            // 
            // pictureBox11
            // 
            this.pictureBox11.Location = new System.Drawing.Point(166, 92);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(150, 20);
            this.pictureBox11.TabIndex = 85;
            // 
            // pictureBox18
            // 
            this.pictureBox18.Location = new System.Drawing.Point(326, 92);
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.Size = new System.Drawing.Size(150, 20);
            this.pictureBox18.TabIndex = 86;
            // 
            // pictureBox12
            // 
            this.pictureBox12.Location = new System.Drawing.Point(486, 92);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(150, 20);
            this.pictureBox12.TabIndex = 87;
            // 
            // Chb_PresenceMode_Allowed_Night
            // 
            this.Chb_PresenceMode_Allowed_Night.Location = new System.Drawing.Point(166, 19);
            this.Chb_PresenceMode_Allowed_Night.Name = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Night.TabIndex = 88;
            this.Chb_PresenceMode_Allowed_Night.Text = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Night_CheckedChanged);
            // 
            // pictureBox16
            // 
            this.pictureBox16.Location = new System.Drawing.Point(6, 118);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.Size = new System.Drawing.Size(150, 20);
            this.pictureBox16.TabIndex = 89;
            // 
            // pictureBox17
            // 
            this.pictureBox17.Location = new System.Drawing.Point(166, 118);
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.Size = new System.Drawing.Size(150, 20);
            this.pictureBox17.TabIndex = 90;
            // 
            // Chb_PresenceMode_Allowed_Precomfort
            // 
            this.Chb_PresenceMode_Allowed_Precomfort.Location = new System.Drawing.Point(166, 19);
            this.Chb_PresenceMode_Allowed_Precomfort.Name = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Precomfort.TabIndex = 91;
            this.Chb_PresenceMode_Allowed_Precomfort.Text = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Precomfort_CheckedChanged);
            // 
            // pictureBox19
            // 
            this.pictureBox19.Location = new System.Drawing.Point(486, 118);
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.Size = new System.Drawing.Size(150, 20);
            this.pictureBox19.TabIndex = 92;
            // 
            // pictureBox22
            // 
            this.pictureBox22.Location = new System.Drawing.Point(646, 118);
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox22.Size = new System.Drawing.Size(150, 20);
            this.pictureBox22.TabIndex = 93;
            // 
            // pictureBox23
            // 
            this.pictureBox23.Location = new System.Drawing.Point(6, 144);
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox23.Size = new System.Drawing.Size(150, 20);
            this.pictureBox23.TabIndex = 94;
            // 
            // pictureBox24
            // 
            this.pictureBox24.Location = new System.Drawing.Point(166, 144);
            this.pictureBox24.Name = "pictureBox24";
            this.pictureBox24.Size = new System.Drawing.Size(150, 20);
            this.pictureBox24.TabIndex = 95;
            // 
            // pictureBox21
            // 
            this.pictureBox21.Location = new System.Drawing.Point(326, 144);
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.Size = new System.Drawing.Size(150, 20);
            this.pictureBox21.TabIndex = 96;
            // 
            // Chb_PresenceMode_Allowed_Party
            // 
            this.Chb_PresenceMode_Allowed_Party.Location = new System.Drawing.Point(6, 71);
            this.Chb_PresenceMode_Allowed_Party.Name = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Party.TabIndex = 97;
            this.Chb_PresenceMode_Allowed_Party.Text = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Party_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Auto
            // 
            this.Chb_PresenceMode_Allowed_Auto.Location = new System.Drawing.Point(166, 45);
            this.Chb_PresenceMode_Allowed_Auto.Name = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Auto.TabIndex = 98;
            this.Chb_PresenceMode_Allowed_Auto.Text = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Auto_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Depression
            // 
            this.Chb_PresenceMode_Allowed_Depression.Location = new System.Drawing.Point(6, 45);
            this.Chb_PresenceMode_Allowed_Depression.Name = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Depression.TabIndex = 99;
            this.Chb_PresenceMode_Allowed_Depression.Text = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Depression_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Economy
            // 
            this.Chb_PresenceMode_Allowed_Economy.Location = new System.Drawing.Point(6, 45);
            this.Chb_PresenceMode_Allowed_Economy.Name = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Economy.TabIndex = 100;
            this.Chb_PresenceMode_Allowed_Economy.Text = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Economy_CheckedChanged);
            // 
            // pictureBox25
            // 
            this.pictureBox25.Location = new System.Drawing.Point(326, 170);
            this.pictureBox25.Name = "pictureBox25";
            this.pictureBox25.Size = new System.Drawing.Size(150, 20);
            this.pictureBox25.TabIndex = 101;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Comfort);
            this.groupBox12.Controls.Add(this.pictureBox4);
            this.groupBox12.Controls.Add(this.pictureBox1);
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Precomfort);
            this.groupBox12.Controls.Add(this.pictureBox3);
            this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Economy);
            this.groupBox12.Controls.Add(this.pictureBox2);
            this.groupBox12.Location = new System.Drawing.Point(338, 316);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(322, 123);
            this.groupBox12.TabIndex = 102;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Hotel";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 45);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 20);
            this.pictureBox1.TabIndex = 103;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(166, 97);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(150, 20);
            this.pictureBox2.TabIndex = 104;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(166, 71);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(150, 20);
            this.pictureBox3.TabIndex = 105;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(166, 19);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(150, 20);
            this.pictureBox4.TabIndex = 106;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Day);
            this.groupBox13.Controls.Add(this.pictureBox29);
            this.groupBox13.Controls.Add(this.pictureBox28);
            this.groupBox13.Controls.Add(this.pictureBox30);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Night);
            this.groupBox13.Controls.Add(this.pictureBox27);
            this.groupBox13.Controls.Add(this.pictureBox26);
            this.groupBox13.Controls.Add(this.pictureBox20);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Depression);
            this.groupBox13.Controls.Add(this.pictureBox9);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Auto);
            this.groupBox13.Controls.Add(this.pictureBox8);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Party);
            this.groupBox13.Controls.Add(this.pictureBox7);
            this.groupBox13.Controls.Add(this.pictureBox6);
            this.groupBox13.Controls.Add(this.pictureBox5);
            this.groupBox13.Location = new System.Drawing.Point(6, 316);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(322, 227);
            this.groupBox13.TabIndex = 107;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Residential";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(166, 201);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(150, 20);
            this.pictureBox5.TabIndex = 108;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(6, 201);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(150, 20);
            this.pictureBox6.TabIndex = 109;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(166, 175);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(150, 20);
            this.pictureBox7.TabIndex = 110;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(166, 149);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(150, 20);
            this.pictureBox8.TabIndex = 111;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(166, 123);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(150, 20);
            this.pictureBox9.TabIndex = 112;
            // 
            // pictureBox20
            // 
            this.pictureBox20.Location = new System.Drawing.Point(166, 97);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(150, 20);
            this.pictureBox20.TabIndex = 113;
            // 
            // pictureBox26
            // 
            this.pictureBox26.Location = new System.Drawing.Point(6, 97);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(150, 20);
            this.pictureBox26.TabIndex = 114;
            // 
            // pictureBox27
            // 
            this.pictureBox27.Location = new System.Drawing.Point(166, 71);
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox27.Size = new System.Drawing.Size(150, 20);
            this.pictureBox27.TabIndex = 115;
            // 
            // pictureBox28
            // 
            this.pictureBox28.Location = new System.Drawing.Point(6, 45);
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.Size = new System.Drawing.Size(150, 20);
            this.pictureBox28.TabIndex = 116;
            // 
            // pictureBox29
            // 
            this.pictureBox29.Location = new System.Drawing.Point(166, 19);
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.Size = new System.Drawing.Size(150, 20);
            this.pictureBox29.TabIndex = 117;
            // 
            // pictureBox30
            // 
            this.pictureBox30.Location = new System.Drawing.Point(166, 45);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(150, 20);
            this.pictureBox30.TabIndex = 118;
            // 
            // GbControllerSettingsShowMode
            // 
            this.GbControllerSettingsShowMode.Location = new System.Drawing.Point(326, 204);
            this.GbControllerSettingsShowMode.Name = "GbControllerSettingsShowMode";
            this.GbControllerSettingsShowMode.Size = new System.Drawing.Size(150, 80);
            this.GbControllerSettingsShowMode.TabIndex = 119;
            this.GbControllerSettingsShowMode.Text = "GbControllerSettingsShowMode";
            // 
            // Chb_ControllerSettings_Showmode_Time
            // 
            this.Chb_ControllerSettings_Showmode_Time.Location = new System.Drawing.Point(646, 32);
            this.Chb_ControllerSettings_Showmode_Time.Name = "Chb_ControllerSettings_Showmode_Time";
            this.Chb_ControllerSettings_Showmode_Time.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_Showmode_Time.TabIndex = 120;
            this.Chb_ControllerSettings_Showmode_Time.Text = "Chb_ControllerSettings_Showmode_Time";
            this.Chb_ControllerSettings_Showmode_Time.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Showmode_Time_CheckedChanged);
            // 
            // Chb_ControllerSettings_Showmode_OutTemp
            // 
            this.Chb_ControllerSettings_Showmode_OutTemp.Location = new System.Drawing.Point(6, 58);
            this.Chb_ControllerSettings_Showmode_OutTemp.Name = "Chb_ControllerSettings_Showmode_OutTemp";
            this.Chb_ControllerSettings_Showmode_OutTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_Showmode_OutTemp.TabIndex = 121;
            this.Chb_ControllerSettings_Showmode_OutTemp.Text = "Chb_ControllerSettings_Showmode_OutTemp";
            this.Chb_ControllerSettings_Showmode_OutTemp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Showmode_OutTemp_CheckedChanged);
            // 
            // Chb_ControllerSettings_Showmode_Temp
            // 
            this.Chb_ControllerSettings_Showmode_Temp.Location = new System.Drawing.Point(166, 58);
            this.Chb_ControllerSettings_Showmode_Temp.Name = "Chb_ControllerSettings_Showmode_Temp";
            this.Chb_ControllerSettings_Showmode_Temp.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_Showmode_Temp.TabIndex = 122;
            this.Chb_ControllerSettings_Showmode_Temp.Text = "Chb_ControllerSettings_Showmode_Temp";
            this.Chb_ControllerSettings_Showmode_Temp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Showmode_Temp_CheckedChanged);
            // 
            // Cb_ControllerSettings_QuickEditMode
            // 
            this.Cb_ControllerSettings_QuickEditMode.Items.AddRange(new object[] {
            "None",
            "Presence",
            "Fan mode"});
            this.Cb_ControllerSettings_QuickEditMode.Location = new System.Drawing.Point(326, 58);
            this.Cb_ControllerSettings_QuickEditMode.Name = "Cb_ControllerSettings_QuickEditMode";
            this.Cb_ControllerSettings_QuickEditMode.Size = new System.Drawing.Size(150, 20);
            this.Cb_ControllerSettings_QuickEditMode.TabIndex = 123;
            this.Cb_ControllerSettings_QuickEditMode.SelectedIndexChanged += new System.EventHandler(this.CbQuickEditMode_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(326, 290);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 20);
            this.label4.TabIndex = 124;
            this.label4.Text = "label4";
            this.label4.AutoSize = true;
            // 
            // Chb_EditModes_TimeProgram
            // 
            this.Chb_EditModes_TimeProgram.Location = new System.Drawing.Point(326, 84);
            this.Chb_EditModes_TimeProgram.Name = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_TimeProgram.TabIndex = 125;
            this.Chb_EditModes_TimeProgram.Text = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.CheckedChanged += new System.EventHandler(this.ChbEditModesTimeProgram_CheckedChanged);
            // 
            // Chb_EditModes_TempCorrection
            // 
            this.Chb_EditModes_TempCorrection.Location = new System.Drawing.Point(486, 84);
            this.Chb_EditModes_TempCorrection.Name = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_TempCorrection.TabIndex = 126;
            this.Chb_EditModes_TempCorrection.Text = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.CheckedChanged += new System.EventHandler(this.ChbEditModesTempCorrection_CheckedChanged);
            // 
            // Chb_EditModes_PresenceMode
            // 
            this.Chb_EditModes_PresenceMode.Location = new System.Drawing.Point(646, 84);
            this.Chb_EditModes_PresenceMode.Name = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_PresenceMode.TabIndex = 127;
            this.Chb_EditModes_PresenceMode.Text = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.CheckedChanged += new System.EventHandler(this.ChbEditModesPresenceMode_CheckedChanged);
            // 
            // Chb_EditModes_DayTemp
            // 
            this.Chb_EditModes_DayTemp.Location = new System.Drawing.Point(6, 110);
            this.Chb_EditModes_DayTemp.Name = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_DayTemp.TabIndex = 128;
            this.Chb_EditModes_DayTemp.Text = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesDayTemp_CheckedChanged);
            // 
            // Chb_EditModes_Time
            // 
            this.Chb_EditModes_Time.Location = new System.Drawing.Point(166, 110);
            this.Chb_EditModes_Time.Name = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_Time.TabIndex = 129;
            this.Chb_EditModes_Time.Text = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.CheckedChanged += new System.EventHandler(this.ChbEditModesTime_CheckedChanged);
            // 
            // Chb_EditModes_NightTemp
            // 
            this.Chb_EditModes_NightTemp.Location = new System.Drawing.Point(326, 110);
            this.Chb_EditModes_NightTemp.Name = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_NightTemp.TabIndex = 130;
            this.Chb_EditModes_NightTemp.Text = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesNightTemp_CheckedChanged);
            // 
            // Chb_EditModes_DepressTemp
            // 
            this.Chb_EditModes_DepressTemp.Location = new System.Drawing.Point(486, 110);
            this.Chb_EditModes_DepressTemp.Name = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_DepressTemp.TabIndex = 131;
            this.Chb_EditModes_DepressTemp.Text = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesDepressTemp_CheckedChanged);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(326, 32);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(150, 20);
            this.label51.TabIndex = 132;
            this.label51.Text = "label51";
            this.label51.AutoSize = true;
            // 
            // Tb_ControllerSettings_TempStep
            // 
            this.Tb_ControllerSettings_TempStep.Location = new System.Drawing.Point(486, 58);
            this.Tb_ControllerSettings_TempStep.Name = "Tb_ControllerSettings_TempStep";
            this.Tb_ControllerSettings_TempStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TempStep.TabIndex = 133;
            this.Tb_ControllerSettings_TempStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTempStep_KeyDown);
            this.Tb_ControllerSettings_TempStep.Leave += new System.EventHandler(this.TbTempStep_Leave);
            this.Tb_ControllerSettings_TempStep.Enter += new System.EventHandler(this.TbTempStep_Enter);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(646, 32);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(150, 20);
            this.label48.TabIndex = 134;
            this.label48.Text = "label48";
            this.label48.AutoSize = true;
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(6, 58);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(150, 20);
            this.label47.TabIndex = 135;
            this.label47.Text = "label47";
            this.label47.AutoSize = true;
            // 
            // Tb_ControllerSettings_TempSensCorr
            // 
            this.Tb_ControllerSettings_TempSensCorr.Location = new System.Drawing.Point(646, 58);
            this.Tb_ControllerSettings_TempSensCorr.Name = "Tb_ControllerSettings_TempSensCorr";
            this.Tb_ControllerSettings_TempSensCorr.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TempSensCorr.TabIndex = 136;
            this.Tb_ControllerSettings_TempSensCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTempSensCorr_KeyDown);
            this.Tb_ControllerSettings_TempSensCorr.Leave += new System.EventHandler(this.TbTempSensCorr_Leave);
            this.Tb_ControllerSettings_TempSensCorr.Enter += new System.EventHandler(this.TbTempSensCorr_Enter);
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(326, 58);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(150, 20);
            this.label46.TabIndex = 137;
            this.label46.Text = "label46";
            this.label46.AutoSize = true;
            // 
            // TbSetTempCorr
            // 
            this.TbSetTempCorr.Location = new System.Drawing.Point(486, 58);
            this.TbSetTempCorr.Name = "TbSetTempCorr";
            this.TbSetTempCorr.Size = new System.Drawing.Size(150, 20);
            this.TbSetTempCorr.TabIndex = 138;
            // 
            // Rb_PresenceMode_SET_Economy
            // 
            this.Rb_PresenceMode_SET_Economy.Location = new System.Drawing.Point(6, 97);
            this.Rb_PresenceMode_SET_Economy.Name = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Economy.TabIndex = 139;
            this.Rb_PresenceMode_SET_Economy.Text = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Economy_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Precomfort
            // 
            this.Rb_PresenceMode_SET_Precomfort.Location = new System.Drawing.Point(6, 71);
            this.Rb_PresenceMode_SET_Precomfort.Name = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Precomfort.TabIndex = 140;
            this.Rb_PresenceMode_SET_Precomfort.Text = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Precomfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Comfort
            // 
            this.Rb_PresenceMode_SET_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Comfort.Name = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Comfort.TabIndex = 141;
            this.Rb_PresenceMode_SET_Comfort.Text = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Comfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Party
            // 
            this.Rb_PresenceMode_SET_Party.Location = new System.Drawing.Point(6, 175);
            this.Rb_PresenceMode_SET_Party.Name = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Party.TabIndex = 142;
            this.Rb_PresenceMode_SET_Party.Text = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Party_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Auto
            // 
            this.Rb_PresenceMode_SET_Auto.Location = new System.Drawing.Point(6, 149);
            this.Rb_PresenceMode_SET_Auto.Name = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Auto.TabIndex = 143;
            this.Rb_PresenceMode_SET_Auto.Text = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Auto_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Depression
            // 
            this.Rb_PresenceMode_SET_Depression.Location = new System.Drawing.Point(6, 123);
            this.Rb_PresenceMode_SET_Depression.Name = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Depression.TabIndex = 144;
            this.Rb_PresenceMode_SET_Depression.Text = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Depression_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Night
            // 
            this.Rb_PresenceMode_SET_Night.Location = new System.Drawing.Point(6, 71);
            this.Rb_PresenceMode_SET_Night.Name = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Night.TabIndex = 145;
            this.Rb_PresenceMode_SET_Night.Text = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Night_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Day
            // 
            this.Rb_PresenceMode_SET_Day.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Day.Name = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Day.TabIndex = 146;
            this.Rb_PresenceMode_SET_Day.Text = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Day_CheckedChanged);
            // 
            // TbOutsideTemp
            // 
            this.TbOutsideTemp.Location = new System.Drawing.Point(326, 110);
            this.TbOutsideTemp.Name = "TbOutsideTemp";
            this.TbOutsideTemp.Size = new System.Drawing.Size(150, 20);
            this.TbOutsideTemp.TabIndex = 147;
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(6, 6);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(150, 20);
            this.BtWriteAllToEeprom.TabIndex = 148;
            this.BtWriteAllToEeprom.Text = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // groupBox15
            // 
            this.groupBox15.Location = new System.Drawing.Point(166, 6);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(150, 80);
            this.groupBox15.TabIndex = 149;
            this.groupBox15.Text = "groupBox15";
            // 
            // ValvePolarity
            // 
            this.ValvePolarity.Controls.Add(this.Chb_ControllerSettings_Valvepolarity_NO);
            this.ValvePolarity.Controls.Add(this.RbValvePolNCproFC);
            this.ValvePolarity.Location = new System.Drawing.Point(6, 196);
            this.ValvePolarity.Name = "ValvePolarity";
            this.ValvePolarity.Size = new System.Drawing.Size(162, 71);
            this.ValvePolarity.TabIndex = 150;
            this.ValvePolarity.TabStop = false;
            this.ValvePolarity.Text = "Valve polarity";
            // 
            // RbValvePolNCproFC
            // 
            this.RbValvePolNCproFC.Location = new System.Drawing.Point(6, 45);
            this.RbValvePolNCproFC.Name = "RbValvePolNCproFC";
            this.RbValvePolNCproFC.Size = new System.Drawing.Size(150, 20);
            this.RbValvePolNCproFC.TabIndex = 151;
            this.RbValvePolNCproFC.Text = "RbValvePolNCproFC";
            // 
            // Chb_ControllerSettings_Valvepolarity_NO
            // 
            this.Chb_ControllerSettings_Valvepolarity_NO.Location = new System.Drawing.Point(6, 19);
            this.Chb_ControllerSettings_Valvepolarity_NO.Name = "Chb_ControllerSettings_Valvepolarity_NO";
            this.Chb_ControllerSettings_Valvepolarity_NO.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_Valvepolarity_NO.TabIndex = 152;
            this.Chb_ControllerSettings_Valvepolarity_NO.Text = "Chb_ControllerSettings_Valvepolarity_NO";
            this.Chb_ControllerSettings_Valvepolarity_NO.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged);
            // 
            // groupBox27
            // 
            this.groupBox27.Location = new System.Drawing.Point(6, 92);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(150, 80);
            this.groupBox27.TabIndex = 153;
            this.groupBox27.Text = "groupBox27";
            // 
            // groupBox26
            // 
            this.groupBox26.Location = new System.Drawing.Point(166, 92);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(150, 80);
            this.groupBox26.TabIndex = 154;
            this.groupBox26.Text = "groupBox26";
            // 
            // groupBox25
            // 
            this.groupBox25.Location = new System.Drawing.Point(326, 92);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(150, 80);
            this.groupBox25.TabIndex = 155;
            this.groupBox25.Text = "groupBox25";
            // 
            // groupBox24
            // 
            this.groupBox24.Location = new System.Drawing.Point(486, 92);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(150, 80);
            this.groupBox24.TabIndex = 156;
            this.groupBox24.Text = "groupBox24";
            // 
            // ResetTempCorrectionDisable
            // 
            this.ResetTempCorrectionDisable.Location = new System.Drawing.Point(6, 45);
            this.ResetTempCorrectionDisable.Name = "ResetTempCorrectionDisable";
            this.ResetTempCorrectionDisable.Size = new System.Drawing.Size(150, 20);
            this.ResetTempCorrectionDisable.TabIndex = 157;
            this.ResetTempCorrectionDisable.Text = "ResetTempCorrectionDisable";
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Enable
            // 
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Name = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.TabIndex = 158;
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Text = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged);
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(166, 178);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(150, 80);
            this.GbInitialization.TabIndex = 159;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(326, 178);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(150, 20);
            this.BtInitialization.TabIndex = 160;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(486, 178);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(150, 20);
            this.TbInitialization.TabIndex = 161;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Rb_ControllerSettings_ResetTempCorrection_Enable);
            this.groupBox2.Controls.Add(this.ResetTempCorrectionDisable);
            this.groupBox2.Location = new System.Drawing.Point(178, 196);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(162, 71);
            this.groupBox2.TabIndex = 162;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Reset temp correction";
            // 
            // LbActualMode
            // 
            this.LbActualMode.Location = new System.Drawing.Point(6, 264);
            this.LbActualMode.Name = "LbActualMode";
            this.LbActualMode.Size = new System.Drawing.Size(150, 20);
            this.LbActualMode.TabIndex = 163;
            this.LbActualMode.Text = "LbActualMode";
            this.LbActualMode.AutoSize = true;
            // 
            // LbOutsideTemp
            // 
            this.LbOutsideTemp.Location = new System.Drawing.Point(166, 264);
            this.LbOutsideTemp.Name = "LbOutsideTemp";
            this.LbOutsideTemp.Size = new System.Drawing.Size(150, 20);
            this.LbOutsideTemp.TabIndex = 164;
            this.LbOutsideTemp.Text = "LbOutsideTemp";
            this.LbOutsideTemp.AutoSize = true;
            // 
            // LbSetptHeat
            // 
            this.LbSetptHeat.Location = new System.Drawing.Point(326, 264);
            this.LbSetptHeat.Name = "LbSetptHeat";
            this.LbSetptHeat.Size = new System.Drawing.Size(150, 20);
            this.LbSetptHeat.TabIndex = 165;
            this.LbSetptHeat.Text = "LbSetptHeat";
            this.LbSetptHeat.AutoSize = true;
            // 
            // LbActualTemp
            // 
            this.LbActualTemp.Location = new System.Drawing.Point(486, 264);
            this.LbActualTemp.Name = "LbActualTemp";
            this.LbActualTemp.Size = new System.Drawing.Size(150, 20);
            this.LbActualTemp.TabIndex = 166;
            this.LbActualTemp.Text = "LbActualTemp";
            this.LbActualTemp.AutoSize = true;
            // 
            // LbSetTempCorr
            // 
            this.LbSetTempCorr.Location = new System.Drawing.Point(646, 264);
            this.LbSetTempCorr.Name = "LbSetTempCorr";
            this.LbSetTempCorr.Size = new System.Drawing.Size(150, 20);
            this.LbSetTempCorr.TabIndex = 167;
            this.LbSetTempCorr.Text = "LbSetTempCorr";
            this.LbSetTempCorr.AutoSize = true;
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(6, 290);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(150, 20);
            this.PbMinSize.TabIndex = 168;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(166, 290);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(150, 20);
            this.PbMaxSize.TabIndex = 169;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // LbDOCool
            // 
            this.LbDOCool.Location = new System.Drawing.Point(326, 290);
            this.LbDOCool.Name = "LbDOCool";
            this.LbDOCool.Size = new System.Drawing.Size(150, 20);
            this.LbDOCool.TabIndex = 170;
            this.LbDOCool.Text = "LbDOCool";
            this.LbDOCool.AutoSize = true;
            // 
            // LbDOHeat
            // 
            this.LbDOHeat.Location = new System.Drawing.Point(6, 6);
            this.LbDOHeat.Name = "LbDOHeat";
            this.LbDOHeat.Size = new System.Drawing.Size(150, 20);
            this.LbDOHeat.TabIndex = 171;
            this.LbDOHeat.Text = "LbDOHeat";
            this.LbDOHeat.AutoSize = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(166, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(150, 80);
            this.groupBox3.TabIndex = 172;
            this.groupBox3.Text = "groupBox3";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.Rb_ControllerSettings_RegulationConfig_Internal);
            this.groupBox4.Controls.Add(this.Rb_ControllerSettings_RegulationConfig_External);
            this.groupBox4.Location = new System.Drawing.Point(350, 196);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(162, 71);
            this.groupBox4.TabIndex = 173;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Regulation config";
            // 
            // Rb_ControllerSettings_RegulationConfig_External
            // 
            this.Rb_ControllerSettings_RegulationConfig_External.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_RegulationConfig_External.Name = "Rb_ControllerSettings_RegulationConfig_External";
            this.Rb_ControllerSettings_RegulationConfig_External.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_RegulationConfig_External.TabIndex = 174;
            this.Rb_ControllerSettings_RegulationConfig_External.Text = "Rb_ControllerSettings_RegulationConfig_External";
            this.Rb_ControllerSettings_RegulationConfig_External.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_RegulationConfig_External_CheckedChanged);
            // 
            // Rb_ControllerSettings_RegulationConfig_Internal
            // 
            this.Rb_ControllerSettings_RegulationConfig_Internal.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_RegulationConfig_Internal.Name = "Rb_ControllerSettings_RegulationConfig_Internal";
            this.Rb_ControllerSettings_RegulationConfig_Internal.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_RegulationConfig_Internal.TabIndex = 175;
            this.Rb_ControllerSettings_RegulationConfig_Internal.Text = "Rb_ControllerSettings_RegulationConfig_Internal";
            this.Rb_ControllerSettings_RegulationConfig_Internal.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_RegulationConfig_Internal_CheckedChanged);
            // 
            // Chb_ControllerSettings_Showmode_RegTemp
            // 
            this.Chb_ControllerSettings_Showmode_RegTemp.Location = new System.Drawing.Point(166, 170);
            this.Chb_ControllerSettings_Showmode_RegTemp.Name = "Chb_ControllerSettings_Showmode_RegTemp";
            this.Chb_ControllerSettings_Showmode_RegTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_Showmode_RegTemp.TabIndex = 176;
            this.Chb_ControllerSettings_Showmode_RegTemp.Text = "Chb_ControllerSettings_Showmode_RegTemp";
            this.Chb_ControllerSettings_Showmode_RegTemp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Showmode_RegTemp_CheckedChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(166, 92);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 20);
            this.label6.TabIndex = 177;
            this.label6.Text = "label6";
            this.label6.AutoSize = true;
            // 
            // Tb_ControllerSettings_ExtSensCorr
            // 
            this.Tb_ControllerSettings_ExtSensCorr.Location = new System.Drawing.Point(486, 170);
            this.Tb_ControllerSettings_ExtSensCorr.Name = "Tb_ControllerSettings_ExtSensCorr";
            this.Tb_ControllerSettings_ExtSensCorr.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_ExtSensCorr.TabIndex = 178;
            this.Tb_ControllerSettings_ExtSensCorr.Enter += new System.EventHandler(this.Tb_ControllerSettings_ExtSensCorr_Enter);
            this.Tb_ControllerSettings_ExtSensCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_ExtSensCorr_KeyDown);
            this.Tb_ControllerSettings_ExtSensCorr.Leave += new System.EventHandler(this.Tb_ControllerSettings_ExtSensCorr_Leave);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(486, 92);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(150, 20);
            this.label24.TabIndex = 179;
            this.label24.Text = "label24";
            this.label24.AutoSize = true;
            // 
            // ChbPt1000
            // 
            this.ChbPt1000.Location = new System.Drawing.Point(646, 92);
            this.ChbPt1000.Name = "ChbPt1000";
            this.ChbPt1000.Size = new System.Drawing.Size(150, 20);
            this.ChbPt1000.TabIndex = 180;
            this.ChbPt1000.Text = "ChbPt1000";
            // 
            // TbDO2Offset
            // 
            this.TbDO2Offset.Location = new System.Drawing.Point(646, 170);
            this.TbDO2Offset.Name = "TbDO2Offset";
            this.TbDO2Offset.Size = new System.Drawing.Size(150, 20);
            this.TbDO2Offset.TabIndex = 181;
            this.TbDO2Offset.Enter += new System.EventHandler(this.TbDO2Offset_Enter);
            this.TbDO2Offset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbDO2Offset_KeyDown);
            this.TbDO2Offset.Leave += new System.EventHandler(this.TbDO2Offset_Leave);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(166, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 20);
            this.label5.TabIndex = 182;
            this.label5.Text = "label5";
            this.label5.AutoSize = true;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(326, 118);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 20);
            this.label10.TabIndex = 183;
            this.label10.Text = "label10";
            this.label10.AutoSize = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Location = new System.Drawing.Point(486, 118);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(150, 80);
            this.groupBox11.TabIndex = 184;
            this.groupBox11.Text = "groupBox11";
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(646, 118);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(150, 20);
            this.label56.TabIndex = 185;
            this.label56.Text = "label56";
            this.label56.AutoSize = true;
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(6, 204);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(150, 20);
            this.label58.TabIndex = 186;
            this.label58.Text = "label58";
            this.label58.AutoSize = true;
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(166, 204);
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeSeconds.TabIndex = 187;
            // 
            // TbSynchronizeMinute
            // 
            this.TbSynchronizeMinute.Location = new System.Drawing.Point(326, 204);
            this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            this.TbSynchronizeMinute.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMinute.TabIndex = 188;
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(486, 204);
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeHour.TabIndex = 189;
            // 
            // ChbSynchronizePCTime
            // 
            this.ChbSynchronizePCTime.Location = new System.Drawing.Point(646, 204);
            this.ChbSynchronizePCTime.Name = "ChbSynchronizePCTime";
            this.ChbSynchronizePCTime.Size = new System.Drawing.Size(150, 20);
            this.ChbSynchronizePCTime.TabIndex = 190;
            this.ChbSynchronizePCTime.Text = "ChbSynchronizePCTime";
            // 
            // CbSynchronizeDay
            // 
            this.CbSynchronizeDay.Items.AddRange(new object[] {
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday",
            "Sunday"});
            this.CbSynchronizeDay.Location = new System.Drawing.Point(6, 230);
            this.CbSynchronizeDay.Name = "CbSynchronizeDay";
            this.CbSynchronizeDay.Size = new System.Drawing.Size(150, 20);
            this.CbSynchronizeDay.TabIndex = 191;
            // 
            // TbSynchronizeYear
            // 
            this.TbSynchronizeYear.Location = new System.Drawing.Point(166, 230);
            this.TbSynchronizeYear.Name = "TbSynchronizeYear";
            this.TbSynchronizeYear.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeYear.TabIndex = 192;
            // 
            // TbSynchronizeMonth
            // 
            this.TbSynchronizeMonth.Location = new System.Drawing.Point(326, 230);
            this.TbSynchronizeMonth.Name = "TbSynchronizeMonth";
            this.TbSynchronizeMonth.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMonth.TabIndex = 193;
            // 
            // TbSynchronizeDaynumber
            // 
            this.TbSynchronizeDaynumber.Location = new System.Drawing.Point(6, 6);
            this.TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
            this.TbSynchronizeDaynumber.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeDaynumber.TabIndex = 194;
            // 
            // TbDate
            // 
            this.TbDate.Location = new System.Drawing.Point(166, 6);
            this.TbDate.Name = "TbDate";
            this.TbDate.Size = new System.Drawing.Size(150, 20);
            this.TbDate.TabIndex = 195;
            // 
            // TbDay
            // 
            this.TbDay.Location = new System.Drawing.Point(326, 6);
            this.TbDay.Name = "TbDay";
            this.TbDay.Size = new System.Drawing.Size(150, 20);
            this.TbDay.TabIndex = 196;
            // 
            // TbTime
            // 
            this.TbTime.Location = new System.Drawing.Point(486, 6);
            this.TbTime.Name = "TbTime";
            this.TbTime.Size = new System.Drawing.Size(150, 20);
            this.TbTime.TabIndex = 197;
            // 
            // BtSynchronize
            // 
            this.BtSynchronize.Location = new System.Drawing.Point(646, 6);
            this.BtSynchronize.Name = "BtSynchronize";
            this.BtSynchronize.Size = new System.Drawing.Size(150, 20);
            this.BtSynchronize.TabIndex = 198;
            this.BtSynchronize.Text = "BtSynchronize";
            this.BtSynchronize.Click += new System.EventHandler(this.BtSynchronize_Click);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(6, 32);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(150, 20);
            this.label43.TabIndex = 199;
            this.label43.Text = "label43";
            this.label43.AutoSize = true;
            // 
            // LbDate
            // 
            this.LbDate.Location = new System.Drawing.Point(166, 32);
            this.LbDate.Name = "LbDate";
            this.LbDate.Size = new System.Drawing.Size(150, 20);
            this.LbDate.TabIndex = 200;
            this.LbDate.Text = "LbDate";
            this.LbDate.AutoSize = true;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(326, 32);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(150, 20);
            this.label40.TabIndex = 201;
            this.label40.Text = "label40";
            this.label40.AutoSize = true;
            // 
            // LbDay
            // 
            this.LbDay.Location = new System.Drawing.Point(486, 32);
            this.LbDay.Name = "LbDay";
            this.LbDay.Size = new System.Drawing.Size(150, 20);
            this.LbDay.TabIndex = 202;
            this.LbDay.Text = "LbDay";
            this.LbDay.AutoSize = true;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(646, 32);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(150, 20);
            this.label39.TabIndex = 203;
            this.label39.Text = "label39";
            this.label39.AutoSize = true;
            // 
            // LbTime
            // 
            this.LbTime.Location = new System.Drawing.Point(6, 58);
            this.LbTime.Name = "LbTime";
            this.LbTime.Size = new System.Drawing.Size(150, 20);
            this.LbTime.TabIndex = 204;
            this.LbTime.Text = "LbTime";
            this.LbTime.AutoSize = true;
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(166, 58);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(150, 20);
            this.TbAddress.TabIndex = 205;
            this.TbAddress.Text = "TbAddress";
            this.TbAddress.AutoSize = true;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(326, 58);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(150, 20);
            this.TbFirmwareHex.TabIndex = 206;
            this.TbFirmwareHex.Text = "TbFirmwareHex";
            this.TbFirmwareHex.AutoSize = true;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(486, 58);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(150, 20);
            this.TbModulHexa.TabIndex = 207;
            this.TbModulHexa.Text = "TbModulHexa";
            this.TbModulHexa.AutoSize = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 211;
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
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Text = "Write All To Eeprom";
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
            this.timeScheduleToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Text = "Graph";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Text = "Create Register File";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Text = "Open Setting File";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // timeScheduleToolStripMenuItem
            // 
            this.timeScheduleToolStripMenuItem.Name = "timeScheduleToolStripMenuItem";
            this.timeScheduleToolStripMenuItem.Text = "Time Schedule";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // sWResetToolStripMenuItem
            // 
            this.sWResetToolStripMenuItem.Name = "sWResetToolStripMenuItem";
            this.sWResetToolStripMenuItem.Text = "SW Reset";
            this.sWResetToolStripMenuItem.Click += new System.EventHandler(this.sWResetToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripStatusUPTIME,
            this.toolStripStatusINIT,
            this.toolStripStatusCOMMISSIONING,
            this.toolStripStatusEEPROMWRITES});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 212;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Text = "toolStripStatusSTATUS";
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Text = "toolStripStatusUPTIME";
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Text = "toolStripStatusINIT";
            // 
            // toolStripStatusCOMMISSIONING
            // 
            this.toolStripStatusCOMMISSIONING.Name = "toolStripStatusCOMMISSIONING";
            this.toolStripStatusCOMMISSIONING.Text = "toolStripStatusCOMMISSIONING";
            // 
            // toolStripStatusEEPROMWRITES
            // 
            this.toolStripStatusEEPROMWRITES.Name = "toolStripStatusEEPROMWRITES";
            this.toolStripStatusEEPROMWRITES.Text = "toolStripStatusEEPROMWRITES";
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Enabled = true;
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // toolTip1
            // 
            // 
            // saveFileDialog1
            // 
            // 
            // openFileDialog1
            // 
            // 
            // FormUC301
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 791);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormUC301";
            this.Text = "FormUC301";
            this.Activated += new System.EventHandler(this.FormUC230_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUC230_FormClosing);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormUC230_KeyDown);
            this.Load += new System.EventHandler(this.FormUC230_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.TabPageTemperature.ResumeLayout(false);
            this.TabPageTemperature.PerformLayout();
            this.TabPageOutput.ResumeLayout(false);
            this.TabPageOutput.PerformLayout();
            this.TabPagePresenceMode.ResumeLayout(false);
            this.TabPagePresenceMode.PerformLayout();
            this.TabPagesControllerSettings.ResumeLayout(false);
            this.TabPagesControllerSettings.PerformLayout();
            this.TabPageSerialPortSettings.ResumeLayout(false);
            this.TabPageSerialPortSettings.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.TabPageInputs.ResumeLayout(false);
            this.TabPageInputs.PerformLayout();
            this.TabPageEditModes.ResumeLayout(false);
            this.TabPageEditModes.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.ValvePolarity.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btoutfan1;
        private System.Windows.Forms.Button btoutfan2;
        private System.Windows.Forms.Button btoutfan3;
    }
}
