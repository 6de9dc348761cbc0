using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    partial class Form_id_050A_fw_0102
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Rb_ControllerSettings_ValveExercise_On = new System.Windows.Forms.RadioButton();
            this.CbSynchronizeDay = new System.Windows.Forms.ComboBox();
            this.Rb_ControllerSettings_ValvePolarity_NO = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_AutoResetFan_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_Slave_Enable = new System.Windows.Forms.RadioButton();
            this.Tb_ControllerSettings_NumberOfSlave = new System.Windows.Forms.TextBox();
            this.Chb_ControllerSettings_ShowMode_Temp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_OutTemp = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_Time = new System.Windows.Forms.CheckBox();
            this.Chb_ControllerSettings_ShowMode_TempCorr = new System.Windows.Forms.CheckBox();
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ResetTempCorrection_Enable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_RegulationType_OnOff = new System.Windows.Forms.RadioButton();
            this.Cb_ControllerSettings_QuickEditMode = new System.Windows.Forms.ComboBox();
            this.Tb_ControllerSettings_ShowTime = new System.Windows.Forms.TextBox();
            this.TbSynchronizeHour = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_LongPushTime = new System.Windows.Forms.TextBox();
            this.TbSynchronizeDaynumber = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMonth = new System.Windows.Forms.TextBox();
            this.TbSynchronizeYear = new System.Windows.Forms.TextBox();
            this.BtSynchronize = new System.Windows.Forms.Button();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.ChbSynchronizePCTime = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Comfort = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Precomfort = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Economy = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Day = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Night = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Depression = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Auto = new System.Windows.Forms.CheckBox();
            this.Chb_PresenceMode_Allowed_Party = new System.Windows.Forms.CheckBox();
            this.Rb_PresenceMode_SET_Comfort = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Precomfort = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Economy = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Day = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Night = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Depression = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Auto = new System.Windows.Forms.RadioButton();
            this.Rb_PresenceMode_SET_Party = new System.Windows.Forms.RadioButton();
            this.Chb_EditModes_TempCorrection = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DayTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_NightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_DepressTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingDayTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingNightTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_CoolingDepressTemp = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_Time = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_TimeProgram = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_PresenceMode = new System.Windows.Forms.CheckBox();
            this.Chb_EditModes_FanMode = new System.Windows.Forms.CheckBox();
            this.Chb_FanMode_Allowed_Auto = new System.Windows.Forms.CheckBox();
            this.Chb_FanMode_Allowed_Off = new System.Windows.Forms.CheckBox();
            this.Chb_FanMode_Allowed_Man1 = new System.Windows.Forms.CheckBox();
            this.Chb_FanMode_Allowed_Man2 = new System.Windows.Forms.CheckBox();
            this.Chb_FanMode_Allowed_Man3 = new System.Windows.Forms.CheckBox();
            this.Rb_FanMode_Set_Auto = new System.Windows.Forms.RadioButton();
            this.Rb_FanMode_Set_Off = new System.Windows.Forms.RadioButton();
            this.Rb_FanMode_Set_Man1 = new System.Windows.Forms.RadioButton();
            this.Rb_FanMode_Set_Man2 = new System.Windows.Forms.RadioButton();
            this.Rb_FanMode_Set_Man3 = new System.Windows.Forms.RadioButton();
            this.TbSynchronizeSeconds = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMinute = new System.Windows.Forms.TextBox();
            this.Cb_SerialPortSettings_Parity = new System.Windows.Forms.ComboBox();
            this.Cb_SerialPortSettings_StopBits = new System.Windows.Forms.ComboBox();
            this.Rb_ControllerSettings_PresenceMode_Hotel = new System.Windows.Forms.RadioButton();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_TempCorr_Absolute = new System.Windows.Forms.RadioButton();
            this.Tb_ControllerSettings_SuperLongPushTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_PBand = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_Iconst = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TimeSchedStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_EditReturnTime = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TemperatureStep = new System.Windows.Forms.TextBox();
            this.Tb_ControllerSettings_TempSensorCorr = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetTempCorrection = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MinUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxUserSettingsTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MaxRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.Cb_Inputs_DI1_regulation = new System.Windows.Forms.ComboBox();
            this.Cb_Inputs_DI2_regulation = new System.Windows.Forms.ComboBox();
            this.Cb_Inputs_DI1_NormalState = new System.Windows.Forms.ComboBox();
            this.Cb_Inputs_DI2_NormalState = new System.Windows.Forms.ComboBox();
            this.Chb_Outputs_ManualOverVAV = new System.Windows.Forms.CheckBox();
            this.Cb_Outputs_ManualOverVAV_Value = new System.Windows.Forms.ComboBox();
            this.Chb_Outputs_ManualOverHeat = new System.Windows.Forms.CheckBox();
            this.Cb_Outputs_ManualOverHeat_Value = new System.Windows.Forms.TextBox();
            this.Chb_Outputs_ManualOverCool = new System.Windows.Forms.CheckBox();
            this.Cb_Outputs_ManualOverCool_Value = new System.Windows.Forms.TextBox();
            this.Rb_ControllerType_FancoilType_2pipe = new System.Windows.Forms.RadioButton();
            this.ChbOutputsManualSWCO = new System.Windows.Forms.CheckBox();
            this.Cb_Digital_LatchStateDI1Enabled = new System.Windows.Forms.ComboBox();
            this.Cb_Digital_LatchStateDI2Enabled = new System.Windows.Forms.ComboBox();
            this.Rb_ControllerSettings_Convector_Enable = new System.Windows.Forms.RadioButton();
            this.Bt_Digital_LatchDI1Clear = new System.Windows.Forms.Button();
            this.Bt_Digital_LatchDI2Clear = new System.Windows.Forms.Button();
            this.TbAQPband = new System.Windows.Forms.TextBox();
            this.TbAQsetpoint = new System.Windows.Forms.TextBox();
            this.Cb_Backlight_Mode = new System.Windows.Forms.ComboBox();
            this.Cb_Backlight_LCD = new System.Windows.Forms.ComboBox();
            this.Cb_Backlight_Knob = new System.Windows.Forms.ComboBox();
            this.Cb_Backlight_Afterglow = new System.Windows.Forms.ComboBox();
            this.Tb_Backlight_LCDIntensityHight = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_LCDIntensityLow = new System.Windows.Forms.TextBox();
            this.TbVAVminimum = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_LCDAfterglow = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_KNOBIntensityHight = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_KNOBIntensityLow = new System.Windows.Forms.TextBox();
            this.Tb_Backlight_KNOBAfterglow = new System.Windows.Forms.TextBox();
            this.TbrHsensorcorr = new System.Windows.Forms.TextBox();
            this.Chb_ControllerSettings_ShowMode_Humidity = new System.Windows.Forms.CheckBox();
            this.TbTimedelayswitch = new System.Windows.Forms.TextBox();
            this.TbCO2sensorcorr = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDayHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDepressionHeatingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDayCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDepressionCoolingTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_MinRelativeTempCorrection = new System.Windows.Forms.TextBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.TbFirmwareHex = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.Label();
            this.TbAddress = new System.Windows.Forms.Label();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsFancoilType = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsConvector = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsRegulationType = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsResetTempCorrection = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsDI2AlarmFunction = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsSlave = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsAutoResetFan = new System.Windows.Forms.GroupBox();
            this.ValvePolarityFC010 = new System.Windows.Forms.GroupBox();
            this.GbValveExcerciseFC = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsTemperatureCorrection = new System.Windows.Forms.GroupBox();
            this.GbControllerSettingsPresenceModeType = new System.Windows.Forms.GroupBox();
            this.Rb_ControllerSettings_PresenceMode_Residential = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_TempCorr_Relative = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_ValveExercise_Off = new System.Windows.Forms.RadioButton();
            this.pictureBox28 = new System.Windows.Forms.PictureBox();
            this.pictureBox30 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox29 = new System.Windows.Forms.PictureBox();
            this.Rb_ControllerSettings_ValvePolarity_NC = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_AutoResetFan_Disable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_Slave_Disable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable = new System.Windows.Forms.RadioButton();
            this.pictureBox26 = new System.Windows.Forms.PictureBox();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox27 = new System.Windows.Forms.PictureBox();
            this.Rb_ControllerSettings_ResetTempCorrection_Disable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_RegulationType_PI = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerSettings_Convector_Disable = new System.Windows.Forms.RadioButton();
            this.Rb_ControllerType_FancoilType_4pipe = new System.Windows.Forms.RadioButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.Tb_RTC_Time = new System.Windows.Forms.TextBox();
            this.Tb_RTC_Day = new System.Windows.Forms.TextBox();
            this.Tb_RTC_Date = new System.Windows.Forms.TextBox();
            this.TbPIDHeat = new System.Windows.Forms.TextBox();
            this.TbPIDCool = new System.Windows.Forms.TextBox();
            this.TbVAVoutput = new System.Windows.Forms.TextBox();
            this.TbUCcommstate = new System.Windows.Forms.TextBox();
            this.TbActTemp = new System.Windows.Forms.TextBox();
            this.TbOutsideTemp = new System.Windows.Forms.TextBox();
            this.TbActMode = new System.Windows.Forms.TextBox();
            this.TbSetptHeat = new System.Windows.Forms.TextBox();
            this.TbSetptCool = new System.Windows.Forms.TextBox();
            this.Tb_rH_ActualrH = new System.Windows.Forms.TextBox();
            this.TbSetTempCorr = new System.Windows.Forms.TextBox();
            this.PictureEepromWrite = new System.Windows.Forms.ToolStripStatusLabel();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.pictureBox40 = new System.Windows.Forms.PictureBox();
            this.pictureBox41 = new System.Windows.Forms.PictureBox();
            this.pictureBox38 = new System.Windows.Forms.PictureBox();
            this.pictureBox36 = new System.Windows.Forms.PictureBox();
            this.pictureBox34 = new System.Windows.Forms.PictureBox();
            this.pictureBox35 = new System.Windows.Forms.PictureBox();
            this.pictureBox37 = new System.Windows.Forms.PictureBox();
            this.pictureBox31 = new System.Windows.Forms.PictureBox();
            this.pictureBox32 = new System.Windows.Forms.PictureBox();
            this.pictureBox33 = new System.Windows.Forms.PictureBox();
            this.pictureBox39 = new System.Windows.Forms.PictureBox();
            this.pictureBox43 = new System.Windows.Forms.PictureBox();
            this.pictureBox44 = new System.Windows.Forms.PictureBox();
            this.pictureBox45 = new System.Windows.Forms.PictureBox();
            this.pictureBox46 = new System.Windows.Forms.PictureBox();
            this.pictureBox47 = new System.Windows.Forms.PictureBox();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusCOMMISSIONING = new System.Windows.Forms.ToolStripStatusLabel();
            this.btdi1 = new System.Windows.Forms.Button();
            this.BtInputsDI1 = new System.Windows.Forms.Button();
            this.btdi2 = new System.Windows.Forms.Button();
            this.BtInputsDI2 = new System.Windows.Forms.Button();
            this.btoutheat = new System.Windows.Forms.Button();
            this.btoutcool = new System.Windows.Forms.Button();
            this.Tb_CO2_ActualCO2ppm = new System.Windows.Forms.TextBox();
            this.BtLatchDI1 = new System.Windows.Forms.Button();
            this.BtLatchDI2 = new System.Windows.Forms.Button();
            this.Bt_Digital_DI2Clear = new System.Windows.Forms.Button();
            this.sWResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1Page0 = new System.Windows.Forms.TabPage();
            this.tabControl1Page1 = new System.Windows.Forms.TabPage();
            this.tabControl1Page2 = new System.Windows.Forms.TabPage();
            this.tabControl1Page3 = new System.Windows.Forms.TabPage();
            this.tabControl1Page4 = new System.Windows.Forms.TabPage();
            this.tabControl1Page5 = new System.Windows.Forms.TabPage();
            this.tabControl1Page6 = new System.Windows.Forms.TabPage();
            this.tabControl1Page7 = new System.Windows.Forms.TabPage();
            this.tabControl1Page8 = new System.Windows.Forms.TabPage();
            this.tabControl1Page9 = new System.Windows.Forms.TabPage();
            this.tabControl2Page0 = new System.Windows.Forms.TabPage();
            this.tabControl2Page1 = new System.Windows.Forms.TabPage();
            this.tabControl3Page0 = new System.Windows.Forms.TabPage();
            this.tabControl3Page1 = new System.Windows.Forms.TabPage();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PnContent = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabControl1Page0.SuspendLayout();
            this.tabControl1Page1.SuspendLayout();
            this.tabControl1Page2.SuspendLayout();
            this.tabControl1Page3.SuspendLayout();
            this.tabControl1Page4.SuspendLayout();
            this.tabControl1Page5.SuspendLayout();
            this.tabControl1Page6.SuspendLayout();
            this.tabControl1Page7.SuspendLayout();
            this.tabControl1Page8.SuspendLayout();
            this.tabControl1Page9.SuspendLayout();
            this.tabControl2Page0.SuspendLayout();
            this.tabControl2Page1.SuspendLayout();
            this.tabControl3Page0.SuspendLayout();
            this.tabControl3Page1.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.GbControllerSettingsPresenceModeType.SuspendLayout();
            this.GbControllerSettingsTemperatureCorrection.SuspendLayout();
            this.GbValveExcerciseFC.SuspendLayout();
            this.ValvePolarityFC010.SuspendLayout();
            this.GbControllerSettingsAutoResetFan.SuspendLayout();
            this.GbControllerSettingsSlave.SuspendLayout();
            this.GbControllerSettingsDI2AlarmFunction.SuspendLayout();
            this.GbControllerSettingsResetTempCorrection.SuspendLayout();
            this.GbControllerSettingsRegulationType.SuspendLayout();
            this.GbControllerSettingsConvector.SuspendLayout();
            this.GbControllerSettingsFancoilType.SuspendLayout();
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
            this.menuStrip1.Name = "menuStrip1";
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
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Text = "Create register list";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Text = "Open register list";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // sWResetToolStripMenuItem
            // 
            this.sWResetToolStripMenuItem.Name = "sWResetToolStripMenuItem";
            this.sWResetToolStripMenuItem.Text = "SW reset    (F9)";
            this.sWResetToolStripMenuItem.Click += new System.EventHandler(this.sWResetToolStripMenuItem_Click);
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom   (F8)";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Text = "Close   (Alt+F4)";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Text = "Chart";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Text = "Refresh   (F5)";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusUPTIME,
            this.PictureEepromWrite,
            this.toolStripStatusSTATUS,
            this.toolStripStatusINIT,
            this.toolStripStatusCOMMISSIONING});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Text = "toolStripStatusUPTIME";
            // 
            // PictureEepromWrite
            // 
            this.PictureEepromWrite.Name = "PictureEepromWrite";
            this.PictureEepromWrite.Text = "PictureEepromWrite";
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
            // toolStripStatusCOMMISSIONING
            // 
            this.toolStripStatusCOMMISSIONING.Name = "toolStripStatusCOMMISSIONING";
            this.toolStripStatusCOMMISSIONING.Text = "toolStripStatusCOMMISSIONING";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabControl1Page0);
            this.tabControl1.Controls.Add(this.tabControl1Page1);
            this.tabControl1.Controls.Add(this.tabControl1Page2);
            this.tabControl1.Controls.Add(this.tabControl1Page3);
            this.tabControl1.Controls.Add(this.tabControl1Page4);
            this.tabControl1.Controls.Add(this.tabControl1Page5);
            this.tabControl1.Controls.Add(this.tabControl1Page6);
            this.tabControl1.Controls.Add(this.tabControl1Page7);
            this.tabControl1.Controls.Add(this.tabControl1Page8);
            this.tabControl1.Controls.Add(this.tabControl1Page9);
            this.tabControl1.Location = new System.Drawing.Point(12, 30);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(588, 862);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabControl1Page0
            // 
            this.tabControl1Page0.Controls.Add(this.CbSynchronizeDay);
            this.tabControl1Page0.Controls.Add(this.TbSynchronizeHour);
            this.tabControl1Page0.Controls.Add(this.TbSynchronizeDaynumber);
            this.tabControl1Page0.Controls.Add(this.TbSynchronizeMonth);
            this.tabControl1Page0.Controls.Add(this.TbSynchronizeYear);
            this.tabControl1Page0.Controls.Add(this.BtSynchronize);
            this.tabControl1Page0.Controls.Add(this.ChbSynchronizePCTime);
            this.tabControl1Page0.Controls.Add(this.TbSynchronizeSeconds);
            this.tabControl1Page0.Controls.Add(this.TbSynchronizeMinute);
            this.tabControl1Page0.Controls.Add(this.GbInitialization);
            this.tabControl1Page0.Controls.Add(this.TbFirmwareHex);
            this.tabControl1Page0.Controls.Add(this.LbFirmware);
            this.tabControl1Page0.Controls.Add(this.LbModul);
            this.tabControl1Page0.Controls.Add(this.TbModulHexa);
            this.tabControl1Page0.Controls.Add(this.TbAddress);
            this.tabControl1Page0.Controls.Add(this.CbNewAddress);
            this.tabControl1Page0.Controls.Add(this.CbBaudrate);
            this.tabControl1Page0.Controls.Add(this.LbBaudrate);
            this.tabControl1Page0.Controls.Add(this.PbMinSize);
            this.tabControl1Page0.Controls.Add(this.PbMaxSize);
            this.tabControl1Page0.Controls.Add(this.tabControl2);
            this.tabControl1Page0.Controls.Add(this.Tb_RTC_Time);
            this.tabControl1Page0.Controls.Add(this.Tb_RTC_Day);
            this.tabControl1Page0.Controls.Add(this.Tb_RTC_Date);
            this.tabControl1Page0.Controls.Add(this.TbPIDHeat);
            this.tabControl1Page0.Controls.Add(this.TbPIDCool);
            this.tabControl1Page0.Controls.Add(this.TbVAVoutput);
            this.tabControl1Page0.Controls.Add(this.TbUCcommstate);
            this.tabControl1Page0.Controls.Add(this.TbActTemp);
            this.tabControl1Page0.Controls.Add(this.TbOutsideTemp);
            this.tabControl1Page0.Controls.Add(this.TbActMode);
            this.tabControl1Page0.Controls.Add(this.TbSetptHeat);
            this.tabControl1Page0.Controls.Add(this.TbSetptCool);
            this.tabControl1Page0.Controls.Add(this.Tb_rH_ActualrH);
            this.tabControl1Page0.Controls.Add(this.TbSetTempCorr);
            this.tabControl1Page0.Controls.Add(this.TbInitialization);
            this.tabControl1Page0.Controls.Add(this.btdi1);
            this.tabControl1Page0.Controls.Add(this.btdi2);
            this.tabControl1Page0.Controls.Add(this.btoutheat);
            this.tabControl1Page0.Controls.Add(this.btoutcool);
            this.tabControl1Page0.Controls.Add(this.Tb_CO2_ActualCO2ppm);
            this.tabControl1Page0.Controls.Add(this.Bt_Digital_DI2Clear);
            this.tabControl1Page0.Controls.Add(this.BtWriteAllToEeprom);
            this.tabControl1Page0.Controls.Add(this.BtInitialization);
            this.tabControl1Page0.Location = new System.Drawing.Point(4, 22);
            this.tabControl1Page0.Name = "tabControl1Page0";
            this.tabControl1Page0.Padding = new System.Windows.Forms.Padding(3);
            this.tabControl1Page0.Size = new System.Drawing.Size(580, 836);
            this.tabControl1Page0.TabIndex = 3;
            this.tabControl1Page0.Text = "tabControl1Page0";
            this.tabControl1Page0.UseVisualStyleBackColor = true;
            // 
            // tabControl1Page1
            // 
            this.tabControl1Page1.Controls.Add(this.Chb_EditModes_TempCorrection);
            this.tabControl1Page1.Controls.Add(this.Chb_EditModes_DayTemp);
            this.tabControl1Page1.Controls.Add(this.Chb_EditModes_NightTemp);
            this.tabControl1Page1.Controls.Add(this.Chb_EditModes_DepressTemp);
            this.tabControl1Page1.Controls.Add(this.Chb_EditModes_CoolingDayTemp);
            this.tabControl1Page1.Controls.Add(this.Chb_EditModes_CoolingNightTemp);
            this.tabControl1Page1.Controls.Add(this.Chb_EditModes_CoolingDepressTemp);
            this.tabControl1Page1.Controls.Add(this.Chb_EditModes_Time);
            this.tabControl1Page1.Controls.Add(this.Chb_EditModes_TimeProgram);
            this.tabControl1Page1.Controls.Add(this.Chb_EditModes_PresenceMode);
            this.tabControl1Page1.Controls.Add(this.Chb_EditModes_FanMode);
            this.tabControl1Page1.Location = new System.Drawing.Point(4, 22);
            this.tabControl1Page1.Name = "tabControl1Page1";
            this.tabControl1Page1.Padding = new System.Windows.Forms.Padding(3);
            this.tabControl1Page1.Size = new System.Drawing.Size(580, 836);
            this.tabControl1Page1.TabIndex = 4;
            this.tabControl1Page1.Text = "tabControl1Page1";
            this.tabControl1Page1.UseVisualStyleBackColor = true;
            // 
            // tabControl1Page2
            // 
            this.tabControl1Page2.Controls.Add(this.GbValveExcerciseFC);
            this.tabControl1Page2.Controls.Add(this.ValvePolarityFC010);
            this.tabControl1Page2.Controls.Add(this.GbControllerSettingsAutoResetFan);
            this.tabControl1Page2.Controls.Add(this.GbControllerSettingsSlave);
            this.tabControl1Page2.Controls.Add(this.Chb_ControllerSettings_ShowMode_Temp);
            this.tabControl1Page2.Controls.Add(this.Chb_ControllerSettings_ShowMode_OutTemp);
            this.tabControl1Page2.Controls.Add(this.Chb_ControllerSettings_ShowMode_Time);
            this.tabControl1Page2.Controls.Add(this.Chb_ControllerSettings_ShowMode_TempCorr);
            this.tabControl1Page2.Controls.Add(this.GbControllerSettingsDI2AlarmFunction);
            this.tabControl1Page2.Controls.Add(this.GbControllerSettingsResetTempCorrection);
            this.tabControl1Page2.Controls.Add(this.GbControllerSettingsRegulationType);
            this.tabControl1Page2.Controls.Add(this.Cb_ControllerSettings_QuickEditMode);
            this.tabControl1Page2.Controls.Add(this.GbControllerSettingsPresenceModeType);
            this.tabControl1Page2.Controls.Add(this.GbControllerSettingsTemperatureCorrection);
            this.tabControl1Page2.Controls.Add(this.GbControllerSettingsFancoilType);
            this.tabControl1Page2.Controls.Add(this.GbControllerSettingsConvector);
            this.tabControl1Page2.Controls.Add(this.Chb_ControllerSettings_ShowMode_Humidity);
            this.tabControl1Page2.Location = new System.Drawing.Point(4, 22);
            this.tabControl1Page2.Name = "tabControl1Page2";
            this.tabControl1Page2.Padding = new System.Windows.Forms.Padding(3);
            this.tabControl1Page2.Size = new System.Drawing.Size(580, 836);
            this.tabControl1Page2.TabIndex = 5;
            this.tabControl1Page2.Text = "tabControl1Page2";
            this.tabControl1Page2.UseVisualStyleBackColor = true;
            // 
            // tabControl1Page3
            // 
            this.tabControl1Page3.Controls.Add(this.Tb_ControllerSettings_NumberOfSlave);
            this.tabControl1Page3.Controls.Add(this.Tb_ControllerSettings_ShowTime);
            this.tabControl1Page3.Controls.Add(this.Tb_ControllerSettings_LongPushTime);
            this.tabControl1Page3.Controls.Add(this.Tb_ControllerSettings_SuperLongPushTime);
            this.tabControl1Page3.Controls.Add(this.Tb_ControllerSettings_PBand);
            this.tabControl1Page3.Controls.Add(this.Tb_ControllerSettings_Iconst);
            this.tabControl1Page3.Controls.Add(this.Tb_ControllerSettings_TimeSchedStep);
            this.tabControl1Page3.Controls.Add(this.Tb_ControllerSettings_EditReturnTime);
            this.tabControl1Page3.Controls.Add(this.Tb_ControllerSettings_TemperatureStep);
            this.tabControl1Page3.Controls.Add(this.Tb_ControllerSettings_TempSensorCorr);
            this.tabControl1Page3.Controls.Add(this.TbAQPband);
            this.tabControl1Page3.Controls.Add(this.TbAQsetpoint);
            this.tabControl1Page3.Controls.Add(this.TbVAVminimum);
            this.tabControl1Page3.Controls.Add(this.TbrHsensorcorr);
            this.tabControl1Page3.Controls.Add(this.TbTimedelayswitch);
            this.tabControl1Page3.Controls.Add(this.TbCO2sensorcorr);
            this.tabControl1Page3.Location = new System.Drawing.Point(4, 22);
            this.tabControl1Page3.Name = "tabControl1Page3";
            this.tabControl1Page3.Padding = new System.Windows.Forms.Padding(3);
            this.tabControl1Page3.Size = new System.Drawing.Size(580, 836);
            this.tabControl1Page3.TabIndex = 6;
            this.tabControl1Page3.Text = "tabControl1Page3";
            this.tabControl1Page3.UseVisualStyleBackColor = true;
            // 
            // tabControl1Page4
            // 
            this.tabControl1Page4.Controls.Add(this.Tb_Temperature_SetTempCorrection);
            this.tabControl1Page4.Controls.Add(this.Tb_Temperature_MinUserSettingsTemp);
            this.tabControl1Page4.Controls.Add(this.Tb_Temperature_MaxUserSettingsTemp);
            this.tabControl1Page4.Controls.Add(this.Tb_Temperature_MaxRelativeTempCorrection);
            this.tabControl1Page4.Controls.Add(this.Tb_Temperature_SetDayHeatingTemp);
            this.tabControl1Page4.Controls.Add(this.Tb_Temperature_SetNightHeatingTemp);
            this.tabControl1Page4.Controls.Add(this.Tb_Temperature_SetDepressionHeatingTemp);
            this.tabControl1Page4.Controls.Add(this.Tb_Temperature_SetDayCoolingTemp);
            this.tabControl1Page4.Controls.Add(this.Tb_Temperature_SetNightCoolingTemp);
            this.tabControl1Page4.Controls.Add(this.Tb_Temperature_SetDepressionCoolingTemp);
            this.tabControl1Page4.Controls.Add(this.Tb_Temperature_MinRelativeTempCorrection);
            this.tabControl1Page4.Location = new System.Drawing.Point(4, 22);
            this.tabControl1Page4.Name = "tabControl1Page4";
            this.tabControl1Page4.Padding = new System.Windows.Forms.Padding(3);
            this.tabControl1Page4.Size = new System.Drawing.Size(580, 836);
            this.tabControl1Page4.TabIndex = 7;
            this.tabControl1Page4.Text = "tabControl1Page4";
            this.tabControl1Page4.UseVisualStyleBackColor = true;
            // 
            // tabControl1Page5
            // 
            this.tabControl1Page5.Controls.Add(this.Cb_Inputs_DI1_regulation);
            this.tabControl1Page5.Controls.Add(this.Cb_Inputs_DI2_regulation);
            this.tabControl1Page5.Controls.Add(this.Cb_Inputs_DI1_NormalState);
            this.tabControl1Page5.Controls.Add(this.Cb_Inputs_DI2_NormalState);
            this.tabControl1Page5.Controls.Add(this.Cb_Digital_LatchStateDI1Enabled);
            this.tabControl1Page5.Controls.Add(this.Cb_Digital_LatchStateDI2Enabled);
            this.tabControl1Page5.Controls.Add(this.Bt_Digital_LatchDI1Clear);
            this.tabControl1Page5.Controls.Add(this.Bt_Digital_LatchDI2Clear);
            this.tabControl1Page5.Controls.Add(this.BtInputsDI1);
            this.tabControl1Page5.Controls.Add(this.BtInputsDI2);
            this.tabControl1Page5.Controls.Add(this.BtLatchDI1);
            this.tabControl1Page5.Controls.Add(this.BtLatchDI2);
            this.tabControl1Page5.Location = new System.Drawing.Point(4, 22);
            this.tabControl1Page5.Name = "tabControl1Page5";
            this.tabControl1Page5.Padding = new System.Windows.Forms.Padding(3);
            this.tabControl1Page5.Size = new System.Drawing.Size(580, 836);
            this.tabControl1Page5.TabIndex = 8;
            this.tabControl1Page5.Text = "tabControl1Page5";
            this.tabControl1Page5.UseVisualStyleBackColor = true;
            // 
            // tabControl1Page6
            // 
            this.tabControl1Page6.Controls.Add(this.Chb_Outputs_ManualOverVAV);
            this.tabControl1Page6.Controls.Add(this.Cb_Outputs_ManualOverVAV_Value);
            this.tabControl1Page6.Controls.Add(this.Chb_Outputs_ManualOverHeat);
            this.tabControl1Page6.Controls.Add(this.Cb_Outputs_ManualOverHeat_Value);
            this.tabControl1Page6.Controls.Add(this.Chb_Outputs_ManualOverCool);
            this.tabControl1Page6.Controls.Add(this.Cb_Outputs_ManualOverCool_Value);
            this.tabControl1Page6.Controls.Add(this.ChbOutputsManualSWCO);
            this.tabControl1Page6.Location = new System.Drawing.Point(4, 22);
            this.tabControl1Page6.Name = "tabControl1Page6";
            this.tabControl1Page6.Padding = new System.Windows.Forms.Padding(3);
            this.tabControl1Page6.Size = new System.Drawing.Size(580, 836);
            this.tabControl1Page6.TabIndex = 9;
            this.tabControl1Page6.Text = "tabControl1Page6";
            this.tabControl1Page6.UseVisualStyleBackColor = true;
            // 
            // tabControl1Page7
            // 
            this.tabControl1Page7.Controls.Add(this.Cb_SerialPortSettings_Parity);
            this.tabControl1Page7.Controls.Add(this.Cb_SerialPortSettings_StopBits);
            this.tabControl1Page7.Location = new System.Drawing.Point(4, 22);
            this.tabControl1Page7.Name = "tabControl1Page7";
            this.tabControl1Page7.Padding = new System.Windows.Forms.Padding(3);
            this.tabControl1Page7.Size = new System.Drawing.Size(580, 836);
            this.tabControl1Page7.TabIndex = 10;
            this.tabControl1Page7.Text = "tabControl1Page7";
            this.tabControl1Page7.UseVisualStyleBackColor = true;
            // 
            // tabControl1Page8
            // 
            this.tabControl1Page8.Controls.Add(this.tabControl3);
            this.tabControl1Page8.Location = new System.Drawing.Point(4, 22);
            this.tabControl1Page8.Name = "tabControl1Page8";
            this.tabControl1Page8.Padding = new System.Windows.Forms.Padding(3);
            this.tabControl1Page8.Size = new System.Drawing.Size(580, 836);
            this.tabControl1Page8.TabIndex = 11;
            this.tabControl1Page8.Text = "tabControl1Page8";
            this.tabControl1Page8.UseVisualStyleBackColor = true;
            // 
            // tabControl1Page9
            // 
            this.tabControl1Page9.Controls.Add(this.Cb_Backlight_Mode);
            this.tabControl1Page9.Controls.Add(this.Cb_Backlight_LCD);
            this.tabControl1Page9.Controls.Add(this.Cb_Backlight_Knob);
            this.tabControl1Page9.Controls.Add(this.Cb_Backlight_Afterglow);
            this.tabControl1Page9.Controls.Add(this.Tb_Backlight_LCDIntensityHight);
            this.tabControl1Page9.Controls.Add(this.Tb_Backlight_LCDIntensityLow);
            this.tabControl1Page9.Controls.Add(this.Tb_Backlight_LCDAfterglow);
            this.tabControl1Page9.Controls.Add(this.Tb_Backlight_KNOBIntensityHight);
            this.tabControl1Page9.Controls.Add(this.Tb_Backlight_KNOBIntensityLow);
            this.tabControl1Page9.Controls.Add(this.Tb_Backlight_KNOBAfterglow);
            this.tabControl1Page9.Location = new System.Drawing.Point(4, 22);
            this.tabControl1Page9.Name = "tabControl1Page9";
            this.tabControl1Page9.Padding = new System.Windows.Forms.Padding(3);
            this.tabControl1Page9.Size = new System.Drawing.Size(580, 836);
            this.tabControl1Page9.TabIndex = 12;
            this.tabControl1Page9.Text = "tabControl1Page9";
            this.tabControl1Page9.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabControl2Page0);
            this.tabControl2.Controls.Add(this.tabControl2Page1);
            this.tabControl2.Location = new System.Drawing.Point(6, 228);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(568, 394);
            this.tabControl2.TabIndex = 13;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tabControl2Page0
            // 
            this.tabControl2Page0.Controls.Add(this.groupBox9);
            this.tabControl2Page0.Controls.Add(this.groupBox10);
            this.tabControl2Page0.Location = new System.Drawing.Point(4, 22);
            this.tabControl2Page0.Name = "tabControl2Page0";
            this.tabControl2Page0.Padding = new System.Windows.Forms.Padding(3);
            this.tabControl2Page0.Size = new System.Drawing.Size(560, 368);
            this.tabControl2Page0.TabIndex = 14;
            this.tabControl2Page0.Text = "tabControl2Page0";
            this.tabControl2Page0.UseVisualStyleBackColor = true;
            // 
            // tabControl2Page1
            // 
            this.tabControl2Page1.Controls.Add(this.groupBox13);
            this.tabControl2Page1.Controls.Add(this.groupBox12);
            this.tabControl2Page1.Location = new System.Drawing.Point(4, 22);
            this.tabControl2Page1.Name = "tabControl2Page1";
            this.tabControl2Page1.Padding = new System.Windows.Forms.Padding(3);
            this.tabControl2Page1.Size = new System.Drawing.Size(560, 368);
            this.tabControl2Page1.TabIndex = 15;
            this.tabControl2Page1.Text = "tabControl2Page1";
            this.tabControl2Page1.UseVisualStyleBackColor = true;
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabControl3Page0);
            this.tabControl3.Controls.Add(this.tabControl3Page1);
            this.tabControl3.Location = new System.Drawing.Point(6, 6);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(568, 214);
            this.tabControl3.TabIndex = 16;
            this.tabControl3.SelectedIndexChanged += new System.EventHandler(this.tabControl3_SelectedIndexChanged);
            // 
            // tabControl3Page0
            // 
            this.tabControl3Page0.Controls.Add(this.Chb_FanMode_Allowed_Auto);
            this.tabControl3Page0.Controls.Add(this.Chb_FanMode_Allowed_Off);
            this.tabControl3Page0.Controls.Add(this.Chb_FanMode_Allowed_Man1);
            this.tabControl3Page0.Controls.Add(this.Chb_FanMode_Allowed_Man2);
            this.tabControl3Page0.Controls.Add(this.Chb_FanMode_Allowed_Man3);
            this.tabControl3Page0.Location = new System.Drawing.Point(4, 22);
            this.tabControl3Page0.Name = "tabControl3Page0";
            this.tabControl3Page0.Padding = new System.Windows.Forms.Padding(3);
            this.tabControl3Page0.Size = new System.Drawing.Size(560, 188);
            this.tabControl3Page0.TabIndex = 17;
            this.tabControl3Page0.Text = "tabControl3Page0";
            this.tabControl3Page0.UseVisualStyleBackColor = true;
            // 
            // tabControl3Page1
            // 
            this.tabControl3Page1.Controls.Add(this.Rb_FanMode_Set_Auto);
            this.tabControl3Page1.Controls.Add(this.Rb_FanMode_Set_Off);
            this.tabControl3Page1.Controls.Add(this.Rb_FanMode_Set_Man1);
            this.tabControl3Page1.Controls.Add(this.Rb_FanMode_Set_Man2);
            this.tabControl3Page1.Controls.Add(this.Rb_FanMode_Set_Man3);
            this.tabControl3Page1.Controls.Add(this.pictureBox40);
            this.tabControl3Page1.Controls.Add(this.pictureBox41);
            this.tabControl3Page1.Controls.Add(this.pictureBox38);
            this.tabControl3Page1.Controls.Add(this.pictureBox36);
            this.tabControl3Page1.Controls.Add(this.pictureBox34);
            this.tabControl3Page1.Controls.Add(this.pictureBox35);
            this.tabControl3Page1.Controls.Add(this.pictureBox37);
            this.tabControl3Page1.Controls.Add(this.pictureBox31);
            this.tabControl3Page1.Controls.Add(this.pictureBox32);
            this.tabControl3Page1.Controls.Add(this.pictureBox33);
            this.tabControl3Page1.Controls.Add(this.pictureBox39);
            this.tabControl3Page1.Controls.Add(this.pictureBox43);
            this.tabControl3Page1.Controls.Add(this.pictureBox44);
            this.tabControl3Page1.Controls.Add(this.pictureBox45);
            this.tabControl3Page1.Controls.Add(this.pictureBox46);
            this.tabControl3Page1.Controls.Add(this.pictureBox47);
            this.tabControl3Page1.Location = new System.Drawing.Point(4, 22);
            this.tabControl3Page1.Name = "tabControl3Page1";
            this.tabControl3Page1.Padding = new System.Windows.Forms.Padding(3);
            this.tabControl3Page1.Size = new System.Drawing.Size(560, 188);
            this.tabControl3Page1.TabIndex = 18;
            this.tabControl3Page1.Text = "tabControl3Page1";
            this.tabControl3Page1.UseVisualStyleBackColor = true;
            // 
            // GbValveExcerciseFC
            // 
            this.GbValveExcerciseFC.Controls.Add(this.Rb_ControllerSettings_ValveExercise_On);
            this.GbValveExcerciseFC.Controls.Add(this.Rb_ControllerSettings_ValveExercise_Off);
            this.GbValveExcerciseFC.Location = new System.Drawing.Point(6, 6);
            this.GbValveExcerciseFC.Name = "GbValveExcerciseFC";
            this.GbValveExcerciseFC.Size = new System.Drawing.Size(150, 71);
            this.GbValveExcerciseFC.TabIndex = 19;
            this.GbValveExcerciseFC.TabStop = false;
            this.GbValveExcerciseFC.Text = "Valve exercise";
            // 
            // Rb_ControllerSettings_ValveExercise_On
            // 
            this.Rb_ControllerSettings_ValveExercise_On.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValveExercise_On.Name = "Rb_ControllerSettings_ValveExercise_On";
            this.Rb_ControllerSettings_ValveExercise_On.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_ValveExercise_On.TabIndex = 19;
            this.Rb_ControllerSettings_ValveExercise_On.Text = "Rb_ControllerSettings_ValveExercise_On";
            this.Rb_ControllerSettings_ValveExercise_On.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValveExercise_On_CheckedChanged);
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
            this.CbSynchronizeDay.Location = new System.Drawing.Point(6, 6);
            this.CbSynchronizeDay.Name = "CbSynchronizeDay";
            this.CbSynchronizeDay.Size = new System.Drawing.Size(150, 20);
            this.CbSynchronizeDay.TabIndex = 20;
            // 
            // ValvePolarityFC010
            // 
            this.ValvePolarityFC010.Controls.Add(this.Rb_ControllerSettings_ValvePolarity_NO);
            this.ValvePolarityFC010.Controls.Add(this.Rb_ControllerSettings_ValvePolarity_NC);
            this.ValvePolarityFC010.Location = new System.Drawing.Point(166, 6);
            this.ValvePolarityFC010.Name = "ValvePolarityFC010";
            this.ValvePolarityFC010.Size = new System.Drawing.Size(150, 71);
            this.ValvePolarityFC010.TabIndex = 21;
            this.ValvePolarityFC010.TabStop = false;
            this.ValvePolarityFC010.Text = "Valve polarity";
            // 
            // Rb_ControllerSettings_ValvePolarity_NO
            // 
            this.Rb_ControllerSettings_ValvePolarity_NO.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ValvePolarity_NO.Name = "Rb_ControllerSettings_ValvePolarity_NO";
            this.Rb_ControllerSettings_ValvePolarity_NO.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_ValvePolarity_NO.TabIndex = 21;
            this.Rb_ControllerSettings_ValvePolarity_NO.Text = "Rb_ControllerSettings_ValvePolarity_NO";
            this.Rb_ControllerSettings_ValvePolarity_NO.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged);
            // 
            // GbControllerSettingsAutoResetFan
            // 
            this.GbControllerSettingsAutoResetFan.Controls.Add(this.Rb_ControllerSettings_AutoResetFan_Enable);
            this.GbControllerSettingsAutoResetFan.Controls.Add(this.Rb_ControllerSettings_AutoResetFan_Disable);
            this.GbControllerSettingsAutoResetFan.Location = new System.Drawing.Point(326, 6);
            this.GbControllerSettingsAutoResetFan.Name = "GbControllerSettingsAutoResetFan";
            this.GbControllerSettingsAutoResetFan.Size = new System.Drawing.Size(150, 71);
            this.GbControllerSettingsAutoResetFan.TabIndex = 22;
            this.GbControllerSettingsAutoResetFan.TabStop = false;
            this.GbControllerSettingsAutoResetFan.Text = "Auto reset fan";
            // 
            // Rb_ControllerSettings_AutoResetFan_Enable
            // 
            this.Rb_ControllerSettings_AutoResetFan_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_AutoResetFan_Enable.Name = "Rb_ControllerSettings_AutoResetFan_Enable";
            this.Rb_ControllerSettings_AutoResetFan_Enable.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_AutoResetFan_Enable.TabIndex = 22;
            this.Rb_ControllerSettings_AutoResetFan_Enable.Text = "Rb_ControllerSettings_AutoResetFan_Enable";
            this.Rb_ControllerSettings_AutoResetFan_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged);
            // 
            // GbControllerSettingsSlave
            // 
            this.GbControllerSettingsSlave.Controls.Add(this.Rb_ControllerSettings_Slave_Enable);
            this.GbControllerSettingsSlave.Controls.Add(this.Rb_ControllerSettings_Slave_Disable);
            this.GbControllerSettingsSlave.Location = new System.Drawing.Point(6, 83);
            this.GbControllerSettingsSlave.Name = "GbControllerSettingsSlave";
            this.GbControllerSettingsSlave.Size = new System.Drawing.Size(150, 71);
            this.GbControllerSettingsSlave.TabIndex = 23;
            this.GbControllerSettingsSlave.TabStop = false;
            this.GbControllerSettingsSlave.Text = "Slave";
            // 
            // Rb_ControllerSettings_Slave_Enable
            // 
            this.Rb_ControllerSettings_Slave_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_Slave_Enable.Name = "Rb_ControllerSettings_Slave_Enable";
            this.Rb_ControllerSettings_Slave_Enable.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_Slave_Enable.TabIndex = 23;
            this.Rb_ControllerSettings_Slave_Enable.Text = "Rb_ControllerSettings_Slave_Enable";
            this.Rb_ControllerSettings_Slave_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_Slave_Enable_CheckedChanged);
            // 
            // Tb_ControllerSettings_NumberOfSlave
            // 
            this.Tb_ControllerSettings_NumberOfSlave.Location = new System.Drawing.Point(6, 6);
            this.Tb_ControllerSettings_NumberOfSlave.Name = "Tb_ControllerSettings_NumberOfSlave";
            this.Tb_ControllerSettings_NumberOfSlave.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_NumberOfSlave.TabIndex = 24;
            this.Tb_ControllerSettings_NumberOfSlave.Enter += new System.EventHandler(this.Tb_ControllerSettings_NumberOfSlave_Enter);
            this.Tb_ControllerSettings_NumberOfSlave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_NumberOfSlave_KeyDown);
            this.Tb_ControllerSettings_NumberOfSlave.Leave += new System.EventHandler(this.Tb_ControllerSettings_NumberOfSlave_Leave);
            // 
            // Chb_ControllerSettings_ShowMode_Temp
            // 
            this.Chb_ControllerSettings_ShowMode_Temp.Location = new System.Drawing.Point(166, 83);
            this.Chb_ControllerSettings_ShowMode_Temp.Name = "Chb_ControllerSettings_ShowMode_Temp";
            this.Chb_ControllerSettings_ShowMode_Temp.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_ShowMode_Temp.TabIndex = 25;
            this.Chb_ControllerSettings_ShowMode_Temp.Text = "Chb_ControllerSettings_ShowMode_Temp";
            this.Chb_ControllerSettings_ShowMode_Temp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Temp_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_OutTemp
            // 
            this.Chb_ControllerSettings_ShowMode_OutTemp.Location = new System.Drawing.Point(326, 83);
            this.Chb_ControllerSettings_ShowMode_OutTemp.Name = "Chb_ControllerSettings_ShowMode_OutTemp";
            this.Chb_ControllerSettings_ShowMode_OutTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_ShowMode_OutTemp.TabIndex = 26;
            this.Chb_ControllerSettings_ShowMode_OutTemp.Text = "Chb_ControllerSettings_ShowMode_OutTemp";
            this.Chb_ControllerSettings_ShowMode_OutTemp.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_Time
            // 
            this.Chb_ControllerSettings_ShowMode_Time.Location = new System.Drawing.Point(6, 160);
            this.Chb_ControllerSettings_ShowMode_Time.Name = "Chb_ControllerSettings_ShowMode_Time";
            this.Chb_ControllerSettings_ShowMode_Time.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_ShowMode_Time.TabIndex = 27;
            this.Chb_ControllerSettings_ShowMode_Time.Text = "Chb_ControllerSettings_ShowMode_Time";
            this.Chb_ControllerSettings_ShowMode_Time.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Time_CheckedChanged);
            // 
            // Chb_ControllerSettings_ShowMode_TempCorr
            // 
            this.Chb_ControllerSettings_ShowMode_TempCorr.Location = new System.Drawing.Point(166, 160);
            this.Chb_ControllerSettings_ShowMode_TempCorr.Name = "Chb_ControllerSettings_ShowMode_TempCorr";
            this.Chb_ControllerSettings_ShowMode_TempCorr.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_ShowMode_TempCorr.TabIndex = 28;
            this.Chb_ControllerSettings_ShowMode_TempCorr.Text = "Chb_ControllerSettings_ShowMode_TempCorr";
            this.Chb_ControllerSettings_ShowMode_TempCorr.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_TempCorr_CheckedChanged);
            // 
            // GbControllerSettingsDI2AlarmFunction
            // 
            this.GbControllerSettingsDI2AlarmFunction.Controls.Add(this.Rb_ControllerSettings_DI2AlarmFunction_Enable);
            this.GbControllerSettingsDI2AlarmFunction.Controls.Add(this.Rb_ControllerSettings_DI2AlarmFunction_Disable);
            this.GbControllerSettingsDI2AlarmFunction.Location = new System.Drawing.Point(326, 160);
            this.GbControllerSettingsDI2AlarmFunction.Name = "GbControllerSettingsDI2AlarmFunction";
            this.GbControllerSettingsDI2AlarmFunction.Size = new System.Drawing.Size(150, 71);
            this.GbControllerSettingsDI2AlarmFunction.TabIndex = 29;
            this.GbControllerSettingsDI2AlarmFunction.TabStop = false;
            this.GbControllerSettingsDI2AlarmFunction.Text = "DI2 alarm function";
            // 
            // Rb_ControllerSettings_DI2AlarmFunction_Enable
            // 
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Name = "Rb_ControllerSettings_DI2AlarmFunction_Enable";
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.TabIndex = 29;
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Text = "Rb_ControllerSettings_DI2AlarmFunction_Enable";
            this.Rb_ControllerSettings_DI2AlarmFunction_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged);
            // 
            // GbControllerSettingsResetTempCorrection
            // 
            this.GbControllerSettingsResetTempCorrection.Controls.Add(this.Rb_ControllerSettings_ResetTempCorrection_Enable);
            this.GbControllerSettingsResetTempCorrection.Controls.Add(this.Rb_ControllerSettings_ResetTempCorrection_Disable);
            this.GbControllerSettingsResetTempCorrection.Location = new System.Drawing.Point(6, 237);
            this.GbControllerSettingsResetTempCorrection.Name = "GbControllerSettingsResetTempCorrection";
            this.GbControllerSettingsResetTempCorrection.Size = new System.Drawing.Size(150, 71);
            this.GbControllerSettingsResetTempCorrection.TabIndex = 30;
            this.GbControllerSettingsResetTempCorrection.TabStop = false;
            this.GbControllerSettingsResetTempCorrection.Text = "Reset temp correction";
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Enable
            // 
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Name = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.TabIndex = 30;
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.Text = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            this.Rb_ControllerSettings_ResetTempCorrection_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged);
            // 
            // GbControllerSettingsRegulationType
            // 
            this.GbControllerSettingsRegulationType.Controls.Add(this.Rb_ControllerSettings_RegulationType_OnOff);
            this.GbControllerSettingsRegulationType.Controls.Add(this.Rb_ControllerSettings_RegulationType_PI);
            this.GbControllerSettingsRegulationType.Location = new System.Drawing.Point(166, 237);
            this.GbControllerSettingsRegulationType.Name = "GbControllerSettingsRegulationType";
            this.GbControllerSettingsRegulationType.Size = new System.Drawing.Size(150, 71);
            this.GbControllerSettingsRegulationType.TabIndex = 31;
            this.GbControllerSettingsRegulationType.TabStop = false;
            this.GbControllerSettingsRegulationType.Text = "Regulation type";
            // 
            // Rb_ControllerSettings_RegulationType_OnOff
            // 
            this.Rb_ControllerSettings_RegulationType_OnOff.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_RegulationType_OnOff.Name = "Rb_ControllerSettings_RegulationType_OnOff";
            this.Rb_ControllerSettings_RegulationType_OnOff.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_RegulationType_OnOff.TabIndex = 31;
            this.Rb_ControllerSettings_RegulationType_OnOff.Text = "Rb_ControllerSettings_RegulationType_OnOff";
            this.Rb_ControllerSettings_RegulationType_OnOff.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged);
            // 
            // Cb_ControllerSettings_QuickEditMode
            // 
            this.Cb_ControllerSettings_QuickEditMode.Items.AddRange(new object[] {
            "None",
            "Presence",
            "Fan mode"});
            this.Cb_ControllerSettings_QuickEditMode.Location = new System.Drawing.Point(326, 237);
            this.Cb_ControllerSettings_QuickEditMode.Name = "Cb_ControllerSettings_QuickEditMode";
            this.Cb_ControllerSettings_QuickEditMode.Size = new System.Drawing.Size(150, 20);
            this.Cb_ControllerSettings_QuickEditMode.TabIndex = 32;
            this.Cb_ControllerSettings_QuickEditMode.SelectedIndexChanged += new System.EventHandler(this.Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged);
            // 
            // Tb_ControllerSettings_ShowTime
            // 
            this.Tb_ControllerSettings_ShowTime.Location = new System.Drawing.Point(166, 6);
            this.Tb_ControllerSettings_ShowTime.Name = "Tb_ControllerSettings_ShowTime";
            this.Tb_ControllerSettings_ShowTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_ShowTime.TabIndex = 33;
            this.Tb_ControllerSettings_ShowTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_ShowTime_Enter);
            this.Tb_ControllerSettings_ShowTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_ShowTime_KeyDown);
            this.Tb_ControllerSettings_ShowTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_ShowTime_Leave);
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(166, 6);
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeHour.TabIndex = 34;
            // 
            // Tb_ControllerSettings_LongPushTime
            // 
            this.Tb_ControllerSettings_LongPushTime.Location = new System.Drawing.Point(326, 6);
            this.Tb_ControllerSettings_LongPushTime.Name = "Tb_ControllerSettings_LongPushTime";
            this.Tb_ControllerSettings_LongPushTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_LongPushTime.TabIndex = 35;
            this.Tb_ControllerSettings_LongPushTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_LongPushTime_Enter);
            this.Tb_ControllerSettings_LongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_LongPushTime_KeyDown);
            this.Tb_ControllerSettings_LongPushTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_LongPushTime_Leave);
            // 
            // TbSynchronizeDaynumber
            // 
            this.TbSynchronizeDaynumber.Location = new System.Drawing.Point(326, 6);
            this.TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
            this.TbSynchronizeDaynumber.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeDaynumber.TabIndex = 36;
            // 
            // TbSynchronizeMonth
            // 
            this.TbSynchronizeMonth.Location = new System.Drawing.Point(6, 32);
            this.TbSynchronizeMonth.Name = "TbSynchronizeMonth";
            this.TbSynchronizeMonth.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMonth.TabIndex = 37;
            // 
            // TbSynchronizeYear
            // 
            this.TbSynchronizeYear.Location = new System.Drawing.Point(166, 32);
            this.TbSynchronizeYear.Name = "TbSynchronizeYear";
            this.TbSynchronizeYear.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeYear.TabIndex = 38;
            // 
            // BtSynchronize
            // 
            this.BtSynchronize.Location = new System.Drawing.Point(326, 32);
            this.BtSynchronize.Name = "BtSynchronize";
            this.BtSynchronize.Size = new System.Drawing.Size(150, 20);
            this.BtSynchronize.TabIndex = 39;
            this.BtSynchronize.Text = "BtSynchronize";
            this.BtSynchronize.Click += new System.EventHandler(this.BtSynchronize_Click);
            // 
            // ChbSynchronizePCTime
            // 
            this.ChbSynchronizePCTime.Location = new System.Drawing.Point(6, 58);
            this.ChbSynchronizePCTime.Name = "ChbSynchronizePCTime";
            this.ChbSynchronizePCTime.Size = new System.Drawing.Size(150, 20);
            this.ChbSynchronizePCTime.TabIndex = 40;
            this.ChbSynchronizePCTime.Text = "ChbSynchronizePCTime";
            // 
            // Chb_PresenceMode_Allowed_Comfort
            // 
            this.Chb_PresenceMode_Allowed_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Chb_PresenceMode_Allowed_Comfort.Name = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.Size = new System.Drawing.Size(140, 20);
            this.Chb_PresenceMode_Allowed_Comfort.TabIndex = 41;
            this.Chb_PresenceMode_Allowed_Comfort.Text = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Comfort_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Precomfort
            // 
            this.Chb_PresenceMode_Allowed_Precomfort.Location = new System.Drawing.Point(152, 19);
            this.Chb_PresenceMode_Allowed_Precomfort.Name = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.Size = new System.Drawing.Size(140, 20);
            this.Chb_PresenceMode_Allowed_Precomfort.TabIndex = 42;
            this.Chb_PresenceMode_Allowed_Precomfort.Text = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Precomfort_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Economy
            // 
            this.Chb_PresenceMode_Allowed_Economy.Location = new System.Drawing.Point(6, 45);
            this.Chb_PresenceMode_Allowed_Economy.Name = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.Size = new System.Drawing.Size(140, 20);
            this.Chb_PresenceMode_Allowed_Economy.TabIndex = 43;
            this.Chb_PresenceMode_Allowed_Economy.Text = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Economy_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Day
            // 
            this.Chb_PresenceMode_Allowed_Day.Location = new System.Drawing.Point(6, 19);
            this.Chb_PresenceMode_Allowed_Day.Name = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.Size = new System.Drawing.Size(140, 20);
            this.Chb_PresenceMode_Allowed_Day.TabIndex = 44;
            this.Chb_PresenceMode_Allowed_Day.Text = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Day_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Night
            // 
            this.Chb_PresenceMode_Allowed_Night.Location = new System.Drawing.Point(152, 19);
            this.Chb_PresenceMode_Allowed_Night.Name = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.Size = new System.Drawing.Size(140, 20);
            this.Chb_PresenceMode_Allowed_Night.TabIndex = 45;
            this.Chb_PresenceMode_Allowed_Night.Text = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Night_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Depression
            // 
            this.Chb_PresenceMode_Allowed_Depression.Location = new System.Drawing.Point(6, 45);
            this.Chb_PresenceMode_Allowed_Depression.Name = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.Size = new System.Drawing.Size(140, 20);
            this.Chb_PresenceMode_Allowed_Depression.TabIndex = 46;
            this.Chb_PresenceMode_Allowed_Depression.Text = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Depression_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Auto
            // 
            this.Chb_PresenceMode_Allowed_Auto.Location = new System.Drawing.Point(152, 45);
            this.Chb_PresenceMode_Allowed_Auto.Name = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.Size = new System.Drawing.Size(140, 20);
            this.Chb_PresenceMode_Allowed_Auto.TabIndex = 47;
            this.Chb_PresenceMode_Allowed_Auto.Text = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Auto_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Party
            // 
            this.Chb_PresenceMode_Allowed_Party.Location = new System.Drawing.Point(6, 71);
            this.Chb_PresenceMode_Allowed_Party.Name = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.Size = new System.Drawing.Size(140, 20);
            this.Chb_PresenceMode_Allowed_Party.TabIndex = 48;
            this.Chb_PresenceMode_Allowed_Party.Text = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Party_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Comfort
            // 
            this.Rb_PresenceMode_SET_Comfort.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Comfort.Name = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.Size = new System.Drawing.Size(140, 20);
            this.Rb_PresenceMode_SET_Comfort.TabIndex = 49;
            this.Rb_PresenceMode_SET_Comfort.Text = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Comfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Precomfort
            // 
            this.Rb_PresenceMode_SET_Precomfort.Location = new System.Drawing.Point(152, 19);
            this.Rb_PresenceMode_SET_Precomfort.Name = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.Size = new System.Drawing.Size(140, 20);
            this.Rb_PresenceMode_SET_Precomfort.TabIndex = 50;
            this.Rb_PresenceMode_SET_Precomfort.Text = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Precomfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Economy
            // 
            this.Rb_PresenceMode_SET_Economy.Location = new System.Drawing.Point(6, 45);
            this.Rb_PresenceMode_SET_Economy.Name = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.Size = new System.Drawing.Size(140, 20);
            this.Rb_PresenceMode_SET_Economy.TabIndex = 51;
            this.Rb_PresenceMode_SET_Economy.Text = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Economy_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Day
            // 
            this.Rb_PresenceMode_SET_Day.Location = new System.Drawing.Point(6, 19);
            this.Rb_PresenceMode_SET_Day.Name = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.Size = new System.Drawing.Size(140, 20);
            this.Rb_PresenceMode_SET_Day.TabIndex = 52;
            this.Rb_PresenceMode_SET_Day.Text = "Rb_PresenceMode_SET_Day";
            this.Rb_PresenceMode_SET_Day.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Day_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Night
            // 
            this.Rb_PresenceMode_SET_Night.Location = new System.Drawing.Point(152, 19);
            this.Rb_PresenceMode_SET_Night.Name = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.Size = new System.Drawing.Size(140, 20);
            this.Rb_PresenceMode_SET_Night.TabIndex = 53;
            this.Rb_PresenceMode_SET_Night.Text = "Rb_PresenceMode_SET_Night";
            this.Rb_PresenceMode_SET_Night.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Night_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Depression
            // 
            this.Rb_PresenceMode_SET_Depression.Location = new System.Drawing.Point(6, 45);
            this.Rb_PresenceMode_SET_Depression.Name = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.Size = new System.Drawing.Size(140, 20);
            this.Rb_PresenceMode_SET_Depression.TabIndex = 54;
            this.Rb_PresenceMode_SET_Depression.Text = "Rb_PresenceMode_SET_Depression";
            this.Rb_PresenceMode_SET_Depression.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Depression_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Auto
            // 
            this.Rb_PresenceMode_SET_Auto.Location = new System.Drawing.Point(152, 45);
            this.Rb_PresenceMode_SET_Auto.Name = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.Size = new System.Drawing.Size(140, 20);
            this.Rb_PresenceMode_SET_Auto.TabIndex = 55;
            this.Rb_PresenceMode_SET_Auto.Text = "Rb_PresenceMode_SET_Auto";
            this.Rb_PresenceMode_SET_Auto.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Auto_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Party
            // 
            this.Rb_PresenceMode_SET_Party.Location = new System.Drawing.Point(6, 71);
            this.Rb_PresenceMode_SET_Party.Name = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.Size = new System.Drawing.Size(140, 20);
            this.Rb_PresenceMode_SET_Party.TabIndex = 56;
            this.Rb_PresenceMode_SET_Party.Text = "Rb_PresenceMode_SET_Party";
            this.Rb_PresenceMode_SET_Party.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Party_CheckedChanged);
            // 
            // Chb_EditModes_TempCorrection
            // 
            this.Chb_EditModes_TempCorrection.Location = new System.Drawing.Point(6, 6);
            this.Chb_EditModes_TempCorrection.Name = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_TempCorrection.TabIndex = 57;
            this.Chb_EditModes_TempCorrection.Text = "Chb_EditModes_TempCorrection";
            this.Chb_EditModes_TempCorrection.CheckedChanged += new System.EventHandler(this.Chb_EditModes_TempCorrection_CheckedChanged);
            // 
            // Chb_EditModes_DayTemp
            // 
            this.Chb_EditModes_DayTemp.Location = new System.Drawing.Point(166, 6);
            this.Chb_EditModes_DayTemp.Name = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_DayTemp.TabIndex = 58;
            this.Chb_EditModes_DayTemp.Text = "Chb_EditModes_DayTemp";
            this.Chb_EditModes_DayTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_DayTemp_CheckedChanged);
            // 
            // Chb_EditModes_NightTemp
            // 
            this.Chb_EditModes_NightTemp.Location = new System.Drawing.Point(326, 6);
            this.Chb_EditModes_NightTemp.Name = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_NightTemp.TabIndex = 59;
            this.Chb_EditModes_NightTemp.Text = "Chb_EditModes_NightTemp";
            this.Chb_EditModes_NightTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_NightTemp_CheckedChanged);
            // 
            // Chb_EditModes_DepressTemp
            // 
            this.Chb_EditModes_DepressTemp.Location = new System.Drawing.Point(6, 32);
            this.Chb_EditModes_DepressTemp.Name = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_DepressTemp.TabIndex = 60;
            this.Chb_EditModes_DepressTemp.Text = "Chb_EditModes_DepressTemp";
            this.Chb_EditModes_DepressTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_DepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDayTemp
            // 
            this.Chb_EditModes_CoolingDayTemp.Location = new System.Drawing.Point(166, 32);
            this.Chb_EditModes_CoolingDayTemp.Name = "Chb_EditModes_CoolingDayTemp";
            this.Chb_EditModes_CoolingDayTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingDayTemp.TabIndex = 61;
            this.Chb_EditModes_CoolingDayTemp.Text = "Chb_EditModes_CoolingDayTemp";
            this.Chb_EditModes_CoolingDayTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_CoolingDayTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingNightTemp
            // 
            this.Chb_EditModes_CoolingNightTemp.Location = new System.Drawing.Point(326, 32);
            this.Chb_EditModes_CoolingNightTemp.Name = "Chb_EditModes_CoolingNightTemp";
            this.Chb_EditModes_CoolingNightTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingNightTemp.TabIndex = 62;
            this.Chb_EditModes_CoolingNightTemp.Text = "Chb_EditModes_CoolingNightTemp";
            this.Chb_EditModes_CoolingNightTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_CoolingNightTemp_CheckedChanged);
            // 
            // Chb_EditModes_CoolingDepressTemp
            // 
            this.Chb_EditModes_CoolingDepressTemp.Location = new System.Drawing.Point(6, 58);
            this.Chb_EditModes_CoolingDepressTemp.Name = "Chb_EditModes_CoolingDepressTemp";
            this.Chb_EditModes_CoolingDepressTemp.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_CoolingDepressTemp.TabIndex = 63;
            this.Chb_EditModes_CoolingDepressTemp.Text = "Chb_EditModes_CoolingDepressTemp";
            this.Chb_EditModes_CoolingDepressTemp.CheckedChanged += new System.EventHandler(this.Chb_EditModes_CoolingDepressTemp_CheckedChanged);
            // 
            // Chb_EditModes_Time
            // 
            this.Chb_EditModes_Time.Location = new System.Drawing.Point(166, 58);
            this.Chb_EditModes_Time.Name = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_Time.TabIndex = 64;
            this.Chb_EditModes_Time.Text = "Chb_EditModes_Time";
            this.Chb_EditModes_Time.CheckedChanged += new System.EventHandler(this.Chb_EditModes_Time_CheckedChanged);
            // 
            // Chb_EditModes_TimeProgram
            // 
            this.Chb_EditModes_TimeProgram.Location = new System.Drawing.Point(326, 58);
            this.Chb_EditModes_TimeProgram.Name = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_TimeProgram.TabIndex = 65;
            this.Chb_EditModes_TimeProgram.Text = "Chb_EditModes_TimeProgram";
            this.Chb_EditModes_TimeProgram.CheckedChanged += new System.EventHandler(this.Chb_EditModes_TimeProgram_CheckedChanged);
            // 
            // Chb_EditModes_PresenceMode
            // 
            this.Chb_EditModes_PresenceMode.Location = new System.Drawing.Point(6, 84);
            this.Chb_EditModes_PresenceMode.Name = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_PresenceMode.TabIndex = 66;
            this.Chb_EditModes_PresenceMode.Text = "Chb_EditModes_PresenceMode";
            this.Chb_EditModes_PresenceMode.CheckedChanged += new System.EventHandler(this.Chb_EditModes_PresenceMode_CheckedChanged);
            // 
            // Chb_EditModes_FanMode
            // 
            this.Chb_EditModes_FanMode.Location = new System.Drawing.Point(166, 84);
            this.Chb_EditModes_FanMode.Name = "Chb_EditModes_FanMode";
            this.Chb_EditModes_FanMode.Size = new System.Drawing.Size(150, 20);
            this.Chb_EditModes_FanMode.TabIndex = 67;
            this.Chb_EditModes_FanMode.Text = "Chb_EditModes_FanMode";
            this.Chb_EditModes_FanMode.CheckedChanged += new System.EventHandler(this.Chb_EditModes_FanMode_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Auto
            // 
            this.Chb_FanMode_Allowed_Auto.Location = new System.Drawing.Point(6, 6);
            this.Chb_FanMode_Allowed_Auto.Name = "Chb_FanMode_Allowed_Auto";
            this.Chb_FanMode_Allowed_Auto.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Auto.TabIndex = 68;
            this.Chb_FanMode_Allowed_Auto.Text = "Chb_FanMode_Allowed_Auto";
            this.Chb_FanMode_Allowed_Auto.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Auto_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Off
            // 
            this.Chb_FanMode_Allowed_Off.Location = new System.Drawing.Point(166, 6);
            this.Chb_FanMode_Allowed_Off.Name = "Chb_FanMode_Allowed_Off";
            this.Chb_FanMode_Allowed_Off.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Off.TabIndex = 69;
            this.Chb_FanMode_Allowed_Off.Text = "Chb_FanMode_Allowed_Off";
            this.Chb_FanMode_Allowed_Off.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Off_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Man1
            // 
            this.Chb_FanMode_Allowed_Man1.Location = new System.Drawing.Point(326, 6);
            this.Chb_FanMode_Allowed_Man1.Name = "Chb_FanMode_Allowed_Man1";
            this.Chb_FanMode_Allowed_Man1.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Man1.TabIndex = 70;
            this.Chb_FanMode_Allowed_Man1.Text = "Chb_FanMode_Allowed_Man1";
            this.Chb_FanMode_Allowed_Man1.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Man1_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Man2
            // 
            this.Chb_FanMode_Allowed_Man2.Location = new System.Drawing.Point(6, 32);
            this.Chb_FanMode_Allowed_Man2.Name = "Chb_FanMode_Allowed_Man2";
            this.Chb_FanMode_Allowed_Man2.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Man2.TabIndex = 71;
            this.Chb_FanMode_Allowed_Man2.Text = "Chb_FanMode_Allowed_Man2";
            this.Chb_FanMode_Allowed_Man2.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Man2_CheckedChanged);
            // 
            // Chb_FanMode_Allowed_Man3
            // 
            this.Chb_FanMode_Allowed_Man3.Location = new System.Drawing.Point(166, 32);
            this.Chb_FanMode_Allowed_Man3.Name = "Chb_FanMode_Allowed_Man3";
            this.Chb_FanMode_Allowed_Man3.Size = new System.Drawing.Size(150, 20);
            this.Chb_FanMode_Allowed_Man3.TabIndex = 72;
            this.Chb_FanMode_Allowed_Man3.Text = "Chb_FanMode_Allowed_Man3";
            this.Chb_FanMode_Allowed_Man3.CheckedChanged += new System.EventHandler(this.Chb_FanMode_Allowed_Man3_CheckedChanged);
            // 
            // Rb_FanMode_Set_Auto
            // 
            this.Rb_FanMode_Set_Auto.Location = new System.Drawing.Point(6, 6);
            this.Rb_FanMode_Set_Auto.Name = "Rb_FanMode_Set_Auto";
            this.Rb_FanMode_Set_Auto.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Auto.TabIndex = 73;
            this.Rb_FanMode_Set_Auto.Text = "Rb_FanMode_Set_Auto";
            this.Rb_FanMode_Set_Auto.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Auto_CheckedChanged);
            // 
            // Rb_FanMode_Set_Off
            // 
            this.Rb_FanMode_Set_Off.Location = new System.Drawing.Point(166, 6);
            this.Rb_FanMode_Set_Off.Name = "Rb_FanMode_Set_Off";
            this.Rb_FanMode_Set_Off.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Off.TabIndex = 74;
            this.Rb_FanMode_Set_Off.Text = "Rb_FanMode_Set_Off";
            this.Rb_FanMode_Set_Off.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Off_CheckedChanged);
            // 
            // Rb_FanMode_Set_Man1
            // 
            this.Rb_FanMode_Set_Man1.Location = new System.Drawing.Point(326, 6);
            this.Rb_FanMode_Set_Man1.Name = "Rb_FanMode_Set_Man1";
            this.Rb_FanMode_Set_Man1.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Man1.TabIndex = 75;
            this.Rb_FanMode_Set_Man1.Text = "Rb_FanMode_Set_Man1";
            this.Rb_FanMode_Set_Man1.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Man1_CheckedChanged);
            // 
            // Rb_FanMode_Set_Man2
            // 
            this.Rb_FanMode_Set_Man2.Location = new System.Drawing.Point(6, 32);
            this.Rb_FanMode_Set_Man2.Name = "Rb_FanMode_Set_Man2";
            this.Rb_FanMode_Set_Man2.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Man2.TabIndex = 76;
            this.Rb_FanMode_Set_Man2.Text = "Rb_FanMode_Set_Man2";
            this.Rb_FanMode_Set_Man2.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Man2_CheckedChanged);
            // 
            // Rb_FanMode_Set_Man3
            // 
            this.Rb_FanMode_Set_Man3.Location = new System.Drawing.Point(166, 32);
            this.Rb_FanMode_Set_Man3.Name = "Rb_FanMode_Set_Man3";
            this.Rb_FanMode_Set_Man3.Size = new System.Drawing.Size(150, 20);
            this.Rb_FanMode_Set_Man3.TabIndex = 77;
            this.Rb_FanMode_Set_Man3.Text = "Rb_FanMode_Set_Man3";
            this.Rb_FanMode_Set_Man3.CheckedChanged += new System.EventHandler(this.Rb_FanMode_Set_Man3_CheckedChanged);
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(166, 58);
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeSeconds.TabIndex = 78;
            // 
            // TbSynchronizeMinute
            // 
            this.TbSynchronizeMinute.Location = new System.Drawing.Point(326, 58);
            this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            this.TbSynchronizeMinute.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMinute.TabIndex = 79;
            // 
            // Cb_SerialPortSettings_Parity
            // 
            this.Cb_SerialPortSettings_Parity.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd",
            "Mark"});
            this.Cb_SerialPortSettings_Parity.Location = new System.Drawing.Point(6, 6);
            this.Cb_SerialPortSettings_Parity.Name = "Cb_SerialPortSettings_Parity";
            this.Cb_SerialPortSettings_Parity.Size = new System.Drawing.Size(150, 20);
            this.Cb_SerialPortSettings_Parity.TabIndex = 80;
            this.Cb_SerialPortSettings_Parity.SelectedIndexChanged += new System.EventHandler(this.Cb_SerialPortSettings_Parity_SelectedIndexChanged);
            // 
            // Cb_SerialPortSettings_StopBits
            // 
            this.Cb_SerialPortSettings_StopBits.Items.AddRange(new object[] {
            "One",
            "Two"});
            this.Cb_SerialPortSettings_StopBits.Location = new System.Drawing.Point(166, 6);
            this.Cb_SerialPortSettings_StopBits.Name = "Cb_SerialPortSettings_StopBits";
            this.Cb_SerialPortSettings_StopBits.Size = new System.Drawing.Size(150, 20);
            this.Cb_SerialPortSettings_StopBits.TabIndex = 81;
            this.Cb_SerialPortSettings_StopBits.SelectedIndexChanged += new System.EventHandler(this.Cb_SerialPortSettings_StopBits_SelectedIndexChanged);
            // 
            // GbControllerSettingsPresenceModeType
            // 
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Hotel);
            this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Residential);
            this.GbControllerSettingsPresenceModeType.Location = new System.Drawing.Point(6, 314);
            this.GbControllerSettingsPresenceModeType.Name = "GbControllerSettingsPresenceModeType";
            this.GbControllerSettingsPresenceModeType.Size = new System.Drawing.Size(150, 71);
            this.GbControllerSettingsPresenceModeType.TabIndex = 82;
            this.GbControllerSettingsPresenceModeType.TabStop = false;
            this.GbControllerSettingsPresenceModeType.Text = "Presence mode type";
            // 
            // Rb_ControllerSettings_PresenceMode_Hotel
            // 
            this.Rb_ControllerSettings_PresenceMode_Hotel.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_PresenceMode_Hotel.Name = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_PresenceMode_Hotel.TabIndex = 82;
            this.Rb_ControllerSettings_PresenceMode_Hotel.Text = "Rb_ControllerSettings_PresenceMode_Hotel";
            this.Rb_ControllerSettings_PresenceMode_Hotel.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Comfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Precomfort);
            this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Economy);
            this.groupBox9.Location = new System.Drawing.Point(6, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(298, 71);
            this.groupBox9.TabIndex = 83;
            this.groupBox9.Text = "Hotel";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Day);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Night);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Depression);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Auto);
            this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Party);
            this.groupBox10.Location = new System.Drawing.Point(6, 83);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(298, 97);
            this.groupBox10.TabIndex = 84;
            this.groupBox10.Text = "Residential";
            // 
            // GbControllerSettingsTemperatureCorrection
            // 
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TempCorr_Absolute);
            this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TempCorr_Relative);
            this.GbControllerSettingsTemperatureCorrection.Location = new System.Drawing.Point(166, 314);
            this.GbControllerSettingsTemperatureCorrection.Name = "GbControllerSettingsTemperatureCorrection";
            this.GbControllerSettingsTemperatureCorrection.Size = new System.Drawing.Size(150, 71);
            this.GbControllerSettingsTemperatureCorrection.TabIndex = 85;
            this.GbControllerSettingsTemperatureCorrection.TabStop = false;
            this.GbControllerSettingsTemperatureCorrection.Text = "Temperature correction";
            // 
            // Rb_ControllerSettings_TempCorr_Absolute
            // 
            this.Rb_ControllerSettings_TempCorr_Absolute.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_TempCorr_Absolute.Name = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_TempCorr_Absolute.TabIndex = 85;
            this.Rb_ControllerSettings_TempCorr_Absolute.Text = "Rb_ControllerSettings_TempCorr_Absolute";
            this.Rb_ControllerSettings_TempCorr_Absolute.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged);
            // 
            // Tb_ControllerSettings_SuperLongPushTime
            // 
            this.Tb_ControllerSettings_SuperLongPushTime.Location = new System.Drawing.Point(6, 32);
            this.Tb_ControllerSettings_SuperLongPushTime.Name = "Tb_ControllerSettings_SuperLongPushTime";
            this.Tb_ControllerSettings_SuperLongPushTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_SuperLongPushTime.TabIndex = 86;
            this.Tb_ControllerSettings_SuperLongPushTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Enter);
            this.Tb_ControllerSettings_SuperLongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_SuperLongPushTime_KeyDown);
            this.Tb_ControllerSettings_SuperLongPushTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Leave);
            // 
            // Tb_ControllerSettings_PBand
            // 
            this.Tb_ControllerSettings_PBand.Location = new System.Drawing.Point(166, 32);
            this.Tb_ControllerSettings_PBand.Name = "Tb_ControllerSettings_PBand";
            this.Tb_ControllerSettings_PBand.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_PBand.TabIndex = 87;
            this.Tb_ControllerSettings_PBand.Enter += new System.EventHandler(this.Tb_ControllerSettings_PBand_Enter);
            this.Tb_ControllerSettings_PBand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_PBand_KeyDown);
            this.Tb_ControllerSettings_PBand.Leave += new System.EventHandler(this.Tb_ControllerSettings_PBand_Leave);
            // 
            // Tb_ControllerSettings_Iconst
            // 
            this.Tb_ControllerSettings_Iconst.Location = new System.Drawing.Point(326, 32);
            this.Tb_ControllerSettings_Iconst.Name = "Tb_ControllerSettings_Iconst";
            this.Tb_ControllerSettings_Iconst.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_Iconst.TabIndex = 88;
            this.Tb_ControllerSettings_Iconst.Enter += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Enter);
            this.Tb_ControllerSettings_Iconst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_Iconst_KeyDown);
            this.Tb_ControllerSettings_Iconst.Leave += new System.EventHandler(this.Tb_ControllerSettings_Iconst_Leave);
            // 
            // Tb_ControllerSettings_TimeSchedStep
            // 
            this.Tb_ControllerSettings_TimeSchedStep.Location = new System.Drawing.Point(6, 58);
            this.Tb_ControllerSettings_TimeSchedStep.Name = "Tb_ControllerSettings_TimeSchedStep";
            this.Tb_ControllerSettings_TimeSchedStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TimeSchedStep.TabIndex = 89;
            this.Tb_ControllerSettings_TimeSchedStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Enter);
            this.Tb_ControllerSettings_TimeSchedStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TimeSchedStep_KeyDown);
            this.Tb_ControllerSettings_TimeSchedStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Leave);
            // 
            // Tb_ControllerSettings_EditReturnTime
            // 
            this.Tb_ControllerSettings_EditReturnTime.Location = new System.Drawing.Point(166, 58);
            this.Tb_ControllerSettings_EditReturnTime.Name = "Tb_ControllerSettings_EditReturnTime";
            this.Tb_ControllerSettings_EditReturnTime.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_EditReturnTime.TabIndex = 90;
            this.Tb_ControllerSettings_EditReturnTime.Enter += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Enter);
            this.Tb_ControllerSettings_EditReturnTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_EditReturnTime_KeyDown);
            this.Tb_ControllerSettings_EditReturnTime.Leave += new System.EventHandler(this.Tb_ControllerSettings_EditReturnTime_Leave);
            // 
            // Tb_ControllerSettings_TemperatureStep
            // 
            this.Tb_ControllerSettings_TemperatureStep.Location = new System.Drawing.Point(326, 58);
            this.Tb_ControllerSettings_TemperatureStep.Name = "Tb_ControllerSettings_TemperatureStep";
            this.Tb_ControllerSettings_TemperatureStep.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TemperatureStep.TabIndex = 91;
            this.Tb_ControllerSettings_TemperatureStep.Enter += new System.EventHandler(this.Tb_ControllerSettings_TemperatureStep_Enter);
            this.Tb_ControllerSettings_TemperatureStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TemperatureStep_KeyDown);
            this.Tb_ControllerSettings_TemperatureStep.Leave += new System.EventHandler(this.Tb_ControllerSettings_TemperatureStep_Leave);
            // 
            // Tb_ControllerSettings_TempSensorCorr
            // 
            this.Tb_ControllerSettings_TempSensorCorr.Location = new System.Drawing.Point(6, 84);
            this.Tb_ControllerSettings_TempSensorCorr.Name = "Tb_ControllerSettings_TempSensorCorr";
            this.Tb_ControllerSettings_TempSensorCorr.Size = new System.Drawing.Size(150, 20);
            this.Tb_ControllerSettings_TempSensorCorr.TabIndex = 92;
            this.Tb_ControllerSettings_TempSensorCorr.Enter += new System.EventHandler(this.Tb_ControllerSettings_TempSensorCorr_Enter);
            this.Tb_ControllerSettings_TempSensorCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_ControllerSettings_TempSensorCorr_KeyDown);
            this.Tb_ControllerSettings_TempSensorCorr.Leave += new System.EventHandler(this.Tb_ControllerSettings_TempSensorCorr_Leave);
            // 
            // Tb_Temperature_SetTempCorrection
            // 
            this.Tb_Temperature_SetTempCorrection.Location = new System.Drawing.Point(6, 6);
            this.Tb_Temperature_SetTempCorrection.Name = "Tb_Temperature_SetTempCorrection";
            this.Tb_Temperature_SetTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetTempCorrection.TabIndex = 93;
            this.Tb_Temperature_SetTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Enter);
            this.Tb_Temperature_SetTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetTempCorrection_KeyDown);
            this.Tb_Temperature_SetTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_SetTempCorrection_Leave);
            // 
            // Tb_Temperature_MinUserSettingsTemp
            // 
            this.Tb_Temperature_MinUserSettingsTemp.Location = new System.Drawing.Point(166, 6);
            this.Tb_Temperature_MinUserSettingsTemp.Name = "Tb_Temperature_MinUserSettingsTemp";
            this.Tb_Temperature_MinUserSettingsTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MinUserSettingsTemp.TabIndex = 94;
            this.Tb_Temperature_MinUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Enter);
            this.Tb_Temperature_MinUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MinUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Leave);
            // 
            // Tb_Temperature_MaxUserSettingsTemp
            // 
            this.Tb_Temperature_MaxUserSettingsTemp.Location = new System.Drawing.Point(326, 6);
            this.Tb_Temperature_MaxUserSettingsTemp.Name = "Tb_Temperature_MaxUserSettingsTemp";
            this.Tb_Temperature_MaxUserSettingsTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MaxUserSettingsTemp.TabIndex = 95;
            this.Tb_Temperature_MaxUserSettingsTemp.Enter += new System.EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Enter);
            this.Tb_Temperature_MaxUserSettingsTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxUserSettingsTemp_KeyDown);
            this.Tb_Temperature_MaxUserSettingsTemp.Leave += new System.EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Leave);
            // 
            // Tb_Temperature_MaxRelativeTempCorrection
            // 
            this.Tb_Temperature_MaxRelativeTempCorrection.Location = new System.Drawing.Point(6, 32);
            this.Tb_Temperature_MaxRelativeTempCorrection.Name = "Tb_Temperature_MaxRelativeTempCorrection";
            this.Tb_Temperature_MaxRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MaxRelativeTempCorrection.TabIndex = 96;
            this.Tb_Temperature_MaxRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Leave);
            this.Tb_Temperature_MaxRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Enter);
            this.Tb_Temperature_MaxRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_KeyDown);
            // 
            // Cb_Inputs_DI1_regulation
            // 
            this.Cb_Inputs_DI1_regulation.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.Cb_Inputs_DI1_regulation.Location = new System.Drawing.Point(6, 6);
            this.Cb_Inputs_DI1_regulation.Name = "Cb_Inputs_DI1_regulation";
            this.Cb_Inputs_DI1_regulation.Size = new System.Drawing.Size(150, 20);
            this.Cb_Inputs_DI1_regulation.TabIndex = 97;
            this.Cb_Inputs_DI1_regulation.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI1_regulation_SelectedIndexChanged);
            // 
            // Cb_Inputs_DI2_regulation
            // 
            this.Cb_Inputs_DI2_regulation.Items.AddRange(new object[] {
            "Regulation enable",
            "Regulation disable"});
            this.Cb_Inputs_DI2_regulation.Location = new System.Drawing.Point(166, 6);
            this.Cb_Inputs_DI2_regulation.Name = "Cb_Inputs_DI2_regulation";
            this.Cb_Inputs_DI2_regulation.Size = new System.Drawing.Size(150, 20);
            this.Cb_Inputs_DI2_regulation.TabIndex = 98;
            this.Cb_Inputs_DI2_regulation.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI2_regulation_SelectedIndexChanged);
            // 
            // Cb_Inputs_DI1_NormalState
            // 
            this.Cb_Inputs_DI1_NormalState.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.Cb_Inputs_DI1_NormalState.Location = new System.Drawing.Point(326, 6);
            this.Cb_Inputs_DI1_NormalState.Name = "Cb_Inputs_DI1_NormalState";
            this.Cb_Inputs_DI1_NormalState.Size = new System.Drawing.Size(150, 20);
            this.Cb_Inputs_DI1_NormalState.TabIndex = 99;
            this.Cb_Inputs_DI1_NormalState.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI1_NormalState_SelectedIndexChanged);
            // 
            // Cb_Inputs_DI2_NormalState
            // 
            this.Cb_Inputs_DI2_NormalState.Items.AddRange(new object[] {
            "Normally close",
            "Normally open"});
            this.Cb_Inputs_DI2_NormalState.Location = new System.Drawing.Point(6, 32);
            this.Cb_Inputs_DI2_NormalState.Name = "Cb_Inputs_DI2_NormalState";
            this.Cb_Inputs_DI2_NormalState.Size = new System.Drawing.Size(150, 20);
            this.Cb_Inputs_DI2_NormalState.TabIndex = 100;
            this.Cb_Inputs_DI2_NormalState.SelectedIndexChanged += new System.EventHandler(this.Cb_Inputs_DI2_NormalState_SelectedIndexChanged);
            // 
            // Chb_Outputs_ManualOverVAV
            // 
            this.Chb_Outputs_ManualOverVAV.Location = new System.Drawing.Point(6, 6);
            this.Chb_Outputs_ManualOverVAV.Name = "Chb_Outputs_ManualOverVAV";
            this.Chb_Outputs_ManualOverVAV.Size = new System.Drawing.Size(150, 20);
            this.Chb_Outputs_ManualOverVAV.TabIndex = 101;
            this.Chb_Outputs_ManualOverVAV.Text = "Chb_Outputs_ManualOverVAV";
            this.Chb_Outputs_ManualOverVAV.CheckedChanged += new System.EventHandler(this.Chb_Outputs_ManualOverFan_CheckedChanged);
            // 
            // Cb_Outputs_ManualOverVAV_Value
            // 
            this.Cb_Outputs_ManualOverVAV_Value.Items.AddRange(new object[] {
            "100"});
            this.Cb_Outputs_ManualOverVAV_Value.Location = new System.Drawing.Point(166, 6);
            this.Cb_Outputs_ManualOverVAV_Value.Name = "Cb_Outputs_ManualOverVAV_Value";
            this.Cb_Outputs_ManualOverVAV_Value.Size = new System.Drawing.Size(150, 20);
            this.Cb_Outputs_ManualOverVAV_Value.TabIndex = 102;
            this.Cb_Outputs_ManualOverVAV_Value.Enter += new System.EventHandler(this.Cb_Outputs_ManualOverVAV_Value_Enter);
            this.Cb_Outputs_ManualOverVAV_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cb_Outputs_ManualOverVAV_Value_KeyDown);
            this.Cb_Outputs_ManualOverVAV_Value.Leave += new System.EventHandler(this.Cb_Outputs_ManualOverVAV_Value_Leave);
            // 
            // Chb_Outputs_ManualOverHeat
            // 
            this.Chb_Outputs_ManualOverHeat.Location = new System.Drawing.Point(326, 6);
            this.Chb_Outputs_ManualOverHeat.Name = "Chb_Outputs_ManualOverHeat";
            this.Chb_Outputs_ManualOverHeat.Size = new System.Drawing.Size(150, 20);
            this.Chb_Outputs_ManualOverHeat.TabIndex = 103;
            this.Chb_Outputs_ManualOverHeat.Text = "Chb_Outputs_ManualOverHeat";
            this.Chb_Outputs_ManualOverHeat.CheckedChanged += new System.EventHandler(this.Chb_Outputs_ManualOverHeat_CheckedChanged);
            // 
            // Cb_Outputs_ManualOverHeat_Value
            // 
            this.Cb_Outputs_ManualOverHeat_Value.Location = new System.Drawing.Point(6, 32);
            this.Cb_Outputs_ManualOverHeat_Value.Name = "Cb_Outputs_ManualOverHeat_Value";
            this.Cb_Outputs_ManualOverHeat_Value.Size = new System.Drawing.Size(150, 20);
            this.Cb_Outputs_ManualOverHeat_Value.TabIndex = 104;
            this.Cb_Outputs_ManualOverHeat_Value.Enter += new System.EventHandler(this.Cb_Outputs_ManualOverHeat_Value_Enter);
            this.Cb_Outputs_ManualOverHeat_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cb_Outputs_ManualOverHeat_Value_KeyDown);
            this.Cb_Outputs_ManualOverHeat_Value.Leave += new System.EventHandler(this.Cb_Outputs_ManualOverHeat_Value_Leave);
            // 
            // Chb_Outputs_ManualOverCool
            // 
            this.Chb_Outputs_ManualOverCool.Location = new System.Drawing.Point(166, 32);
            this.Chb_Outputs_ManualOverCool.Name = "Chb_Outputs_ManualOverCool";
            this.Chb_Outputs_ManualOverCool.Size = new System.Drawing.Size(150, 20);
            this.Chb_Outputs_ManualOverCool.TabIndex = 105;
            this.Chb_Outputs_ManualOverCool.Text = "Chb_Outputs_ManualOverCool";
            this.Chb_Outputs_ManualOverCool.CheckedChanged += new System.EventHandler(this.Chb_Outputs_ManualOverCool_CheckedChanged);
            // 
            // Cb_Outputs_ManualOverCool_Value
            // 
            this.Cb_Outputs_ManualOverCool_Value.Location = new System.Drawing.Point(326, 32);
            this.Cb_Outputs_ManualOverCool_Value.Name = "Cb_Outputs_ManualOverCool_Value";
            this.Cb_Outputs_ManualOverCool_Value.Size = new System.Drawing.Size(150, 20);
            this.Cb_Outputs_ManualOverCool_Value.TabIndex = 106;
            this.Cb_Outputs_ManualOverCool_Value.Enter += new System.EventHandler(this.Cb_Outputs_ManualOverCool_Value_Enter);
            this.Cb_Outputs_ManualOverCool_Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cb_Outputs_ManualOverCool_Value_KeyDown);
            this.Cb_Outputs_ManualOverCool_Value.Leave += new System.EventHandler(this.Cb_Outputs_ManualOverCool_Value_Leave);
            // 
            // GbControllerSettingsFancoilType
            // 
            this.GbControllerSettingsFancoilType.Controls.Add(this.Rb_ControllerType_FancoilType_2pipe);
            this.GbControllerSettingsFancoilType.Controls.Add(this.Rb_ControllerType_FancoilType_4pipe);
            this.GbControllerSettingsFancoilType.Location = new System.Drawing.Point(326, 314);
            this.GbControllerSettingsFancoilType.Name = "GbControllerSettingsFancoilType";
            this.GbControllerSettingsFancoilType.Size = new System.Drawing.Size(150, 71);
            this.GbControllerSettingsFancoilType.TabIndex = 107;
            this.GbControllerSettingsFancoilType.TabStop = false;
            this.GbControllerSettingsFancoilType.Text = "Fancoil type";
            // 
            // Rb_ControllerType_FancoilType_2pipe
            // 
            this.Rb_ControllerType_FancoilType_2pipe.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerType_FancoilType_2pipe.Name = "Rb_ControllerType_FancoilType_2pipe";
            this.Rb_ControllerType_FancoilType_2pipe.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerType_FancoilType_2pipe.TabIndex = 107;
            this.Rb_ControllerType_FancoilType_2pipe.Text = "Rb_ControllerType_FancoilType_2pipe";
            this.Rb_ControllerType_FancoilType_2pipe.CheckedChanged += new System.EventHandler(this.Rb_ControllerType_FancoilType_2pipe_CheckedChanged);
            // 
            // ChbOutputsManualSWCO
            // 
            this.ChbOutputsManualSWCO.Location = new System.Drawing.Point(6, 58);
            this.ChbOutputsManualSWCO.Name = "ChbOutputsManualSWCO";
            this.ChbOutputsManualSWCO.Size = new System.Drawing.Size(150, 20);
            this.ChbOutputsManualSWCO.TabIndex = 108;
            this.ChbOutputsManualSWCO.Text = "ChbOutputsManualSWCO";
            this.ChbOutputsManualSWCO.CheckedChanged += new System.EventHandler(this.ChbOutputsManualSWCO_CheckedChanged);
            // 
            // Cb_Digital_LatchStateDI1Enabled
            // 
            this.Cb_Digital_LatchStateDI1Enabled.Items.AddRange(new object[] {
            "Disabled",
            "Log(1)",
            "Log(0)"});
            this.Cb_Digital_LatchStateDI1Enabled.Location = new System.Drawing.Point(166, 32);
            this.Cb_Digital_LatchStateDI1Enabled.Name = "Cb_Digital_LatchStateDI1Enabled";
            this.Cb_Digital_LatchStateDI1Enabled.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_LatchStateDI1Enabled.TabIndex = 109;
            this.Cb_Digital_LatchStateDI1Enabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1);
            // 
            // Cb_Digital_LatchStateDI2Enabled
            // 
            this.Cb_Digital_LatchStateDI2Enabled.Items.AddRange(new object[] {
            "Disabled",
            "Log(1)",
            "Log(0)"});
            this.Cb_Digital_LatchStateDI2Enabled.Location = new System.Drawing.Point(326, 32);
            this.Cb_Digital_LatchStateDI2Enabled.Name = "Cb_Digital_LatchStateDI2Enabled";
            this.Cb_Digital_LatchStateDI2Enabled.Size = new System.Drawing.Size(150, 20);
            this.Cb_Digital_LatchStateDI2Enabled.TabIndex = 110;
            this.Cb_Digital_LatchStateDI2Enabled.SelectedIndexChanged += new System.EventHandler(this.Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1);
            // 
            // GbControllerSettingsConvector
            // 
            this.GbControllerSettingsConvector.Controls.Add(this.Rb_ControllerSettings_Convector_Enable);
            this.GbControllerSettingsConvector.Controls.Add(this.Rb_ControllerSettings_Convector_Disable);
            this.GbControllerSettingsConvector.Location = new System.Drawing.Point(6, 391);
            this.GbControllerSettingsConvector.Name = "GbControllerSettingsConvector";
            this.GbControllerSettingsConvector.Size = new System.Drawing.Size(150, 71);
            this.GbControllerSettingsConvector.TabIndex = 111;
            this.GbControllerSettingsConvector.TabStop = false;
            this.GbControllerSettingsConvector.Text = "Convector";
            // 
            // Rb_ControllerSettings_Convector_Enable
            // 
            this.Rb_ControllerSettings_Convector_Enable.Location = new System.Drawing.Point(6, 19);
            this.Rb_ControllerSettings_Convector_Enable.Name = "Rb_ControllerSettings_Convector_Enable";
            this.Rb_ControllerSettings_Convector_Enable.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_Convector_Enable.TabIndex = 111;
            this.Rb_ControllerSettings_Convector_Enable.Text = "Rb_ControllerSettings_Convector_Enable";
            this.Rb_ControllerSettings_Convector_Enable.CheckedChanged += new System.EventHandler(this.Rb_ControllerSettings_Autocalibration_Enable_CheckedChanged);
            // 
            // Bt_Digital_LatchDI1Clear
            // 
            this.Bt_Digital_LatchDI1Clear.Location = new System.Drawing.Point(6, 58);
            this.Bt_Digital_LatchDI1Clear.Name = "Bt_Digital_LatchDI1Clear";
            this.Bt_Digital_LatchDI1Clear.Size = new System.Drawing.Size(150, 20);
            this.Bt_Digital_LatchDI1Clear.TabIndex = 112;
            this.Bt_Digital_LatchDI1Clear.Text = "Bt_Digital_LatchDI1Clear";
            this.Bt_Digital_LatchDI1Clear.Click += new System.EventHandler(this.Bt_Digital_LatchDI1Clear_Click_1);
            // 
            // Bt_Digital_LatchDI2Clear
            // 
            this.Bt_Digital_LatchDI2Clear.Location = new System.Drawing.Point(166, 58);
            this.Bt_Digital_LatchDI2Clear.Name = "Bt_Digital_LatchDI2Clear";
            this.Bt_Digital_LatchDI2Clear.Size = new System.Drawing.Size(150, 20);
            this.Bt_Digital_LatchDI2Clear.TabIndex = 113;
            this.Bt_Digital_LatchDI2Clear.Text = "Bt_Digital_LatchDI2Clear";
            // 
            // TbAQPband
            // 
            this.TbAQPband.Location = new System.Drawing.Point(166, 84);
            this.TbAQPband.Name = "TbAQPband";
            this.TbAQPband.Size = new System.Drawing.Size(150, 20);
            this.TbAQPband.TabIndex = 114;
            this.TbAQPband.Enter += new System.EventHandler(this.TbAQPband_Enter);
            this.TbAQPband.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbAQPband_KeyDown);
            this.TbAQPband.Leave += new System.EventHandler(this.TbAQPband_Leave);
            // 
            // TbAQsetpoint
            // 
            this.TbAQsetpoint.Location = new System.Drawing.Point(326, 84);
            this.TbAQsetpoint.Name = "TbAQsetpoint";
            this.TbAQsetpoint.Size = new System.Drawing.Size(150, 20);
            this.TbAQsetpoint.TabIndex = 115;
            this.TbAQsetpoint.Enter += new System.EventHandler(this.TbAQsetpoint_Enter);
            this.TbAQsetpoint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbAQsetpoint_KeyDown);
            this.TbAQsetpoint.Leave += new System.EventHandler(this.TbAQsetpoint_Leave);
            // 
            // Cb_Backlight_Mode
            // 
            this.Cb_Backlight_Mode.Items.AddRange(new object[] {
            "0",
            "1"});
            this.Cb_Backlight_Mode.Location = new System.Drawing.Point(6, 6);
            this.Cb_Backlight_Mode.Name = "Cb_Backlight_Mode";
            this.Cb_Backlight_Mode.Size = new System.Drawing.Size(150, 20);
            this.Cb_Backlight_Mode.TabIndex = 116;
            this.Cb_Backlight_Mode.SelectedIndexChanged += new System.EventHandler(this.Cb_Backlight_Mode_SelectedIndexChanged);
            // 
            // Cb_Backlight_LCD
            // 
            this.Cb_Backlight_LCD.Items.AddRange(new object[] {
            "0",
            "1"});
            this.Cb_Backlight_LCD.Location = new System.Drawing.Point(166, 6);
            this.Cb_Backlight_LCD.Name = "Cb_Backlight_LCD";
            this.Cb_Backlight_LCD.Size = new System.Drawing.Size(150, 20);
            this.Cb_Backlight_LCD.TabIndex = 117;
            this.Cb_Backlight_LCD.SelectedIndexChanged += new System.EventHandler(this.Cb_Backlight_LCD_SelectedIndexChanged);
            // 
            // Cb_Backlight_Knob
            // 
            this.Cb_Backlight_Knob.Items.AddRange(new object[] {
            "0",
            "1"});
            this.Cb_Backlight_Knob.Location = new System.Drawing.Point(326, 6);
            this.Cb_Backlight_Knob.Name = "Cb_Backlight_Knob";
            this.Cb_Backlight_Knob.Size = new System.Drawing.Size(150, 20);
            this.Cb_Backlight_Knob.TabIndex = 118;
            this.Cb_Backlight_Knob.SelectedIndexChanged += new System.EventHandler(this.Cb_Backlight_Knob_SelectedIndexChanged);
            // 
            // Cb_Backlight_Afterglow
            // 
            this.Cb_Backlight_Afterglow.Items.AddRange(new object[] {
            "0",
            "1"});
            this.Cb_Backlight_Afterglow.Location = new System.Drawing.Point(6, 32);
            this.Cb_Backlight_Afterglow.Name = "Cb_Backlight_Afterglow";
            this.Cb_Backlight_Afterglow.Size = new System.Drawing.Size(150, 20);
            this.Cb_Backlight_Afterglow.TabIndex = 119;
            this.Cb_Backlight_Afterglow.SelectedIndexChanged += new System.EventHandler(this.Cb_Backlight_Afterglow_SelectedIndexChanged);
            // 
            // Tb_Backlight_LCDIntensityHight
            // 
            this.Tb_Backlight_LCDIntensityHight.Location = new System.Drawing.Point(166, 32);
            this.Tb_Backlight_LCDIntensityHight.Name = "Tb_Backlight_LCDIntensityHight";
            this.Tb_Backlight_LCDIntensityHight.Size = new System.Drawing.Size(150, 20);
            this.Tb_Backlight_LCDIntensityHight.TabIndex = 120;
            this.Tb_Backlight_LCDIntensityHight.Enter += new System.EventHandler(this.Tb_Backlight_LCDIntensityHight_Enter);
            this.Tb_Backlight_LCDIntensityHight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Backlight_LCDIntensityHight_KeyDown);
            this.Tb_Backlight_LCDIntensityHight.Leave += new System.EventHandler(this.Tb_Backlight_LCDIntensityHight_Leave);
            // 
            // Tb_Backlight_LCDIntensityLow
            // 
            this.Tb_Backlight_LCDIntensityLow.Location = new System.Drawing.Point(326, 32);
            this.Tb_Backlight_LCDIntensityLow.Name = "Tb_Backlight_LCDIntensityLow";
            this.Tb_Backlight_LCDIntensityLow.Size = new System.Drawing.Size(150, 20);
            this.Tb_Backlight_LCDIntensityLow.TabIndex = 121;
            this.Tb_Backlight_LCDIntensityLow.Enter += new System.EventHandler(this.Tb_Backlight_LCDIntensityLow_Enter);
            this.Tb_Backlight_LCDIntensityLow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Backlight_LCDIntensityLow_KeyDown);
            this.Tb_Backlight_LCDIntensityLow.Leave += new System.EventHandler(this.Tb_Backlight_LCDIntensityLow_Leave);
            // 
            // TbVAVminimum
            // 
            this.TbVAVminimum.Location = new System.Drawing.Point(6, 110);
            this.TbVAVminimum.Name = "TbVAVminimum";
            this.TbVAVminimum.Size = new System.Drawing.Size(150, 20);
            this.TbVAVminimum.TabIndex = 122;
            this.TbVAVminimum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbVAVminimum_KeyDown);
            this.TbVAVminimum.Leave += new System.EventHandler(this.TbVAVminimum_Leave);
            this.TbVAVminimum.Enter += new System.EventHandler(this.TbVAVminimum_Enter);
            // 
            // Tb_Backlight_LCDAfterglow
            // 
            this.Tb_Backlight_LCDAfterglow.Location = new System.Drawing.Point(6, 58);
            this.Tb_Backlight_LCDAfterglow.Name = "Tb_Backlight_LCDAfterglow";
            this.Tb_Backlight_LCDAfterglow.Size = new System.Drawing.Size(150, 20);
            this.Tb_Backlight_LCDAfterglow.TabIndex = 123;
            this.Tb_Backlight_LCDAfterglow.Enter += new System.EventHandler(this.Tb_Backlight_LCDAfterglow_Enter);
            this.Tb_Backlight_LCDAfterglow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Backlight_LCDAfterglow_KeyDown);
            this.Tb_Backlight_LCDAfterglow.Leave += new System.EventHandler(this.Tb_Backlight_LCDAfterglow_Leave);
            // 
            // Tb_Backlight_KNOBIntensityHight
            // 
            this.Tb_Backlight_KNOBIntensityHight.Location = new System.Drawing.Point(166, 58);
            this.Tb_Backlight_KNOBIntensityHight.Name = "Tb_Backlight_KNOBIntensityHight";
            this.Tb_Backlight_KNOBIntensityHight.Size = new System.Drawing.Size(150, 20);
            this.Tb_Backlight_KNOBIntensityHight.TabIndex = 124;
            this.Tb_Backlight_KNOBIntensityHight.Enter += new System.EventHandler(this.Tb_Backlight_KNOBIntensityHight_Enter);
            this.Tb_Backlight_KNOBIntensityHight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Backlight_KNOBIntensityHight_KeyDown);
            this.Tb_Backlight_KNOBIntensityHight.Leave += new System.EventHandler(this.Tb_Backlight_KNOBIntensityHight_Leave);
            // 
            // Tb_Backlight_KNOBIntensityLow
            // 
            this.Tb_Backlight_KNOBIntensityLow.Location = new System.Drawing.Point(326, 58);
            this.Tb_Backlight_KNOBIntensityLow.Name = "Tb_Backlight_KNOBIntensityLow";
            this.Tb_Backlight_KNOBIntensityLow.Size = new System.Drawing.Size(150, 20);
            this.Tb_Backlight_KNOBIntensityLow.TabIndex = 125;
            this.Tb_Backlight_KNOBIntensityLow.Enter += new System.EventHandler(this.Tb_Backlight_KNOBIntensityLow_Enter);
            this.Tb_Backlight_KNOBIntensityLow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Backlight_KNOBIntensityLow_KeyDown);
            this.Tb_Backlight_KNOBIntensityLow.Leave += new System.EventHandler(this.Tb_Backlight_KNOBIntensityLow_Leave);
            // 
            // Tb_Backlight_KNOBAfterglow
            // 
            this.Tb_Backlight_KNOBAfterglow.Location = new System.Drawing.Point(6, 84);
            this.Tb_Backlight_KNOBAfterglow.Name = "Tb_Backlight_KNOBAfterglow";
            this.Tb_Backlight_KNOBAfterglow.Size = new System.Drawing.Size(150, 20);
            this.Tb_Backlight_KNOBAfterglow.TabIndex = 126;
            this.Tb_Backlight_KNOBAfterglow.Enter += new System.EventHandler(this.Tb_Backlight_KNOBAfterglow_Enter);
            this.Tb_Backlight_KNOBAfterglow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Backlight_KNOBAfterglow_KeyDown);
            this.Tb_Backlight_KNOBAfterglow.Leave += new System.EventHandler(this.Tb_Backlight_KNOBAfterglow_Leave);
            // 
            // TbrHsensorcorr
            // 
            this.TbrHsensorcorr.Location = new System.Drawing.Point(166, 110);
            this.TbrHsensorcorr.Name = "TbrHsensorcorr";
            this.TbrHsensorcorr.Size = new System.Drawing.Size(150, 20);
            this.TbrHsensorcorr.TabIndex = 127;
            this.TbrHsensorcorr.Enter += new System.EventHandler(this.TbrHsensorcorr_Enter);
            this.TbrHsensorcorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbrHsensorcorr_KeyDown);
            this.TbrHsensorcorr.Leave += new System.EventHandler(this.TbrHsensorcorr_Leave);
            // 
            // Chb_ControllerSettings_ShowMode_Humidity
            // 
            this.Chb_ControllerSettings_ShowMode_Humidity.Location = new System.Drawing.Point(166, 391);
            this.Chb_ControllerSettings_ShowMode_Humidity.Name = "Chb_ControllerSettings_ShowMode_Humidity";
            this.Chb_ControllerSettings_ShowMode_Humidity.Size = new System.Drawing.Size(150, 20);
            this.Chb_ControllerSettings_ShowMode_Humidity.TabIndex = 128;
            this.Chb_ControllerSettings_ShowMode_Humidity.Text = "Chb_ControllerSettings_ShowMode_Humidity";
            this.Chb_ControllerSettings_ShowMode_Humidity.CheckedChanged += new System.EventHandler(this.Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged);
            // 
            // TbTimedelayswitch
            // 
            this.TbTimedelayswitch.Location = new System.Drawing.Point(326, 110);
            this.TbTimedelayswitch.Name = "TbTimedelayswitch";
            this.TbTimedelayswitch.Size = new System.Drawing.Size(150, 20);
            this.TbTimedelayswitch.TabIndex = 129;
            this.TbTimedelayswitch.Enter += new System.EventHandler(this.TbTimedelayswitch_Enter);
            this.TbTimedelayswitch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTimedelayswitch_KeyDown);
            this.TbTimedelayswitch.Leave += new System.EventHandler(this.TbTimedelayswitch_Leave);
            // 
            // TbCO2sensorcorr
            // 
            this.TbCO2sensorcorr.Location = new System.Drawing.Point(6, 136);
            this.TbCO2sensorcorr.Name = "TbCO2sensorcorr";
            this.TbCO2sensorcorr.Size = new System.Drawing.Size(150, 20);
            this.TbCO2sensorcorr.TabIndex = 130;
            this.TbCO2sensorcorr.Enter += new System.EventHandler(this.TbCO2sensorcorr_Enter);
            this.TbCO2sensorcorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbCO2sensorcorr_KeyDown);
            this.TbCO2sensorcorr.Leave += new System.EventHandler(this.TbCO2sensorcorr_Leave);
            // 
            // Tb_Temperature_SetDayHeatingTemp
            // 
            this.Tb_Temperature_SetDayHeatingTemp.Location = new System.Drawing.Point(166, 32);
            this.Tb_Temperature_SetDayHeatingTemp.Name = "Tb_Temperature_SetDayHeatingTemp";
            this.Tb_Temperature_SetDayHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDayHeatingTemp.TabIndex = 131;
            this.Tb_Temperature_SetDayHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Enter);
            this.Tb_Temperature_SetDayHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDayHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetNightHeatingTemp
            // 
            this.Tb_Temperature_SetNightHeatingTemp.Location = new System.Drawing.Point(326, 32);
            this.Tb_Temperature_SetNightHeatingTemp.Name = "Tb_Temperature_SetNightHeatingTemp";
            this.Tb_Temperature_SetNightHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetNightHeatingTemp.TabIndex = 132;
            this.Tb_Temperature_SetNightHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Enter);
            this.Tb_Temperature_SetNightHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightHeatingTemp_KeyDown);
            this.Tb_Temperature_SetNightHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetDepressionHeatingTemp
            // 
            this.Tb_Temperature_SetDepressionHeatingTemp.Location = new System.Drawing.Point(6, 58);
            this.Tb_Temperature_SetDepressionHeatingTemp.Name = "Tb_Temperature_SetDepressionHeatingTemp";
            this.Tb_Temperature_SetDepressionHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDepressionHeatingTemp.TabIndex = 133;
            this.Tb_Temperature_SetDepressionHeatingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Enter);
            this.Tb_Temperature_SetDepressionHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionHeatingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Leave);
            // 
            // Tb_Temperature_SetDayCoolingTemp
            // 
            this.Tb_Temperature_SetDayCoolingTemp.Location = new System.Drawing.Point(166, 58);
            this.Tb_Temperature_SetDayCoolingTemp.Name = "Tb_Temperature_SetDayCoolingTemp";
            this.Tb_Temperature_SetDayCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDayCoolingTemp.TabIndex = 134;
            this.Tb_Temperature_SetDayCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Enter);
            this.Tb_Temperature_SetDayCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDayCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDayCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Leave);
            // 
            // Tb_Temperature_SetNightCoolingTemp
            // 
            this.Tb_Temperature_SetNightCoolingTemp.Location = new System.Drawing.Point(326, 58);
            this.Tb_Temperature_SetNightCoolingTemp.Name = "Tb_Temperature_SetNightCoolingTemp";
            this.Tb_Temperature_SetNightCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetNightCoolingTemp.TabIndex = 135;
            this.Tb_Temperature_SetNightCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Enter);
            this.Tb_Temperature_SetNightCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetNightCoolingTemp_KeyDown);
            this.Tb_Temperature_SetNightCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Leave);
            // 
            // Tb_Temperature_SetDepressionCoolingTemp
            // 
            this.Tb_Temperature_SetDepressionCoolingTemp.Location = new System.Drawing.Point(6, 84);
            this.Tb_Temperature_SetDepressionCoolingTemp.Name = "Tb_Temperature_SetDepressionCoolingTemp";
            this.Tb_Temperature_SetDepressionCoolingTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDepressionCoolingTemp.TabIndex = 136;
            this.Tb_Temperature_SetDepressionCoolingTemp.Enter += new System.EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Enter);
            this.Tb_Temperature_SetDepressionCoolingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_KeyDown);
            this.Tb_Temperature_SetDepressionCoolingTemp.Leave += new System.EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Leave);
            // 
            // Tb_Temperature_MinRelativeTempCorrection
            // 
            this.Tb_Temperature_MinRelativeTempCorrection.Location = new System.Drawing.Point(166, 84);
            this.Tb_Temperature_MinRelativeTempCorrection.Name = "Tb_Temperature_MinRelativeTempCorrection";
            this.Tb_Temperature_MinRelativeTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_MinRelativeTempCorrection.TabIndex = 137;
            this.Tb_Temperature_MinRelativeTempCorrection.Enter += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Enter);
            this.Tb_Temperature_MinRelativeTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Temperature_MinRelativeTempCorrection_KeyDown);
            this.Tb_Temperature_MinRelativeTempCorrection.Leave += new System.EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Leave);
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(6, 84);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(150, 60);
            this.GbInitialization.TabIndex = 138;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(166, 84);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(150, 20);
            this.TbFirmwareHex.TabIndex = 139;
            this.TbFirmwareHex.Text = "TbFirmwareHex";
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(326, 84);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(150, 20);
            this.LbFirmware.TabIndex = 140;
            this.LbFirmware.Text = "LbFirmware";
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(6, 150);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 20);
            this.LbModul.TabIndex = 141;
            this.LbModul.Text = "LbModul";
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(166, 150);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(150, 20);
            this.TbModulHexa.TabIndex = 142;
            this.TbModulHexa.Text = "TbModulHexa";
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(326, 150);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(150, 20);
            this.TbAddress.TabIndex = 143;
            this.TbAddress.Text = "TbAddress";
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.CbNewAddress.Location = new System.Drawing.Point(6, 176);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(150, 20);
            this.CbNewAddress.TabIndex = 144;
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAdress_Enter);
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAdress_SelectedIndexChanged);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAdress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAdress_Leave);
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
            this.CbBaudrate.Location = new System.Drawing.Point(166, 176);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbBaudrate.TabIndex = 145;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(326, 176);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.LbBaudrate.TabIndex = 146;
            this.LbBaudrate.Text = "LbBaudrate";
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(6, 202);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(150, 20);
            this.PbMinSize.TabIndex = 147;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(166, 202);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(150, 20);
            this.PbMaxSize.TabIndex = 148;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Day);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Night);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Depression);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Auto);
            this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Party);
            this.groupBox13.Controls.Add(this.pictureBox28);
            this.groupBox13.Controls.Add(this.pictureBox30);
            this.groupBox13.Controls.Add(this.pictureBox29);
            this.groupBox13.Controls.Add(this.pictureBox26);
            this.groupBox13.Controls.Add(this.pictureBox20);
            this.groupBox13.Controls.Add(this.pictureBox27);
            this.groupBox13.Controls.Add(this.pictureBox9);
            this.groupBox13.Controls.Add(this.pictureBox8);
            this.groupBox13.Controls.Add(this.pictureBox6);
            this.groupBox13.Controls.Add(this.pictureBox5);
            this.groupBox13.Controls.Add(this.pictureBox7);
            this.groupBox13.Location = new System.Drawing.Point(6, 6);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(298, 227);
            this.groupBox13.TabIndex = 149;
            this.groupBox13.Text = "Residential";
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
            this.groupBox12.Location = new System.Drawing.Point(6, 239);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(298, 123);
            this.groupBox12.TabIndex = 150;
            this.groupBox12.Text = "Hotel";
            // 
            // Rb_ControllerSettings_PresenceMode_Residential
            // 
            this.Rb_ControllerSettings_PresenceMode_Residential.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_PresenceMode_Residential.Name = "Rb_ControllerSettings_PresenceMode_Residential";
            this.Rb_ControllerSettings_PresenceMode_Residential.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_PresenceMode_Residential.TabIndex = 151;
            this.Rb_ControllerSettings_PresenceMode_Residential.Text = "Rb_ControllerSettings_PresenceMode_Residential";
            // 
            // Rb_ControllerSettings_TempCorr_Relative
            // 
            this.Rb_ControllerSettings_TempCorr_Relative.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_TempCorr_Relative.Name = "Rb_ControllerSettings_TempCorr_Relative";
            this.Rb_ControllerSettings_TempCorr_Relative.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_TempCorr_Relative.TabIndex = 152;
            this.Rb_ControllerSettings_TempCorr_Relative.Text = "Rb_ControllerSettings_TempCorr_Relative";
            // 
            // Rb_ControllerSettings_ValveExercise_Off
            // 
            this.Rb_ControllerSettings_ValveExercise_Off.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_ValveExercise_Off.Name = "Rb_ControllerSettings_ValveExercise_Off";
            this.Rb_ControllerSettings_ValveExercise_Off.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_ValveExercise_Off.TabIndex = 153;
            this.Rb_ControllerSettings_ValveExercise_Off.Text = "Rb_ControllerSettings_ValveExercise_Off";
            // 
            // pictureBox28
            // 
            this.pictureBox28.Location = new System.Drawing.Point(152, 71);
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.Size = new System.Drawing.Size(140, 20);
            this.pictureBox28.TabIndex = 154;
            // 
            // pictureBox30
            // 
            this.pictureBox30.Location = new System.Drawing.Point(6, 97);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(140, 20);
            this.pictureBox30.TabIndex = 155;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(152, 45);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(140, 20);
            this.pictureBox4.TabIndex = 156;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 71);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(140, 20);
            this.pictureBox1.TabIndex = 157;
            // 
            // pictureBox29
            // 
            this.pictureBox29.Location = new System.Drawing.Point(152, 97);
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.Size = new System.Drawing.Size(140, 20);
            this.pictureBox29.TabIndex = 158;
            // 
            // Rb_ControllerSettings_ValvePolarity_NC
            // 
            this.Rb_ControllerSettings_ValvePolarity_NC.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_ValvePolarity_NC.Name = "Rb_ControllerSettings_ValvePolarity_NC";
            this.Rb_ControllerSettings_ValvePolarity_NC.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_ValvePolarity_NC.TabIndex = 159;
            this.Rb_ControllerSettings_ValvePolarity_NC.Text = "Rb_ControllerSettings_ValvePolarity_NC";
            // 
            // Rb_ControllerSettings_AutoResetFan_Disable
            // 
            this.Rb_ControllerSettings_AutoResetFan_Disable.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_AutoResetFan_Disable.Name = "Rb_ControllerSettings_AutoResetFan_Disable";
            this.Rb_ControllerSettings_AutoResetFan_Disable.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_AutoResetFan_Disable.TabIndex = 160;
            this.Rb_ControllerSettings_AutoResetFan_Disable.Text = "Rb_ControllerSettings_AutoResetFan_Disable";
            // 
            // Rb_ControllerSettings_Slave_Disable
            // 
            this.Rb_ControllerSettings_Slave_Disable.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_Slave_Disable.Name = "Rb_ControllerSettings_Slave_Disable";
            this.Rb_ControllerSettings_Slave_Disable.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_Slave_Disable.TabIndex = 161;
            this.Rb_ControllerSettings_Slave_Disable.Text = "Rb_ControllerSettings_Slave_Disable";
            // 
            // Rb_ControllerSettings_DI2AlarmFunction_Disable
            // 
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Name = "Rb_ControllerSettings_DI2AlarmFunction_Disable";
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.TabIndex = 162;
            this.Rb_ControllerSettings_DI2AlarmFunction_Disable.Text = "Rb_ControllerSettings_DI2AlarmFunction_Disable";
            // 
            // pictureBox26
            // 
            this.pictureBox26.Location = new System.Drawing.Point(6, 123);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(140, 20);
            this.pictureBox26.TabIndex = 163;
            // 
            // pictureBox20
            // 
            this.pictureBox20.Location = new System.Drawing.Point(152, 123);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(140, 20);
            this.pictureBox20.TabIndex = 164;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(152, 71);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(140, 20);
            this.pictureBox3.TabIndex = 165;
            // 
            // pictureBox27
            // 
            this.pictureBox27.Location = new System.Drawing.Point(6, 149);
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox27.Size = new System.Drawing.Size(140, 20);
            this.pictureBox27.TabIndex = 166;
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Disable
            // 
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Name = "Rb_ControllerSettings_ResetTempCorrection_Disable";
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.TabIndex = 167;
            this.Rb_ControllerSettings_ResetTempCorrection_Disable.Text = "Rb_ControllerSettings_ResetTempCorrection_Disable";
            // 
            // Rb_ControllerSettings_RegulationType_PI
            // 
            this.Rb_ControllerSettings_RegulationType_PI.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_RegulationType_PI.Name = "Rb_ControllerSettings_RegulationType_PI";
            this.Rb_ControllerSettings_RegulationType_PI.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_RegulationType_PI.TabIndex = 168;
            this.Rb_ControllerSettings_RegulationType_PI.Text = "Rb_ControllerSettings_RegulationType_PI";
            // 
            // Rb_ControllerSettings_Convector_Disable
            // 
            this.Rb_ControllerSettings_Convector_Disable.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerSettings_Convector_Disable.Name = "Rb_ControllerSettings_Convector_Disable";
            this.Rb_ControllerSettings_Convector_Disable.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerSettings_Convector_Disable.TabIndex = 169;
            this.Rb_ControllerSettings_Convector_Disable.Text = "Rb_ControllerSettings_Convector_Disable";
            // 
            // Rb_ControllerType_FancoilType_4pipe
            // 
            this.Rb_ControllerType_FancoilType_4pipe.Location = new System.Drawing.Point(6, 45);
            this.Rb_ControllerType_FancoilType_4pipe.Name = "Rb_ControllerType_FancoilType_4pipe";
            this.Rb_ControllerType_FancoilType_4pipe.Size = new System.Drawing.Size(138, 20);
            this.Rb_ControllerType_FancoilType_4pipe.TabIndex = 170;
            this.Rb_ControllerType_FancoilType_4pipe.Text = "Rb_ControllerType_FancoilType_4pipe";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(6, 97);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(140, 20);
            this.pictureBox2.TabIndex = 171;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(152, 149);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(140, 20);
            this.pictureBox9.TabIndex = 172;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(6, 175);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(140, 20);
            this.pictureBox8.TabIndex = 173;
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(152, 175);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(140, 20);
            this.pictureBox6.TabIndex = 174;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(6, 201);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(140, 20);
            this.pictureBox5.TabIndex = 175;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(152, 201);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(140, 20);
            this.pictureBox7.TabIndex = 176;
            // 
            // Tb_RTC_Time
            // 
            this.Tb_RTC_Time.Location = new System.Drawing.Point(6, 628);
            this.Tb_RTC_Time.Name = "Tb_RTC_Time";
            this.Tb_RTC_Time.Size = new System.Drawing.Size(150, 20);
            this.Tb_RTC_Time.TabIndex = 177;
            // 
            // Tb_RTC_Day
            // 
            this.Tb_RTC_Day.Location = new System.Drawing.Point(166, 628);
            this.Tb_RTC_Day.Name = "Tb_RTC_Day";
            this.Tb_RTC_Day.Size = new System.Drawing.Size(150, 20);
            this.Tb_RTC_Day.TabIndex = 178;
            // 
            // Tb_RTC_Date
            // 
            this.Tb_RTC_Date.Location = new System.Drawing.Point(326, 628);
            this.Tb_RTC_Date.Name = "Tb_RTC_Date";
            this.Tb_RTC_Date.Size = new System.Drawing.Size(150, 20);
            this.Tb_RTC_Date.TabIndex = 179;
            // 
            // TbPIDHeat
            // 
            this.TbPIDHeat.Location = new System.Drawing.Point(6, 654);
            this.TbPIDHeat.Name = "TbPIDHeat";
            this.TbPIDHeat.Size = new System.Drawing.Size(150, 20);
            this.TbPIDHeat.TabIndex = 180;
            // 
            // TbPIDCool
            // 
            this.TbPIDCool.Location = new System.Drawing.Point(166, 654);
            this.TbPIDCool.Name = "TbPIDCool";
            this.TbPIDCool.Size = new System.Drawing.Size(150, 20);
            this.TbPIDCool.TabIndex = 181;
            // 
            // TbVAVoutput
            // 
            this.TbVAVoutput.Location = new System.Drawing.Point(326, 654);
            this.TbVAVoutput.Name = "TbVAVoutput";
            this.TbVAVoutput.Size = new System.Drawing.Size(150, 20);
            this.TbVAVoutput.TabIndex = 182;
            // 
            // TbUCcommstate
            // 
            this.TbUCcommstate.Location = new System.Drawing.Point(6, 680);
            this.TbUCcommstate.Name = "TbUCcommstate";
            this.TbUCcommstate.Size = new System.Drawing.Size(150, 20);
            this.TbUCcommstate.TabIndex = 183;
            // 
            // TbActTemp
            // 
            this.TbActTemp.Location = new System.Drawing.Point(166, 680);
            this.TbActTemp.Name = "TbActTemp";
            this.TbActTemp.Size = new System.Drawing.Size(150, 20);
            this.TbActTemp.TabIndex = 184;
            // 
            // TbOutsideTemp
            // 
            this.TbOutsideTemp.Location = new System.Drawing.Point(326, 680);
            this.TbOutsideTemp.Name = "TbOutsideTemp";
            this.TbOutsideTemp.Size = new System.Drawing.Size(150, 20);
            this.TbOutsideTemp.TabIndex = 185;
            this.TbOutsideTemp.Enter += new System.EventHandler(this.TbOutsideTemp_Enter);
            this.TbOutsideTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbOutsideTemp_KeyDown);
            this.TbOutsideTemp.Leave += new System.EventHandler(this.TbOutsideTemp_Leave);
            // 
            // TbActMode
            // 
            this.TbActMode.Location = new System.Drawing.Point(6, 706);
            this.TbActMode.Name = "TbActMode";
            this.TbActMode.Size = new System.Drawing.Size(150, 20);
            this.TbActMode.TabIndex = 186;
            // 
            // TbSetptHeat
            // 
            this.TbSetptHeat.Location = new System.Drawing.Point(166, 706);
            this.TbSetptHeat.Name = "TbSetptHeat";
            this.TbSetptHeat.Size = new System.Drawing.Size(150, 20);
            this.TbSetptHeat.TabIndex = 187;
            // 
            // TbSetptCool
            // 
            this.TbSetptCool.Location = new System.Drawing.Point(326, 706);
            this.TbSetptCool.Name = "TbSetptCool";
            this.TbSetptCool.Size = new System.Drawing.Size(150, 20);
            this.TbSetptCool.TabIndex = 188;
            // 
            // Tb_rH_ActualrH
            // 
            this.Tb_rH_ActualrH.Location = new System.Drawing.Point(6, 732);
            this.Tb_rH_ActualrH.Name = "Tb_rH_ActualrH";
            this.Tb_rH_ActualrH.Size = new System.Drawing.Size(150, 20);
            this.Tb_rH_ActualrH.TabIndex = 189;
            // 
            // TbSetTempCorr
            // 
            this.TbSetTempCorr.Location = new System.Drawing.Point(166, 732);
            this.TbSetTempCorr.Name = "TbSetTempCorr";
            this.TbSetTempCorr.Size = new System.Drawing.Size(150, 20);
            this.TbSetTempCorr.TabIndex = 190;
            // 
            // TbInitialization
            // 
            this.TbInitialization.Location = new System.Drawing.Point(326, 732);
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(150, 20);
            this.TbInitialization.TabIndex = 191;
            // 
            // pictureBox40
            // 
            this.pictureBox40.Location = new System.Drawing.Point(326, 32);
            this.pictureBox40.Name = "pictureBox40";
            this.pictureBox40.Size = new System.Drawing.Size(150, 20);
            this.pictureBox40.TabIndex = 192;
            // 
            // pictureBox41
            // 
            this.pictureBox41.Location = new System.Drawing.Point(6, 58);
            this.pictureBox41.Name = "pictureBox41";
            this.pictureBox41.Size = new System.Drawing.Size(150, 20);
            this.pictureBox41.TabIndex = 193;
            // 
            // pictureBox38
            // 
            this.pictureBox38.Location = new System.Drawing.Point(166, 58);
            this.pictureBox38.Name = "pictureBox38";
            this.pictureBox38.Size = new System.Drawing.Size(150, 20);
            this.pictureBox38.TabIndex = 194;
            // 
            // pictureBox36
            // 
            this.pictureBox36.Location = new System.Drawing.Point(326, 58);
            this.pictureBox36.Name = "pictureBox36";
            this.pictureBox36.Size = new System.Drawing.Size(150, 20);
            this.pictureBox36.TabIndex = 195;
            // 
            // pictureBox34
            // 
            this.pictureBox34.Location = new System.Drawing.Point(6, 84);
            this.pictureBox34.Name = "pictureBox34";
            this.pictureBox34.Size = new System.Drawing.Size(150, 20);
            this.pictureBox34.TabIndex = 196;
            // 
            // pictureBox35
            // 
            this.pictureBox35.Location = new System.Drawing.Point(166, 84);
            this.pictureBox35.Name = "pictureBox35";
            this.pictureBox35.Size = new System.Drawing.Size(150, 20);
            this.pictureBox35.TabIndex = 197;
            // 
            // pictureBox37
            // 
            this.pictureBox37.Location = new System.Drawing.Point(326, 84);
            this.pictureBox37.Name = "pictureBox37";
            this.pictureBox37.Size = new System.Drawing.Size(150, 20);
            this.pictureBox37.TabIndex = 198;
            // 
            // pictureBox31
            // 
            this.pictureBox31.Location = new System.Drawing.Point(6, 110);
            this.pictureBox31.Name = "pictureBox31";
            this.pictureBox31.Size = new System.Drawing.Size(150, 20);
            this.pictureBox31.TabIndex = 199;
            // 
            // pictureBox32
            // 
            this.pictureBox32.Location = new System.Drawing.Point(166, 110);
            this.pictureBox32.Name = "pictureBox32";
            this.pictureBox32.Size = new System.Drawing.Size(150, 20);
            this.pictureBox32.TabIndex = 200;
            // 
            // pictureBox33
            // 
            this.pictureBox33.Location = new System.Drawing.Point(326, 110);
            this.pictureBox33.Name = "pictureBox33";
            this.pictureBox33.Size = new System.Drawing.Size(150, 20);
            this.pictureBox33.TabIndex = 201;
            // 
            // pictureBox39
            // 
            this.pictureBox39.Location = new System.Drawing.Point(6, 136);
            this.pictureBox39.Name = "pictureBox39";
            this.pictureBox39.Size = new System.Drawing.Size(150, 20);
            this.pictureBox39.TabIndex = 202;
            // 
            // pictureBox43
            // 
            this.pictureBox43.Location = new System.Drawing.Point(166, 136);
            this.pictureBox43.Name = "pictureBox43";
            this.pictureBox43.Size = new System.Drawing.Size(150, 20);
            this.pictureBox43.TabIndex = 203;
            // 
            // pictureBox44
            // 
            this.pictureBox44.Location = new System.Drawing.Point(326, 136);
            this.pictureBox44.Name = "pictureBox44";
            this.pictureBox44.Size = new System.Drawing.Size(150, 20);
            this.pictureBox44.TabIndex = 204;
            // 
            // pictureBox45
            // 
            this.pictureBox45.Location = new System.Drawing.Point(6, 162);
            this.pictureBox45.Name = "pictureBox45";
            this.pictureBox45.Size = new System.Drawing.Size(150, 20);
            this.pictureBox45.TabIndex = 205;
            // 
            // pictureBox46
            // 
            this.pictureBox46.Location = new System.Drawing.Point(166, 162);
            this.pictureBox46.Name = "pictureBox46";
            this.pictureBox46.Size = new System.Drawing.Size(150, 20);
            this.pictureBox46.TabIndex = 206;
            // 
            // pictureBox47
            // 
            this.pictureBox47.Location = new System.Drawing.Point(326, 162);
            this.pictureBox47.Name = "pictureBox47";
            this.pictureBox47.Size = new System.Drawing.Size(150, 20);
            this.pictureBox47.TabIndex = 207;
            // 
            // btdi1
            // 
            this.btdi1.Location = new System.Drawing.Point(6, 758);
            this.btdi1.Name = "btdi1";
            this.btdi1.Size = new System.Drawing.Size(150, 20);
            this.btdi1.TabIndex = 208;
            this.btdi1.Text = "btdi1";
            // 
            // BtInputsDI1
            // 
            this.BtInputsDI1.Location = new System.Drawing.Point(326, 58);
            this.BtInputsDI1.Name = "BtInputsDI1";
            this.BtInputsDI1.Size = new System.Drawing.Size(150, 20);
            this.BtInputsDI1.TabIndex = 209;
            this.BtInputsDI1.Text = "BtInputsDI1";
            // 
            // btdi2
            // 
            this.btdi2.Location = new System.Drawing.Point(166, 758);
            this.btdi2.Name = "btdi2";
            this.btdi2.Size = new System.Drawing.Size(150, 20);
            this.btdi2.TabIndex = 210;
            this.btdi2.Text = "btdi2";
            // 
            // BtInputsDI2
            // 
            this.BtInputsDI2.Location = new System.Drawing.Point(6, 84);
            this.BtInputsDI2.Name = "BtInputsDI2";
            this.BtInputsDI2.Size = new System.Drawing.Size(150, 20);
            this.BtInputsDI2.TabIndex = 211;
            this.BtInputsDI2.Text = "BtInputsDI2";
            // 
            // btoutheat
            // 
            this.btoutheat.Location = new System.Drawing.Point(326, 758);
            this.btoutheat.Name = "btoutheat";
            this.btoutheat.Size = new System.Drawing.Size(150, 20);
            this.btoutheat.TabIndex = 212;
            this.btoutheat.Text = "btoutheat";
            this.btoutheat.Click += new System.EventHandler(this.btoutheat_Click);
            // 
            // btoutcool
            // 
            this.btoutcool.Location = new System.Drawing.Point(6, 784);
            this.btoutcool.Name = "btoutcool";
            this.btoutcool.Size = new System.Drawing.Size(150, 20);
            this.btoutcool.TabIndex = 213;
            this.btoutcool.Text = "btoutcool";
            this.btoutcool.Click += new System.EventHandler(this.btoutcool_Click);
            // 
            // Tb_CO2_ActualCO2ppm
            // 
            this.Tb_CO2_ActualCO2ppm.Location = new System.Drawing.Point(166, 784);
            this.Tb_CO2_ActualCO2ppm.Name = "Tb_CO2_ActualCO2ppm";
            this.Tb_CO2_ActualCO2ppm.Size = new System.Drawing.Size(150, 20);
            this.Tb_CO2_ActualCO2ppm.TabIndex = 214;
            // 
            // BtLatchDI1
            // 
            this.BtLatchDI1.Location = new System.Drawing.Point(166, 84);
            this.BtLatchDI1.Name = "BtLatchDI1";
            this.BtLatchDI1.Size = new System.Drawing.Size(150, 20);
            this.BtLatchDI1.TabIndex = 215;
            this.BtLatchDI1.Text = "BtLatchDI1";
            // 
            // BtLatchDI2
            // 
            this.BtLatchDI2.Location = new System.Drawing.Point(326, 84);
            this.BtLatchDI2.Name = "BtLatchDI2";
            this.BtLatchDI2.Size = new System.Drawing.Size(150, 20);
            this.BtLatchDI2.TabIndex = 216;
            this.BtLatchDI2.Text = "BtLatchDI2";
            // 
            // Bt_Digital_DI2Clear
            // 
            this.Bt_Digital_DI2Clear.Location = new System.Drawing.Point(326, 784);
            this.Bt_Digital_DI2Clear.Name = "Bt_Digital_DI2Clear";
            this.Bt_Digital_DI2Clear.Size = new System.Drawing.Size(150, 20);
            this.Bt_Digital_DI2Clear.TabIndex = 217;
            this.Bt_Digital_DI2Clear.Text = "Bt_Digital_DI2Clear";
            this.Bt_Digital_DI2Clear.Click += new System.EventHandler(this.Bt_Digital_DI2Clear_Click);
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(6, 810);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(150, 20);
            this.BtWriteAllToEeprom.TabIndex = 218;
            this.BtWriteAllToEeprom.Text = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(166, 810);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(150, 20);
            this.BtInitialization.TabIndex = 219;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // toolTip1
            // 
            // 
            // PnContent
            // 
            this.PnContent.AutoScroll = true;
            this.PnContent.Controls.Add(this.tabControl1);
            this.PnContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnContent.Name = "PnContent";
            this.PnContent.TabIndex = 0;
            // 
            // Form_id_050A_fw_0102
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 860);
            this.Controls.Add(this.PnContent);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form_id_050A_fw_0102";
            this.Text = "Form_id_050A_fw_0102";
            this.Load += new System.EventHandler(this.FormFC010_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFC010_FormClosed);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormFC010_KeyDown);
            this.Activated += new System.EventHandler(this.FormFC010_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1Page0.ResumeLayout(false);
            this.tabControl1Page0.PerformLayout();
            this.tabControl1Page1.ResumeLayout(false);
            this.tabControl1Page1.PerformLayout();
            this.tabControl1Page2.ResumeLayout(false);
            this.tabControl1Page2.PerformLayout();
            this.tabControl1Page3.ResumeLayout(false);
            this.tabControl1Page3.PerformLayout();
            this.tabControl1Page4.ResumeLayout(false);
            this.tabControl1Page4.PerformLayout();
            this.tabControl1Page5.ResumeLayout(false);
            this.tabControl1Page5.PerformLayout();
            this.tabControl1Page6.ResumeLayout(false);
            this.tabControl1Page6.PerformLayout();
            this.tabControl1Page7.ResumeLayout(false);
            this.tabControl1Page7.PerformLayout();
            this.tabControl1Page8.ResumeLayout(false);
            this.tabControl1Page8.PerformLayout();
            this.tabControl1Page9.ResumeLayout(false);
            this.tabControl1Page9.PerformLayout();
            this.tabControl2Page0.ResumeLayout(false);
            this.tabControl2Page0.PerformLayout();
            this.tabControl2Page1.ResumeLayout(false);
            this.tabControl2Page1.PerformLayout();
            this.tabControl3Page0.ResumeLayout(false);
            this.tabControl3Page0.PerformLayout();
            this.tabControl3Page1.ResumeLayout(false);
            this.tabControl3Page1.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.GbControllerSettingsPresenceModeType.ResumeLayout(false);
            this.GbControllerSettingsTemperatureCorrection.ResumeLayout(false);
            this.GbValveExcerciseFC.ResumeLayout(false);
            this.ValvePolarityFC010.ResumeLayout(false);
            this.GbControllerSettingsAutoResetFan.ResumeLayout(false);
            this.GbControllerSettingsSlave.ResumeLayout(false);
            this.GbControllerSettingsDI2AlarmFunction.ResumeLayout(false);
            this.GbControllerSettingsResetTempCorrection.ResumeLayout(false);
            this.GbControllerSettingsRegulationType.ResumeLayout(false);
            this.GbControllerSettingsConvector.ResumeLayout(false);
            this.GbControllerSettingsFancoilType.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.PnContent.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValveExercise_On;
        private System.Windows.Forms.ComboBox CbSynchronizeDay;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValvePolarity_NO;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_AutoResetFan_Enable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_Slave_Enable;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_NumberOfSlave;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Temp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_OutTemp;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Time;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_TempCorr;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_DI2AlarmFunction_Enable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ResetTempCorrection_Enable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_RegulationType_OnOff;
        private System.Windows.Forms.ComboBox Cb_ControllerSettings_QuickEditMode;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_ShowTime;
        private System.Windows.Forms.TextBox TbSynchronizeHour;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_LongPushTime;
        private System.Windows.Forms.TextBox TbSynchronizeDaynumber;
        private System.Windows.Forms.TextBox TbSynchronizeMonth;
        private System.Windows.Forms.TextBox TbSynchronizeYear;
        private System.Windows.Forms.Button BtSynchronize;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.CheckBox ChbSynchronizePCTime;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Comfort;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Precomfort;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Economy;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Day;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Night;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Depression;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Auto;
        private System.Windows.Forms.CheckBox Chb_PresenceMode_Allowed_Party;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Comfort;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Precomfort;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Economy;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Day;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Night;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Depression;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Auto;
        private System.Windows.Forms.RadioButton Rb_PresenceMode_SET_Party;
        private System.Windows.Forms.CheckBox Chb_EditModes_TempCorrection;
        private System.Windows.Forms.CheckBox Chb_EditModes_DayTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_NightTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_DepressTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingDayTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingNightTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_CoolingDepressTemp;
        private System.Windows.Forms.CheckBox Chb_EditModes_Time;
        private System.Windows.Forms.CheckBox Chb_EditModes_TimeProgram;
        private System.Windows.Forms.CheckBox Chb_EditModes_PresenceMode;
        private System.Windows.Forms.CheckBox Chb_EditModes_FanMode;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Auto;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Off;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Man1;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Man2;
        private System.Windows.Forms.CheckBox Chb_FanMode_Allowed_Man3;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Auto;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Off;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Man1;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Man2;
        private System.Windows.Forms.RadioButton Rb_FanMode_Set_Man3;
        private System.Windows.Forms.TextBox TbSynchronizeSeconds;
        private System.Windows.Forms.TextBox TbSynchronizeMinute;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_Parity;
        private System.Windows.Forms.ComboBox Cb_SerialPortSettings_StopBits;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_PresenceMode_Hotel;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TempCorr_Absolute;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_SuperLongPushTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_PBand;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_Iconst;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TimeSchedStep;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_EditReturnTime;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TemperatureStep;
        private System.Windows.Forms.TextBox Tb_ControllerSettings_TempSensorCorr;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTempCorrection;
        private System.Windows.Forms.TextBox Tb_Temperature_MinUserSettingsTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxUserSettingsTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_MaxRelativeTempCorrection;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI1_regulation;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI2_regulation;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI1_NormalState;
        private System.Windows.Forms.ComboBox Cb_Inputs_DI2_NormalState;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualOverVAV;
        private System.Windows.Forms.ComboBox Cb_Outputs_ManualOverVAV_Value;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualOverHeat;
        private System.Windows.Forms.TextBox Cb_Outputs_ManualOverHeat_Value;
        private System.Windows.Forms.CheckBox Chb_Outputs_ManualOverCool;
        private System.Windows.Forms.TextBox Cb_Outputs_ManualOverCool_Value;
        private System.Windows.Forms.RadioButton Rb_ControllerType_FancoilType_2pipe;
        private System.Windows.Forms.CheckBox ChbOutputsManualSWCO;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStateDI1Enabled;
        private System.Windows.Forms.ComboBox Cb_Digital_LatchStateDI2Enabled;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_Convector_Enable;
        private System.Windows.Forms.Button Bt_Digital_LatchDI1Clear;
        private System.Windows.Forms.Button Bt_Digital_LatchDI2Clear;
        private System.Windows.Forms.TextBox TbAQPband;
        private System.Windows.Forms.TextBox TbAQsetpoint;
        private System.Windows.Forms.ComboBox Cb_Backlight_Mode;
        private System.Windows.Forms.ComboBox Cb_Backlight_LCD;
        private System.Windows.Forms.ComboBox Cb_Backlight_Knob;
        private System.Windows.Forms.ComboBox Cb_Backlight_Afterglow;
        private System.Windows.Forms.TextBox Tb_Backlight_LCDIntensityHight;
        private System.Windows.Forms.TextBox Tb_Backlight_LCDIntensityLow;
        private System.Windows.Forms.TextBox TbVAVminimum;
        private System.Windows.Forms.TextBox Tb_Backlight_LCDAfterglow;
        private System.Windows.Forms.TextBox Tb_Backlight_KNOBIntensityHight;
        private System.Windows.Forms.TextBox Tb_Backlight_KNOBIntensityLow;
        private System.Windows.Forms.TextBox Tb_Backlight_KNOBAfterglow;
        private System.Windows.Forms.TextBox TbrHsensorcorr;
        private System.Windows.Forms.CheckBox Chb_ControllerSettings_ShowMode_Humidity;
        private System.Windows.Forms.TextBox TbTimedelayswitch;
        private System.Windows.Forms.TextBox TbCO2sensorcorr;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDepressionHeatingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayCoolingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightCoolingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDepressionCoolingTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_MinRelativeTempCorrection;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.Label TbFirmwareHex;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.Label TbModulHexa;
        private System.Windows.Forms.Label TbAddress;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox GbControllerSettingsFancoilType;
        private System.Windows.Forms.GroupBox GbControllerSettingsConvector;
        private System.Windows.Forms.GroupBox GbControllerSettingsRegulationType;
        private System.Windows.Forms.GroupBox GbControllerSettingsResetTempCorrection;
        private System.Windows.Forms.GroupBox GbControllerSettingsDI2AlarmFunction;
        private System.Windows.Forms.GroupBox GbControllerSettingsSlave;
        private System.Windows.Forms.GroupBox GbControllerSettingsAutoResetFan;
        private System.Windows.Forms.GroupBox ValvePolarityFC010;
        private System.Windows.Forms.GroupBox GbValveExcerciseFC;
        private System.Windows.Forms.GroupBox GbControllerSettingsTemperatureCorrection;
        private System.Windows.Forms.GroupBox GbControllerSettingsPresenceModeType;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_PresenceMode_Residential;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_TempCorr_Relative;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValveExercise_Off;
        private System.Windows.Forms.PictureBox pictureBox28;
        private System.Windows.Forms.PictureBox pictureBox30;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox29;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ValvePolarity_NC;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_AutoResetFan_Disable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_Slave_Disable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_DI2AlarmFunction_Disable;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_ResetTempCorrection_Disable;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_RegulationType_PI;
        private System.Windows.Forms.RadioButton Rb_ControllerSettings_Convector_Disable;
        private System.Windows.Forms.RadioButton Rb_ControllerType_FancoilType_4pipe;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TextBox Tb_RTC_Time;
        private System.Windows.Forms.TextBox Tb_RTC_Day;
        private System.Windows.Forms.TextBox Tb_RTC_Date;
        private System.Windows.Forms.TextBox TbPIDHeat;
        private System.Windows.Forms.TextBox TbPIDCool;
        private System.Windows.Forms.TextBox TbVAVoutput;
        private System.Windows.Forms.TextBox TbUCcommstate;
        private System.Windows.Forms.TextBox TbActTemp;
        private System.Windows.Forms.TextBox TbOutsideTemp;
        private System.Windows.Forms.TextBox TbActMode;
        private System.Windows.Forms.TextBox TbSetptHeat;
        private System.Windows.Forms.TextBox TbSetptCool;
        private System.Windows.Forms.TextBox Tb_rH_ActualrH;
        private System.Windows.Forms.TextBox TbSetTempCorr;
        private System.Windows.Forms.ToolStripStatusLabel PictureEepromWrite;
        private System.Windows.Forms.TextBox TbInitialization;
        private System.Windows.Forms.PictureBox pictureBox40;
        private System.Windows.Forms.PictureBox pictureBox41;
        private System.Windows.Forms.PictureBox pictureBox38;
        private System.Windows.Forms.PictureBox pictureBox36;
        private System.Windows.Forms.PictureBox pictureBox34;
        private System.Windows.Forms.PictureBox pictureBox35;
        private System.Windows.Forms.PictureBox pictureBox37;
        private System.Windows.Forms.PictureBox pictureBox31;
        private System.Windows.Forms.PictureBox pictureBox32;
        private System.Windows.Forms.PictureBox pictureBox33;
        private System.Windows.Forms.PictureBox pictureBox39;
        private System.Windows.Forms.PictureBox pictureBox43;
        private System.Windows.Forms.PictureBox pictureBox44;
        private System.Windows.Forms.PictureBox pictureBox45;
        private System.Windows.Forms.PictureBox pictureBox46;
        private System.Windows.Forms.PictureBox pictureBox47;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusCOMMISSIONING;
        private System.Windows.Forms.Button btdi1;
        private System.Windows.Forms.Button BtInputsDI1;
        private System.Windows.Forms.Button btdi2;
        private System.Windows.Forms.Button BtInputsDI2;
        private System.Windows.Forms.Button btoutheat;
        private System.Windows.Forms.Button btoutcool;
        private System.Windows.Forms.TextBox Tb_CO2_ActualCO2ppm;
        private System.Windows.Forms.Button BtLatchDI1;
        private System.Windows.Forms.Button BtLatchDI2;
        private System.Windows.Forms.Button Bt_Digital_DI2Clear;
        private System.Windows.Forms.ToolStripMenuItem sWResetToolStripMenuItem;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.TabPage tabControl1Page0;
        private System.Windows.Forms.TabPage tabControl1Page1;
        private System.Windows.Forms.TabPage tabControl1Page2;
        private System.Windows.Forms.TabPage tabControl1Page3;
        private System.Windows.Forms.TabPage tabControl1Page4;
        private System.Windows.Forms.TabPage tabControl1Page5;
        private System.Windows.Forms.TabPage tabControl1Page6;
        private System.Windows.Forms.TabPage tabControl1Page7;
        private System.Windows.Forms.TabPage tabControl1Page8;
        private System.Windows.Forms.TabPage tabControl1Page9;
        private System.Windows.Forms.TabPage tabControl2Page0;
        private System.Windows.Forms.TabPage tabControl2Page1;
        private System.Windows.Forms.TabPage tabControl3Page0;
        private System.Windows.Forms.TabPage tabControl3Page1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openSettingFileToolStripMenuItem;
        private System.Windows.Forms.Panel PnContent;
        private System.Windows.Forms.StatusStrip statusStrip1;
            private bool allowwrite;
        private RuntimeValueAttributes attributes;
        private int br;
        public string cashod;
        public string casmin;
        public string cassec;
        private int channel;
        public int den;
        private FormTransferChannel frmTransfer;
        public string lastvalue;
        private Int64CommunicationVariable[] m100Variables;
        private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
        private Int64CommunicationVariable mStatus;
        private UpdaterItem mStatusItem;
        private int readadresamodulu;
        private int realadresamoduluFC015;
        private System.IO.Ports.SerialPort serialPort1;
        private ushort shortvalue;
        private long value;
        private string valuemaxreltempcorr;
        private string valueminreltempcorr;
}
}
