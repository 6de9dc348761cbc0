namespace Caldelio
{
    partial class FormUC230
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
            this.Tb_ControllerSettings_Iconst = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TimeSchedStep = new System.Windows.Forms.TextBox();
            this.Rb_PresenceMode_SET_Precomfort = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Economy = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Day = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Night = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Depression = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Auto = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Party = new System.Windows.Forms.RadioButton();
            this.Chb_PresenceMode_Allowed_Comfort = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Precomfort = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Economy = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Day = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Night = new System.Windows.Forms.CheckBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.Chb_PresenceMode_Allowed_Depression = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Auto = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Party = new System.Windows.Forms.CheckBox();
            this.Rb_ControllerSettings_PresenceMode_Hotel = new System.Windows.Forms.RadioButton();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsTemperatureCorrection = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_TempCorr_Absolute = new System.Windows.Forms.RadioButton();
            this.GbControllerSettingsValveExerciseUC = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_ValveExcercise_ON = new System.Windows.Forms.RadioButton();
            this.Chb_ControllerSettings_Valvepolarity_NO = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_ResetTempCorrection_Enable = new System.Windows.Forms.RadioButton();
            this.Chb_ControllerSettings_RegulationType_PI = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_HeatOnly_Enable = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_CoolOnly_Enable = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_Showmode_Temp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_Showmode_OutTemp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_Showmode_Time = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_Showmode_RegTemp = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_RegulationConfig_Internal = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_RegulationConfig_External = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_RegulationConfig_Average = new System.Windows.Forms.RadioButton();
            this.GbControllerSettingsIgnoreFunction = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Enable = new System.Windows.Forms.RadioButton();
            this.Cb_ControllerSettings_QuickEditMode = new System.Windows.Forms.ComboBox();
            this.Tb_ControllerSettings_Showtime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TbLongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_SuperLongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_Pband = new System.Windows.Forms.TextBox();
            this.Rb_PresenceMode_SET_Comfort = new System.Windows.Forms.RadioButton();
            this.Tb_ControllerSettings_EditReturnTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TempStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TempSensCorr = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_ExtSensCorr = new System.Windows.Forms.TextBox();
            this.Tb_Outputs_ManualOverHeat_Value = new System.Windows.Forms.TextBox();
            this.Tb_Outputs_ManualOverCool_Value = new System.Windows.Forms.TextBox();
            this.ChbManualOverheat = new System.Windows.Forms.CheckBox();
            this.ChbManualOverCool = new System.Windows.Forms.CheckBox();
            this.CbInputsDI1regulationDI1 = new System.Windows.Forms.ComboBox();
            this.CbInputsNormalStateDI1 = new System.Windows.Forms.ComboBox();
            this.CbInputsDI1meaningDI1 = new System.Windows.Forms.ComboBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.TbFirmwareHex = new System.Windows.Forms.TextBox();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.TextBox();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.Tb_Temperature_SetTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDayHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDepressionHeatingTemp = new System.Windows.Forms.TextBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.pictureBox29 = new System.Windows.Forms.PictureBox();
            this.pictureBox28 = new System.Windows.Forms.PictureBox();
            this.pictureBox30 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox27 = new System.Windows.Forms.PictureBox();
            this.pictureBox26 = new System.Windows.Forms.PictureBox();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Disable = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.GbControllerSettingsPresenceModeType = new System.Windows.Forms.GroupBox();
            this.RbPmResidential = new System.Windows.Forms.RadioButton();
            this.RbTcRelative = new System.Windows.Forms.RadioButton();
            this.RbValveExcerciseOff = new System.Windows.Forms.RadioButton();
            this.Tb_Temperature_SetDayCoolingTemp = new System.Windows.Forms.TextBox();
            this.ResetTempCorrectionDisable = new System.Windows.Forms.RadioButton();
            this.Tb_Temperature_SetNightCoolingTemp = new System.Windows.Forms.TextBox();
            this.RegulationTypePI = new System.Windows.Forms.CheckBox();
            this.Tb_Temperature_SetDepressionCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MinRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MinUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.CbSerialPortSettingsStopBits = new System.Windows.Forms.ComboBox();
            this.CbSerialPortSettingsParity = new System.Windows.Forms.ComboBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.Chb_EditModes_TimeProgram = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_TempCorrection = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_PresenceMode = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DayTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_Time = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_NightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingDepressTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DepressTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingNightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingDayTemp = new System.Windows.Forms.CheckBox();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.ChbPt1000 = new System.Windows.Forms.CheckBox();
            this.Tb_Temperature_TempMaxDifference = new System.Windows.Forms.TextBox();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.btoutheat = new System.Windows.Forms.Button();
            this.btoutcool = new System.Windows.Forms.Button();
            this.btoutfan1 = new System.Windows.Forms.Button();
            this.btoutfan2 = new System.Windows.Forms.Button();
            this.btoutfan3 = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.GbControllerSettingsPresenceModeType.SuspendLayout();
            this.GbControllerSettingsTemperatureCorrection.SuspendLayout();
            this.GbControllerSettingsValveExerciseUC.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.GbControllerSettingsIgnoreFunction.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(820, 394);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tabControl2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(812, 368);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.Chb_ControllerSettings_HeatOnly_Enable);
            this.tabPage2.Controls.Add(this.Chb_ControllerSettings_CoolOnly_Enable);
            this.tabPage2.Controls.Add(this.Chb_EditModes_TimeProgram);
            this.tabPage2.Controls.Add(this.Chb_EditModes_TempCorrection);
            this.tabPage2.Controls.Add(this.Chb_EditModes_PresenceMode);
            this.tabPage2.Controls.Add(this.Chb_EditModes_DayTemp);
            this.tabPage2.Controls.Add(this.Chb_EditModes_Time);
            this.tabPage2.Controls.Add(this.Chb_EditModes_NightTemp);
            this.tabPage2.Controls.Add(this.Chb_EditModes_DepressTemp);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(812, 368);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.Cb_ControllerSettings_QuickEditMode);
            this.tabPage3.Controls.Add(this.Tb_ControllerSettings_Showtime);
            this.tabPage3.Controls.Add(this.Tb_ControllerSettings_TbLongPushTime);
            this.tabPage3.Controls.Add(this.Tb_ControllerSettings_SuperLongPushTime);
            this.tabPage3.Controls.Add(this.Tb_ControllerSettings_Pband);
            this.tabPage3.Controls.Add(this.Tb_ControllerSettings_EditReturnTime);
            this.tabPage3.Controls.Add(this.Tb_ControllerSettings_TempStep);
            this.tabPage3.Controls.Add(this.Tb_ControllerSettings_TempSensCorr);
            this.tabPage3.Controls.Add(this.Tb_ControllerSettings_ExtSensCorr);
            this.tabPage3.Controls.Add(this.Tb_ControllerSettings_Iconst);
            this.tabPage3.Controls.Add(this.Tb_ControllerSettings_TimeSchedStep);
            this.tabPage3.Controls.Add(this.Chb_ControllerSettings_Valvepolarity_NO);
            this.tabPage3.Controls.Add(this.Chb_ControllerSettings_RegulationType_PI);
            this.tabPage3.Controls.Add(this.Chb_ControllerSettings_Showmode_Temp);
            this.tabPage3.Controls.Add(this.Chb_ControllerSettings_Showmode_OutTemp);
            this.tabPage3.Controls.Add(this.Chb_ControllerSettings_Showmode_Time);
            this.tabPage3.Controls.Add(this.Chb_ControllerSettings_Showmode_RegTemp);
            this.tabPage3.Controls.Add(this.RegulationTypePI);
            this.tabPage3.Controls.Add(this.GbControllerSettingsPresenceModeType);
            this.tabPage3.Controls.Add(this.GbControllerSettingsTemperatureCorrection);
            this.tabPage3.Controls.Add(this.GbControllerSettingsValveExerciseUC);
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.GbControllerSettingsIgnoreFunction);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(812, 368);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.GbInitialization);
            this.tabPage4.Controls.Add(this.TbFirmwareHex);
            this.tabPage4.Controls.Add(this.LbFirmware);
            this.tabPage4.Controls.Add(this.LbModul);
            this.tabPage4.Controls.Add(this.TbModulHexa);
            this.tabPage4.Controls.Add(this.TbAddress);
            this.tabPage4.Controls.Add(this.CbNewAddress);
            this.tabPage4.Controls.Add(this.CbBaudrate);
            this.tabPage4.Controls.Add(this.LbBaudrate);
            this.tabPage4.Controls.Add(this.PbMinSize);
            this.tabPage4.Controls.Add(this.PbMaxSize);
            this.tabPage4.Controls.Add(this.Tb_Temperature_SetTempCorrection);
            this.tabPage4.Controls.Add(this.Tb_Temperature_SetDayHeatingTemp);
            this.tabPage4.Controls.Add(this.Tb_Temperature_SetNightHeatingTemp);
            this.tabPage4.Controls.Add(this.Tb_Temperature_SetDepressionHeatingTemp);
            this.tabPage4.Controls.Add(this.Tb_Temperature_MaxRelativeTempCorrection);
            this.tabPage4.Controls.Add(this.Tb_Temperature_MaxUserSettingsTemp);
            this.tabPage4.Controls.Add(this.Tb_Temperature_MinRelativeTempCorrection);
            this.tabPage4.Controls.Add(this.Tb_Temperature_MinUserSettingsTemp);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(812, 368);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.CbInputsDI1regulationDI1);
            this.tabPage5.Controls.Add(this.CbInputsNormalStateDI1);
            this.tabPage5.Controls.Add(this.CbInputsDI1meaningDI1);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(812, 368);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.Tb_Temperature_SetDayCoolingTemp);
            this.tabPage6.Controls.Add(this.Tb_Temperature_SetNightCoolingTemp);
            this.tabPage6.Controls.Add(this.Tb_Temperature_SetDepressionCoolingTemp);
            this.tabPage6.Controls.Add(this.Tb_Outputs_ManualOverHeat_Value);
            this.tabPage6.Controls.Add(this.Tb_Outputs_ManualOverCool_Value);
            this.tabPage6.Controls.Add(this.ChbManualOverheat);
            this.tabPage6.Controls.Add(this.ChbManualOverCool);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(812, 368);
            this.tabPage6.TabIndex = 6;
            this.tabPage6.Text = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.Chb_EditModes_CoolingDepressTemp);
            this.tabPage7.Controls.Add(this.Chb_EditModes_CoolingNightTemp);
            this.tabPage7.Controls.Add(this.Chb_EditModes_CoolingDayTemp);
            this.tabPage7.Controls.Add(this.TbInitialization);
            this.tabPage7.Controls.Add(this.ChbPt1000);
            this.tabPage7.Controls.Add(this.Tb_Temperature_TempMaxDifference);
            this.tabPage7.Controls.Add(this.BtWriteAllToEeprom);
            this.tabPage7.Controls.Add(this.btoutheat);
            this.tabPage7.Controls.Add(this.btoutcool);
            this.tabPage7.Controls.Add(this.btoutfan1);
            this.tabPage7.Controls.Add(this.btoutfan2);
            this.tabPage7.Controls.Add(this.btoutfan3);
            this.tabPage7.Controls.Add(this.CbSerialPortSettingsStopBits);
            this.tabPage7.Controls.Add(this.CbSerialPortSettingsParity);
            this.tabPage7.Controls.Add(this.BtInitialization);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(812, 368);
            this.tabPage7.TabIndex = 7;
            this.tabPage7.Text = "tabPage7";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(326, 6);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(150, 20);
            this.BtInitialization.TabIndex = 127;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Controls.Add(this.tabPage9);
            this.tabControl2.Location = new System.Drawing.Point(6, 6);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(800, 265);
            this.tabControl2.TabIndex = 126;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.groupBox10);
            this.tabPage8.Controls.Add(this.groupBox9);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(792, 239);
            this.tabPage8.TabIndex = 0;
            this.tabPage8.Text = "tabPage8";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.groupBox13);
            this.tabPage9.Controls.Add(this.groupBox12);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(792, 239);
            this.tabPage9.TabIndex = 1;
            this.tabPage9.Text = "tabPage9";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // Tb_ControllerSettings_Iconst
            // 
            this.Tb_ControllerSettings_Iconst.Location = new System.Drawing.Point(166, 32);
            this.Tb_ControllerSettings_Iconst.Name = "Tb_ControllerSettings_Iconst";
            this.Tb_ControllerSettings_Iconst.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_Iconst.TabIndex = 8;
            this.Tb_ControllerSettings_Iconst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbIconst_KeyDown);
            this.Tb_ControllerSettings_Iconst.Leave += new System.EventHandler(this.TbIconst_Leave);
            this.Tb_ControllerSettings_Iconst.Enter += new System.EventHandler(this.TbIconst_Enter);
            // 
            // Tb_ControllerSettings_TimeSchedStep
            // 
            this.Tb_ControllerSettings_TimeSchedStep.Location = new System.Drawing.Point(166, 58);
            this.Tb_ControllerSettings_TimeSchedStep.Name = "Tb_ControllerSettings_TimeSchedStep";
            this.Tb_ControllerSettings_TimeSchedStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TimeSchedStep.TabIndex = 9;
            this.Tb_ControllerSettings_TimeSchedStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTimeSchedStep_KeyDown);
            this.Tb_ControllerSettings_TimeSchedStep.Leave += new System.EventHandler(this.TbTimeSchedStep_Leave);
            this.Tb_ControllerSettings_TimeSchedStep.Enter += new System.EventHandler(this.TbTimeSchedStep_Enter);
            // 
            // Rb_PresenceMode_SET_Precomfort
            // 
            this.Rb_PresenceMode_SET_Precomfort.Location = new System.Drawing.Point(6, 71);
            this.Rb_PresenceMode_SET_Precomfort.Name = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Precomfort.TabIndex = 10;
            this.Rb_PresenceMode_SET_Precomfort.Text = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Precomfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Economy
            // 
            this.Rb_PresenceMode_SET_Economy.Location = new System.Drawing.Point(6, 97);
            this.Rb_PresenceMode_SET_Economy.Name = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Economy.TabIndex = 11;
            this.Rb_PresenceMode_SET_Economy.Text = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Economy_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Day
            // 
            this.Rb_PresenceMode_SET_Day.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Day.Name = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Day.TabIndex = 12;
            this.Rb_PresenceMode_SET_Day.Text = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Day_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Night
            // 
            this.Rb_PresenceMode_SET_Night.Location = new System.Drawing.Point(6, 71);
            this.Rb_PresenceMode_SET_Night.Name = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Night.TabIndex = 13;
            this.Rb_PresenceMode_SET_Night.Text = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Night_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Depression
            // 
            this.Rb_PresenceMode_SET_Depression.Location = new System.Drawing.Point(6, 123);
            this.Rb_PresenceMode_SET_Depression.Name = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Depression.TabIndex = 14;
            this.Rb_PresenceMode_SET_Depression.Text = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Depression_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Auto
            // 
            this.Rb_PresenceMode_SET_Auto.Location = new System.Drawing.Point(6, 149);
            this.Rb_PresenceMode_SET_Auto.Name = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Auto.TabIndex = 15;
            this.Rb_PresenceMode_SET_Auto.Text = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Auto_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Party
            // 
            this.Rb_PresenceMode_SET_Party.Location = new System.Drawing.Point(6, 175);
            this.Rb_PresenceMode_SET_Party.Name = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Party.TabIndex = 16;
            this.Rb_PresenceMode_SET_Party.Text = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Party_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Comfort
            // 
            this.Chb_PresenceMode_Allowed_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Chb_PresenceMode_Allowed_Comfort.Name = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Comfort.TabIndex = 17;
            this.Chb_PresenceMode_Allowed_Comfort.Text = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Comfort_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Precomfort
            // 
            this.Chb_PresenceMode_Allowed_Precomfort.Location = new System.Drawing.Point(166, 19);
            this.Chb_PresenceMode_Allowed_Precomfort.Name = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Precomfort.TabIndex = 18;
            this.Chb_PresenceMode_Allowed_Precomfort.Text = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Precomfort_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Economy
            // 
            this.Chb_PresenceMode_Allowed_Economy.Location = new System.Drawing.Point(6, 45);
            this.Chb_PresenceMode_Allowed_Economy.Name = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Economy.TabIndex = 19;
            this.Chb_PresenceMode_Allowed_Economy.Text = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Economy_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Day
            // 
            this.Chb_PresenceMode_Allowed_Day.Location = new System.Drawing.Point(6, 19);
            this.Chb_PresenceMode_Allowed_Day.Name = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Day.TabIndex = 20;
            this.Chb_PresenceMode_Allowed_Day.Text = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Day_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Night
            // 
            this.Chb_PresenceMode_Allowed_Night.Location = new System.Drawing.Point(166, 19);
            this.Chb_PresenceMode_Allowed_Night.Name = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Night.TabIndex = 21;
            this.Chb_PresenceMode_Allowed_Night.Text = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Night_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Depression
            // 
            this.Chb_PresenceMode_Allowed_Depression.Location = new System.Drawing.Point(6, 45);
            this.Chb_PresenceMode_Allowed_Depression.Name = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Depression.TabIndex = 22;
            this.Chb_PresenceMode_Allowed_Depression.Text = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Depression_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Auto
            // 
            this.Chb_PresenceMode_Allowed_Auto.Location = new System.Drawing.Point(166, 45);
            this.Chb_PresenceMode_Allowed_Auto.Name = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Auto.TabIndex = 23;
            this.Chb_PresenceMode_Allowed_Auto.Text = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Auto_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Party
            // 
            this.Chb_PresenceMode_Allowed_Party.Location = new System.Drawing.Point(6, 71);
            this.Chb_PresenceMode_Allowed_Party.Name = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Party.TabIndex = 24;
            this.Chb_PresenceMode_Allowed_Party.Text = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Party_CheckedChanged);
            // 
            // Rb_ControllerSettings_PresenceMode_Hotel
            // 
            this.Rb_ControllerSettings_PresenceMode_Hotel.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_PresenceMode_Hotel.Name = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_PresenceMode_Hotel.TabIndex = 25;
            this.Rb_ControllerSettings_PresenceMode_Hotel.Text = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Comfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Precomfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Economy);
            this.groupBox9.Location = new System.Drawing.Point(338, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(322, 71);
            this.groupBox9.TabIndex = 26;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Hotel";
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
            this.groupBox10.Size = new System.Drawing.Size(322, 97);
            this.groupBox10.TabIndex = 27;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Residential";
            // 
            // GbControllerSettingsTemperatureCorrection
            // 
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TempCorr_Absolute);
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.RbTcRelative);
            this.GbControllerSettingsTemperatureCorrection.Location = new System.Drawing.Point(178, 188);
            this.GbControllerSettingsTemperatureCorrection.Name = "GbControllerSettingsTemperatureCorrection";
            this.GbControllerSettingsTemperatureCorrection.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsTemperatureCorrection.TabIndex = 28;
            this.GbControllerSettingsTemperatureCorrection.TabStop = false;
            this.GbControllerSettingsTemperatureCorrection.Text = "Temperature correction";
            // 
            // Rb_ControllerSettings_TempCorr_Absolute
            // 
            this.Rb_ControllerSettings_TempCorr_Absolute.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_TempCorr_Absolute.Name = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_TempCorr_Absolute.TabIndex = 28;
            this.Rb_ControllerSettings_TempCorr_Absolute.Text = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged);
            // 
            // GbControllerSettingsValveExerciseUC
            // 
            this.GbControllerSettingsValveExerciseUC.Controls.Add(this.Rb_ControllerSettings_ValveExcercise_ON);
            this.GbControllerSettingsValveExerciseUC.Controls.Add(this.RbValveExcerciseOff);
            this.GbControllerSettingsValveExerciseUC.Location = new System.Drawing.Point(350, 188);
            this.GbControllerSettingsValveExerciseUC.Name = "GbControllerSettingsValveExerciseUC";
            this.GbControllerSettingsValveExerciseUC.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsValveExerciseUC.TabIndex = 29;
            this.GbControllerSettingsValveExerciseUC.TabStop = false;
            this.GbControllerSettingsValveExerciseUC.Text = "Valve exercise";
            // 
            // Rb_ControllerSettings_ValveExcercise_ON
            // 
            this.Rb_ControllerSettings_ValveExcercise_ON.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValveExcercise_ON.Name = "Rb_ControllerSettings_ValveExcercise_ON";
            this.Rb_ControllerSettings_ValveExcercise_ON.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ValveExcercise_ON.TabIndex = 29;
            this.Rb_ControllerSettings_ValveExcercise_ON.Text = "Rb_ControllerSettings_ValveExcercise_ON";
            this.Rb_ControllerSettings_ValveExcercise_ON.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged);
            // 
            // Chb_ControllerSettings_Valvepolarity_NO
            // 
            this.Chb_ControllerSettings_Valvepolarity_NO.Location = new System.Drawing.Point(6, 84);
            this.Chb_ControllerSettings_Valvepolarity_NO.Name = "Chb_ControllerSettings_Valvepolarity_NO";
            this.Chb_ControllerSettings_Valvepolarity_NO.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_Valvepolarity_NO.TabIndex = 30;
            this.Chb_ControllerSettings_Valvepolarity_NO.Text = "Chb_ControllerSettings_Valvepolarity_NO";
            this.Chb_ControllerSettings_Valvepolarity_NO.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Rb_ControllerSettings_ResetTempCorrection_Enable);
            this.groupBox2.Controls.Add(this.ResetTempCorrectionDisable);
            this.groupBox2.Location = new System.Drawing.Point(522, 188);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(162, 71);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Reset temp correction";
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Enable
            // 
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Name = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.TabIndex = 31;
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Text = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged);
            // 
            // Chb_ControllerSettings_RegulationType_PI
            // 
            this.Chb_ControllerSettings_RegulationType_PI.Location = new System.Drawing.Point(326, 84);
            this.Chb_ControllerSettings_RegulationType_PI.Name = "Chb_ControllerSettings_RegulationType_PI";
            this.Chb_ControllerSettings_RegulationType_PI.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_RegulationType_PI.TabIndex = 32;
            this.Chb_ControllerSettings_RegulationType_PI.Text = "Chb_ControllerSettings_RegulationType_PI";
            this.Chb_ControllerSettings_RegulationType_PI.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_RegulationType_PI_CheckedChanged);
            // 
            // Chb_ControllerSettings_HeatOnly_Enable
            // 
            this.Chb_ControllerSettings_HeatOnly_Enable.Location = new System.Drawing.Point(486, 92);
            this.Chb_ControllerSettings_HeatOnly_Enable.Name = "Chb_ControllerSettings_HeatOnly_Enable";
            this.Chb_ControllerSettings_HeatOnly_Enable.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_HeatOnly_Enable.TabIndex = 33;
            this.Chb_ControllerSettings_HeatOnly_Enable.Text = "Chb_ControllerSettings_HeatOnly_Enable";
            this.Chb_ControllerSettings_HeatOnly_Enable.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_HeatOnly_Enable_CheckedChanged);
            // 
            // Chb_ControllerSettings_CoolOnly_Enable
            // 
            this.Chb_ControllerSettings_CoolOnly_Enable.Location = new System.Drawing.Point(646, 92);
            this.Chb_ControllerSettings_CoolOnly_Enable.Name = "Chb_ControllerSettings_CoolOnly_Enable";
            this.Chb_ControllerSettings_CoolOnly_Enable.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_CoolOnly_Enable.TabIndex = 34;
            this.Chb_ControllerSettings_CoolOnly_Enable.Text = "Chb_ControllerSettings_CoolOnly_Enable";
            this.Chb_ControllerSettings_CoolOnly_Enable.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_CoolOnly_Enable_CheckedChanged);
            // 
            // Chb_ControllerSettings_Showmode_Temp
            // 
            this.Chb_ControllerSettings_Showmode_Temp.Location = new System.Drawing.Point(486, 84);
            this.Chb_ControllerSettings_Showmode_Temp.Name = "Chb_ControllerSettings_Showmode_Temp";
            this.Chb_ControllerSettings_Showmode_Temp.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_Showmode_Temp.TabIndex = 35;
            this.Chb_ControllerSettings_Showmode_Temp.Text = "Chb_ControllerSettings_Showmode_Temp";
            this.Chb_ControllerSettings_Showmode_Temp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Showmode_Temp_CheckedChanged);
            // 
            // Chb_ControllerSettings_Showmode_OutTemp
            // 
            this.Chb_ControllerSettings_Showmode_OutTemp.Location = new System.Drawing.Point(646, 84);
            this.Chb_ControllerSettings_Showmode_OutTemp.Name = "Chb_ControllerSettings_Showmode_OutTemp";
            this.Chb_ControllerSettings_Showmode_OutTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_Showmode_OutTemp.TabIndex = 36;
            this.Chb_ControllerSettings_Showmode_OutTemp.Text = "Chb_ControllerSettings_Showmode_OutTemp";
            this.Chb_ControllerSettings_Showmode_OutTemp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Showmode_OutTemp_CheckedChanged);
            // 
            // Chb_ControllerSettings_Showmode_Time
            // 
            this.Chb_ControllerSettings_Showmode_Time.Location = new System.Drawing.Point(6, 110);
            this.Chb_ControllerSettings_Showmode_Time.Name = "Chb_ControllerSettings_Showmode_Time";
            this.Chb_ControllerSettings_Showmode_Time.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_Showmode_Time.TabIndex = 37;
            this.Chb_ControllerSettings_Showmode_Time.Text = "Chb_ControllerSettings_Showmode_Time";
            this.Chb_ControllerSettings_Showmode_Time.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Showmode_Time_CheckedChanged);
            // 
            // Chb_ControllerSettings_Showmode_RegTemp
            // 
            this.Chb_ControllerSettings_Showmode_RegTemp.Location = new System.Drawing.Point(166, 110);
            this.Chb_ControllerSettings_Showmode_RegTemp.Name = "Chb_ControllerSettings_Showmode_RegTemp";
            this.Chb_ControllerSettings_Showmode_RegTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_Showmode_RegTemp.TabIndex = 38;
            this.Chb_ControllerSettings_Showmode_RegTemp.Text = "Chb_ControllerSettings_Showmode_RegTemp";
            this.Chb_ControllerSettings_Showmode_RegTemp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_Showmode_RegTemp_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.Rb_ControllerSettings_RegulationConfig_Internal);
            this.groupBox4.Controls.Add(this.Rb_ControllerSettings_RegulationConfig_External);
            this.groupBox4.Controls.Add(this.Rb_ControllerSettings_RegulationConfig_Average);
            this.groupBox4.Location = new System.Drawing.Point(6, 265);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(162, 97);
            this.groupBox4.TabIndex = 39;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Regulation config";
            // 
            // Rb_ControllerSettings_RegulationConfig_Internal
            // 
            this.Rb_ControllerSettings_RegulationConfig_Internal.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_RegulationConfig_Internal.Name = "Rb_ControllerSettings_RegulationConfig_Internal";
            this.Rb_ControllerSettings_RegulationConfig_Internal.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_RegulationConfig_Internal.TabIndex = 39;
            this.Rb_ControllerSettings_RegulationConfig_Internal.Text = "Rb_ControllerSettings_RegulationConfig_Internal";
            this.Rb_ControllerSettings_RegulationConfig_Internal.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_RegulationConfig_Internal_CheckedChanged);
            // 
            // Rb_ControllerSettings_RegulationConfig_External
            // 
            this.Rb_ControllerSettings_RegulationConfig_External.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_RegulationConfig_External.Name = "Rb_ControllerSettings_RegulationConfig_External";
            this.Rb_ControllerSettings_RegulationConfig_External.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_RegulationConfig_External.TabIndex = 40;
            this.Rb_ControllerSettings_RegulationConfig_External.Text = "Rb_ControllerSettings_RegulationConfig_External";
            this.Rb_ControllerSettings_RegulationConfig_External.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_RegulationConfig_External_CheckedChanged);
            // 
            // Rb_ControllerSettings_RegulationConfig_Average
            // 
            this.Rb_ControllerSettings_RegulationConfig_Average.Location = new System.Drawing.Point(6, 71);
            this.Rb_ControllerSettings_RegulationConfig_Average.Name = "Rb_ControllerSettings_RegulationConfig_Average";
            this.Rb_ControllerSettings_RegulationConfig_Average.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_RegulationConfig_Average.TabIndex = 41;
            this.Rb_ControllerSettings_RegulationConfig_Average.Text = "Rb_ControllerSettings_RegulationConfig_Average";
            this.Rb_ControllerSettings_RegulationConfig_Average.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_RegulationConfig_Average_CheckedChanged);
            // 
            // GbControllerSettingsIgnoreFunction
            // 
            this.GbControllerSettingsIgnoreFunction.Controls.Add(this.Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Enable);
            this.GbControllerSettingsIgnoreFunction.Controls.Add(this.Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Disable);
            this.GbControllerSettingsIgnoreFunction.Location = new System.Drawing.Point(178, 265);
            this.GbControllerSettingsIgnoreFunction.Name = "GbControllerSettingsIgnoreFunction";
            this.GbControllerSettingsIgnoreFunction.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsIgnoreFunction.TabIndex = 42;
            this.GbControllerSettingsIgnoreFunction.TabStop = false;
            this.GbControllerSettingsIgnoreFunction.Text = "Ignore function";
            // 
            // Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Enable
            // 
            this.Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Enable.Name = "Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Enable";
            this.Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Enable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Enable.TabIndex = 42;
            this.Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Enable.Text = "Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Enable";
            this.Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Enable_CheckedChanged);
            // 
            // Cb_ControllerSettings_QuickEditMode
            // 
            this.Cb_ControllerSettings_QuickEditMode.Items.AddRange(new object[] {
            "None",
            "Presence",
            "Fan mode"});
            this.Cb_ControllerSettings_QuickEditMode.Location = new System.Drawing.Point(166, 6);
            this.Cb_ControllerSettings_QuickEditMode.Name = "Cb_ControllerSettings_QuickEditMode";
            this.Cb_ControllerSettings_QuickEditMode.Size = new System.Drawing.Size(150, 20);
            this.Cb_ControllerSettings_QuickEditMode.TabIndex = 43;
            this.Cb_ControllerSettings_QuickEditMode.SelectedIndexChanged += new System.EventHandler(this.CbQuickEditMode_SelectedIndexChanged);
            // 
            // Tb_ControllerSettings_Showtime
            // 
            this.Tb_ControllerSettings_Showtime.Location = new System.Drawing.Point(326, 6);
            this.Tb_ControllerSettings_Showtime.Name = "Tb_ControllerSettings_Showtime";
            this.Tb_ControllerSettings_Showtime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_Showtime.TabIndex = 44;
            this.Tb_ControllerSettings_Showtime.Enter += new System.EventHandler(this.TbShowTime_Enter);
            this.Tb_ControllerSettings_Showtime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Showtime_KeyDown);
            this.Tb_ControllerSettings_Showtime.Leave += new System.EventHandler(this.TbShowTime_Leave);
            // 
            // Tb_ControllerSettings_TbLongPushTime
            // 
            this.Tb_ControllerSettings_TbLongPushTime.Location = new System.Drawing.Point(486, 6);
            this.Tb_ControllerSettings_TbLongPushTime.Name = "Tb_ControllerSettings_TbLongPushTime";
            this.Tb_ControllerSettings_TbLongPushTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TbLongPushTime.TabIndex = 45;
            this.Tb_ControllerSettings_TbLongPushTime.Enter += new System.EventHandler(this.TbLongPushTime_Enter);
            this.Tb_ControllerSettings_TbLongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbLongPushTime_KeyDown);
            this.Tb_ControllerSettings_TbLongPushTime.Leave += new System.EventHandler(this.TbLongPushTime_Leave);
            // 
            // Tb_ControllerSettings_SuperLongPushTime
            // 
            this.Tb_ControllerSettings_SuperLongPushTime.Location = new System.Drawing.Point(646, 6);
            this.Tb_ControllerSettings_SuperLongPushTime.Name = "Tb_ControllerSettings_SuperLongPushTime";
            this.Tb_ControllerSettings_SuperLongPushTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_SuperLongPushTime.TabIndex = 46;
            this.Tb_ControllerSettings_SuperLongPushTime.Enter += new System.EventHandler(this.TbSuperLongPushTime_Enter);
            this.Tb_ControllerSettings_SuperLongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSuperLongPushTime_KeyDown);
            this.Tb_ControllerSettings_SuperLongPushTime.Leave += new System.EventHandler(this.TbSuperLongPushTime_Leave);
            // 
            // Tb_ControllerSettings_Pband
            // 
            this.Tb_ControllerSettings_Pband.Location = new System.Drawing.Point(6, 32);
            this.Tb_ControllerSettings_Pband.Name = "Tb_ControllerSettings_Pband";
            this.Tb_ControllerSettings_Pband.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_Pband.TabIndex = 47;
            this.Tb_ControllerSettings_Pband.Enter += new System.EventHandler(this.Tb_ControllerSettings_Pband_Enter);
            this.Tb_ControllerSettings_Pband.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbPband_KeyDown);
            this.Tb_ControllerSettings_Pband.Leave += new System.EventHandler(this.TbPband_Leave);
            // 
            // Rb_PresenceMode_SET_Comfort
            // 
            this.Rb_PresenceMode_SET_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Comfort.Name = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Comfort.TabIndex = 48;
            this.Rb_PresenceMode_SET_Comfort.Text = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Comfort_CheckedChanged);
            // 
            // Tb_ControllerSettings_EditReturnTime
            // 
            this.Tb_ControllerSettings_EditReturnTime.Location = new System.Drawing.Point(326, 32);
            this.Tb_ControllerSettings_EditReturnTime.Name = "Tb_ControllerSettings_EditReturnTime";
            this.Tb_ControllerSettings_EditReturnTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_EditReturnTime.TabIndex = 49;
            this.Tb_ControllerSettings_EditReturnTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbEditReturnTime_KeyDown);
            this.Tb_ControllerSettings_EditReturnTime.Leave += new System.EventHandler(this.TbEditReturnTime_Leave);
            this.Tb_ControllerSettings_EditReturnTime.Enter += new System.EventHandler(this.TbEditReturnTime_Enter);
            // 
            // Tb_ControllerSettings_TempStep
            // 
            this.Tb_ControllerSettings_TempStep.Location = new System.Drawing.Point(486, 32);
            this.Tb_ControllerSettings_TempStep.Name = "Tb_ControllerSettings_TempStep";
            this.Tb_ControllerSettings_TempStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TempStep.TabIndex = 50;
            this.Tb_ControllerSettings_TempStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTempStep_KeyDown);
            this.Tb_ControllerSettings_TempStep.Leave += new System.EventHandler(this.TbTempStep_Leave);
            this.Tb_ControllerSettings_TempStep.Enter += new System.EventHandler(this.TbTempStep_Enter);
            // 
            // Tb_ControllerSettings_TempSensCorr
            // 
            this.Tb_ControllerSettings_TempSensCorr.Location = new System.Drawing.Point(646, 32);
            this.Tb_ControllerSettings_TempSensCorr.Name = "Tb_ControllerSettings_TempSensCorr";
            this.Tb_ControllerSettings_TempSensCorr.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TempSensCorr.TabIndex = 51;
            this.Tb_ControllerSettings_TempSensCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTempSensCorr_KeyDown);
            this.Tb_ControllerSettings_TempSensCorr.Leave += new System.EventHandler(this.TbTempSensCorr_Leave);
            this.Tb_ControllerSettings_TempSensCorr.Enter += new System.EventHandler(this.TbTempSensCorr_Enter);
            // 
            // Tb_ControllerSettings_ExtSensCorr
            // 
            this.Tb_ControllerSettings_ExtSensCorr.Location = new System.Drawing.Point(6, 58);
            this.Tb_ControllerSettings_ExtSensCorr.Name = "Tb_ControllerSettings_ExtSensCorr";
            this.Tb_ControllerSettings_ExtSensCorr.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_ExtSensCorr.TabIndex = 52;
            this.Tb_ControllerSettings_ExtSensCorr.Enter += new System.EventHandler(this.Tb_ControllerSettings_ExtSensCorr_Enter);
            this.Tb_ControllerSettings_ExtSensCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_ExtSensCorr_KeyDown);
            this.Tb_ControllerSettings_ExtSensCorr.Leave += new System.EventHandler(this.Tb_ControllerSettings_ExtSensCorr_Leave);
            // 
            // Tb_Outputs_ManualOverHeat_Value
            // 
            this.Tb_Outputs_ManualOverHeat_Value.Location = new System.Drawing.Point(6, 6);
            this.Tb_Outputs_ManualOverHeat_Value.Name = "Tb_Outputs_ManualOverHeat_Value";
            this.Tb_Outputs_ManualOverHeat_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Outputs_ManualOverHeat_Value.TabIndex = 53;
            this.Tb_Outputs_ManualOverHeat_Value.Enter += new System.EventHandler(this.Tb_Outputs_ManualOverHeat_Value_Enter);
            this.Tb_Outputs_ManualOverHeat_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Outputs_ManualOverHeat_Value_KeyDown);
            this.Tb_Outputs_ManualOverHeat_Value.Leave += new System.EventHandler(this.Tb_Outputs_ManualOverHeat_Value_Leave);
            // 
            // Tb_Outputs_ManualOverCool_Value
            // 
            this.Tb_Outputs_ManualOverCool_Value.Location = new System.Drawing.Point(166, 6);
            this.Tb_Outputs_ManualOverCool_Value.Name = "Tb_Outputs_ManualOverCool_Value";
            this.Tb_Outputs_ManualOverCool_Value.Size = new System.Drawing.Size(150, 20);
            this.Tb_Outputs_ManualOverCool_Value.TabIndex = 54;
            this.Tb_Outputs_ManualOverCool_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbManualovercool_KeyDown);
            this.Tb_Outputs_ManualOverCool_Value.Leave += new System.EventHandler(this.TbManualovercool_Leave);
            this.Tb_Outputs_ManualOverCool_Value.Enter += new System.EventHandler(this.TbManualovercool_Enter);
            // 
            // ChbManualOverheat
            // 
            this.ChbManualOverheat.Location = new System.Drawing.Point(326, 6);
            this.ChbManualOverheat.Name = "ChbManualOverheat";
            this.ChbManualOverheat.Size = new System.Drawing.Size(150, 20);
            this.ChbManualOverheat.TabIndex = 55;
            this.ChbManualOverheat.Text = "ChbManualOverheat";
            this.ChbManualOverheat.CheckedChanged += new System.EventHandler(this.ChbManualOverheat_CheckedChanged);
            // 
            // ChbManualOverCool
            // 
            this.ChbManualOverCool.Location = new System.Drawing.Point(646, 6);
            this.ChbManualOverCool.Name = "ChbManualOverCool";
            this.ChbManualOverCool.Size = new System.Drawing.Size(150, 20);
            this.ChbManualOverCool.TabIndex = 56;
            this.ChbManualOverCool.Text = "ChbManualOverCool";
            this.ChbManualOverCool.CheckedChanged += new System.EventHandler(this.ChbManualOverCool_CheckedChanged);
            // 
            // CbInputsDI1regulationDI1
            // 
            this.CbInputsDI1regulationDI1.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.CbInputsDI1regulationDI1.Location = new System.Drawing.Point(6, 6);
            this.CbInputsDI1regulationDI1.Name = "CbInputsDI1regulationDI1";
            this.CbInputsDI1regulationDI1.Size = new System.Drawing.Size(150, 20);
            this.CbInputsDI1regulationDI1.TabIndex = 57;
            this.CbInputsDI1regulationDI1.SelectedIndexChanged += new System.EventHandler(this.CbInputsDI1regulationDI1_SelectedIndexChanged);
            // 
            // CbInputsNormalStateDI1
            // 
            this.CbInputsNormalStateDI1.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.CbInputsNormalStateDI1.Location = new System.Drawing.Point(166, 6);
            this.CbInputsNormalStateDI1.Name = "CbInputsNormalStateDI1";
            this.CbInputsNormalStateDI1.Size = new System.Drawing.Size(150, 20);
            this.CbInputsNormalStateDI1.TabIndex = 58;
            this.CbInputsNormalStateDI1.SelectedIndexChanged += new System.EventHandler(this.CbInputsNormalStateDI1_SelectedIndexChanged);
            // 
            // CbInputsDI1meaningDI1
            // 
            this.CbInputsDI1meaningDI1.Items.AddRange(new object[] {
            "Window",
            "Presence"});
            this.CbInputsDI1meaningDI1.Location = new System.Drawing.Point(326, 6);
            this.CbInputsDI1meaningDI1.Name = "CbInputsDI1meaningDI1";
            this.CbInputsDI1meaningDI1.Size = new System.Drawing.Size(150, 20);
            this.CbInputsDI1meaningDI1.TabIndex = 59;
            this.CbInputsDI1meaningDI1.SelectedIndexChanged += new System.EventHandler(this.CbInputsDI1meaningDI1_SelectedIndexChanged);
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(166, 6);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(150, 80);
            this.GbInitialization.TabIndex = 60;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(326, 6);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(150, 20);
            this.TbFirmwareHex.TabIndex = 61;
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(486, 6);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(150, 20);
            this.LbFirmware.TabIndex = 62;
            this.LbFirmware.Text = "LbFirmware";
            this.LbFirmware.AutoSize = true;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(646, 6);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 20);
            this.LbModul.TabIndex = 63;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = true;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(6, 92);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(150, 20);
            this.TbModulHexa.TabIndex = 64;
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(166, 92);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(150, 20);
            this.TbAddress.TabIndex = 65;
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(326, 92);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(150, 20);
            this.CbNewAddress.TabIndex = 66;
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
            this.CbBaudrate.Location = new System.Drawing.Point(486, 92);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbBaudrate.TabIndex = 67;
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(646, 92);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.LbBaudrate.TabIndex = 68;
            this.LbBaudrate.Text = "LbBaudrate";
            this.LbBaudrate.AutoSize = true;
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(6, 118);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(150, 20);
            this.PbMinSize.TabIndex = 69;
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(166, 118);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(150, 20);
            this.PbMaxSize.TabIndex = 70;
            // 
            // Tb_Temperature_SetTempCorrection
            // 
            this.Tb_Temperature_SetTempCorrection.Location = new System.Drawing.Point(326, 118);
            this.Tb_Temperature_SetTempCorrection.Name = "Tb_Temperature_SetTempCorrection";
            this.Tb_Temperature_SetTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetTempCorrection.TabIndex = 71;
            this.Tb_Temperature_SetTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Enter);
            this.Tb_Temperature_SetTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTempCorrection_KeyDown);
            this.Tb_Temperature_SetTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Leave);
            // 
            // Tb_Temperature_SetDayHeatingTemp
            // 
            this.Tb_Temperature_SetDayHeatingTemp.Location = new System.Drawing.Point(486, 118);
            this.Tb_Temperature_SetDayHeatingTemp.Name = "Tb_Temperature_SetDayHeatingTemp";
            this.Tb_Temperature_SetDayHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDayHeatingTemp.TabIndex = 72;
            this.Tb_Temperature_SetDayHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetDayHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDayHeatingTemp.Leave += new System.EventHandler(this.TbSetDayHeatingTemp_Leave);
            this.Tb_Temperature_SetDayHeatingTemp.Enter += new System.EventHandler(this.TbSetDayHeatingTemp_Enter);
            // 
            // Tb_Temperature_SetNightHeatingTemp
            // 
            this.Tb_Temperature_SetNightHeatingTemp.Location = new System.Drawing.Point(646, 118);
            this.Tb_Temperature_SetNightHeatingTemp.Name = "Tb_Temperature_SetNightHeatingTemp";
            this.Tb_Temperature_SetNightHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetNightHeatingTemp.TabIndex = 73;
            this.Tb_Temperature_SetNightHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetNightHeatingTemp_KeyDown);
            this.Tb_Temperature_SetNightHeatingTemp.Leave += new System.EventHandler(this.TbSetNightHeatingTemp_Leave);
            this.Tb_Temperature_SetNightHeatingTemp.Enter += new System.EventHandler(this.TbSetNightHeatingTemp_Enter);
            // 
            // Tb_Temperature_SetDepressionHeatingTemp
            // 
            this.Tb_Temperature_SetDepressionHeatingTemp.Location = new System.Drawing.Point(6, 144);
            this.Tb_Temperature_SetDepressionHeatingTemp.Name = "Tb_Temperature_SetDepressionHeatingTemp";
            this.Tb_Temperature_SetDepressionHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDepressionHeatingTemp.TabIndex = 74;
            this.Tb_Temperature_SetDepressionHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetDepressionHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionHeatingTemp.Leave += new System.EventHandler(this.TbSetDepressionHeatingTemp_Leave);
            this.Tb_Temperature_SetDepressionHeatingTemp.Enter += new System.EventHandler(this.TbSetDepressionHeatingTemp_Enter);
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
            this.groupBox13.Location = new System.Drawing.Point(6, 6);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(322, 227);
            this.groupBox13.TabIndex = 75;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Residential";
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
            this.groupBox12.Location = new System.Drawing.Point(338, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(322, 123);
            this.groupBox12.TabIndex = 76;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Hotel";
            // 
            // pictureBox29
            // 
            this.pictureBox29.Location = new System.Drawing.Point(166, 19);
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.Size = new System.Drawing.Size(150, 20);
            this.pictureBox29.TabIndex = 77;
            // 
            // pictureBox28
            // 
            this.pictureBox28.Location = new System.Drawing.Point(6, 45);
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.Size = new System.Drawing.Size(150, 20);
            this.pictureBox28.TabIndex = 78;
            // 
            // pictureBox30
            // 
            this.pictureBox30.Location = new System.Drawing.Point(166, 45);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(150, 20);
            this.pictureBox30.TabIndex = 79;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(166, 19);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(150, 20);
            this.pictureBox4.TabIndex = 80;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 45);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 20);
            this.pictureBox1.TabIndex = 81;
            // 
            // pictureBox27
            // 
            this.pictureBox27.Location = new System.Drawing.Point(166, 71);
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox27.Size = new System.Drawing.Size(150, 20);
            this.pictureBox27.TabIndex = 82;
            // 
            // pictureBox26
            // 
            this.pictureBox26.Location = new System.Drawing.Point(6, 97);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(150, 20);
            this.pictureBox26.TabIndex = 83;
            // 
            // pictureBox20
            // 
            this.pictureBox20.Location = new System.Drawing.Point(166, 97);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(150, 20);
            this.pictureBox20.TabIndex = 84;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(166, 71);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(150, 20);
            this.pictureBox3.TabIndex = 85;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(166, 123);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(150, 20);
            this.pictureBox9.TabIndex = 86;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(166, 97);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(150, 20);
            this.pictureBox2.TabIndex = 87;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(166, 149);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(150, 20);
            this.pictureBox8.TabIndex = 88;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(166, 175);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(150, 20);
            this.pictureBox7.TabIndex = 89;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(6, 201);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(150, 20);
            this.pictureBox6.TabIndex = 90;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(166, 201);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(150, 20);
            this.pictureBox5.TabIndex = 91;
            // 
            // Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Disable
            // 
            this.Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Disable.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Disable.Name = "Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Disable";
            this.Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Disable.Size = new System.Drawing.Size(150, 20);
            this.Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Disable.TabIndex = 92;
            this.Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Disable.Text = "Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Disable";
            // 
            // GbControllerSettingsPresenceModeType
            // 
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.RbPmResidential);
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Hotel);
            this.GbControllerSettingsPresenceModeType.Location = new System.Drawing.Point(6, 188);
            this.GbControllerSettingsPresenceModeType.Name = "GbControllerSettingsPresenceModeType";
            this.GbControllerSettingsPresenceModeType.Size = new System.Drawing.Size(162, 71);
            this.GbControllerSettingsPresenceModeType.TabIndex = 93;
            this.GbControllerSettingsPresenceModeType.TabStop = false;
            this.GbControllerSettingsPresenceModeType.Text = "Presence mode type";
            // 
            // RbPmResidential
            // 
            this.RbPmResidential.Location = new System.Drawing.Point(6, 19);
            this.RbPmResidential.Name = "RbPmResidential";
            this.RbPmResidential.Size = new System.Drawing.Size(150, 20);
            this.RbPmResidential.TabIndex = 93;
            this.RbPmResidential.Text = "RbPmResidential";
            // 
            // RbTcRelative
            // 
            this.RbTcRelative.Location = new System.Drawing.Point(6, 45);
            this.RbTcRelative.Name = "RbTcRelative";
            this.RbTcRelative.Size = new System.Drawing.Size(150, 20);
            this.RbTcRelative.TabIndex = 94;
            this.RbTcRelative.Text = "RbTcRelative";
            // 
            // RbValveExcerciseOff
            // 
            this.RbValveExcerciseOff.Location = new System.Drawing.Point(6, 45);
            this.RbValveExcerciseOff.Name = "RbValveExcerciseOff";
            this.RbValveExcerciseOff.Size = new System.Drawing.Size(150, 20);
            this.RbValveExcerciseOff.TabIndex = 95;
            this.RbValveExcerciseOff.Text = "RbValveExcerciseOff";
            // 
            // Tb_Temperature_SetDayCoolingTemp
            // 
            this.Tb_Temperature_SetDayCoolingTemp.Location = new System.Drawing.Point(486, 6);
            this.Tb_Temperature_SetDayCoolingTemp.Name = "Tb_Temperature_SetDayCoolingTemp";
            this.Tb_Temperature_SetDayCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDayCoolingTemp.TabIndex = 96;
            this.Tb_Temperature_SetDayCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SetDayCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDayCoolingTemp.Leave += new System.EventHandler(this.SetDayCoolingTemp_Leave);
            this.Tb_Temperature_SetDayCoolingTemp.Enter += new System.EventHandler(this.SetDayCoolingTemp_Enter);
            // 
            // ResetTempCorrectionDisable
            // 
            this.ResetTempCorrectionDisable.Location = new System.Drawing.Point(6, 45);
            this.ResetTempCorrectionDisable.Name = "ResetTempCorrectionDisable";
            this.ResetTempCorrectionDisable.Size = new System.Drawing.Size(150, 20);
            this.ResetTempCorrectionDisable.TabIndex = 97;
            this.ResetTempCorrectionDisable.Text = "ResetTempCorrectionDisable";
            // 
            // Tb_Temperature_SetNightCoolingTemp
            // 
            this.Tb_Temperature_SetNightCoolingTemp.Location = new System.Drawing.Point(6, 32);
            this.Tb_Temperature_SetNightCoolingTemp.Name = "Tb_Temperature_SetNightCoolingTemp";
            this.Tb_Temperature_SetNightCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetNightCoolingTemp.TabIndex = 98;
            this.Tb_Temperature_SetNightCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetNightCoolingTemp_KeyDown);
            this.Tb_Temperature_SetNightCoolingTemp.Leave += new System.EventHandler(this.TbSetNightCoolingTemp_Leave);
            this.Tb_Temperature_SetNightCoolingTemp.Enter += new System.EventHandler(this.TbSetNightCoolingTemp_Enter);
            // 
            // RegulationTypePI
            // 
            this.RegulationTypePI.Location = new System.Drawing.Point(6, 162);
            this.RegulationTypePI.Name = "RegulationTypePI";
            this.RegulationTypePI.Size = new System.Drawing.Size(150, 20);
            this.RegulationTypePI.TabIndex = 99;
            this.RegulationTypePI.Text = "RegulationTypePI";
            // 
            // Tb_Temperature_SetDepressionCoolingTemp
            // 
            this.Tb_Temperature_SetDepressionCoolingTemp.Location = new System.Drawing.Point(326, 32);
            this.Tb_Temperature_SetDepressionCoolingTemp.Name = "Tb_Temperature_SetDepressionCoolingTemp";
            this.Tb_Temperature_SetDepressionCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDepressionCoolingTemp.TabIndex = 100;
            this.Tb_Temperature_SetDepressionCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetDepressionCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionCoolingTemp.Leave += new System.EventHandler(this.TbSetDepressionCoolingTemp_Leave);
            this.Tb_Temperature_SetDepressionCoolingTemp.Enter += new System.EventHandler(this.TbSetDepressionCoolingTemp_Enter);
            // 
            // Tb_Temperature_MaxRelativeTempCorrection
            // 
            this.Tb_Temperature_MaxRelativeTempCorrection.Location = new System.Drawing.Point(6, 6);
            this.Tb_Temperature_MaxRelativeTempCorrection.Name = "Tb_Temperature_MaxRelativeTempCorrection";
            this.Tb_Temperature_MaxRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MaxRelativeTempCorrection.TabIndex = 101;
            this.Tb_Temperature_MaxRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMaxRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MaxRelativeTempCorrection.Leave += new System.EventHandler(this.TbMaxRelativeTempCorrection_Leave);
            this.Tb_Temperature_MaxRelativeTempCorrection.Enter += new System.EventHandler(this.TbMaxRelativeTempCorrection_Enter);
            // 
            // Tb_Temperature_MaxUserSettingsTemp
            // 
            this.Tb_Temperature_MaxUserSettingsTemp.Location = new System.Drawing.Point(6, 32);
            this.Tb_Temperature_MaxUserSettingsTemp.Name = "Tb_Temperature_MaxUserSettingsTemp";
            this.Tb_Temperature_MaxUserSettingsTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MaxUserSettingsTemp.TabIndex = 102;
            this.Tb_Temperature_MaxUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMaxUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MaxUserSettingsTemp.Leave += new System.EventHandler(this.TbMaxUserSettingsTemp_Leave);
            this.Tb_Temperature_MaxUserSettingsTemp.Enter += new System.EventHandler(this.TbMaxUserSettingsTemp_Enter);
            // 
            // Tb_Temperature_MinRelativeTempCorrection
            // 
            this.Tb_Temperature_MinRelativeTempCorrection.Location = new System.Drawing.Point(326, 32);
            this.Tb_Temperature_MinRelativeTempCorrection.Name = "Tb_Temperature_MinRelativeTempCorrection";
            this.Tb_Temperature_MinRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MinRelativeTempCorrection.TabIndex = 103;
            this.Tb_Temperature_MinRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMinRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MinRelativeTempCorrection.Leave += new System.EventHandler(this.TbMinRelativeTempCorrection_Leave);
            this.Tb_Temperature_MinRelativeTempCorrection.Enter += new System.EventHandler(this.TbMinRelativeTempCorrection_Enter);
            // 
            // Tb_Temperature_MinUserSettingsTemp
            // 
            this.Tb_Temperature_MinUserSettingsTemp.Location = new System.Drawing.Point(486, 32);
            this.Tb_Temperature_MinUserSettingsTemp.Name = "Tb_Temperature_MinUserSettingsTemp";
            this.Tb_Temperature_MinUserSettingsTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MinUserSettingsTemp.TabIndex = 104;
            this.Tb_Temperature_MinUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMinUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MinUserSettingsTemp.Leave += new System.EventHandler(this.TbMinUserSettingsTemp_Leave);
            this.Tb_Temperature_MinUserSettingsTemp.Enter += new System.EventHandler(this.TbMinUserSettingsTemp_Enter);
            // 
            // CbSerialPortSettingsStopBits
            // 
            this.CbSerialPortSettingsStopBits.Items.AddRange(new object[] {
            "One",
            "Two"});
            this.CbSerialPortSettingsStopBits.Location = new System.Drawing.Point(6, 6);
            this.CbSerialPortSettingsStopBits.Name = "CbSerialPortSettingsStopBits";
            this.CbSerialPortSettingsStopBits.Size = new System.Drawing.Size(150, 20);
            this.CbSerialPortSettingsStopBits.TabIndex = 105;
            this.CbSerialPortSettingsStopBits.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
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
            this.CbSerialPortSettingsParity.TabIndex = 106;
            this.CbSerialPortSettingsParity.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
            // 
            // Chb_EditModes_TimeProgram
            // 
            this.Chb_EditModes_TimeProgram.Location = new System.Drawing.Point(6, 6);
            this.Chb_EditModes_TimeProgram.Name = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_TimeProgram.TabIndex = 107;
            this.Chb_EditModes_TimeProgram.Text = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.CheckedChanged += new System.EventHandler(this.ChbEditModesTimeProgram_CheckedChanged);
            // 
            // Chb_EditModes_TempCorrection
            // 
            this.Chb_EditModes_TempCorrection.Location = new System.Drawing.Point(166, 6);
            this.Chb_EditModes_TempCorrection.Name = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_TempCorrection.TabIndex = 108;
            this.Chb_EditModes_TempCorrection.Text = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.CheckedChanged += new System.EventHandler(this.ChbEditModesTempCorrection_CheckedChanged);
            // 
            // Chb_EditModes_PresenceMode
            // 
            this.Chb_EditModes_PresenceMode.Location = new System.Drawing.Point(326, 6);
            this.Chb_EditModes_PresenceMode.Name = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_PresenceMode.TabIndex = 109;
            this.Chb_EditModes_PresenceMode.Text = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.CheckedChanged += new System.EventHandler(this.ChbEditModesPresenceMode_CheckedChanged);
            // 
            // Chb_EditModes_DayTemp
            // 
            this.Chb_EditModes_DayTemp.Location = new System.Drawing.Point(486, 6);
            this.Chb_EditModes_DayTemp.Name = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_DayTemp.TabIndex = 110;
            this.Chb_EditModes_DayTemp.Text = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesDayTemp_CheckedChanged);
            // 
            // Chb_EditModes_Time
            // 
            this.Chb_EditModes_Time.Location = new System.Drawing.Point(646, 6);
            this.Chb_EditModes_Time.Name = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_Time.TabIndex = 111;
            this.Chb_EditModes_Time.Text = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.CheckedChanged += new System.EventHandler(this.ChbEditModesTime_CheckedChanged);
            // 
            // Chb_EditModes_NightTemp
            // 
            this.Chb_EditModes_NightTemp.Location = new System.Drawing.Point(6, 32);
            this.Chb_EditModes_NightTemp.Name = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_NightTemp.TabIndex = 112;
            this.Chb_EditModes_NightTemp.Text = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesNightTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDepressTemp
            // 
            this.Chb_EditModes_CoolingDepressTemp.Location = new System.Drawing.Point(486, 6);
            this.Chb_EditModes_CoolingDepressTemp.Name = "Chb_EditModes_CoolingDepressTemp";
            this.Chb_EditModes_CoolingDepressTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingDepressTemp.TabIndex = 113;
            this.Chb_EditModes_CoolingDepressTemp.Text = "Chb_EditModes_CoolingDepressTemp";
            this.Chb_EditModes_CoolingDepressTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesCoolingDepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_DepressTemp
            // 
            this.Chb_EditModes_DepressTemp.Location = new System.Drawing.Point(166, 32);
            this.Chb_EditModes_DepressTemp.Name = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_DepressTemp.TabIndex = 114;
            this.Chb_EditModes_DepressTemp.Text = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesDepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingNightTemp
            // 
            this.Chb_EditModes_CoolingNightTemp.Location = new System.Drawing.Point(6, 32);
            this.Chb_EditModes_CoolingNightTemp.Name = "Chb_EditModes_CoolingNightTemp";
            this.Chb_EditModes_CoolingNightTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingNightTemp.TabIndex = 115;
            this.Chb_EditModes_CoolingNightTemp.Text = "Chb_EditModes_CoolingNightTemp";
            this.Chb_EditModes_CoolingNightTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesCoolingNightTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDayTemp
            // 
            this.Chb_EditModes_CoolingDayTemp.Location = new System.Drawing.Point(166, 32);
            this.Chb_EditModes_CoolingDayTemp.Name = "Chb_EditModes_CoolingDayTemp";
            this.Chb_EditModes_CoolingDayTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingDayTemp.TabIndex = 116;
            this.Chb_EditModes_CoolingDayTemp.Text = "Chb_EditModes_CoolingDayTemp";
            this.Chb_EditModes_CoolingDayTemp.CheckedChanged += new System.EventHandler(this.ChbEditModesCoolingDayTemp_CheckedChanged);
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(326, 32);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(150, 20);
            this.TbInitialization.TabIndex = 117;
            // 
            // ChbPt1000
            // 
            this.ChbPt1000.Location = new System.Drawing.Point(486, 32);
            this.ChbPt1000.Name = "ChbPt1000";
            this.ChbPt1000.Size = new System.Drawing.Size(150, 20);
            this.ChbPt1000.TabIndex = 118;
            this.ChbPt1000.Text = "ChbPt1000";
            // 
            // Tb_Temperature_TempMaxDifference
            // 
            this.Tb_Temperature_TempMaxDifference.Location = new System.Drawing.Point(646, 32);
            this.Tb_Temperature_TempMaxDifference.Name = "Tb_Temperature_TempMaxDifference";
            this.Tb_Temperature_TempMaxDifference.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_TempMaxDifference.TabIndex = 119;
            this.Tb_Temperature_TempMaxDifference.Enter += new System.EventHandler(this.Tb_Temperature_TempMaxDifference_Enter);
            this.Tb_Temperature_TempMaxDifference.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_TempMaxDifference_KeyDown);
            this.Tb_Temperature_TempMaxDifference.Leave += new System.EventHandler(this.Tb_Temperature_TempMaxDifference_Leave);
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(6, 58);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(150, 20);
            this.BtWriteAllToEeprom.TabIndex = 120;
            this.BtWriteAllToEeprom.Text = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // btoutheat
            // 
            this.btoutheat.Location = new System.Drawing.Point(166, 58);
            this.btoutheat.Name = "btoutheat";
            this.btoutheat.Size = new System.Drawing.Size(150, 20);
            this.btoutheat.TabIndex = 121;
            this.btoutheat.Text = "btoutheat";
            this.btoutheat.Click += new System.EventHandler(this.btoutheat_Click);
            // 
            // btoutcool
            // 
            this.btoutcool.Location = new System.Drawing.Point(326, 58);
            this.btoutcool.Name = "btoutcool";
            this.btoutcool.Size = new System.Drawing.Size(150, 20);
            this.btoutcool.TabIndex = 122;
            this.btoutcool.Text = "btoutcool";
            this.btoutcool.Click += new System.EventHandler(this.btoutcool_Click);
            // 
            // btoutfan1
            // 
            this.btoutfan1.Location = new System.Drawing.Point(486, 58);
            this.btoutfan1.Name = "btoutfan1";
            this.btoutfan1.Size = new System.Drawing.Size(150, 20);
            this.btoutfan1.TabIndex = 123;
            this.btoutfan1.Text = "btoutfan1";
            this.btoutfan1.Click += new System.EventHandler(this.btoutfan1_Click);
            // 
            // btoutfan2
            // 
            this.btoutfan2.Location = new System.Drawing.Point(646, 58);
            this.btoutfan2.Name = "btoutfan2";
            this.btoutfan2.Size = new System.Drawing.Size(150, 20);
            this.btoutfan2.TabIndex = 124;
            this.btoutfan2.Text = "btoutfan2";
            this.btoutfan2.Click += new System.EventHandler(this.btoutfan2_Click);
            // 
            // btoutfan3
            // 
            this.btoutfan3.Location = new System.Drawing.Point(6, 84);
            this.btoutfan3.Name = "btoutfan3";
            this.btoutfan3.Size = new System.Drawing.Size(150, 20);
            this.btoutfan3.TabIndex = 125;
            this.btoutfan3.Text = "btoutfan3";
            this.btoutfan3.Click += new System.EventHandler(this.btoutfan3_Click);
            // 
            // serialPort1
            // 
            // 
            // ReadingTimer
            // 
            // 
            // FormUC230
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 418);
            this.Controls.Add(this.tabControl1);
            this.Name = "FormUC230";
            this.Text = "FormUC230";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUC230_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.GbControllerSettingsPresenceModeType.ResumeLayout(false);
            this.GbControllerSettingsTemperatureCorrection.ResumeLayout(false);
            this.GbControllerSettingsValveExerciseUC.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.GbControllerSettingsIgnoreFunction.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox Tb_ControllerSettings_Iconst;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TimeSchedStep;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Precomfort;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Economy;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Day;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Night;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Depression;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Auto;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Party;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Comfort;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Precomfort;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Economy;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Day;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Night;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Depression;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Auto;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Party;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_PresenceMode_Hotel;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TempCorr_Absolute;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValveExcercise_ON;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Valvepolarity_NO;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ResetTempCorrection_Enable;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_RegulationType_PI;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_HeatOnly_Enable;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_CoolOnly_Enable;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Showmode_Temp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Showmode_OutTemp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Showmode_Time;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_Showmode_RegTemp;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_RegulationConfig_Internal;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_RegulationConfig_External;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_RegulationConfig_Average;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Enable;
        private System.Windows.Forms.ComboBox Cb_ControllerSettings_QuickEditMode;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Showtime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TbLongPushTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_SuperLongPushTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Pband;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Comfort;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_EditReturnTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TempStep;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TempSensCorr;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_ExtSensCorr;
        private System.Windows.Forms.TextBox Tb_Outputs_ManualOverHeat_Value;
        private System.Windows.Forms.TextBox Tb_Outputs_ManualOverCool_Value;
        private System.Windows.Forms.CheckBox ChbManualOverheat;
        private System.Windows.Forms.CheckBox ChbManualOverCool;
        private System.Windows.Forms.ComboBox CbInputsDI1regulationDI1;
        private System.Windows.Forms.ComboBox CbInputsNormalStateDI1;
        private System.Windows.Forms.ComboBox CbInputsDI1meaningDI1;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.TextBox TbFirmwareHex;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.TextBox TbModulHexa;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTempCorrection;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDepressionHeatingTemp;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.PictureBox pictureBox29;
        private System.Windows.Forms.PictureBox pictureBox28;
        private System.Windows.Forms.PictureBox pictureBox30;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Disable;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.RadioButton RbPmResidential;
        private System.Windows.Forms.RadioButton RbTcRelative;
        private System.Windows.Forms.RadioButton RbValveExcerciseOff;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayCoolingTemp;
        private System.Windows.Forms.RadioButton ResetTempCorrectionDisable;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightCoolingTemp;
        private System.Windows.Forms.CheckBox RegulationTypePI;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.Button btoutheat;
        private System.Windows.Forms.Button btoutcool;
        private System.Windows.Forms.Button btoutfan1;
        private System.Windows.Forms.Button btoutfan2;
        private System.Windows.Forms.Button btoutfan3;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.GroupBox GbControllerSettingsPresenceModeType;
        private System.Windows.Forms.GroupBox GbControllerSettingsTemperatureCorrection;
        private System.Windows.Forms.GroupBox GbControllerSettingsValveExerciseUC;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox GbControllerSettingsIgnoreFunction;
        private System.Windows.Forms.Button BtInitialization;
    }
}
