using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using ESG.Graphs.Implementation;
using ESG.Graphs.Implementation.Base;
using System.ComponentModel;
using System.Runtime;

namespace Caldelio
{
	public partial class FormUC120 : Form
	{
		/// <summary>
		/// Builds every control first, then suspends layout and begins image init, sets properties
		/// and wires handlers, and only then resumes. Settings placed after ResumeLayout cause
		/// extra layout passes. KeyPreview lets the form's KeyDown see F5, F8 and F9 before the
		/// focused control does; the menu items only show those keys in their text and set no
		/// ShortcutKeys.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormUC120));
			this.GbSettings = new GroupBox();
			this.TbAddress = new Label();
			this.TbFirmwareHex = new Label();
			this.TbModulHexa = new Label();
			this.BtWriteAllToEeprom = new Button();
			this.CbBaudrate = new ComboBox();
			this.CbNewAddress = new ComboBox();
			this.LbBaudrate = new Label();
			this.LbNewAddress = new Label();
			this.LbFirmware = new Label();
			this.LbModul = new Label();
			this.LbAddress = new Label();
			this.BtDOHeat = new Button();
			this.btoutcool = new Button();
			this.btoutfan1 = new Button();
			this.btoutfan2 = new Button();
			this.btoutfan3 = new Button();
			this.TbPIDHeat = new TextBox();
			this.TbPIDCool = new TextBox();
			this.TbSetptHeat = new TextBox();
			this.TbSetptCool = new TextBox();
			this.TbActTemp = new TextBox();
			this.tabControl1 = new TabControl();
			this.tabPagePresenceMode = new TabPage();
			this.tabControl2 = new TabControl();
			this.tabPage7 = new TabPage();
			this.groupBox9 = new GroupBox();
			this.Chb_PresenceMode_Allowed_Comfort = new CheckBox();
			this.Chb_PresenceMode_Allowed_Precomfort = new CheckBox();
			this.Chb_PresenceMode_Allowed_Economy = new CheckBox();
			this.pictureBox10 = new PictureBox();
			this.pictureBox25 = new PictureBox();
			this.pictureBox19 = new PictureBox();
			this.pictureBox11 = new PictureBox();
			this.groupBox10 = new GroupBox();
			this.pictureBox22 = new PictureBox();
			this.pictureBox23 = new PictureBox();
			this.pictureBox24 = new PictureBox();
			this.pictureBox21 = new PictureBox();
			this.pictureBox18 = new PictureBox();
			this.pictureBox12 = new PictureBox();
			this.Chb_PresenceMode_Allowed_Party = new CheckBox();
			this.Chb_PresenceMode_Allowed_Auto = new CheckBox();
			this.Chb_PresenceMode_Allowed_Depression = new CheckBox();
			this.Chb_PresenceMode_Allowed_Night = new CheckBox();
			this.Chb_PresenceMode_Allowed_Day = new CheckBox();
			this.pictureBox16 = new PictureBox();
			this.pictureBox17 = new PictureBox();
			this.pictureBox15 = new PictureBox();
			this.pictureBox13 = new PictureBox();
			this.pictureBox14 = new PictureBox();
			this.tabPage8 = new TabPage();
			this.groupBox12 = new GroupBox();
			this.Rb_PresenceMode_SET_Economy = new RadioButton();
			this.Rb_PresenceMode_SET_Precomfort = new RadioButton();
			this.Rb_PresenceMode_SET_Comfort = new RadioButton();
			this.pictureBox1 = new PictureBox();
			this.pictureBox2 = new PictureBox();
			this.pictureBox3 = new PictureBox();
			this.pictureBox4 = new PictureBox();
			this.groupBox13 = new GroupBox();
			this.Rb_PresenceMode_SET_Party = new RadioButton();
			this.Rb_PresenceMode_SET_Auto = new RadioButton();
			this.Rb_PresenceMode_SET_Depression = new RadioButton();
			this.Rb_PresenceMode_SET_Night = new RadioButton();
			this.Rb_PresenceMode_SET_Day = new RadioButton();
			this.pictureBox5 = new PictureBox();
			this.pictureBox6 = new PictureBox();
			this.pictureBox7 = new PictureBox();
			this.pictureBox8 = new PictureBox();
			this.pictureBox9 = new PictureBox();
			this.pictureBox20 = new PictureBox();
			this.pictureBox26 = new PictureBox();
			this.pictureBox27 = new PictureBox();
			this.pictureBox28 = new PictureBox();
			this.pictureBox29 = new PictureBox();
			this.pictureBox30 = new PictureBox();
			this.tabPageEditModes = new TabPage();
			this.groupBox27 = new GroupBox();
			this.Chb_EditModes_DayTemp = new CheckBox();
			this.Chb_EditModes_Time = new CheckBox();
			this.Chb_EditModes_NightTemp = new CheckBox();
			this.Chb_EditModes_CoolingDepressTemp = new CheckBox();
			this.Chb_EditModes_DepressTemp = new CheckBox();
			this.Chb_EditModes_CoolingNightTemp = new CheckBox();
			this.Chb_EditModes_CoolingDayTemp = new CheckBox();
			this.groupBox26 = new GroupBox();
			this.Chb_EditModes_TimeProgram = new CheckBox();
			this.groupBox25 = new GroupBox();
			this.Chb_EditModes_PresenceMode = new CheckBox();
			this.groupBox24 = new GroupBox();
			this.Chb_EditModes_TempCorrection = new CheckBox();
			this.tabPageControllerSettings = new TabPage();
			this.GbControllerSettingsRegulationType = new GroupBox();
			this.Chb_ControllerSettings_RegulationType_ONOFF = new RadioButton();
			this.Chb_ControllerSettings_RegulationType_PI = new RadioButton();
			this.GbControllerSettingsValveExerciseUC = new GroupBox();
			this.Rb_ControllerSettings_ValveExcercise_ON = new RadioButton();
			this.ValveExcerciseOFFproUC = new RadioButton();
			this.groupBox3 = new GroupBox();
			this.Chb_ControllerSettings_COreversed_Off = new RadioButton();
			this.Chb_ControllerSettings_COreversed_On = new RadioButton();
			this.GbControllerSettingsValvePolarityUC = new GroupBox();
			this.Chb_ControllerSettings_NC = new RadioButton();
			this.Chb_ControllerSettings_Valvepolarity_NO = new RadioButton();
			this.GbControllerSettingsSymbolState = new GroupBox();
			this.RbSymbolStateValveState = new RadioButton();
			this.Rb_ControllerSettings_SymbolState_MediaState = new RadioButton();
			this.label47 = new Label();
			this.Tb_ControllerSettings_TempSensCorr = new TextBox();
			this.LbTempSensorCorr = new Label();
			this.label51 = new Label();
			this.Tb_ControllerSettings_TempStep = new TextBox();
			this.LbTemperatureStep = new Label();
			this.groupBox2 = new GroupBox();
			this.ResetTempCorrectionDisable = new RadioButton();
			this.Rb_ControllerSettings_ResetTempCorrection_Enable = new RadioButton();
			this.GbControllerSettingsShowMode = new GroupBox();
			this.Chb_ControllerSettings_Showmode_Time = new CheckBox();
			this.Chb_ControllerSettings_Showmode_OutTemp = new CheckBox();
			this.Chb_ControllerSettings_Showmode_Temp = new CheckBox();
			this.LbSuperLongPushTime = new Label();
			this.Cb_ControllerSettings_QuickEditMode = new ComboBox();
			this.Tb_ControllerSettings_SuperLongPushTime = new TextBox();
			this.Tb_ControllerSettings_Iconst = new TextBox();
			this.LbLongPushTime = new Label();
			this.label24 = new Label();
			this.label20 = new Label();
			this.label26 = new Label();
			this.label16 = new Label();
			this.label15 = new Label();
			this.label14 = new Label();
			this.label5 = new Label();
			this.Tb_ControllerSettings_TbLongPushTime = new TextBox();
			this.Tb_ControllerSettings_Pband = new TextBox();
			this.LbChangeOverPeriod = new Label();
			this.Tb_ControllerSettings_ChangeOverPeriod = new TextBox();
			this.LbTimeScheduleStep = new Label();
			this.Tb_ControllerSettings_TimeSchedStep = new TextBox();
			this.LbEditReturnTime = new Label();
			this.Tb_ControllerSettings_EditReturnTime = new TextBox();
			this.LbQuickEditMode = new Label();
			this.LbShowMode = new Label();
			this.Tb_ControllerSettings_Showtime = new TextBox();
			this.label1 = new Label();
			this.LbIConst = new Label();
			this.LbPBand = new Label();
			this.GbControllerSettingsTemperatureCorrection = new GroupBox();
			this.Rb_ControllerSettings_TempCorr_Absolute = new RadioButton();
			this.Rb_ControllerSettings_TempCorr_Relative = new RadioButton();
			this.GbControllerSettingsPresenceModeType = new GroupBox();
			this.Rb_ControllerSettings_PresenceMode_Residential = new RadioButton();
			this.Rb_ControllerSettings_PresenceMode_Hotel = new RadioButton();
			this.tabPageTemperature = new TabPage();
			this.LbTemperatureMinUserSettingsTemp = new Label();
			this.LbTemperatureMaxUserSettingsTemp = new Label();
			this.label129 = new Label();
			this.label126 = new Label();
			this.Tb_Temperature_MinUserSettingsTemp = new TextBox();
			this.label28 = new Label();
			this.label130 = new Label();
			this.LbTemperatureSetTempCorrection = new Label();
			this.Tb_Temperature_MaxUserSettingsTemp = new TextBox();
			this.label125 = new Label();
			this.Tb_Temperature_SetDayHeatingTemp = new TextBox();
			this.label27 = new Label();
			this.Tb_Temperature_SetTempCorrection = new TextBox();
			this.Tb_Temperature_SetDayCoolingTemp = new TextBox();
			this.Tb_Temperature_SetDepressionCoolingTemp = new TextBox();
			this.Tb_Temperature_MaxRelativeTempCorrection = new TextBox();
			this.Tb_Temperature_SetDepressionHeatingTemp = new TextBox();
			this.Tb_Temperature_SetNightHeatingTemp = new TextBox();
			this.LbTemperatureSetDepressionCoolingTemp = new Label();
			this.Tb_Temperature_SetNightCoolingTemp = new TextBox();
			this.LbTemperatureSetDepressionHeatingTemp = new Label();
			this.Tb_Temperature_MinRelativeTempCorrection = new TextBox();
			this.label37 = new Label();
			this.label123 = new Label();
			this.label23 = new Label();
			this.LbTemperatureMinRelativeTempCorrection = new Label();
			this.label36 = new Label();
			this.LbTemperatureSetDayHeatingTemp = new Label();
			this.label22 = new Label();
			this.LbTemperatureSetDayCoolingTemp = new Label();
			this.LbTemperatureMaxRelativeTempCorrection = new Label();
			this.LbTemperatureSetNightCoolingTemp = new Label();
			this.LbTemperatureSetNightHeatingTemp = new Label();
			this.tabPageInputs = new TabPage();
			this.BtInputsDI1 = new Button();
			this.CbInputsNormalStateDI2 = new ComboBox();
			this.BtInputsDI2 = new Button();
			this.CbInputsDI1regulationDI2 = new ComboBox();
			this.CbInputsNormalStateDI1 = new ComboBox();
			this.CbInputsDI1regulationDI1 = new ComboBox();
			this.tabPageOutputs = new TabPage();
			this.label9 = new Label();
			this.Tb_Outputs_ManualOverheat_Value = new TextBox();
			this.Tb_Outputs_ManualOverheat = new CheckBox();
			this.tabPageSerialPortSettings = new TabPage();
			this.LbSerialPortSettingsStopBits = new Label();
			this.CbSerialPortSettingsStopBits = new ComboBox();
			this.LbSerialPortSettingsParity = new Label();
			this.CbSerialPortSettingsParity = new ComboBox();
			this.LbSerialPortSettingsBaudrate = new Label();
			this.CbSerialPortSettingsBaudrate = new ComboBox();
			this.TbActMode = new TextBox();
			this.ReadingTimer = new Timer(this.components);
			this.GbRTC = new GroupBox();
			this.TbSynchronizeSeconds = new TextBox();
			this.TbSynchronizeMinute = new TextBox();
			this.TbSynchronizeHour = new TextBox();
			this.Chb_RTC_SynchronizePCTime = new CheckBox();
			this.CbSynchronizeDay = new ComboBox();
			this.TbSynchronizeYear = new TextBox();
			this.TbSynchronizeMonth = new TextBox();
			this.TbSynchronizeDaynumber = new TextBox();
			this.label4 = new Label();
			this.LbDate = new Label();
			this.Tb_RTC_Date = new TextBox();
			this.label3 = new Label();
			this.LbDay = new Label();
			this.Tb_RTC_Day = new TextBox();
			this.label2 = new Label();
			this.LbTime = new Label();
			this.Tb_RTC_Time = new TextBox();
			this.BtSynchronize = new Button();
			this.label56 = new Label();
			this.label58 = new Label();
			this.TbSetTempCorr = new TextBox();
			this.TbOutsideTemp = new TextBox();
			this.toolTip1 = new ToolTip(this.components);
			this.PbMinSize = new PictureBox();
			this.PbMaxSize = new PictureBox();
			this.GbDigitalOutputs = new GroupBox();
			this.LbDOHeat = new Label();
			this.menuStrip1 = new MenuStrip();
			this.mainToolStripMenuItem = new ToolStripMenuItem();
			this.refreshToolStripMenuItem = new ToolStripMenuItem();
			this.writeAllToEepromToolStripMenuItem = new ToolStripMenuItem();
			this.sWResetToolStripMenuItem = new ToolStripMenuItem();
			this.closeToolStripMenuItem = new ToolStripMenuItem();
			this.toolsToolStripMenuItem = new ToolStripMenuItem();
			this.graphToolStripMenuItem = new ToolStripMenuItem();
			this.createRegisterFileToolStripMenuItem = new ToolStripMenuItem();
			this.openSettingFileToolStripMenuItem = new ToolStripMenuItem();
			this.timeScheduleToolStripMenuItem = new ToolStripMenuItem();
			this.statusStrip1 = new StatusStrip();
			this.toolStripStatusSTATUS = new ToolStripStatusLabel();
			this.toolStripStatusUPTIME = new ToolStripStatusLabel();
			this.toolStripStatusINIT = new ToolStripStatusLabel();
			this.PictureEepromWrite = new ToolStripStatusLabel();
			this.toolStripStatusCOMMISSIONING = new ToolStripStatusLabel();
			this.toolStripProgressBar1 = new ToolStripProgressBar();
			this.saveFileDialog1 = new SaveFileDialog();
			this.openFileDialog1 = new OpenFileDialog();
			this.serialPort1 = new SerialPort(this.components);
			this.GbInitialization = new GroupBox();
			this.BtInitialization = new Button();
			this.TbInitialization = new TextBox();
			this.groupBox1 = new GroupBox();
			this.LbPIDHeat = new Label();
			this.LbSetpointHeat = new Label();
			this.LbPIDCool = new Label();
			this.LbSetpointCool = new Label();
			this.LbTempCorrection = new Label();
			this.LbActualTemp = new Label();
			this.LbActualMode = new Label();
			this.LbOutsideTemp = new Label();
			this.groupBox5 = new GroupBox();
			this.btdi1 = new Button();
			this.btdi2 = new Button();
			this.LbDIWindow = new Label();
			this.LbDIPresence = new Label();
			this.GbSettings.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPagePresenceMode.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.groupBox9.SuspendLayout();
			((ISupportInitialize)(this.pictureBox10)).BeginInit();
			((ISupportInitialize)(this.pictureBox25)).BeginInit();
			((ISupportInitialize)(this.pictureBox19)).BeginInit();
			((ISupportInitialize)(this.pictureBox11)).BeginInit();
			this.groupBox10.SuspendLayout();
			((ISupportInitialize)(this.pictureBox22)).BeginInit();
			((ISupportInitialize)(this.pictureBox23)).BeginInit();
			((ISupportInitialize)(this.pictureBox24)).BeginInit();
			((ISupportInitialize)(this.pictureBox21)).BeginInit();
			((ISupportInitialize)(this.pictureBox18)).BeginInit();
			((ISupportInitialize)(this.pictureBox12)).BeginInit();
			((ISupportInitialize)(this.pictureBox16)).BeginInit();
			((ISupportInitialize)(this.pictureBox17)).BeginInit();
			((ISupportInitialize)(this.pictureBox15)).BeginInit();
			((ISupportInitialize)(this.pictureBox13)).BeginInit();
			((ISupportInitialize)(this.pictureBox14)).BeginInit();
			this.tabPage8.SuspendLayout();
			this.groupBox12.SuspendLayout();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			((ISupportInitialize)(this.pictureBox2)).BeginInit();
			((ISupportInitialize)(this.pictureBox3)).BeginInit();
			((ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.groupBox13.SuspendLayout();
			((ISupportInitialize)(this.pictureBox5)).BeginInit();
			((ISupportInitialize)(this.pictureBox6)).BeginInit();
			((ISupportInitialize)(this.pictureBox7)).BeginInit();
			((ISupportInitialize)(this.pictureBox8)).BeginInit();
			((ISupportInitialize)(this.pictureBox9)).BeginInit();
			((ISupportInitialize)(this.pictureBox20)).BeginInit();
			((ISupportInitialize)(this.pictureBox26)).BeginInit();
			((ISupportInitialize)(this.pictureBox27)).BeginInit();
			((ISupportInitialize)(this.pictureBox28)).BeginInit();
			((ISupportInitialize)(this.pictureBox29)).BeginInit();
			((ISupportInitialize)(this.pictureBox30)).BeginInit();
			this.tabPageEditModes.SuspendLayout();
			this.groupBox27.SuspendLayout();
			this.groupBox26.SuspendLayout();
			this.groupBox25.SuspendLayout();
			this.groupBox24.SuspendLayout();
			this.tabPageControllerSettings.SuspendLayout();
			this.GbControllerSettingsRegulationType.SuspendLayout();
			this.GbControllerSettingsValveExerciseUC.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.GbControllerSettingsValvePolarityUC.SuspendLayout();
			this.GbControllerSettingsSymbolState.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.GbControllerSettingsShowMode.SuspendLayout();
			this.GbControllerSettingsTemperatureCorrection.SuspendLayout();
			this.GbControllerSettingsPresenceModeType.SuspendLayout();
			this.tabPageTemperature.SuspendLayout();
			this.tabPageInputs.SuspendLayout();
			this.tabPageOutputs.SuspendLayout();
			this.tabPageSerialPortSettings.SuspendLayout();
			this.GbRTC.SuspendLayout();
			((ISupportInitialize)(this.PbMinSize)).BeginInit();
			((ISupportInitialize)(this.PbMaxSize)).BeginInit();
			this.GbDigitalOutputs.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.GbInitialization.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// GbSettings
			// 
			this.GbSettings.BackColor = Color.Transparent;
			this.GbSettings.Controls.Add(this.TbAddress);
			this.GbSettings.Controls.Add(this.TbFirmwareHex);
			this.GbSettings.Controls.Add(this.TbModulHexa);
			this.GbSettings.Controls.Add(this.BtWriteAllToEeprom);
			this.GbSettings.Controls.Add(this.CbBaudrate);
			this.GbSettings.Controls.Add(this.CbNewAddress);
			this.GbSettings.Controls.Add(this.LbBaudrate);
			this.GbSettings.Controls.Add(this.LbNewAddress);
			this.GbSettings.Controls.Add(this.LbFirmware);
			this.GbSettings.Controls.Add(this.LbModul);
			this.GbSettings.Controls.Add(this.LbAddress);
			this.GbSettings.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.GbSettings.Location = new Point(3, 27);
			this.GbSettings.Name = "GbSettings";
			this.GbSettings.Size = new Size(150, 194);
			this.GbSettings.TabIndex = 0;
			this.GbSettings.TabStop = false;
			this.GbSettings.Text = "Settings";
			// 
			// TbAddress
			// 
			this.TbAddress.BorderStyle = BorderStyle.Fixed3D;
			this.TbAddress.Location = new Point(75, 59);
			this.TbAddress.Name = "TbAddress";
			this.TbAddress.Size = new Size(69, 21);
			this.TbAddress.TabIndex = 163;
			this.TbAddress.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// TbFirmwareHex
			// 
			this.TbFirmwareHex.BorderStyle = BorderStyle.Fixed3D;
			this.TbFirmwareHex.Location = new Point(75, 37);
			this.TbFirmwareHex.Name = "TbFirmwareHex";
			this.TbFirmwareHex.Size = new Size(69, 21);
			this.TbFirmwareHex.TabIndex = 162;
			this.TbFirmwareHex.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// TbModulHexa
			// 
			this.TbModulHexa.BorderStyle = BorderStyle.Fixed3D;
			this.TbModulHexa.Location = new Point(75, 15);
			this.TbModulHexa.Name = "TbModulHexa";
			this.TbModulHexa.Size = new Size(69, 21);
			this.TbModulHexa.TabIndex = 161;
			this.TbModulHexa.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// BtWriteAllToEeprom
			// 
			this.BtWriteAllToEeprom.BackColor = SystemColors.Control;
			this.BtWriteAllToEeprom.BackgroundImageLayout = ImageLayout.Center;
			this.BtWriteAllToEeprom.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.BtWriteAllToEeprom.Image = ((Image)(resources.GetObject("BtWriteAllToEeprom.Image")));
			this.BtWriteAllToEeprom.ImageAlign = ContentAlignment.MiddleLeft;
			this.BtWriteAllToEeprom.Location = new Point(9, 129);
			this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
			this.BtWriteAllToEeprom.Size = new Size(135, 25);
			this.BtWriteAllToEeprom.TabIndex = 5;
			this.BtWriteAllToEeprom.Text = "Write all to eeprom";
			this.BtWriteAllToEeprom.TextAlign = ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.BtWriteAllToEeprom, "Write all to eeprom");
			this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
			this.BtWriteAllToEeprom.Click += new EventHandler(this.BtWriteAllToEeprom_Click);
			// 
			// CbBaudrate
			// 
			this.CbBaudrate.DropDownStyle = ComboBoxStyle.DropDownList;
			this.CbBaudrate.FlatStyle = FlatStyle.Flat;
			this.CbBaudrate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.CbBaudrate.FormattingEnabled = true;
			this.CbBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
			this.CbBaudrate.Location = new Point(75, 105);
			this.CbBaudrate.Name = "CbBaudrate";
			this.CbBaudrate.Size = new Size(69, 21);
			this.CbBaudrate.TabIndex = 4;
			this.CbBaudrate.Visible = false;
			this.CbBaudrate.SelectedIndexChanged += new EventHandler(this.CbBaudrate_SelectedIndexChanged);
			// 
			// CbNewAddress
			// 
			this.CbNewAddress.FlatStyle = FlatStyle.Flat;
			this.CbNewAddress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.CbNewAddress.FormattingEnabled = true;
			this.CbNewAddress.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
			this.CbNewAddress.Location = new Point(75, 82);
			this.CbNewAddress.Name = "CbNewAddress";
			this.CbNewAddress.Size = new Size(69, 21);
			this.CbNewAddress.TabIndex = 3;
			this.CbNewAddress.SelectedIndexChanged += new EventHandler(this.CbNewAddress_SelectedIndexChanged);
			this.CbNewAddress.Enter += new EventHandler(this.CbNewAddress_Enter);
			this.CbNewAddress.KeyDown += new KeyEventHandler(this.CbNewAddress_KeyDown);
			this.CbNewAddress.Leave += new EventHandler(this.CbNewAddress_Leave);
			// 
			// LbBaudrate
			// 
			this.LbBaudrate.AutoSize = true;
			this.LbBaudrate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbBaudrate.Location = new Point(6, 108);
			this.LbBaudrate.Name = "LbBaudrate";
			this.LbBaudrate.Size = new Size(53, 13);
			this.LbBaudrate.TabIndex = 0;
			this.LbBaudrate.Text = "Baudrate:";
			this.LbBaudrate.Visible = false;
			// 
			// LbNewAddress
			// 
			this.LbNewAddress.AutoSize = true;
			this.LbNewAddress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbNewAddress.Location = new Point(6, 85);
			this.LbNewAddress.Name = "LbNewAddress";
			this.LbNewAddress.Size = new Size(72, 13);
			this.LbNewAddress.TabIndex = 0;
			this.LbNewAddress.Text = "New address:";
			// 
			// LbFirmware
			// 
			this.LbFirmware.AutoSize = true;
			this.LbFirmware.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbFirmware.Location = new Point(6, 41);
			this.LbFirmware.Name = "LbFirmware";
			this.LbFirmware.Size = new Size(52, 13);
			this.LbFirmware.TabIndex = 0;
			this.LbFirmware.Text = "Firmware:";
			// 
			// LbModul
			// 
			this.LbModul.AutoSize = true;
			this.LbModul.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbModul.Location = new Point(6, 19);
			this.LbModul.Name = "LbModul";
			this.LbModul.Size = new Size(45, 13);
			this.LbModul.TabIndex = 0;
			this.LbModul.Text = "Module:";
			// 
			// LbAddress
			// 
			this.LbAddress.AutoSize = true;
			this.LbAddress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbAddress.Location = new Point(6, 63);
			this.LbAddress.Name = "LbAddress";
			this.LbAddress.Size = new Size(48, 13);
			this.LbAddress.TabIndex = 0;
			this.LbAddress.Text = "Address:";
			// 
			// BtDOHeat
			// 
			this.BtDOHeat.BackColor = Color.Transparent;
			this.BtDOHeat.FlatStyle = FlatStyle.Flat;
			this.BtDOHeat.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.BtDOHeat.ForeColor = SystemColors.ControlText;
			this.BtDOHeat.Location = new Point(75, 14);
			this.BtDOHeat.Name = "BtDOHeat";
			this.BtDOHeat.Size = new Size(69, 21);
			this.BtDOHeat.TabIndex = 0;
			this.BtDOHeat.Text = "Heat";
			this.BtDOHeat.UseVisualStyleBackColor = false;
			this.BtDOHeat.Click += new EventHandler(this.btoutheat_Click);
			// 
			// btoutcool
			// 
			this.btoutcool.FlatStyle = FlatStyle.Flat;
			this.btoutcool.Location = new Point(75, 37);
			this.btoutcool.Name = "btoutcool";
			this.btoutcool.Size = new Size(69, 21);
			this.btoutcool.TabIndex = 2;
			this.btoutcool.Text = "Cool";
			this.btoutcool.Click += new EventHandler(this.btoutcool_Click);
			// 
			// btoutfan1
			// 
			this.btoutfan1.FlatStyle = FlatStyle.Flat;
			this.btoutfan1.Location = new Point(4, 60);
			this.btoutfan1.Name = "btoutfan1";
			this.btoutfan1.Size = new Size(69, 21);
			this.btoutfan1.TabIndex = 3;
			this.btoutfan1.Text = "Fan 1";
			this.btoutfan1.Click += new EventHandler(this.btoutfan1_Click);
			// 
			// btoutfan2
			// 
			this.btoutfan2.FlatStyle = FlatStyle.Flat;
			this.btoutfan2.Location = new Point(75, 60);
			this.btoutfan2.Name = "btoutfan2";
			this.btoutfan2.Size = new Size(69, 21);
			this.btoutfan2.TabIndex = 4;
			this.btoutfan2.Text = "Fan 2";
			this.btoutfan2.Click += new EventHandler(this.btoutfan2_Click);
			// 
			// btoutfan3
			// 
			this.btoutfan3.FlatStyle = FlatStyle.Flat;
			this.btoutfan3.Location = new Point(4, 37);
			this.btoutfan3.Name = "btoutfan3";
			this.btoutfan3.Size = new Size(69, 21);
			this.btoutfan3.TabIndex = 5;
			this.btoutfan3.Text = "Fan 3";
			this.btoutfan3.Click += new EventHandler(this.btoutfan3_Click);
			// 
			// TbPIDHeat
			// 
			this.TbPIDHeat.Location = new Point(76, 13);
			this.TbPIDHeat.Name = "TbPIDHeat";
			this.TbPIDHeat.ReadOnly = true;
			this.TbPIDHeat.Size = new Size(69, 20);
			this.TbPIDHeat.TabIndex = 0;
			// 
			// TbPIDCool
			// 
			this.TbPIDCool.Location = new Point(76, 34);
			this.TbPIDCool.Name = "TbPIDCool";
			this.TbPIDCool.ReadOnly = true;
			this.TbPIDCool.Size = new Size(69, 20);
			this.TbPIDCool.TabIndex = 1;
			// 
			// TbSetptHeat
			// 
			this.TbSetptHeat.Location = new Point(76, 55);
			this.TbSetptHeat.Name = "TbSetptHeat";
			this.TbSetptHeat.ReadOnly = true;
			this.TbSetptHeat.Size = new Size(69, 20);
			this.TbSetptHeat.TabIndex = 2;
			// 
			// TbSetptCool
			// 
			this.TbSetptCool.Location = new Point(76, 76);
			this.TbSetptCool.Name = "TbSetptCool";
			this.TbSetptCool.ReadOnly = true;
			this.TbSetptCool.Size = new Size(69, 20);
			this.TbSetptCool.TabIndex = 3;
			// 
			// TbActTemp
			// 
			this.TbActTemp.Location = new Point(76, 97);
			this.TbActTemp.Name = "TbActTemp";
			this.TbActTemp.ReadOnly = true;
			this.TbActTemp.Size = new Size(69, 20);
			this.TbActTemp.TabIndex = 4;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPagePresenceMode);
			this.tabControl1.Controls.Add(this.tabPageEditModes);
			this.tabControl1.Controls.Add(this.tabPageControllerSettings);
			this.tabControl1.Controls.Add(this.tabPageTemperature);
			this.tabControl1.Controls.Add(this.tabPageOutputs);
			this.tabControl1.Controls.Add(this.tabPageSerialPortSettings);
			this.tabControl1.Controls.Add(this.tabPageInputs);
			this.tabControl1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.tabControl1.Location = new Point(317, 27);
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(400, 420);
			this.tabControl1.TabIndex = 6;
			this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPagePresenceMode
			// 
			this.tabPagePresenceMode.Controls.Add(this.tabControl2);
			this.tabPagePresenceMode.Location = new Point(4, 40);
			this.tabPagePresenceMode.Name = "tabPagePresenceMode";
			this.tabPagePresenceMode.Size = new Size(392, 376);
			this.tabPagePresenceMode.TabIndex = 8;
			this.tabPagePresenceMode.Text = "Presence mode";
			this.tabPagePresenceMode.UseVisualStyleBackColor = true;
			// 
			// tabControl2
			// 
			this.tabControl2.Alignment = TabAlignment.Bottom;
			this.tabControl2.Controls.Add(this.tabPage7);
			this.tabControl2.Controls.Add(this.tabPage8);
			this.tabControl2.Location = new Point(-4, -1);
			this.tabControl2.Multiline = true;
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new Size(399, 375);
			this.tabControl2.TabIndex = 2;
			this.tabControl2.SelectedIndexChanged += new EventHandler(this.tabControl2_SelectedIndexChanged);
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.groupBox9);
			this.tabPage7.Controls.Add(this.groupBox10);
			this.tabPage7.Location = new Point(4, 4);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Padding = new Padding(3);
			this.tabPage7.Size = new Size(391, 349);
			this.tabPage7.TabIndex = 0;
			this.tabPage7.Text = "Allowed modes";
			this.tabPage7.UseVisualStyleBackColor = true;
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Comfort);
			this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Precomfort);
			this.groupBox9.Controls.Add(this.Chb_PresenceMode_Allowed_Economy);
			this.groupBox9.Controls.Add(this.pictureBox10);
			this.groupBox9.Controls.Add(this.pictureBox25);
			this.groupBox9.Controls.Add(this.pictureBox19);
			this.groupBox9.Controls.Add(this.pictureBox11);
			this.groupBox9.Location = new Point(3, 3);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new Size(191, 144);
			this.groupBox9.TabIndex = 1;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Hotel";
			// 
			// Chb_PresenceMode_Allowed_Comfort
			// 
			this.Chb_PresenceMode_Allowed_Comfort.AutoSize = true;
			this.Chb_PresenceMode_Allowed_Comfort.Location = new Point(6, 34);
			this.Chb_PresenceMode_Allowed_Comfort.Name = "Chb_PresenceMode_Allowed_Comfort";
			this.Chb_PresenceMode_Allowed_Comfort.Size = new Size(69, 17);
			this.Chb_PresenceMode_Allowed_Comfort.TabIndex = 130;
			this.Chb_PresenceMode_Allowed_Comfort.Text = "Comfort";
			this.Chb_PresenceMode_Allowed_Comfort.UseVisualStyleBackColor = true;
			this.Chb_PresenceMode_Allowed_Comfort.CheckedChanged += new EventHandler(this.ChbPresenceModeHotelAllowedModesComfort_CheckedChanged);
			// 
			// Chb_PresenceMode_Allowed_Precomfort
			// 
			this.Chb_PresenceMode_Allowed_Precomfort.AutoSize = true;
			this.Chb_PresenceMode_Allowed_Precomfort.Location = new Point(6, 74);
			this.Chb_PresenceMode_Allowed_Precomfort.Name = "Chb_PresenceMode_Allowed_Precomfort";
			this.Chb_PresenceMode_Allowed_Precomfort.Size = new Size(87, 17);
			this.Chb_PresenceMode_Allowed_Precomfort.TabIndex = 130;
			this.Chb_PresenceMode_Allowed_Precomfort.Text = "Precomfort";
			this.Chb_PresenceMode_Allowed_Precomfort.UseVisualStyleBackColor = true;
			this.Chb_PresenceMode_Allowed_Precomfort.CheckedChanged += new EventHandler(this.ChbPresenceModeHotelAllowedModesPrecomfort_CheckedChanged);
			// 
			// Chb_PresenceMode_Allowed_Economy
			// 
			this.Chb_PresenceMode_Allowed_Economy.AutoSize = true;
			this.Chb_PresenceMode_Allowed_Economy.Location = new Point(6, 117);
			this.Chb_PresenceMode_Allowed_Economy.Name = "Chb_PresenceMode_Allowed_Economy";
			this.Chb_PresenceMode_Allowed_Economy.Size = new Size(77, 17);
			this.Chb_PresenceMode_Allowed_Economy.TabIndex = 130;
			this.Chb_PresenceMode_Allowed_Economy.Text = "Economy";
			this.Chb_PresenceMode_Allowed_Economy.UseVisualStyleBackColor = true;
			this.Chb_PresenceMode_Allowed_Economy.CheckedChanged += new EventHandler(this.ChbPresenceModeHotelAllowedModesEconomy_CheckedChanged);
			// 
			// pictureBox10
			// 
			this.pictureBox10.Image = ((Image)(resources.GetObject("pictureBox10.Image")));
			this.pictureBox10.Location = new Point(151, 27);
			this.pictureBox10.Name = "pictureBox10";
			this.pictureBox10.Size = new Size(16, 25);
			this.pictureBox10.TabIndex = 129;
			this.pictureBox10.TabStop = false;
			// 
			// pictureBox25
			// 
			this.pictureBox25.Image = ((Image)(resources.GetObject("pictureBox25.Image")));
			this.pictureBox25.Location = new Point(136, 99);
			this.pictureBox25.Name = "pictureBox25";
			this.pictureBox25.Size = new Size(46, 35);
			this.pictureBox25.TabIndex = 132;
			this.pictureBox25.TabStop = false;
			// 
			// pictureBox19
			// 
			this.pictureBox19.Image = ((Image)(resources.GetObject("pictureBox19.Image")));
			this.pictureBox19.Location = new Point(136, 56);
			this.pictureBox19.Name = "pictureBox19";
			this.pictureBox19.Size = new Size(46, 35);
			this.pictureBox19.TabIndex = 132;
			this.pictureBox19.TabStop = false;
			// 
			// pictureBox11
			// 
			this.pictureBox11.Image = ((Image)(resources.GetObject("pictureBox11.Image")));
			this.pictureBox11.Location = new Point(136, 16);
			this.pictureBox11.Name = "pictureBox11";
			this.pictureBox11.Size = new Size(46, 35);
			this.pictureBox11.TabIndex = 128;
			this.pictureBox11.TabStop = false;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.pictureBox22);
			this.groupBox10.Controls.Add(this.pictureBox23);
			this.groupBox10.Controls.Add(this.pictureBox24);
			this.groupBox10.Controls.Add(this.pictureBox21);
			this.groupBox10.Controls.Add(this.pictureBox18);
			this.groupBox10.Controls.Add(this.pictureBox12);
			this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Party);
			this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Auto);
			this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Depression);
			this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Night);
			this.groupBox10.Controls.Add(this.Chb_PresenceMode_Allowed_Day);
			this.groupBox10.Controls.Add(this.pictureBox16);
			this.groupBox10.Controls.Add(this.pictureBox17);
			this.groupBox10.Controls.Add(this.pictureBox15);
			this.groupBox10.Controls.Add(this.pictureBox13);
			this.groupBox10.Controls.Add(this.pictureBox14);
			this.groupBox10.Location = new Point(200, 3);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new Size(191, 223);
			this.groupBox10.TabIndex = 1;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Residential";
			// 
			// pictureBox22
			// 
			this.pictureBox22.Image = ((Image)(resources.GetObject("pictureBox22.Image")));
			this.pictureBox22.Location = new Point(145, 176);
			this.pictureBox22.Name = "pictureBox22";
			this.pictureBox22.Size = new Size(37, 37);
			this.pictureBox22.TabIndex = 138;
			this.pictureBox22.TabStop = false;
			// 
			// pictureBox23
			// 
			this.pictureBox23.Image = ((Image)(resources.GetObject("pictureBox23.Image")));
			this.pictureBox23.Location = new Point(113, 176);
			this.pictureBox23.Name = "pictureBox23";
			this.pictureBox23.Size = new Size(26, 37);
			this.pictureBox23.TabIndex = 137;
			this.pictureBox23.TabStop = false;
			// 
			// pictureBox24
			// 
			this.pictureBox24.Image = ((Image)(resources.GetObject("pictureBox24.Image")));
			this.pictureBox24.Location = new Point(72, 178);
			this.pictureBox24.Name = "pictureBox24";
			this.pictureBox24.Size = new Size(35, 35);
			this.pictureBox24.TabIndex = 136;
			this.pictureBox24.TabStop = false;
			// 
			// pictureBox21
			// 
			this.pictureBox21.Image = ((Image)(resources.GetObject("pictureBox21.Image")));
			this.pictureBox21.Location = new Point(145, 136);
			this.pictureBox21.Name = "pictureBox21";
			this.pictureBox21.Size = new Size(37, 37);
			this.pictureBox21.TabIndex = 135;
			this.pictureBox21.TabStop = false;
			// 
			// pictureBox18
			// 
			this.pictureBox18.Image = ((Image)(resources.GetObject("pictureBox18.Image")));
			this.pictureBox18.Location = new Point(136, 99);
			this.pictureBox18.Name = "pictureBox18";
			this.pictureBox18.Size = new Size(46, 35);
			this.pictureBox18.TabIndex = 134;
			this.pictureBox18.TabStop = false;
			// 
			// pictureBox12
			// 
			this.pictureBox12.Image = ((Image)(resources.GetObject("pictureBox12.Image")));
			this.pictureBox12.Location = new Point(151, 68);
			this.pictureBox12.Name = "pictureBox12";
			this.pictureBox12.Size = new Size(16, 25);
			this.pictureBox12.TabIndex = 133;
			this.pictureBox12.TabStop = false;
			// 
			// Chb_PresenceMode_Allowed_Party
			// 
			this.Chb_PresenceMode_Allowed_Party.AutoSize = true;
			this.Chb_PresenceMode_Allowed_Party.Location = new Point(6, 196);
			this.Chb_PresenceMode_Allowed_Party.Name = "Chb_PresenceMode_Allowed_Party";
			this.Chb_PresenceMode_Allowed_Party.Size = new Size(55, 17);
			this.Chb_PresenceMode_Allowed_Party.TabIndex = 130;
			this.Chb_PresenceMode_Allowed_Party.Text = "Party";
			this.Chb_PresenceMode_Allowed_Party.UseVisualStyleBackColor = true;
			this.Chb_PresenceMode_Allowed_Party.CheckedChanged += new EventHandler(this.ChbPresenceModeHotelAllowedModesParty_CheckedChanged);
			// 
			// Chb_PresenceMode_Allowed_Auto
			// 
			this.Chb_PresenceMode_Allowed_Auto.AutoSize = true;
			this.Chb_PresenceMode_Allowed_Auto.Location = new Point(6, 157);
			this.Chb_PresenceMode_Allowed_Auto.Name = "Chb_PresenceMode_Allowed_Auto";
			this.Chb_PresenceMode_Allowed_Auto.Size = new Size(52, 17);
			this.Chb_PresenceMode_Allowed_Auto.TabIndex = 130;
			this.Chb_PresenceMode_Allowed_Auto.Text = "Auto";
			this.Chb_PresenceMode_Allowed_Auto.UseVisualStyleBackColor = true;
			this.Chb_PresenceMode_Allowed_Auto.CheckedChanged += new EventHandler(this.ChbPresenceModeHotelAllowedModesAuto_CheckedChanged);
			// 
			// Chb_PresenceMode_Allowed_Depression
			// 
			this.Chb_PresenceMode_Allowed_Depression.AutoSize = true;
			this.Chb_PresenceMode_Allowed_Depression.Location = new Point(6, 117);
			this.Chb_PresenceMode_Allowed_Depression.Name = "Chb_PresenceMode_Allowed_Depression";
			this.Chb_PresenceMode_Allowed_Depression.Size = new Size(89, 17);
			this.Chb_PresenceMode_Allowed_Depression.TabIndex = 130;
			this.Chb_PresenceMode_Allowed_Depression.Text = "Depression";
			this.Chb_PresenceMode_Allowed_Depression.UseVisualStyleBackColor = true;
			this.Chb_PresenceMode_Allowed_Depression.CheckedChanged += new EventHandler(this.ChbPresenceModeHotelAllowedModesDepression_CheckedChanged);
			// 
			// Chb_PresenceMode_Allowed_Night
			// 
			this.Chb_PresenceMode_Allowed_Night.AutoSize = true;
			this.Chb_PresenceMode_Allowed_Night.Location = new Point(6, 76);
			this.Chb_PresenceMode_Allowed_Night.Name = "Chb_PresenceMode_Allowed_Night";
			this.Chb_PresenceMode_Allowed_Night.Size = new Size(56, 17);
			this.Chb_PresenceMode_Allowed_Night.TabIndex = 130;
			this.Chb_PresenceMode_Allowed_Night.Text = "Night";
			this.Chb_PresenceMode_Allowed_Night.UseVisualStyleBackColor = true;
			this.Chb_PresenceMode_Allowed_Night.CheckedChanged += new EventHandler(this.ChbPresenceModeHotelAllowedModesNight_CheckedChanged);
			// 
			// Chb_PresenceMode_Allowed_Day
			// 
			this.Chb_PresenceMode_Allowed_Day.AutoSize = true;
			this.Chb_PresenceMode_Allowed_Day.Location = new Point(6, 34);
			this.Chb_PresenceMode_Allowed_Day.Name = "Chb_PresenceMode_Allowed_Day";
			this.Chb_PresenceMode_Allowed_Day.Size = new Size(48, 17);
			this.Chb_PresenceMode_Allowed_Day.TabIndex = 130;
			this.Chb_PresenceMode_Allowed_Day.Text = "Day";
			this.Chb_PresenceMode_Allowed_Day.UseVisualStyleBackColor = true;
			this.Chb_PresenceMode_Allowed_Day.CheckedChanged += new EventHandler(this.ChbPresenceModeHotelAllowedModesDay_CheckedChanged);
			// 
			// pictureBox16
			// 
			this.pictureBox16.Image = ((Image)(resources.GetObject("pictureBox16.Image")));
			this.pictureBox16.Location = new Point(136, 58);
			this.pictureBox16.Name = "pictureBox16";
			this.pictureBox16.Size = new Size(46, 35);
			this.pictureBox16.TabIndex = 132;
			this.pictureBox16.TabStop = false;
			// 
			// pictureBox17
			// 
			this.pictureBox17.Image = ((Image)(resources.GetObject("pictureBox17.Image")));
			this.pictureBox17.Location = new Point(95, 59);
			this.pictureBox17.Name = "pictureBox17";
			this.pictureBox17.Size = new Size(26, 37);
			this.pictureBox17.TabIndex = 131;
			this.pictureBox17.TabStop = false;
			// 
			// pictureBox15
			// 
			this.pictureBox15.Image = ((Image)(resources.GetObject("pictureBox15.Image")));
			this.pictureBox15.Location = new Point(151, 27);
			this.pictureBox15.Name = "pictureBox15";
			this.pictureBox15.Size = new Size(16, 25);
			this.pictureBox15.TabIndex = 129;
			this.pictureBox15.TabStop = false;
			// 
			// pictureBox13
			// 
			this.pictureBox13.Image = ((Image)(resources.GetObject("pictureBox13.Image")));
			this.pictureBox13.Location = new Point(95, 16);
			this.pictureBox13.Name = "pictureBox13";
			this.pictureBox13.Size = new Size(35, 35);
			this.pictureBox13.TabIndex = 127;
			this.pictureBox13.TabStop = false;
			// 
			// pictureBox14
			// 
			this.pictureBox14.Image = ((Image)(resources.GetObject("pictureBox14.Image")));
			this.pictureBox14.Location = new Point(136, 16);
			this.pictureBox14.Name = "pictureBox14";
			this.pictureBox14.Size = new Size(46, 35);
			this.pictureBox14.TabIndex = 128;
			this.pictureBox14.TabStop = false;
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.groupBox12);
			this.tabPage8.Controls.Add(this.groupBox13);
			this.tabPage8.Location = new Point(4, 4);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Padding = new Padding(3);
			this.tabPage8.Size = new Size(391, 349);
			this.tabPage8.TabIndex = 1;
			this.tabPage8.Text = "Set mode";
			this.tabPage8.UseVisualStyleBackColor = true;
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Economy);
			this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Precomfort);
			this.groupBox12.Controls.Add(this.Rb_PresenceMode_SET_Comfort);
			this.groupBox12.Controls.Add(this.pictureBox1);
			this.groupBox12.Controls.Add(this.pictureBox2);
			this.groupBox12.Controls.Add(this.pictureBox3);
			this.groupBox12.Controls.Add(this.pictureBox4);
			this.groupBox12.Location = new Point(3, 3);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new Size(191, 144);
			this.groupBox12.TabIndex = 3;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Hotel";
			// 
			// Rb_PresenceMode_SET_Economy
			// 
			this.Rb_PresenceMode_SET_Economy.AutoSize = true;
			this.Rb_PresenceMode_SET_Economy.Location = new Point(6, 117);
			this.Rb_PresenceMode_SET_Economy.Name = "Rb_PresenceMode_SET_Economy";
			this.Rb_PresenceMode_SET_Economy.Size = new Size(76, 17);
			this.Rb_PresenceMode_SET_Economy.TabIndex = 133;
			this.Rb_PresenceMode_SET_Economy.TabStop = true;
			this.Rb_PresenceMode_SET_Economy.Text = "Economy";
			this.Rb_PresenceMode_SET_Economy.UseVisualStyleBackColor = true;
			this.Rb_PresenceMode_SET_Economy.CheckedChanged += new EventHandler(this.RbPresenceModeHotelSetModeEconomy_CheckedChanged);
			// 
			// Rb_PresenceMode_SET_Precomfort
			// 
			this.Rb_PresenceMode_SET_Precomfort.AutoSize = true;
			this.Rb_PresenceMode_SET_Precomfort.Location = new Point(6, 74);
			this.Rb_PresenceMode_SET_Precomfort.Name = "Rb_PresenceMode_SET_Precomfort";
			this.Rb_PresenceMode_SET_Precomfort.Size = new Size(86, 17);
			this.Rb_PresenceMode_SET_Precomfort.TabIndex = 133;
			this.Rb_PresenceMode_SET_Precomfort.TabStop = true;
			this.Rb_PresenceMode_SET_Precomfort.Text = "Precomfort";
			this.Rb_PresenceMode_SET_Precomfort.UseVisualStyleBackColor = true;
			this.Rb_PresenceMode_SET_Precomfort.CheckedChanged += new EventHandler(this.RbPresenceModeHotelSetModePrecomfort_CheckedChanged);
			// 
			// Rb_PresenceMode_SET_Comfort
			// 
			this.Rb_PresenceMode_SET_Comfort.AutoSize = true;
			this.Rb_PresenceMode_SET_Comfort.Location = new Point(6, 34);
			this.Rb_PresenceMode_SET_Comfort.Name = "Rb_PresenceMode_SET_Comfort";
			this.Rb_PresenceMode_SET_Comfort.Size = new Size(68, 17);
			this.Rb_PresenceMode_SET_Comfort.TabIndex = 133;
			this.Rb_PresenceMode_SET_Comfort.TabStop = true;
			this.Rb_PresenceMode_SET_Comfort.Text = "Comfort";
			this.Rb_PresenceMode_SET_Comfort.UseVisualStyleBackColor = true;
			this.Rb_PresenceMode_SET_Comfort.CheckedChanged += new EventHandler(this.RbPresenceModeHotelSetModeComfort_CheckedChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new Point(151, 27);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(16, 25);
			this.pictureBox1.TabIndex = 129;
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new Point(136, 99);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(46, 35);
			this.pictureBox2.TabIndex = 132;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new Point(136, 56);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new Size(46, 35);
			this.pictureBox3.TabIndex = 132;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = ((Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new Point(136, 16);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new Size(46, 35);
			this.pictureBox4.TabIndex = 128;
			this.pictureBox4.TabStop = false;
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Party);
			this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Auto);
			this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Depression);
			this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Night);
			this.groupBox13.Controls.Add(this.Rb_PresenceMode_SET_Day);
			this.groupBox13.Controls.Add(this.pictureBox5);
			this.groupBox13.Controls.Add(this.pictureBox6);
			this.groupBox13.Controls.Add(this.pictureBox7);
			this.groupBox13.Controls.Add(this.pictureBox8);
			this.groupBox13.Controls.Add(this.pictureBox9);
			this.groupBox13.Controls.Add(this.pictureBox20);
			this.groupBox13.Controls.Add(this.pictureBox26);
			this.groupBox13.Controls.Add(this.pictureBox27);
			this.groupBox13.Controls.Add(this.pictureBox28);
			this.groupBox13.Controls.Add(this.pictureBox29);
			this.groupBox13.Controls.Add(this.pictureBox30);
			this.groupBox13.Location = new Point(200, 3);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new Size(191, 223);
			this.groupBox13.TabIndex = 2;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "Residential";
			// 
			// Rb_PresenceMode_SET_Party
			// 
			this.Rb_PresenceMode_SET_Party.AutoSize = true;
			this.Rb_PresenceMode_SET_Party.Location = new Point(6, 196);
			this.Rb_PresenceMode_SET_Party.Name = "Rb_PresenceMode_SET_Party";
			this.Rb_PresenceMode_SET_Party.Size = new Size(54, 17);
			this.Rb_PresenceMode_SET_Party.TabIndex = 139;
			this.Rb_PresenceMode_SET_Party.TabStop = true;
			this.Rb_PresenceMode_SET_Party.Text = "Party";
			this.Rb_PresenceMode_SET_Party.UseVisualStyleBackColor = true;
			this.Rb_PresenceMode_SET_Party.CheckedChanged += new EventHandler(this.RbPresenceModeHotelSetModeParty_CheckedChanged);
			// 
			// Rb_PresenceMode_SET_Auto
			// 
			this.Rb_PresenceMode_SET_Auto.AutoSize = true;
			this.Rb_PresenceMode_SET_Auto.Location = new Point(6, 157);
			this.Rb_PresenceMode_SET_Auto.Name = "Rb_PresenceMode_SET_Auto";
			this.Rb_PresenceMode_SET_Auto.Size = new Size(51, 17);
			this.Rb_PresenceMode_SET_Auto.TabIndex = 139;
			this.Rb_PresenceMode_SET_Auto.TabStop = true;
			this.Rb_PresenceMode_SET_Auto.Text = "Auto";
			this.Rb_PresenceMode_SET_Auto.UseVisualStyleBackColor = true;
			this.Rb_PresenceMode_SET_Auto.CheckedChanged += new EventHandler(this.RbPresenceModeHotelSetModeAuto_CheckedChanged);
			// 
			// Rb_PresenceMode_SET_Depression
			// 
			this.Rb_PresenceMode_SET_Depression.AutoSize = true;
			this.Rb_PresenceMode_SET_Depression.Location = new Point(6, 117);
			this.Rb_PresenceMode_SET_Depression.Name = "Rb_PresenceMode_SET_Depression";
			this.Rb_PresenceMode_SET_Depression.Size = new Size(88, 17);
			this.Rb_PresenceMode_SET_Depression.TabIndex = 139;
			this.Rb_PresenceMode_SET_Depression.TabStop = true;
			this.Rb_PresenceMode_SET_Depression.Text = "Depression";
			this.Rb_PresenceMode_SET_Depression.UseVisualStyleBackColor = true;
			this.Rb_PresenceMode_SET_Depression.CheckedChanged += new EventHandler(this.RbPresenceModeHotelSetModeDepression_CheckedChanged);
			// 
			// Rb_PresenceMode_SET_Night
			// 
			this.Rb_PresenceMode_SET_Night.AutoSize = true;
			this.Rb_PresenceMode_SET_Night.Location = new Point(6, 76);
			this.Rb_PresenceMode_SET_Night.Name = "Rb_PresenceMode_SET_Night";
			this.Rb_PresenceMode_SET_Night.Size = new Size(55, 17);
			this.Rb_PresenceMode_SET_Night.TabIndex = 139;
			this.Rb_PresenceMode_SET_Night.TabStop = true;
			this.Rb_PresenceMode_SET_Night.Text = "Night";
			this.Rb_PresenceMode_SET_Night.UseVisualStyleBackColor = true;
			this.Rb_PresenceMode_SET_Night.CheckedChanged += new EventHandler(this.RbPresenceModeHotelSetModeNight_CheckedChanged);
			// 
			// Rb_PresenceMode_SET_Day
			// 
			this.Rb_PresenceMode_SET_Day.AutoSize = true;
			this.Rb_PresenceMode_SET_Day.Location = new Point(6, 34);
			this.Rb_PresenceMode_SET_Day.Name = "Rb_PresenceMode_SET_Day";
			this.Rb_PresenceMode_SET_Day.Size = new Size(47, 17);
			this.Rb_PresenceMode_SET_Day.TabIndex = 139;
			this.Rb_PresenceMode_SET_Day.TabStop = true;
			this.Rb_PresenceMode_SET_Day.Text = "Day";
			this.Rb_PresenceMode_SET_Day.UseVisualStyleBackColor = true;
			this.Rb_PresenceMode_SET_Day.CheckedChanged += new EventHandler(this.RbPresenceModeHotelSetModeDay_CheckedChanged);
			// 
			// pictureBox5
			// 
			this.pictureBox5.Image = ((Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.Location = new Point(145, 176);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new Size(37, 37);
			this.pictureBox5.TabIndex = 138;
			this.pictureBox5.TabStop = false;
			// 
			// pictureBox6
			// 
			this.pictureBox6.Image = ((Image)(resources.GetObject("pictureBox6.Image")));
			this.pictureBox6.Location = new Point(113, 176);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new Size(26, 37);
			this.pictureBox6.TabIndex = 137;
			this.pictureBox6.TabStop = false;
			// 
			// pictureBox7
			// 
			this.pictureBox7.Image = ((Image)(resources.GetObject("pictureBox7.Image")));
			this.pictureBox7.Location = new Point(72, 178);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new Size(35, 35);
			this.pictureBox7.TabIndex = 136;
			this.pictureBox7.TabStop = false;
			// 
			// pictureBox8
			// 
			this.pictureBox8.Image = ((Image)(resources.GetObject("pictureBox8.Image")));
			this.pictureBox8.Location = new Point(145, 136);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new Size(37, 37);
			this.pictureBox8.TabIndex = 135;
			this.pictureBox8.TabStop = false;
			// 
			// pictureBox9
			// 
			this.pictureBox9.Image = ((Image)(resources.GetObject("pictureBox9.Image")));
			this.pictureBox9.Location = new Point(136, 99);
			this.pictureBox9.Name = "pictureBox9";
			this.pictureBox9.Size = new Size(46, 35);
			this.pictureBox9.TabIndex = 134;
			this.pictureBox9.TabStop = false;
			// 
			// pictureBox20
			// 
			this.pictureBox20.Image = ((Image)(resources.GetObject("pictureBox20.Image")));
			this.pictureBox20.Location = new Point(151, 68);
			this.pictureBox20.Name = "pictureBox20";
			this.pictureBox20.Size = new Size(16, 25);
			this.pictureBox20.TabIndex = 133;
			this.pictureBox20.TabStop = false;
			// 
			// pictureBox26
			// 
			this.pictureBox26.Image = ((Image)(resources.GetObject("pictureBox26.Image")));
			this.pictureBox26.Location = new Point(136, 58);
			this.pictureBox26.Name = "pictureBox26";
			this.pictureBox26.Size = new Size(46, 35);
			this.pictureBox26.TabIndex = 132;
			this.pictureBox26.TabStop = false;
			// 
			// pictureBox27
			// 
			this.pictureBox27.Image = ((Image)(resources.GetObject("pictureBox27.Image")));
			this.pictureBox27.Location = new Point(95, 59);
			this.pictureBox27.Name = "pictureBox27";
			this.pictureBox27.Size = new Size(26, 37);
			this.pictureBox27.TabIndex = 131;
			this.pictureBox27.TabStop = false;
			// 
			// pictureBox28
			// 
			this.pictureBox28.Image = ((Image)(resources.GetObject("pictureBox28.Image")));
			this.pictureBox28.Location = new Point(151, 27);
			this.pictureBox28.Name = "pictureBox28";
			this.pictureBox28.Size = new Size(16, 25);
			this.pictureBox28.TabIndex = 129;
			this.pictureBox28.TabStop = false;
			// 
			// pictureBox29
			// 
			this.pictureBox29.Image = ((Image)(resources.GetObject("pictureBox29.Image")));
			this.pictureBox29.Location = new Point(95, 16);
			this.pictureBox29.Name = "pictureBox29";
			this.pictureBox29.Size = new Size(35, 35);
			this.pictureBox29.TabIndex = 127;
			this.pictureBox29.TabStop = false;
			// 
			// pictureBox30
			// 
			this.pictureBox30.Image = ((Image)(resources.GetObject("pictureBox30.Image")));
			this.pictureBox30.Location = new Point(136, 16);
			this.pictureBox30.Name = "pictureBox30";
			this.pictureBox30.Size = new Size(46, 35);
			this.pictureBox30.TabIndex = 128;
			this.pictureBox30.TabStop = false;
			// 
			// tabPageEditModes
			// 
			this.tabPageEditModes.Controls.Add(this.groupBox27);
			this.tabPageEditModes.Controls.Add(this.groupBox26);
			this.tabPageEditModes.Controls.Add(this.groupBox25);
			this.tabPageEditModes.Controls.Add(this.groupBox24);
			this.tabPageEditModes.Location = new Point(4, 40);
			this.tabPageEditModes.Name = "tabPageEditModes";
			this.tabPageEditModes.Size = new Size(392, 376);
			this.tabPageEditModes.TabIndex = 12;
			this.tabPageEditModes.Text = "Edit modes";
			this.tabPageEditModes.UseVisualStyleBackColor = true;
			// 
			// groupBox27
			// 
			this.groupBox27.Controls.Add(this.Chb_EditModes_DayTemp);
			this.groupBox27.Controls.Add(this.Chb_EditModes_Time);
			this.groupBox27.Controls.Add(this.Chb_EditModes_NightTemp);
			this.groupBox27.Controls.Add(this.Chb_EditModes_CoolingDepressTemp);
			this.groupBox27.Controls.Add(this.Chb_EditModes_DepressTemp);
			this.groupBox27.Controls.Add(this.Chb_EditModes_CoolingNightTemp);
			this.groupBox27.Controls.Add(this.Chb_EditModes_CoolingDayTemp);
			this.groupBox27.Location = new Point(11, 55);
			this.groupBox27.Name = "groupBox27";
			this.groupBox27.Size = new Size(189, 156);
			this.groupBox27.TabIndex = 12;
			this.groupBox27.TabStop = false;
			this.groupBox27.Text = "Super long edit";
			// 
			// Chb_EditModes_DayTemp
			// 
			this.Chb_EditModes_DayTemp.AutoSize = true;
			this.Chb_EditModes_DayTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_EditModes_DayTemp.Location = new Point(13, 21);
			this.Chb_EditModes_DayTemp.Name = "Chb_EditModes_DayTemp";
			this.Chb_EditModes_DayTemp.Size = new Size(71, 17);
			this.Chb_EditModes_DayTemp.TabIndex = 1;
			this.Chb_EditModes_DayTemp.Text = "Day temp";
			this.Chb_EditModes_DayTemp.UseVisualStyleBackColor = true;
			this.Chb_EditModes_DayTemp.CheckedChanged += new EventHandler(this.ChbEditModesDayTemp_CheckedChanged);
			// 
			// Chb_EditModes_Time
			// 
			this.Chb_EditModes_Time.AutoSize = true;
			this.Chb_EditModes_Time.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_EditModes_Time.Location = new Point(13, 124);
			this.Chb_EditModes_Time.Name = "Chb_EditModes_Time";
			this.Chb_EditModes_Time.Size = new Size(49, 17);
			this.Chb_EditModes_Time.TabIndex = 7;
			this.Chb_EditModes_Time.Text = "Time";
			this.Chb_EditModes_Time.UseVisualStyleBackColor = true;
			this.Chb_EditModes_Time.CheckedChanged += new EventHandler(this.ChbEditModesTime_CheckedChanged);
			// 
			// Chb_EditModes_NightTemp
			// 
			this.Chb_EditModes_NightTemp.AutoSize = true;
			this.Chb_EditModes_NightTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_EditModes_NightTemp.Location = new Point(13, 38);
			this.Chb_EditModes_NightTemp.Name = "Chb_EditModes_NightTemp";
			this.Chb_EditModes_NightTemp.Size = new Size(77, 17);
			this.Chb_EditModes_NightTemp.TabIndex = 2;
			this.Chb_EditModes_NightTemp.Text = "Night temp";
			this.Chb_EditModes_NightTemp.UseVisualStyleBackColor = true;
			this.Chb_EditModes_NightTemp.CheckedChanged += new EventHandler(this.ChbEditModesNightTemp_CheckedChanged);
			// 
			// Chb_EditModes_CoolingDepressTemp
			// 
			this.Chb_EditModes_CoolingDepressTemp.AutoSize = true;
			this.Chb_EditModes_CoolingDepressTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_EditModes_CoolingDepressTemp.Location = new Point(13, 106);
			this.Chb_EditModes_CoolingDepressTemp.Name = "Chb_EditModes_CoolingDepressTemp";
			this.Chb_EditModes_CoolingDepressTemp.Size = new Size(127, 17);
			this.Chb_EditModes_CoolingDepressTemp.TabIndex = 6;
			this.Chb_EditModes_CoolingDepressTemp.Text = "Cooling depress temp";
			this.Chb_EditModes_CoolingDepressTemp.UseVisualStyleBackColor = true;
			this.Chb_EditModes_CoolingDepressTemp.CheckedChanged += new EventHandler(this.ChbEditModesCoolingDepressTemp_CheckedChanged);
			// 
			// Chb_EditModes_DepressTemp
			// 
			this.Chb_EditModes_DepressTemp.AutoSize = true;
			this.Chb_EditModes_DepressTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_EditModes_DepressTemp.Location = new Point(13, 55);
			this.Chb_EditModes_DepressTemp.Name = "Chb_EditModes_DepressTemp";
			this.Chb_EditModes_DepressTemp.Size = new Size(91, 17);
			this.Chb_EditModes_DepressTemp.TabIndex = 3;
			this.Chb_EditModes_DepressTemp.Text = "Depress temp";
			this.Chb_EditModes_DepressTemp.UseVisualStyleBackColor = true;
			this.Chb_EditModes_DepressTemp.CheckedChanged += new EventHandler(this.ChbEditModesDepressTemp_CheckedChanged);
			// 
			// Chb_EditModes_CoolingNightTemp
			// 
			this.Chb_EditModes_CoolingNightTemp.AutoSize = true;
			this.Chb_EditModes_CoolingNightTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_EditModes_CoolingNightTemp.Location = new Point(13, 89);
			this.Chb_EditModes_CoolingNightTemp.Name = "Chb_EditModes_CoolingNightTemp";
			this.Chb_EditModes_CoolingNightTemp.Size = new Size(113, 17);
			this.Chb_EditModes_CoolingNightTemp.TabIndex = 5;
			this.Chb_EditModes_CoolingNightTemp.Text = "Cooling night temp";
			this.Chb_EditModes_CoolingNightTemp.UseVisualStyleBackColor = true;
			this.Chb_EditModes_CoolingNightTemp.CheckedChanged += new EventHandler(this.ChbEditModesCoolingNightTemp_CheckedChanged);
			// 
			// Chb_EditModes_CoolingDayTemp
			// 
			this.Chb_EditModes_CoolingDayTemp.AutoSize = true;
			this.Chb_EditModes_CoolingDayTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_EditModes_CoolingDayTemp.Location = new Point(13, 72);
			this.Chb_EditModes_CoolingDayTemp.Name = "Chb_EditModes_CoolingDayTemp";
			this.Chb_EditModes_CoolingDayTemp.Size = new Size(107, 17);
			this.Chb_EditModes_CoolingDayTemp.TabIndex = 4;
			this.Chb_EditModes_CoolingDayTemp.Text = "Cooling day temp";
			this.Chb_EditModes_CoolingDayTemp.UseVisualStyleBackColor = true;
			this.Chb_EditModes_CoolingDayTemp.CheckedChanged += new EventHandler(this.ChbEditModesCoolingDayTemp_CheckedChanged);
			// 
			// groupBox26
			// 
			this.groupBox26.Controls.Add(this.Chb_EditModes_TimeProgram);
			this.groupBox26.Location = new Point(11, 217);
			this.groupBox26.Name = "groupBox26";
			this.groupBox26.Size = new Size(189, 47);
			this.groupBox26.TabIndex = 11;
			this.groupBox26.TabStop = false;
			this.groupBox26.Text = "Long edit";
			// 
			// Chb_EditModes_TimeProgram
			// 
			this.Chb_EditModes_TimeProgram.AutoSize = true;
			this.Chb_EditModes_TimeProgram.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_EditModes_TimeProgram.Location = new Point(13, 19);
			this.Chb_EditModes_TimeProgram.Name = "Chb_EditModes_TimeProgram";
			this.Chb_EditModes_TimeProgram.Size = new Size(90, 17);
			this.Chb_EditModes_TimeProgram.TabIndex = 8;
			this.Chb_EditModes_TimeProgram.Text = "Time program";
			this.Chb_EditModes_TimeProgram.UseVisualStyleBackColor = true;
			this.Chb_EditModes_TimeProgram.CheckedChanged += new EventHandler(this.ChbEditModesTimeProgram_CheckedChanged);
			// 
			// groupBox25
			// 
			this.groupBox25.Controls.Add(this.Chb_EditModes_PresenceMode);
			this.groupBox25.Location = new Point(11, 270);
			this.groupBox25.Name = "groupBox25";
			this.groupBox25.Size = new Size(189, 58);
			this.groupBox25.TabIndex = 10;
			this.groupBox25.TabStop = false;
			this.groupBox25.Text = "Quick/super long edit";
			// 
			// Chb_EditModes_PresenceMode
			// 
			this.Chb_EditModes_PresenceMode.AutoSize = true;
			this.Chb_EditModes_PresenceMode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_EditModes_PresenceMode.Location = new Point(13, 19);
			this.Chb_EditModes_PresenceMode.Name = "Chb_EditModes_PresenceMode";
			this.Chb_EditModes_PresenceMode.Size = new Size(100, 17);
			this.Chb_EditModes_PresenceMode.TabIndex = 8;
			this.Chb_EditModes_PresenceMode.Text = "Presence mode";
			this.Chb_EditModes_PresenceMode.UseVisualStyleBackColor = true;
			this.Chb_EditModes_PresenceMode.CheckedChanged += new EventHandler(this.ChbEditModesPresenceMode_CheckedChanged);
			// 
			// groupBox24
			// 
			this.groupBox24.Controls.Add(this.Chb_EditModes_TempCorrection);
			this.groupBox24.Location = new Point(11, 8);
			this.groupBox24.Name = "groupBox24";
			this.groupBox24.Size = new Size(189, 41);
			this.groupBox24.TabIndex = 9;
			this.groupBox24.TabStop = false;
			this.groupBox24.Text = "Instant edit";
			// 
			// Chb_EditModes_TempCorrection
			// 
			this.Chb_EditModes_TempCorrection.AutoSize = true;
			this.Chb_EditModes_TempCorrection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_EditModes_TempCorrection.Location = new Point(13, 15);
			this.Chb_EditModes_TempCorrection.Name = "Chb_EditModes_TempCorrection";
			this.Chb_EditModes_TempCorrection.Size = new Size(103, 17);
			this.Chb_EditModes_TempCorrection.TabIndex = 0;
			this.Chb_EditModes_TempCorrection.Text = "Temp correction";
			this.Chb_EditModes_TempCorrection.UseVisualStyleBackColor = true;
			this.Chb_EditModes_TempCorrection.CheckedChanged += new EventHandler(this.ChbEditModesTempCorrection_CheckedChanged);
			// 
			// tabPageControllerSettings
			// 
			this.tabPageControllerSettings.Controls.Add(this.GbControllerSettingsRegulationType);
			this.tabPageControllerSettings.Controls.Add(this.GbControllerSettingsValveExerciseUC);
			this.tabPageControllerSettings.Controls.Add(this.groupBox3);
			this.tabPageControllerSettings.Controls.Add(this.GbControllerSettingsValvePolarityUC);
			this.tabPageControllerSettings.Controls.Add(this.GbControllerSettingsSymbolState);
			this.tabPageControllerSettings.Controls.Add(this.label47);
			this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_TempSensCorr);
			this.tabPageControllerSettings.Controls.Add(this.LbTempSensorCorr);
			this.tabPageControllerSettings.Controls.Add(this.label51);
			this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_TempStep);
			this.tabPageControllerSettings.Controls.Add(this.LbTemperatureStep);
			this.tabPageControllerSettings.Controls.Add(this.groupBox2);
			this.tabPageControllerSettings.Controls.Add(this.GbControllerSettingsShowMode);
			this.tabPageControllerSettings.Controls.Add(this.LbSuperLongPushTime);
			this.tabPageControllerSettings.Controls.Add(this.Cb_ControllerSettings_QuickEditMode);
			this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_SuperLongPushTime);
			this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_Iconst);
			this.tabPageControllerSettings.Controls.Add(this.LbLongPushTime);
			this.tabPageControllerSettings.Controls.Add(this.label24);
			this.tabPageControllerSettings.Controls.Add(this.label20);
			this.tabPageControllerSettings.Controls.Add(this.label26);
			this.tabPageControllerSettings.Controls.Add(this.label16);
			this.tabPageControllerSettings.Controls.Add(this.label15);
			this.tabPageControllerSettings.Controls.Add(this.label14);
			this.tabPageControllerSettings.Controls.Add(this.label5);
			this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_TbLongPushTime);
			this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_Pband);
			this.tabPageControllerSettings.Controls.Add(this.LbChangeOverPeriod);
			this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_ChangeOverPeriod);
			this.tabPageControllerSettings.Controls.Add(this.LbTimeScheduleStep);
			this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_TimeSchedStep);
			this.tabPageControllerSettings.Controls.Add(this.LbEditReturnTime);
			this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_EditReturnTime);
			this.tabPageControllerSettings.Controls.Add(this.LbQuickEditMode);
			this.tabPageControllerSettings.Controls.Add(this.LbShowMode);
			this.tabPageControllerSettings.Controls.Add(this.Tb_ControllerSettings_Showtime);
			this.tabPageControllerSettings.Controls.Add(this.label1);
			this.tabPageControllerSettings.Controls.Add(this.LbIConst);
			this.tabPageControllerSettings.Controls.Add(this.LbPBand);
			this.tabPageControllerSettings.Controls.Add(this.GbControllerSettingsTemperatureCorrection);
			this.tabPageControllerSettings.Controls.Add(this.GbControllerSettingsPresenceModeType);
			this.tabPageControllerSettings.Location = new Point(4, 40);
			this.tabPageControllerSettings.Name = "tabPageControllerSettings";
			this.tabPageControllerSettings.Size = new Size(392, 376);
			this.tabPageControllerSettings.TabIndex = 9;
			this.tabPageControllerSettings.Text = "Controller settings";
			this.tabPageControllerSettings.UseVisualStyleBackColor = true;
			// 
			// GbControllerSettingsRegulationType
			// 
			this.GbControllerSettingsRegulationType.Controls.Add(this.Chb_ControllerSettings_RegulationType_ONOFF);
			this.GbControllerSettingsRegulationType.Controls.Add(this.Chb_ControllerSettings_RegulationType_PI);
			this.GbControllerSettingsRegulationType.Location = new Point(3, 229);
			this.GbControllerSettingsRegulationType.Name = "GbControllerSettingsRegulationType";
			this.GbControllerSettingsRegulationType.Size = new Size(195, 38);
			this.GbControllerSettingsRegulationType.TabIndex = 147;
			this.GbControllerSettingsRegulationType.TabStop = false;
			this.GbControllerSettingsRegulationType.Text = "Regulation type";
			// 
			// Chb_ControllerSettings_RegulationType_ONOFF
			// 
			this.Chb_ControllerSettings_RegulationType_ONOFF.AutoSize = true;
			this.Chb_ControllerSettings_RegulationType_ONOFF.Checked = true;
			this.Chb_ControllerSettings_RegulationType_ONOFF.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_ControllerSettings_RegulationType_ONOFF.Location = new Point(99, 15);
			this.Chb_ControllerSettings_RegulationType_ONOFF.Name = "Chb_ControllerSettings_RegulationType_ONOFF";
			this.Chb_ControllerSettings_RegulationType_ONOFF.Size = new Size(58, 17);
			this.Chb_ControllerSettings_RegulationType_ONOFF.TabIndex = 1;
			this.Chb_ControllerSettings_RegulationType_ONOFF.TabStop = true;
			this.Chb_ControllerSettings_RegulationType_ONOFF.Text = "On/Off";
			this.Chb_ControllerSettings_RegulationType_ONOFF.UseVisualStyleBackColor = true;
			this.Chb_ControllerSettings_RegulationType_ONOFF.CheckedChanged += new EventHandler(this.Chb_ControllerSettings_RegulationType_ONOFF_CheckedChanged);
			// 
			// Chb_ControllerSettings_RegulationType_PI
			// 
			this.Chb_ControllerSettings_RegulationType_PI.AutoSize = true;
			this.Chb_ControllerSettings_RegulationType_PI.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_ControllerSettings_RegulationType_PI.Location = new Point(6, 15);
			this.Chb_ControllerSettings_RegulationType_PI.Name = "Chb_ControllerSettings_RegulationType_PI";
			this.Chb_ControllerSettings_RegulationType_PI.Size = new Size(35, 17);
			this.Chb_ControllerSettings_RegulationType_PI.TabIndex = 0;
			this.Chb_ControllerSettings_RegulationType_PI.TabStop = true;
			this.Chb_ControllerSettings_RegulationType_PI.Text = "PI";
			this.Chb_ControllerSettings_RegulationType_PI.UseVisualStyleBackColor = true;
			// 
			// GbControllerSettingsValveExerciseUC
			// 
			this.GbControllerSettingsValveExerciseUC.Controls.Add(this.Rb_ControllerSettings_ValveExcercise_ON);
			this.GbControllerSettingsValveExerciseUC.Controls.Add(this.ValveExcerciseOFFproUC);
			this.GbControllerSettingsValveExerciseUC.Location = new Point(3, 76);
			this.GbControllerSettingsValveExerciseUC.Name = "GbControllerSettingsValveExerciseUC";
			this.GbControllerSettingsValveExerciseUC.Size = new Size(195, 38);
			this.GbControllerSettingsValveExerciseUC.TabIndex = 1;
			this.GbControllerSettingsValveExerciseUC.TabStop = false;
			this.GbControllerSettingsValveExerciseUC.Text = "Valve exercise";
			// 
			// Rb_ControllerSettings_ValveExcercise_ON
			// 
			this.Rb_ControllerSettings_ValveExcercise_ON.AutoSize = true;
			this.Rb_ControllerSettings_ValveExcercise_ON.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Rb_ControllerSettings_ValveExcercise_ON.Location = new Point(6, 15);
			this.Rb_ControllerSettings_ValveExcercise_ON.Name = "Rb_ControllerSettings_ValveExcercise_ON";
			this.Rb_ControllerSettings_ValveExcercise_ON.Size = new Size(39, 17);
			this.Rb_ControllerSettings_ValveExcercise_ON.TabIndex = 1;
			this.Rb_ControllerSettings_ValveExcercise_ON.TabStop = true;
			this.Rb_ControllerSettings_ValveExcercise_ON.Text = "On";
			this.Rb_ControllerSettings_ValveExcercise_ON.UseVisualStyleBackColor = true;
			this.Rb_ControllerSettings_ValveExcercise_ON.CheckedChanged += new EventHandler(this.Rb_ControllerSettings_ValveExcercise_ON_CheckedChanged);
			// 
			// ValveExcerciseOFFproUC
			// 
			this.ValveExcerciseOFFproUC.AutoSize = true;
			this.ValveExcerciseOFFproUC.Checked = true;
			this.ValveExcerciseOFFproUC.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.ValveExcerciseOFFproUC.Location = new Point(99, 15);
			this.ValveExcerciseOFFproUC.Name = "ValveExcerciseOFFproUC";
			this.ValveExcerciseOFFproUC.Size = new Size(39, 17);
			this.ValveExcerciseOFFproUC.TabIndex = 0;
			this.ValveExcerciseOFFproUC.TabStop = true;
			this.ValveExcerciseOFFproUC.Text = "Off";
			this.ValveExcerciseOFFproUC.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.Chb_ControllerSettings_COreversed_Off);
			this.groupBox3.Controls.Add(this.Chb_ControllerSettings_COreversed_On);
			this.groupBox3.Location = new Point(3, 311);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(195, 38);
			this.groupBox3.TabIndex = 143;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "C/O reversed";
			// 
			// Chb_ControllerSettings_COreversed_Off
			// 
			this.Chb_ControllerSettings_COreversed_Off.AutoSize = true;
			this.Chb_ControllerSettings_COreversed_Off.Checked = true;
			this.Chb_ControllerSettings_COreversed_Off.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_ControllerSettings_COreversed_Off.Location = new Point(99, 16);
			this.Chb_ControllerSettings_COreversed_Off.Name = "Chb_ControllerSettings_COreversed_Off";
			this.Chb_ControllerSettings_COreversed_Off.Size = new Size(39, 17);
			this.Chb_ControllerSettings_COreversed_Off.TabIndex = 1;
			this.Chb_ControllerSettings_COreversed_Off.TabStop = true;
			this.Chb_ControllerSettings_COreversed_Off.Text = "Off";
			this.Chb_ControllerSettings_COreversed_Off.UseVisualStyleBackColor = true;
			// 
			// Chb_ControllerSettings_COreversed_On
			// 
			this.Chb_ControllerSettings_COreversed_On.AutoSize = true;
			this.Chb_ControllerSettings_COreversed_On.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_ControllerSettings_COreversed_On.Location = new Point(6, 16);
			this.Chb_ControllerSettings_COreversed_On.Name = "Chb_ControllerSettings_COreversed_On";
			this.Chb_ControllerSettings_COreversed_On.Size = new Size(39, 17);
			this.Chb_ControllerSettings_COreversed_On.TabIndex = 0;
			this.Chb_ControllerSettings_COreversed_On.TabStop = true;
			this.Chb_ControllerSettings_COreversed_On.Text = "On";
			this.Chb_ControllerSettings_COreversed_On.UseVisualStyleBackColor = true;
			// 
			// GbControllerSettingsValvePolarityUC
			// 
			this.GbControllerSettingsValvePolarityUC.Controls.Add(this.Chb_ControllerSettings_NC);
			this.GbControllerSettingsValvePolarityUC.Controls.Add(this.Chb_ControllerSettings_Valvepolarity_NO);
			this.GbControllerSettingsValvePolarityUC.Location = new Point(3, 267);
			this.GbControllerSettingsValvePolarityUC.Name = "GbControllerSettingsValvePolarityUC";
			this.GbControllerSettingsValvePolarityUC.Size = new Size(195, 38);
			this.GbControllerSettingsValvePolarityUC.TabIndex = 143;
			this.GbControllerSettingsValvePolarityUC.TabStop = false;
			this.GbControllerSettingsValvePolarityUC.Text = "Valve polarity";
			// 
			// Chb_ControllerSettings_NC
			// 
			this.Chb_ControllerSettings_NC.AutoSize = true;
			this.Chb_ControllerSettings_NC.Checked = true;
			this.Chb_ControllerSettings_NC.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_ControllerSettings_NC.Location = new Point(99, 16);
			this.Chb_ControllerSettings_NC.Name = "Chb_ControllerSettings_NC";
			this.Chb_ControllerSettings_NC.Size = new Size(40, 17);
			this.Chb_ControllerSettings_NC.TabIndex = 1;
			this.Chb_ControllerSettings_NC.TabStop = true;
			this.Chb_ControllerSettings_NC.Text = "NC";
			this.Chb_ControllerSettings_NC.UseVisualStyleBackColor = true;
			// 
			// Chb_ControllerSettings_Valvepolarity_NO
			// 
			this.Chb_ControllerSettings_Valvepolarity_NO.AutoSize = true;
			this.Chb_ControllerSettings_Valvepolarity_NO.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_ControllerSettings_Valvepolarity_NO.Location = new Point(6, 16);
			this.Chb_ControllerSettings_Valvepolarity_NO.Name = "Chb_ControllerSettings_Valvepolarity_NO";
			this.Chb_ControllerSettings_Valvepolarity_NO.Size = new Size(41, 17);
			this.Chb_ControllerSettings_Valvepolarity_NO.TabIndex = 0;
			this.Chb_ControllerSettings_Valvepolarity_NO.TabStop = true;
			this.Chb_ControllerSettings_Valvepolarity_NO.Text = "NO";
			this.Chb_ControllerSettings_Valvepolarity_NO.UseVisualStyleBackColor = true;
			this.Chb_ControllerSettings_Valvepolarity_NO.CheckedChanged += new EventHandler(this.Chb_ControllerSettings_Valvepolarity_NO_CheckedChanged);
			// 
			// GbControllerSettingsSymbolState
			// 
			this.GbControllerSettingsSymbolState.Controls.Add(this.RbSymbolStateValveState);
			this.GbControllerSettingsSymbolState.Controls.Add(this.Rb_ControllerSettings_SymbolState_MediaState);
			this.GbControllerSettingsSymbolState.Location = new Point(3, 190);
			this.GbControllerSettingsSymbolState.Name = "GbControllerSettingsSymbolState";
			this.GbControllerSettingsSymbolState.Size = new Size(195, 39);
			this.GbControllerSettingsSymbolState.TabIndex = 143;
			this.GbControllerSettingsSymbolState.TabStop = false;
			this.GbControllerSettingsSymbolState.Text = "Symbol state";
			// 
			// RbSymbolStateValveState
			// 
			this.RbSymbolStateValveState.AutoSize = true;
			this.RbSymbolStateValveState.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.RbSymbolStateValveState.Location = new Point(99, 17);
			this.RbSymbolStateValveState.Name = "RbSymbolStateValveState";
			this.RbSymbolStateValveState.Size = new Size(78, 17);
			this.RbSymbolStateValveState.TabIndex = 1;
			this.RbSymbolStateValveState.TabStop = true;
			this.RbSymbolStateValveState.Text = "Valve state";
			this.RbSymbolStateValveState.UseVisualStyleBackColor = true;
			// 
			// Rb_ControllerSettings_SymbolState_MediaState
			// 
			this.Rb_ControllerSettings_SymbolState_MediaState.AutoSize = true;
			this.Rb_ControllerSettings_SymbolState_MediaState.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Rb_ControllerSettings_SymbolState_MediaState.Location = new Point(6, 17);
			this.Rb_ControllerSettings_SymbolState_MediaState.Name = "Rb_ControllerSettings_SymbolState_MediaState";
			this.Rb_ControllerSettings_SymbolState_MediaState.Size = new Size(80, 17);
			this.Rb_ControllerSettings_SymbolState_MediaState.TabIndex = 0;
			this.Rb_ControllerSettings_SymbolState_MediaState.TabStop = true;
			this.Rb_ControllerSettings_SymbolState_MediaState.Text = "Media state";
			this.Rb_ControllerSettings_SymbolState_MediaState.UseVisualStyleBackColor = true;
			this.Rb_ControllerSettings_SymbolState_MediaState.CheckedChanged += new EventHandler(this.Rb_ControllerSettings_SymbolState_MediaState_CheckedChanged);
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label47.Location = new Point(361, 190);
			this.label47.Name = "label47";
			this.label47.Size = new Size(18, 13);
			this.label47.TabIndex = 142;
			this.label47.Text = "°C";
			// 
			// Tb_ControllerSettings_TempSensCorr
			// 
			this.Tb_ControllerSettings_TempSensCorr.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_ControllerSettings_TempSensCorr.Location = new Point(315, 187);
			this.Tb_ControllerSettings_TempSensCorr.MaxLength = 7;
			this.Tb_ControllerSettings_TempSensCorr.Name = "Tb_ControllerSettings_TempSensCorr";
			this.Tb_ControllerSettings_TempSensCorr.Size = new Size(40, 20);
			this.Tb_ControllerSettings_TempSensCorr.TabIndex = 137;
			this.Tb_ControllerSettings_TempSensCorr.Enter += new EventHandler(this.Tb_ControllerSettings_TempSensCorr_Enter);
			this.Tb_ControllerSettings_TempSensCorr.KeyDown += new KeyEventHandler(this.Tb_ControllerSettings_TempSensCorr_KeyDown);
			this.Tb_ControllerSettings_TempSensCorr.Leave += new EventHandler(this.Tb_ControllerSettings_TempSensCorr_Leave);
			// 
			// LbTempSensorCorr
			// 
			this.LbTempSensorCorr.AutoSize = true;
			this.LbTempSensorCorr.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbTempSensorCorr.Location = new Point(204, 190);
			this.LbTempSensorCorr.Name = "LbTempSensorCorr";
			this.LbTempSensorCorr.Size = new Size(92, 13);
			this.LbTempSensorCorr.TabIndex = 140;
			this.LbTempSensorCorr.Text = "Temp sensor corr.";
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label51.Location = new Point(361, 170);
			this.label51.Name = "label51";
			this.label51.Size = new Size(18, 13);
			this.label51.TabIndex = 136;
			this.label51.Text = "°C";
			// 
			// Tb_ControllerSettings_TempStep
			// 
			this.Tb_ControllerSettings_TempStep.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_ControllerSettings_TempStep.Location = new Point(315, 167);
			this.Tb_ControllerSettings_TempStep.MaxLength = 6;
			this.Tb_ControllerSettings_TempStep.Name = "Tb_ControllerSettings_TempStep";
			this.Tb_ControllerSettings_TempStep.Size = new Size(40, 20);
			this.Tb_ControllerSettings_TempStep.TabIndex = 134;
			this.Tb_ControllerSettings_TempStep.Enter += new EventHandler(this.Tb_ControllerSettings_TempStep_Enter);
			this.Tb_ControllerSettings_TempStep.KeyDown += new KeyEventHandler(this.Tb_ControllerSettings_TempStep_KeyDown);
			this.Tb_ControllerSettings_TempStep.Leave += new EventHandler(this.Tb_ControllerSettings_TempStep_Leave);
			// 
			// LbTemperatureStep
			// 
			this.LbTemperatureStep.AutoSize = true;
			this.LbTemperatureStep.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbTemperatureStep.Location = new Point(204, 170);
			this.LbTemperatureStep.Name = "LbTemperatureStep";
			this.LbTemperatureStep.Size = new Size(90, 13);
			this.LbTemperatureStep.TabIndex = 135;
			this.LbTemperatureStep.Text = "Temperature step";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.ResetTempCorrectionDisable);
			this.groupBox2.Controls.Add(this.Rb_ControllerSettings_ResetTempCorrection_Enable);
			this.groupBox2.Location = new Point(3, 114);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(195, 38);
			this.groupBox2.TabIndex = 148;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Reset temp correction";
			// 
			// ResetTempCorrectionDisable
			// 
			this.ResetTempCorrectionDisable.AutoSize = true;
			this.ResetTempCorrectionDisable.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.ResetTempCorrectionDisable.Location = new Point(92, 18);
			this.ResetTempCorrectionDisable.Name = "ResetTempCorrectionDisable";
			this.ResetTempCorrectionDisable.Size = new Size(60, 17);
			this.ResetTempCorrectionDisable.TabIndex = 1;
			this.ResetTempCorrectionDisable.TabStop = true;
			this.ResetTempCorrectionDisable.Text = "Disable";
			this.ResetTempCorrectionDisable.UseVisualStyleBackColor = true;
			// 
			// Rb_ControllerSettings_ResetTempCorrection_Enable
			// 
			this.Rb_ControllerSettings_ResetTempCorrection_Enable.AutoSize = true;
			this.Rb_ControllerSettings_ResetTempCorrection_Enable.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Rb_ControllerSettings_ResetTempCorrection_Enable.Location = new Point(6, 18);
			this.Rb_ControllerSettings_ResetTempCorrection_Enable.Name = "Rb_ControllerSettings_ResetTempCorrection_Enable";
			this.Rb_ControllerSettings_ResetTempCorrection_Enable.Size = new Size(58, 17);
			this.Rb_ControllerSettings_ResetTempCorrection_Enable.TabIndex = 0;
			this.Rb_ControllerSettings_ResetTempCorrection_Enable.TabStop = true;
			this.Rb_ControllerSettings_ResetTempCorrection_Enable.Text = "Enable";
			this.Rb_ControllerSettings_ResetTempCorrection_Enable.UseVisualStyleBackColor = true;
			this.Rb_ControllerSettings_ResetTempCorrection_Enable.CheckedChanged += new EventHandler(this.Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged);
			// 
			// GbControllerSettingsShowMode
			// 
			this.GbControllerSettingsShowMode.Controls.Add(this.Chb_ControllerSettings_Showmode_Time);
			this.GbControllerSettingsShowMode.Controls.Add(this.Chb_ControllerSettings_Showmode_OutTemp);
			this.GbControllerSettingsShowMode.Controls.Add(this.Chb_ControllerSettings_Showmode_Temp);
			this.GbControllerSettingsShowMode.Location = new Point(3, 152);
			this.GbControllerSettingsShowMode.Name = "GbControllerSettingsShowMode";
			this.GbControllerSettingsShowMode.Size = new Size(195, 38);
			this.GbControllerSettingsShowMode.TabIndex = 133;
			this.GbControllerSettingsShowMode.TabStop = false;
			this.GbControllerSettingsShowMode.Text = "Show mode";
			// 
			// Chb_ControllerSettings_Showmode_Time
			// 
			this.Chb_ControllerSettings_Showmode_Time.AutoSize = true;
			this.Chb_ControllerSettings_Showmode_Time.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_ControllerSettings_Showmode_Time.Location = new Point(140, 14);
			this.Chb_ControllerSettings_Showmode_Time.Name = "Chb_ControllerSettings_Showmode_Time";
			this.Chb_ControllerSettings_Showmode_Time.Size = new Size(49, 17);
			this.Chb_ControllerSettings_Showmode_Time.TabIndex = 0;
			this.Chb_ControllerSettings_Showmode_Time.Text = "Time";
			this.Chb_ControllerSettings_Showmode_Time.UseVisualStyleBackColor = true;
			this.Chb_ControllerSettings_Showmode_Time.CheckedChanged += new EventHandler(this.Chb_ControllerSettings_Showmode_Time_CheckedChanged);
			// 
			// Chb_ControllerSettings_Showmode_OutTemp
			// 
			this.Chb_ControllerSettings_Showmode_OutTemp.AutoSize = true;
			this.Chb_ControllerSettings_Showmode_OutTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_ControllerSettings_Showmode_OutTemp.Location = new Point(67, 14);
			this.Chb_ControllerSettings_Showmode_OutTemp.Name = "Chb_ControllerSettings_Showmode_OutTemp";
			this.Chb_ControllerSettings_Showmode_OutTemp.Size = new Size(69, 17);
			this.Chb_ControllerSettings_Showmode_OutTemp.TabIndex = 0;
			this.Chb_ControllerSettings_Showmode_OutTemp.Text = "Out temp";
			this.Chb_ControllerSettings_Showmode_OutTemp.UseVisualStyleBackColor = true;
			this.Chb_ControllerSettings_Showmode_OutTemp.CheckedChanged += new EventHandler(this.Chb_ControllerSettings_Showmode_OutTemp_CheckedChanged);
			// 
			// Chb_ControllerSettings_Showmode_Temp
			// 
			this.Chb_ControllerSettings_Showmode_Temp.AutoSize = true;
			this.Chb_ControllerSettings_Showmode_Temp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_ControllerSettings_Showmode_Temp.Location = new Point(6, 14);
			this.Chb_ControllerSettings_Showmode_Temp.Name = "Chb_ControllerSettings_Showmode_Temp";
			this.Chb_ControllerSettings_Showmode_Temp.Size = new Size(53, 17);
			this.Chb_ControllerSettings_Showmode_Temp.TabIndex = 0;
			this.Chb_ControllerSettings_Showmode_Temp.Text = "Temp";
			this.Chb_ControllerSettings_Showmode_Temp.UseVisualStyleBackColor = true;
			this.Chb_ControllerSettings_Showmode_Temp.CheckedChanged += new EventHandler(this.Chb_ControllerSettings_Showmode_Temp_CheckedChanged);
			// 
			// LbSuperLongPushTime
			// 
			this.LbSuperLongPushTime.AutoSize = true;
			this.LbSuperLongPushTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbSuperLongPushTime.Location = new Point(204, 70);
			this.LbSuperLongPushTime.Name = "LbSuperLongPushTime";
			this.LbSuperLongPushTime.Size = new Size(106, 13);
			this.LbSuperLongPushTime.TabIndex = 3;
			this.LbSuperLongPushTime.Text = "Super long push time";
			// 
			// Cb_ControllerSettings_QuickEditMode
			// 
			this.Cb_ControllerSettings_QuickEditMode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Cb_ControllerSettings_QuickEditMode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Cb_ControllerSettings_QuickEditMode.FormattingEnabled = true;
			this.Cb_ControllerSettings_QuickEditMode.Items.AddRange(new object[] { "None", "Presence" });
			this.Cb_ControllerSettings_QuickEditMode.Location = new Point(315, 6);
			this.Cb_ControllerSettings_QuickEditMode.Name = "Cb_ControllerSettings_QuickEditMode";
			this.Cb_ControllerSettings_QuickEditMode.Size = new Size(69, 21);
			this.Cb_ControllerSettings_QuickEditMode.TabIndex = 2;
			this.Cb_ControllerSettings_QuickEditMode.SelectedIndexChanged += new EventHandler(this.Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged);
			// 
			// Tb_ControllerSettings_SuperLongPushTime
			// 
			this.Tb_ControllerSettings_SuperLongPushTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_ControllerSettings_SuperLongPushTime.Location = new Point(315, 67);
			this.Tb_ControllerSettings_SuperLongPushTime.Name = "Tb_ControllerSettings_SuperLongPushTime";
			this.Tb_ControllerSettings_SuperLongPushTime.Size = new Size(40, 20);
			this.Tb_ControllerSettings_SuperLongPushTime.TabIndex = 2;
			this.Tb_ControllerSettings_SuperLongPushTime.Enter += new EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Enter);
			this.Tb_ControllerSettings_SuperLongPushTime.KeyDown += new KeyEventHandler(this.Tb_ControllerSettings_SuperLongPushTime_KeyDown);
			this.Tb_ControllerSettings_SuperLongPushTime.Leave += new EventHandler(this.Tb_ControllerSettings_SuperLongPushTime_Leave);
			// 
			// Tb_ControllerSettings_Iconst
			// 
			this.Tb_ControllerSettings_Iconst.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_ControllerSettings_Iconst.Location = new Point(315, 107);
			this.Tb_ControllerSettings_Iconst.Name = "Tb_ControllerSettings_Iconst";
			this.Tb_ControllerSettings_Iconst.Size = new Size(40, 20);
			this.Tb_ControllerSettings_Iconst.TabIndex = 3;
			this.Tb_ControllerSettings_Iconst.Enter += new EventHandler(this.Tb_ControllerSettings_Iconst_Enter);
			this.Tb_ControllerSettings_Iconst.KeyDown += new KeyEventHandler(this.Tb_ControllerSettings_Iconst_KeyDown);
			this.Tb_ControllerSettings_Iconst.Leave += new EventHandler(this.Tb_ControllerSettings_Iconst_Leave);
			// 
			// LbLongPushTime
			// 
			this.LbLongPushTime.AutoSize = true;
			this.LbLongPushTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbLongPushTime.Location = new Point(204, 50);
			this.LbLongPushTime.Name = "LbLongPushTime";
			this.LbLongPushTime.Size = new Size(79, 13);
			this.LbLongPushTime.TabIndex = 3;
			this.LbLongPushTime.Text = "Long push time";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label24.Location = new Point(361, 212);
			this.label24.Name = "label24";
			this.label24.Size = new Size(23, 13);
			this.label24.TabIndex = 1;
			this.label24.Text = "min";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label20.Location = new Point(361, 129);
			this.label20.Name = "label20";
			this.label20.Size = new Size(23, 13);
			this.label20.TabIndex = 1;
			this.label20.Text = "min";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label26.Location = new Point(361, 150);
			this.label26.Name = "label26";
			this.label26.Size = new Size(12, 13);
			this.label26.TabIndex = 1;
			this.label26.Text = "s";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label16.Location = new Point(361, 30);
			this.label16.Name = "label16";
			this.label16.Size = new Size(12, 13);
			this.label16.TabIndex = 1;
			this.label16.Text = "s";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label15.Location = new Point(361, 50);
			this.label15.Name = "label15";
			this.label15.Size = new Size(12, 13);
			this.label15.TabIndex = 1;
			this.label15.Text = "s";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label14.Location = new Point(361, 70);
			this.label14.Name = "label14";
			this.label14.Size = new Size(12, 13);
			this.label14.TabIndex = 1;
			this.label14.Text = "s";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label5.Location = new Point(361, 110);
			this.label5.Name = "label5";
			this.label5.Size = new Size(12, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = "s";
			// 
			// Tb_ControllerSettings_TbLongPushTime
			// 
			this.Tb_ControllerSettings_TbLongPushTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_ControllerSettings_TbLongPushTime.Location = new Point(315, 47);
			this.Tb_ControllerSettings_TbLongPushTime.Name = "Tb_ControllerSettings_TbLongPushTime";
			this.Tb_ControllerSettings_TbLongPushTime.Size = new Size(40, 20);
			this.Tb_ControllerSettings_TbLongPushTime.TabIndex = 2;
			this.Tb_ControllerSettings_TbLongPushTime.Enter += new EventHandler(this.Tb_ControllerSettings_TbLongPushTime_Enter);
			this.Tb_ControllerSettings_TbLongPushTime.KeyDown += new KeyEventHandler(this.Tb_ControllerSettings_TbLongPushTime_KeyDown);
			this.Tb_ControllerSettings_TbLongPushTime.Leave += new EventHandler(this.Tb_ControllerSettings_TbLongPushTime_Leave);
			// 
			// Tb_ControllerSettings_Pband
			// 
			this.Tb_ControllerSettings_Pband.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_ControllerSettings_Pband.Location = new Point(315, 87);
			this.Tb_ControllerSettings_Pband.Name = "Tb_ControllerSettings_Pband";
			this.Tb_ControllerSettings_Pband.Size = new Size(40, 20);
			this.Tb_ControllerSettings_Pband.TabIndex = 3;
			this.Tb_ControllerSettings_Pband.Enter += new EventHandler(this.Tb_ControllerSettings_Pband_Enter);
			this.Tb_ControllerSettings_Pband.KeyDown += new KeyEventHandler(this.Tb_ControllerSettings_Pband_KeyDown);
			this.Tb_ControllerSettings_Pband.Leave += new EventHandler(this.Tb_ControllerSettings_Pband_Leave);
			// 
			// LbChangeOverPeriod
			// 
			this.LbChangeOverPeriod.AutoSize = true;
			this.LbChangeOverPeriod.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbChangeOverPeriod.Location = new Point(205, 210);
			this.LbChangeOverPeriod.Name = "LbChangeOverPeriod";
			this.LbChangeOverPeriod.Size = new Size(100, 13);
			this.LbChangeOverPeriod.TabIndex = 3;
			this.LbChangeOverPeriod.Text = "Change over period";
			// 
			// Tb_ControllerSettings_ChangeOverPeriod
			// 
			this.Tb_ControllerSettings_ChangeOverPeriod.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_ControllerSettings_ChangeOverPeriod.Location = new Point(315, 207);
			this.Tb_ControllerSettings_ChangeOverPeriod.Name = "Tb_ControllerSettings_ChangeOverPeriod";
			this.Tb_ControllerSettings_ChangeOverPeriod.Size = new Size(40, 20);
			this.Tb_ControllerSettings_ChangeOverPeriod.TabIndex = 2;
			this.Tb_ControllerSettings_ChangeOverPeriod.Enter += new EventHandler(this.Tb_ControllerSettings_ChangeOverPeriod_Enter);
			this.Tb_ControllerSettings_ChangeOverPeriod.KeyDown += new KeyEventHandler(this.Tb_ControllerSettings_ChangeOverPeriod_KeyDown);
			this.Tb_ControllerSettings_ChangeOverPeriod.Leave += new EventHandler(this.Tb_ControllerSettings_ChangeOverPeriod_Leave);
			// 
			// LbTimeScheduleStep
			// 
			this.LbTimeScheduleStep.AutoSize = true;
			this.LbTimeScheduleStep.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbTimeScheduleStep.Location = new Point(204, 130);
			this.LbTimeScheduleStep.Name = "LbTimeScheduleStep";
			this.LbTimeScheduleStep.Size = new Size(88, 13);
			this.LbTimeScheduleStep.TabIndex = 3;
			this.LbTimeScheduleStep.Text = "Time sched. step";
			// 
			// Tb_ControllerSettings_TimeSchedStep
			// 
			this.Tb_ControllerSettings_TimeSchedStep.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_ControllerSettings_TimeSchedStep.Location = new Point(315, 127);
			this.Tb_ControllerSettings_TimeSchedStep.Name = "Tb_ControllerSettings_TimeSchedStep";
			this.Tb_ControllerSettings_TimeSchedStep.Size = new Size(40, 20);
			this.Tb_ControllerSettings_TimeSchedStep.TabIndex = 2;
			this.Tb_ControllerSettings_TimeSchedStep.Enter += new EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Enter);
			this.Tb_ControllerSettings_TimeSchedStep.KeyDown += new KeyEventHandler(this.Tb_ControllerSettings_TimeSchedStep_KeyDown);
			this.Tb_ControllerSettings_TimeSchedStep.Leave += new EventHandler(this.Tb_ControllerSettings_TimeSchedStep_Leave);
			// 
			// LbEditReturnTime
			// 
			this.LbEditReturnTime.AutoSize = true;
			this.LbEditReturnTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbEditReturnTime.Location = new Point(204, 150);
			this.LbEditReturnTime.Name = "LbEditReturnTime";
			this.LbEditReturnTime.Size = new Size(77, 13);
			this.LbEditReturnTime.TabIndex = 3;
			this.LbEditReturnTime.Text = "Edit return time";
			// 
			// Tb_ControllerSettings_EditReturnTime
			// 
			this.Tb_ControllerSettings_EditReturnTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_ControllerSettings_EditReturnTime.Location = new Point(315, 147);
			this.Tb_ControllerSettings_EditReturnTime.Name = "Tb_ControllerSettings_EditReturnTime";
			this.Tb_ControllerSettings_EditReturnTime.Size = new Size(40, 20);
			this.Tb_ControllerSettings_EditReturnTime.TabIndex = 2;
			this.Tb_ControllerSettings_EditReturnTime.Enter += new EventHandler(this.Tb_ControllerSettings_EditReturnTime_Enter);
			this.Tb_ControllerSettings_EditReturnTime.KeyDown += new KeyEventHandler(this.Tb_ControllerSettings_EditReturnTime_KeyDown);
			this.Tb_ControllerSettings_EditReturnTime.Leave += new EventHandler(this.Tb_ControllerSettings_EditReturnTime_Leave);
			// 
			// LbQuickEditMode
			// 
			this.LbQuickEditMode.AutoSize = true;
			this.LbQuickEditMode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbQuickEditMode.Location = new Point(204, 9);
			this.LbQuickEditMode.Name = "LbQuickEditMode";
			this.LbQuickEditMode.Size = new Size(84, 13);
			this.LbQuickEditMode.TabIndex = 3;
			this.LbQuickEditMode.Text = "Quick edit mode";
			// 
			// LbShowMode
			// 
			this.LbShowMode.AutoSize = true;
			this.LbShowMode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbShowMode.Location = new Point(204, 30);
			this.LbShowMode.Name = "LbShowMode";
			this.LbShowMode.Size = new Size(56, 13);
			this.LbShowMode.TabIndex = 3;
			this.LbShowMode.Text = "Show time";
			// 
			// Tb_ControllerSettings_Showtime
			// 
			this.Tb_ControllerSettings_Showtime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_ControllerSettings_Showtime.Location = new Point(315, 27);
			this.Tb_ControllerSettings_Showtime.Name = "Tb_ControllerSettings_Showtime";
			this.Tb_ControllerSettings_Showtime.Size = new Size(40, 20);
			this.Tb_ControllerSettings_Showtime.TabIndex = 2;
			this.Tb_ControllerSettings_Showtime.Enter += new EventHandler(this.Tb_ControllerSettings_Showtime_Enter);
			this.Tb_ControllerSettings_Showtime.KeyDown += new KeyEventHandler(this.Tb_ControllerSettings_Showtime_KeyDown);
			this.Tb_ControllerSettings_Showtime.Leave += new EventHandler(this.Tb_ControllerSettings_Showtime_Leave);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new Point(361, 90);
			this.label1.Name = "label1";
			this.label1.Size = new Size(14, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "K";
			// 
			// LbIConst
			// 
			this.LbIConst.AutoSize = true;
			this.LbIConst.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbIConst.Location = new Point(204, 110);
			this.LbIConst.Name = "LbIConst";
			this.LbIConst.Size = new Size(39, 13);
			this.LbIConst.TabIndex = 1;
			this.LbIConst.Text = "I const";
			// 
			// LbPBand
			// 
			this.LbPBand.AutoSize = true;
			this.LbPBand.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbPBand.Location = new Point(204, 90);
			this.LbPBand.Name = "LbPBand";
			this.LbPBand.Size = new Size(41, 13);
			this.LbPBand.TabIndex = 1;
			this.LbPBand.Text = "P band";
			// 
			// GbControllerSettingsTemperatureCorrection
			// 
			this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TempCorr_Absolute);
			this.GbControllerSettingsTemperatureCorrection.Controls.Add(this.Rb_ControllerSettings_TempCorr_Relative);
			this.GbControllerSettingsTemperatureCorrection.Location = new Point(3, 38);
			this.GbControllerSettingsTemperatureCorrection.Name = "GbControllerSettingsTemperatureCorrection";
			this.GbControllerSettingsTemperatureCorrection.Size = new Size(195, 38);
			this.GbControllerSettingsTemperatureCorrection.TabIndex = 1;
			this.GbControllerSettingsTemperatureCorrection.TabStop = false;
			this.GbControllerSettingsTemperatureCorrection.Text = "Temperature correction";
			// 
			// Rb_ControllerSettings_TempCorr_Absolute
			// 
			this.Rb_ControllerSettings_TempCorr_Absolute.AutoSize = true;
			this.Rb_ControllerSettings_TempCorr_Absolute.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Rb_ControllerSettings_TempCorr_Absolute.Location = new Point(6, 15);
			this.Rb_ControllerSettings_TempCorr_Absolute.Name = "Rb_ControllerSettings_TempCorr_Absolute";
			this.Rb_ControllerSettings_TempCorr_Absolute.Size = new Size(66, 17);
			this.Rb_ControllerSettings_TempCorr_Absolute.TabIndex = 1;
			this.Rb_ControllerSettings_TempCorr_Absolute.TabStop = true;
			this.Rb_ControllerSettings_TempCorr_Absolute.Text = "Absolute";
			this.Rb_ControllerSettings_TempCorr_Absolute.UseVisualStyleBackColor = true;
			this.Rb_ControllerSettings_TempCorr_Absolute.CheckedChanged += new EventHandler(this.Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged);
			// 
			// Rb_ControllerSettings_TempCorr_Relative
			// 
			this.Rb_ControllerSettings_TempCorr_Relative.AutoSize = true;
			this.Rb_ControllerSettings_TempCorr_Relative.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Rb_ControllerSettings_TempCorr_Relative.Location = new Point(99, 15);
			this.Rb_ControllerSettings_TempCorr_Relative.Name = "Rb_ControllerSettings_TempCorr_Relative";
			this.Rb_ControllerSettings_TempCorr_Relative.Size = new Size(64, 17);
			this.Rb_ControllerSettings_TempCorr_Relative.TabIndex = 0;
			this.Rb_ControllerSettings_TempCorr_Relative.TabStop = true;
			this.Rb_ControllerSettings_TempCorr_Relative.Text = "Relative";
			this.Rb_ControllerSettings_TempCorr_Relative.UseVisualStyleBackColor = true;
			// 
			// GbControllerSettingsPresenceModeType
			// 
			this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Residential);
			this.GbControllerSettingsPresenceModeType.Controls.Add(this.Rb_ControllerSettings_PresenceMode_Hotel);
			this.GbControllerSettingsPresenceModeType.Location = new Point(3, 0);
			this.GbControllerSettingsPresenceModeType.Name = "GbControllerSettingsPresenceModeType";
			this.GbControllerSettingsPresenceModeType.Size = new Size(195, 38);
			this.GbControllerSettingsPresenceModeType.TabIndex = 1;
			this.GbControllerSettingsPresenceModeType.TabStop = false;
			this.GbControllerSettingsPresenceModeType.Text = "Presence mode type";
			// 
			// Rb_ControllerSettings_PresenceMode_Residential
			// 
			this.Rb_ControllerSettings_PresenceMode_Residential.AutoSize = true;
			this.Rb_ControllerSettings_PresenceMode_Residential.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Rb_ControllerSettings_PresenceMode_Residential.Location = new Point(99, 14);
			this.Rb_ControllerSettings_PresenceMode_Residential.Name = "Rb_ControllerSettings_PresenceMode_Residential";
			this.Rb_ControllerSettings_PresenceMode_Residential.Size = new Size(77, 17);
			this.Rb_ControllerSettings_PresenceMode_Residential.TabIndex = 1;
			this.Rb_ControllerSettings_PresenceMode_Residential.TabStop = true;
			this.Rb_ControllerSettings_PresenceMode_Residential.Text = "Residential";
			this.Rb_ControllerSettings_PresenceMode_Residential.UseVisualStyleBackColor = true;
			// 
			// Rb_ControllerSettings_PresenceMode_Hotel
			// 
			this.Rb_ControllerSettings_PresenceMode_Hotel.AutoSize = true;
			this.Rb_ControllerSettings_PresenceMode_Hotel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Rb_ControllerSettings_PresenceMode_Hotel.Location = new Point(6, 14);
			this.Rb_ControllerSettings_PresenceMode_Hotel.Name = "Rb_ControllerSettings_PresenceMode_Hotel";
			this.Rb_ControllerSettings_PresenceMode_Hotel.Size = new Size(50, 17);
			this.Rb_ControllerSettings_PresenceMode_Hotel.TabIndex = 0;
			this.Rb_ControllerSettings_PresenceMode_Hotel.TabStop = true;
			this.Rb_ControllerSettings_PresenceMode_Hotel.Text = "Hotel";
			this.Rb_ControllerSettings_PresenceMode_Hotel.UseVisualStyleBackColor = true;
			this.Rb_ControllerSettings_PresenceMode_Hotel.CheckedChanged += new EventHandler(this.Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged);
			// 
			// tabPageTemperature
			// 
			this.tabPageTemperature.Controls.Add(this.LbTemperatureMinUserSettingsTemp);
			this.tabPageTemperature.Controls.Add(this.LbTemperatureMaxUserSettingsTemp);
			this.tabPageTemperature.Controls.Add(this.label129);
			this.tabPageTemperature.Controls.Add(this.label126);
			this.tabPageTemperature.Controls.Add(this.Tb_Temperature_MinUserSettingsTemp);
			this.tabPageTemperature.Controls.Add(this.label28);
			this.tabPageTemperature.Controls.Add(this.label130);
			this.tabPageTemperature.Controls.Add(this.LbTemperatureSetTempCorrection);
			this.tabPageTemperature.Controls.Add(this.Tb_Temperature_MaxUserSettingsTemp);
			this.tabPageTemperature.Controls.Add(this.label125);
			this.tabPageTemperature.Controls.Add(this.Tb_Temperature_SetDayHeatingTemp);
			this.tabPageTemperature.Controls.Add(this.label27);
			this.tabPageTemperature.Controls.Add(this.Tb_Temperature_SetTempCorrection);
			this.tabPageTemperature.Controls.Add(this.Tb_Temperature_SetDayCoolingTemp);
			this.tabPageTemperature.Controls.Add(this.Tb_Temperature_SetDepressionCoolingTemp);
			this.tabPageTemperature.Controls.Add(this.Tb_Temperature_MaxRelativeTempCorrection);
			this.tabPageTemperature.Controls.Add(this.Tb_Temperature_SetDepressionHeatingTemp);
			this.tabPageTemperature.Controls.Add(this.Tb_Temperature_SetNightHeatingTemp);
			this.tabPageTemperature.Controls.Add(this.LbTemperatureSetDepressionCoolingTemp);
			this.tabPageTemperature.Controls.Add(this.Tb_Temperature_SetNightCoolingTemp);
			this.tabPageTemperature.Controls.Add(this.LbTemperatureSetDepressionHeatingTemp);
			this.tabPageTemperature.Controls.Add(this.Tb_Temperature_MinRelativeTempCorrection);
			this.tabPageTemperature.Controls.Add(this.label37);
			this.tabPageTemperature.Controls.Add(this.label123);
			this.tabPageTemperature.Controls.Add(this.label23);
			this.tabPageTemperature.Controls.Add(this.LbTemperatureMinRelativeTempCorrection);
			this.tabPageTemperature.Controls.Add(this.label36);
			this.tabPageTemperature.Controls.Add(this.LbTemperatureSetDayHeatingTemp);
			this.tabPageTemperature.Controls.Add(this.label22);
			this.tabPageTemperature.Controls.Add(this.LbTemperatureSetDayCoolingTemp);
			this.tabPageTemperature.Controls.Add(this.LbTemperatureMaxRelativeTempCorrection);
			this.tabPageTemperature.Controls.Add(this.LbTemperatureSetNightCoolingTemp);
			this.tabPageTemperature.Controls.Add(this.LbTemperatureSetNightHeatingTemp);
			this.tabPageTemperature.Location = new Point(4, 40);
			this.tabPageTemperature.Name = "tabPageTemperature";
			this.tabPageTemperature.Padding = new Padding(3);
			this.tabPageTemperature.Size = new Size(392, 376);
			this.tabPageTemperature.TabIndex = 0;
			this.tabPageTemperature.Text = "Temperature";
			this.tabPageTemperature.UseVisualStyleBackColor = true;
			// 
			// LbTemperatureMinUserSettingsTemp
			// 
			this.LbTemperatureMinUserSettingsTemp.AutoSize = true;
			this.LbTemperatureMinUserSettingsTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbTemperatureMinUserSettingsTemp.Location = new Point(6, 253);
			this.LbTemperatureMinUserSettingsTemp.Name = "LbTemperatureMinUserSettingsTemp";
			this.LbTemperatureMinUserSettingsTemp.Size = new Size(112, 13);
			this.LbTemperatureMinUserSettingsTemp.TabIndex = 14;
			this.LbTemperatureMinUserSettingsTemp.Text = "Min user settings temp";
			// 
			// LbTemperatureMaxUserSettingsTemp
			// 
			this.LbTemperatureMaxUserSettingsTemp.AutoSize = true;
			this.LbTemperatureMaxUserSettingsTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbTemperatureMaxUserSettingsTemp.Location = new Point(6, 274);
			this.LbTemperatureMaxUserSettingsTemp.Name = "LbTemperatureMaxUserSettingsTemp";
			this.LbTemperatureMaxUserSettingsTemp.Size = new Size(115, 13);
			this.LbTemperatureMaxUserSettingsTemp.TabIndex = 14;
			this.LbTemperatureMaxUserSettingsTemp.Text = "Max user settings temp";
			// 
			// label129
			// 
			this.label129.AutoSize = true;
			this.label129.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label129.Location = new Point(215, 253);
			this.label129.Name = "label129";
			this.label129.Size = new Size(18, 13);
			this.label129.TabIndex = 16;
			this.label129.Text = "°C";
			// 
			// label126
			// 
			this.label126.AutoSize = true;
			this.label126.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label126.Location = new Point(215, 163);
			this.label126.Name = "label126";
			this.label126.Size = new Size(18, 13);
			this.label126.TabIndex = 16;
			this.label126.Text = "°C";
			// 
			// Tb_Temperature_MinUserSettingsTemp
			// 
			this.Tb_Temperature_MinUserSettingsTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_Temperature_MinUserSettingsTemp.Location = new Point(159, 250);
			this.Tb_Temperature_MinUserSettingsTemp.MaxLength = 7;
			this.Tb_Temperature_MinUserSettingsTemp.Name = "Tb_Temperature_MinUserSettingsTemp";
			this.Tb_Temperature_MinUserSettingsTemp.Size = new Size(48, 20);
			this.Tb_Temperature_MinUserSettingsTemp.TabIndex = 13;
			this.Tb_Temperature_MinUserSettingsTemp.Enter += new EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Enter);
			this.Tb_Temperature_MinUserSettingsTemp.KeyDown += new KeyEventHandler(this.Tb_Temperature_MinUserSettingsTemp_KeyDown);
			this.Tb_Temperature_MinUserSettingsTemp.Leave += new EventHandler(this.Tb_Temperature_MinUserSettingsTemp_Leave);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label28.Location = new Point(215, 86);
			this.label28.Name = "label28";
			this.label28.Size = new Size(18, 13);
			this.label28.TabIndex = 16;
			this.label28.Text = "°C";
			// 
			// label130
			// 
			this.label130.AutoSize = true;
			this.label130.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label130.Location = new Point(215, 274);
			this.label130.Name = "label130";
			this.label130.Size = new Size(18, 13);
			this.label130.TabIndex = 16;
			this.label130.Text = "°C";
			// 
			// LbTemperatureSetTempCorrection
			// 
			this.LbTemperatureSetTempCorrection.AutoSize = true;
			this.LbTemperatureSetTempCorrection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbTemperatureSetTempCorrection.Location = new Point(6, 8);
			this.LbTemperatureSetTempCorrection.Name = "LbTemperatureSetTempCorrection";
			this.LbTemperatureSetTempCorrection.Size = new Size(102, 13);
			this.LbTemperatureSetTempCorrection.TabIndex = 14;
			this.LbTemperatureSetTempCorrection.Text = "Set temp correction:";
			// 
			// Tb_Temperature_MaxUserSettingsTemp
			// 
			this.Tb_Temperature_MaxUserSettingsTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_Temperature_MaxUserSettingsTemp.Location = new Point(159, 271);
			this.Tb_Temperature_MaxUserSettingsTemp.MaxLength = 7;
			this.Tb_Temperature_MaxUserSettingsTemp.Name = "Tb_Temperature_MaxUserSettingsTemp";
			this.Tb_Temperature_MaxUserSettingsTemp.Size = new Size(48, 20);
			this.Tb_Temperature_MaxUserSettingsTemp.TabIndex = 13;
			this.Tb_Temperature_MaxUserSettingsTemp.Enter += new EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Enter);
			this.Tb_Temperature_MaxUserSettingsTemp.KeyDown += new KeyEventHandler(this.Tb_Temperature_MaxUserSettingsTemp_KeyDown);
			this.Tb_Temperature_MaxUserSettingsTemp.Leave += new EventHandler(this.Tb_Temperature_MaxUserSettingsTemp_Leave);
			// 
			// label125
			// 
			this.label125.AutoSize = true;
			this.label125.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label125.Location = new Point(215, 142);
			this.label125.Name = "label125";
			this.label125.Size = new Size(18, 13);
			this.label125.TabIndex = 16;
			this.label125.Text = "°C";
			// 
			// Tb_Temperature_SetDayHeatingTemp
			// 
			this.Tb_Temperature_SetDayHeatingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_Temperature_SetDayHeatingTemp.Location = new Point(159, 41);
			this.Tb_Temperature_SetDayHeatingTemp.MaxLength = 7;
			this.Tb_Temperature_SetDayHeatingTemp.Name = "Tb_Temperature_SetDayHeatingTemp";
			this.Tb_Temperature_SetDayHeatingTemp.Size = new Size(48, 20);
			this.Tb_Temperature_SetDayHeatingTemp.TabIndex = 13;
			this.Tb_Temperature_SetDayHeatingTemp.Enter += new EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Enter);
			this.Tb_Temperature_SetDayHeatingTemp.KeyDown += new KeyEventHandler(this.Tb_Temperature_SetDayHeatingTemp_KeyDown);
			this.Tb_Temperature_SetDayHeatingTemp.Leave += new EventHandler(this.Tb_Temperature_SetDayHeatingTemp_Leave);
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label27.Location = new Point(215, 65);
			this.label27.Name = "label27";
			this.label27.Size = new Size(18, 13);
			this.label27.TabIndex = 16;
			this.label27.Text = "°C";
			// 
			// Tb_Temperature_SetTempCorrection
			// 
			this.Tb_Temperature_SetTempCorrection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_Temperature_SetTempCorrection.Location = new Point(159, 5);
			this.Tb_Temperature_SetTempCorrection.MaxLength = 7;
			this.Tb_Temperature_SetTempCorrection.Name = "Tb_Temperature_SetTempCorrection";
			this.Tb_Temperature_SetTempCorrection.Size = new Size(48, 20);
			this.Tb_Temperature_SetTempCorrection.TabIndex = 13;
			this.Tb_Temperature_SetTempCorrection.Enter += new EventHandler(this.Tb_Temperature_SetTempCorrection_Enter);
			this.Tb_Temperature_SetTempCorrection.KeyDown += new KeyEventHandler(this.Tb_Temperature_SetTempCorrection_KeyDown);
			this.Tb_Temperature_SetTempCorrection.Leave += new EventHandler(this.Tb_Temperature_SetTempCorrection_Leave);
			// 
			// Tb_Temperature_SetDayCoolingTemp
			// 
			this.Tb_Temperature_SetDayCoolingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_Temperature_SetDayCoolingTemp.Location = new Point(159, 118);
			this.Tb_Temperature_SetDayCoolingTemp.MaxLength = 7;
			this.Tb_Temperature_SetDayCoolingTemp.Name = "Tb_Temperature_SetDayCoolingTemp";
			this.Tb_Temperature_SetDayCoolingTemp.Size = new Size(48, 20);
			this.Tb_Temperature_SetDayCoolingTemp.TabIndex = 13;
			this.Tb_Temperature_SetDayCoolingTemp.Enter += new EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Enter);
			this.Tb_Temperature_SetDayCoolingTemp.KeyDown += new KeyEventHandler(this.Tb_Temperature_SetDayCoolingTemp_KeyDown);
			this.Tb_Temperature_SetDayCoolingTemp.Leave += new EventHandler(this.Tb_Temperature_SetDayCoolingTemp_Leave);
			// 
			// Tb_Temperature_SetDepressionCoolingTemp
			// 
			this.Tb_Temperature_SetDepressionCoolingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_Temperature_SetDepressionCoolingTemp.Location = new Point(159, 160);
			this.Tb_Temperature_SetDepressionCoolingTemp.MaxLength = 7;
			this.Tb_Temperature_SetDepressionCoolingTemp.Name = "Tb_Temperature_SetDepressionCoolingTemp";
			this.Tb_Temperature_SetDepressionCoolingTemp.Size = new Size(48, 20);
			this.Tb_Temperature_SetDepressionCoolingTemp.TabIndex = 13;
			this.Tb_Temperature_SetDepressionCoolingTemp.Enter += new EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Enter);
			this.Tb_Temperature_SetDepressionCoolingTemp.KeyDown += new KeyEventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_KeyDown);
			this.Tb_Temperature_SetDepressionCoolingTemp.Leave += new EventHandler(this.Tb_Temperature_SetDepressionCoolingTemp_Leave);
			// 
			// Tb_Temperature_MaxRelativeTempCorrection
			// 
			this.Tb_Temperature_MaxRelativeTempCorrection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_Temperature_MaxRelativeTempCorrection.Location = new Point(159, 216);
			this.Tb_Temperature_MaxRelativeTempCorrection.MaxLength = 7;
			this.Tb_Temperature_MaxRelativeTempCorrection.Name = "Tb_Temperature_MaxRelativeTempCorrection";
			this.Tb_Temperature_MaxRelativeTempCorrection.Size = new Size(48, 20);
			this.Tb_Temperature_MaxRelativeTempCorrection.TabIndex = 13;
			this.Tb_Temperature_MaxRelativeTempCorrection.Enter += new EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Enter);
			this.Tb_Temperature_MaxRelativeTempCorrection.KeyDown += new KeyEventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_KeyDown);
			this.Tb_Temperature_MaxRelativeTempCorrection.Leave += new EventHandler(this.Tb_Temperature_MaxRelativeTempCorrection_Leave);
			// 
			// Tb_Temperature_SetDepressionHeatingTemp
			// 
			this.Tb_Temperature_SetDepressionHeatingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_Temperature_SetDepressionHeatingTemp.Location = new Point(159, 83);
			this.Tb_Temperature_SetDepressionHeatingTemp.MaxLength = 7;
			this.Tb_Temperature_SetDepressionHeatingTemp.Name = "Tb_Temperature_SetDepressionHeatingTemp";
			this.Tb_Temperature_SetDepressionHeatingTemp.Size = new Size(48, 20);
			this.Tb_Temperature_SetDepressionHeatingTemp.TabIndex = 13;
			this.Tb_Temperature_SetDepressionHeatingTemp.Enter += new EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Enter);
			this.Tb_Temperature_SetDepressionHeatingTemp.KeyDown += new KeyEventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_KeyDown);
			this.Tb_Temperature_SetDepressionHeatingTemp.Leave += new EventHandler(this.Tb_Temperature_SetDepressionHeatingTemp_Leave);
			// 
			// Tb_Temperature_SetNightHeatingTemp
			// 
			this.Tb_Temperature_SetNightHeatingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_Temperature_SetNightHeatingTemp.Location = new Point(159, 62);
			this.Tb_Temperature_SetNightHeatingTemp.MaxLength = 7;
			this.Tb_Temperature_SetNightHeatingTemp.Name = "Tb_Temperature_SetNightHeatingTemp";
			this.Tb_Temperature_SetNightHeatingTemp.Size = new Size(48, 20);
			this.Tb_Temperature_SetNightHeatingTemp.TabIndex = 13;
			this.Tb_Temperature_SetNightHeatingTemp.Enter += new EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Enter);
			this.Tb_Temperature_SetNightHeatingTemp.KeyDown += new KeyEventHandler(this.Tb_Temperature_SetNightHeatingTemp_KeyDown);
			this.Tb_Temperature_SetNightHeatingTemp.Leave += new EventHandler(this.Tb_Temperature_SetNightHeatingTemp_Leave);
			// 
			// LbTemperatureSetDepressionCoolingTemp
			// 
			this.LbTemperatureSetDepressionCoolingTemp.AutoSize = true;
			this.LbTemperatureSetDepressionCoolingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbTemperatureSetDepressionCoolingTemp.Location = new Point(6, 163);
			this.LbTemperatureSetDepressionCoolingTemp.Name = "LbTemperatureSetDepressionCoolingTemp";
			this.LbTemperatureSetDepressionCoolingTemp.Size = new Size(140, 13);
			this.LbTemperatureSetDepressionCoolingTemp.TabIndex = 14;
			this.LbTemperatureSetDepressionCoolingTemp.Text = "Set depression cooling temp";
			// 
			// Tb_Temperature_SetNightCoolingTemp
			// 
			this.Tb_Temperature_SetNightCoolingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_Temperature_SetNightCoolingTemp.Location = new Point(159, 139);
			this.Tb_Temperature_SetNightCoolingTemp.MaxLength = 7;
			this.Tb_Temperature_SetNightCoolingTemp.Name = "Tb_Temperature_SetNightCoolingTemp";
			this.Tb_Temperature_SetNightCoolingTemp.Size = new Size(48, 20);
			this.Tb_Temperature_SetNightCoolingTemp.TabIndex = 13;
			this.Tb_Temperature_SetNightCoolingTemp.Enter += new EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Enter);
			this.Tb_Temperature_SetNightCoolingTemp.KeyDown += new KeyEventHandler(this.Tb_Temperature_SetNightCoolingTemp_KeyDown);
			this.Tb_Temperature_SetNightCoolingTemp.Leave += new EventHandler(this.Tb_Temperature_SetNightCoolingTemp_Leave);
			// 
			// LbTemperatureSetDepressionHeatingTemp
			// 
			this.LbTemperatureSetDepressionHeatingTemp.AutoSize = true;
			this.LbTemperatureSetDepressionHeatingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbTemperatureSetDepressionHeatingTemp.Location = new Point(6, 86);
			this.LbTemperatureSetDepressionHeatingTemp.Name = "LbTemperatureSetDepressionHeatingTemp";
			this.LbTemperatureSetDepressionHeatingTemp.Size = new Size(141, 13);
			this.LbTemperatureSetDepressionHeatingTemp.TabIndex = 14;
			this.LbTemperatureSetDepressionHeatingTemp.Text = "Set depression heating temp";
			// 
			// Tb_Temperature_MinRelativeTempCorrection
			// 
			this.Tb_Temperature_MinRelativeTempCorrection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_Temperature_MinRelativeTempCorrection.Location = new Point(159, 195);
			this.Tb_Temperature_MinRelativeTempCorrection.MaxLength = 7;
			this.Tb_Temperature_MinRelativeTempCorrection.Name = "Tb_Temperature_MinRelativeTempCorrection";
			this.Tb_Temperature_MinRelativeTempCorrection.Size = new Size(48, 20);
			this.Tb_Temperature_MinRelativeTempCorrection.TabIndex = 13;
			this.Tb_Temperature_MinRelativeTempCorrection.Enter += new EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Enter);
			this.Tb_Temperature_MinRelativeTempCorrection.KeyDown += new KeyEventHandler(this.Tb_Temperature_MinRelativeTempCorrection_KeyDown);
			this.Tb_Temperature_MinRelativeTempCorrection.Leave += new EventHandler(this.Tb_Temperature_MinRelativeTempCorrection_Leave);
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label37.Location = new Point(215, 219);
			this.label37.Name = "label37";
			this.label37.Size = new Size(18, 13);
			this.label37.TabIndex = 16;
			this.label37.Text = "°C";
			// 
			// label123
			// 
			this.label123.AutoSize = true;
			this.label123.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label123.Location = new Point(215, 121);
			this.label123.Name = "label123";
			this.label123.Size = new Size(18, 13);
			this.label123.TabIndex = 16;
			this.label123.Text = "°C";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label23.Location = new Point(215, 44);
			this.label23.Name = "label23";
			this.label23.Size = new Size(18, 13);
			this.label23.TabIndex = 16;
			this.label23.Text = "°C";
			// 
			// LbTemperatureMinRelativeTempCorrection
			// 
			this.LbTemperatureMinRelativeTempCorrection.AutoSize = true;
			this.LbTemperatureMinRelativeTempCorrection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbTemperatureMinRelativeTempCorrection.Location = new Point(6, 198);
			this.LbTemperatureMinRelativeTempCorrection.Name = "LbTemperatureMinRelativeTempCorrection";
			this.LbTemperatureMinRelativeTempCorrection.Size = new Size(137, 13);
			this.LbTemperatureMinRelativeTempCorrection.TabIndex = 14;
			this.LbTemperatureMinRelativeTempCorrection.Text = "Min relative temp correction";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label36.Location = new Point(215, 198);
			this.label36.Name = "label36";
			this.label36.Size = new Size(18, 13);
			this.label36.TabIndex = 16;
			this.label36.Text = "°C";
			// 
			// LbTemperatureSetDayHeatingTemp
			// 
			this.LbTemperatureSetDayHeatingTemp.AutoSize = true;
			this.LbTemperatureSetDayHeatingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbTemperatureSetDayHeatingTemp.Location = new Point(6, 44);
			this.LbTemperatureSetDayHeatingTemp.Name = "LbTemperatureSetDayHeatingTemp";
			this.LbTemperatureSetDayHeatingTemp.Size = new Size(107, 13);
			this.LbTemperatureSetDayHeatingTemp.TabIndex = 14;
			this.LbTemperatureSetDayHeatingTemp.Text = "Set day heating temp";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label22.Location = new Point(215, 8);
			this.label22.Name = "label22";
			this.label22.Size = new Size(18, 13);
			this.label22.TabIndex = 16;
			this.label22.Text = "°C";
			// 
			// LbTemperatureSetDayCoolingTemp
			// 
			this.LbTemperatureSetDayCoolingTemp.AutoSize = true;
			this.LbTemperatureSetDayCoolingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbTemperatureSetDayCoolingTemp.Location = new Point(6, 121);
			this.LbTemperatureSetDayCoolingTemp.Name = "LbTemperatureSetDayCoolingTemp";
			this.LbTemperatureSetDayCoolingTemp.Size = new Size(106, 13);
			this.LbTemperatureSetDayCoolingTemp.TabIndex = 14;
			this.LbTemperatureSetDayCoolingTemp.Text = "Set day cooling temp";
			// 
			// LbTemperatureMaxRelativeTempCorrection
			// 
			this.LbTemperatureMaxRelativeTempCorrection.AutoSize = true;
			this.LbTemperatureMaxRelativeTempCorrection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbTemperatureMaxRelativeTempCorrection.Location = new Point(6, 219);
			this.LbTemperatureMaxRelativeTempCorrection.Name = "LbTemperatureMaxRelativeTempCorrection";
			this.LbTemperatureMaxRelativeTempCorrection.Size = new Size(140, 13);
			this.LbTemperatureMaxRelativeTempCorrection.TabIndex = 14;
			this.LbTemperatureMaxRelativeTempCorrection.Text = "Max relative temp correction";
			// 
			// LbTemperatureSetNightCoolingTemp
			// 
			this.LbTemperatureSetNightCoolingTemp.AutoSize = true;
			this.LbTemperatureSetNightCoolingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbTemperatureSetNightCoolingTemp.Location = new Point(6, 142);
			this.LbTemperatureSetNightCoolingTemp.Name = "LbTemperatureSetNightCoolingTemp";
			this.LbTemperatureSetNightCoolingTemp.Size = new Size(115, 13);
			this.LbTemperatureSetNightCoolingTemp.TabIndex = 14;
			this.LbTemperatureSetNightCoolingTemp.Text = "Set night cooling temp ";
			// 
			// LbTemperatureSetNightHeatingTemp
			// 
			this.LbTemperatureSetNightHeatingTemp.AutoSize = true;
			this.LbTemperatureSetNightHeatingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbTemperatureSetNightHeatingTemp.Location = new Point(6, 65);
			this.LbTemperatureSetNightHeatingTemp.Name = "LbTemperatureSetNightHeatingTemp";
			this.LbTemperatureSetNightHeatingTemp.Size = new Size(113, 13);
			this.LbTemperatureSetNightHeatingTemp.TabIndex = 14;
			this.LbTemperatureSetNightHeatingTemp.Text = "Set night heating temp";
			// 
			// tabPageInputs
			// 
			this.tabPageInputs.Controls.Add(this.BtInputsDI1);
			this.tabPageInputs.Controls.Add(this.CbInputsNormalStateDI2);
			this.tabPageInputs.Controls.Add(this.BtInputsDI2);
			this.tabPageInputs.Controls.Add(this.CbInputsDI1regulationDI2);
			this.tabPageInputs.Controls.Add(this.CbInputsNormalStateDI1);
			this.tabPageInputs.Controls.Add(this.CbInputsDI1regulationDI1);
			this.tabPageInputs.Location = new Point(4, 40);
			this.tabPageInputs.Name = "tabPageInputs";
			this.tabPageInputs.Size = new Size(392, 376);
			this.tabPageInputs.TabIndex = 13;
			this.tabPageInputs.Text = "Inputs";
			this.tabPageInputs.UseVisualStyleBackColor = true;
			// 
			// BtInputsDI1
			// 
			this.BtInputsDI1.Enabled = false;
			this.BtInputsDI1.FlatStyle = FlatStyle.Flat;
			this.BtInputsDI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.BtInputsDI1.Location = new Point(8, 12);
			this.BtInputsDI1.Name = "BtInputsDI1";
			this.BtInputsDI1.Size = new Size(41, 21);
			this.BtInputsDI1.TabIndex = 43;
			this.BtInputsDI1.Text = "DI1";
			this.BtInputsDI1.UseVisualStyleBackColor = true;
			// 
			// CbInputsNormalStateDI2
			// 
			this.CbInputsNormalStateDI2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.CbInputsNormalStateDI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.CbInputsNormalStateDI2.FormattingEnabled = true;
			this.CbInputsNormalStateDI2.Items.AddRange(new object[] { "Normally close", "Normally open" });
			this.CbInputsNormalStateDI2.Location = new Point(224, 36);
			this.CbInputsNormalStateDI2.Name = "CbInputsNormalStateDI2";
			this.CbInputsNormalStateDI2.Size = new Size(144, 21);
			this.CbInputsNormalStateDI2.TabIndex = 47;
			this.CbInputsNormalStateDI2.SelectedIndexChanged += new EventHandler(this.CbInputsNormalStateDI2_SelectedIndexChanged);
			// 
			// BtInputsDI2
			// 
			this.BtInputsDI2.Enabled = false;
			this.BtInputsDI2.FlatStyle = FlatStyle.Flat;
			this.BtInputsDI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.BtInputsDI2.Location = new Point(8, 35);
			this.BtInputsDI2.Name = "BtInputsDI2";
			this.BtInputsDI2.Size = new Size(41, 21);
			this.BtInputsDI2.TabIndex = 44;
			this.BtInputsDI2.Text = "DI2";
			this.BtInputsDI2.UseVisualStyleBackColor = true;
			// 
			// CbInputsDI1regulationDI2
			// 
			this.CbInputsDI1regulationDI2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.CbInputsDI1regulationDI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.CbInputsDI1regulationDI2.FormattingEnabled = true;
			this.CbInputsDI1regulationDI2.Items.AddRange(new object[] { "Regulation enable", "Regulation disable" });
			this.CbInputsDI1regulationDI2.Location = new Point(55, 35);
			this.CbInputsDI1regulationDI2.Name = "CbInputsDI1regulationDI2";
			this.CbInputsDI1regulationDI2.Size = new Size(163, 21);
			this.CbInputsDI1regulationDI2.TabIndex = 48;
			this.CbInputsDI1regulationDI2.SelectedIndexChanged += new EventHandler(this.CbInputsDI1regulationDI2_SelectedIndexChanged);
			// 
			// CbInputsNormalStateDI1
			// 
			this.CbInputsNormalStateDI1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.CbInputsNormalStateDI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.CbInputsNormalStateDI1.FormattingEnabled = true;
			this.CbInputsNormalStateDI1.Items.AddRange(new object[] { "Normally close", "Normally open" });
			this.CbInputsNormalStateDI1.Location = new Point(224, 12);
			this.CbInputsNormalStateDI1.Name = "CbInputsNormalStateDI1";
			this.CbInputsNormalStateDI1.Size = new Size(144, 21);
			this.CbInputsNormalStateDI1.TabIndex = 45;
			this.CbInputsNormalStateDI1.SelectedIndexChanged += new EventHandler(this.CbInputsNormalStateDI1_SelectedIndexChanged);
			// 
			// CbInputsDI1regulationDI1
			// 
			this.CbInputsDI1regulationDI1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.CbInputsDI1regulationDI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.CbInputsDI1regulationDI1.FormattingEnabled = true;
			this.CbInputsDI1regulationDI1.Items.AddRange(new object[] { "Regulation enable", "Regulation disable" });
			this.CbInputsDI1regulationDI1.Location = new Point(55, 12);
			this.CbInputsDI1regulationDI1.Name = "CbInputsDI1regulationDI1";
			this.CbInputsDI1regulationDI1.Size = new Size(163, 21);
			this.CbInputsDI1regulationDI1.TabIndex = 46;
			this.CbInputsDI1regulationDI1.SelectedIndexChanged += new EventHandler(this.CbInputsDI1regulationDI1_SelectedIndexChanged);
			// 
			// tabPageOutputs
			// 
			this.tabPageOutputs.Controls.Add(this.label9);
			this.tabPageOutputs.Controls.Add(this.Tb_Outputs_ManualOverheat_Value);
			this.tabPageOutputs.Controls.Add(this.Tb_Outputs_ManualOverheat);
			this.tabPageOutputs.Location = new Point(4, 40);
			this.tabPageOutputs.Name = "tabPageOutputs";
			this.tabPageOutputs.Padding = new Padding(3);
			this.tabPageOutputs.Size = new Size(392, 376);
			this.tabPageOutputs.TabIndex = 1;
			this.tabPageOutputs.Text = "Outputs";
			this.tabPageOutputs.UseVisualStyleBackColor = true;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label9.Location = new Point(273, 17);
			this.label9.Name = "label9";
			this.label9.Size = new Size(15, 13);
			this.label9.TabIndex = 45;
			this.label9.Text = "%";
			// 
			// Tb_Outputs_ManualOverheat_Value
			// 
			this.Tb_Outputs_ManualOverheat_Value.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_Outputs_ManualOverheat_Value.Location = new Point(199, 14);
			this.Tb_Outputs_ManualOverheat_Value.MaxLength = 7;
			this.Tb_Outputs_ManualOverheat_Value.Name = "Tb_Outputs_ManualOverheat_Value";
			this.Tb_Outputs_ManualOverheat_Value.Size = new Size(68, 20);
			this.Tb_Outputs_ManualOverheat_Value.TabIndex = 44;
			this.Tb_Outputs_ManualOverheat_Value.Text = "100";
			this.Tb_Outputs_ManualOverheat_Value.Enter += new EventHandler(this.Tb_Outputs_ManualOverheat_Value_Enter);
			this.Tb_Outputs_ManualOverheat_Value.KeyDown += new KeyEventHandler(this.Tb_Outputs_ManualOverheat_Value_KeyDown);
			this.Tb_Outputs_ManualOverheat_Value.Leave += new EventHandler(this.Tb_Outputs_ManualOverheat_Value_Leave);
			// 
			// Tb_Outputs_ManualOverheat
			// 
			this.Tb_Outputs_ManualOverheat.AutoSize = true;
			this.Tb_Outputs_ManualOverheat.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Tb_Outputs_ManualOverheat.Location = new Point(6, 16);
			this.Tb_Outputs_ManualOverheat.Name = "Tb_Outputs_ManualOverheat";
			this.Tb_Outputs_ManualOverheat.Size = new Size(129, 17);
			this.Tb_Outputs_ManualOverheat.TabIndex = 42;
			this.Tb_Outputs_ManualOverheat.Text = "Manual override heat ";
			this.Tb_Outputs_ManualOverheat.UseVisualStyleBackColor = true;
			this.Tb_Outputs_ManualOverheat.CheckedChanged += new EventHandler(this.Tb_Outputs_ManualOverheat_CheckedChanged);
			// 
			// tabPageSerialPortSettings
			// 
			this.tabPageSerialPortSettings.Controls.Add(this.LbSerialPortSettingsStopBits);
			this.tabPageSerialPortSettings.Controls.Add(this.CbSerialPortSettingsStopBits);
			this.tabPageSerialPortSettings.Controls.Add(this.LbSerialPortSettingsParity);
			this.tabPageSerialPortSettings.Controls.Add(this.CbSerialPortSettingsParity);
			this.tabPageSerialPortSettings.Controls.Add(this.LbSerialPortSettingsBaudrate);
			this.tabPageSerialPortSettings.Controls.Add(this.CbSerialPortSettingsBaudrate);
			this.tabPageSerialPortSettings.Location = new Point(4, 40);
			this.tabPageSerialPortSettings.Name = "tabPageSerialPortSettings";
			this.tabPageSerialPortSettings.Size = new Size(392, 376);
			this.tabPageSerialPortSettings.TabIndex = 10;
			this.tabPageSerialPortSettings.Text = "Serial port settings";
			this.tabPageSerialPortSettings.UseVisualStyleBackColor = true;
			// 
			// LbSerialPortSettingsStopBits
			// 
			this.LbSerialPortSettingsStopBits.AutoSize = true;
			this.LbSerialPortSettingsStopBits.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbSerialPortSettingsStopBits.ForeColor = SystemColors.ControlText;
			this.LbSerialPortSettingsStopBits.Location = new Point(13, 71);
			this.LbSerialPortSettingsStopBits.Name = "LbSerialPortSettingsStopBits";
			this.LbSerialPortSettingsStopBits.Size = new Size(48, 13);
			this.LbSerialPortSettingsStopBits.TabIndex = 17;
			this.LbSerialPortSettingsStopBits.Text = "Stop bits";
			// 
			// CbSerialPortSettingsStopBits
			// 
			this.CbSerialPortSettingsStopBits.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.CbSerialPortSettingsStopBits.ForeColor = SystemColors.ControlText;
			this.CbSerialPortSettingsStopBits.FormattingEnabled = true;
			this.CbSerialPortSettingsStopBits.Items.AddRange(new object[] { "One", "Two" });
			this.CbSerialPortSettingsStopBits.Location = new Point(80, 68);
			this.CbSerialPortSettingsStopBits.Name = "CbSerialPortSettingsStopBits";
			this.CbSerialPortSettingsStopBits.Size = new Size(60, 21);
			this.CbSerialPortSettingsStopBits.TabIndex = 16;
			this.CbSerialPortSettingsStopBits.SelectedIndexChanged += new EventHandler(this.CbSerialPortSettingsStopBits_SelectedIndexChanged);
			// 
			// LbSerialPortSettingsParity
			// 
			this.LbSerialPortSettingsParity.AutoSize = true;
			this.LbSerialPortSettingsParity.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbSerialPortSettingsParity.ForeColor = SystemColors.ControlText;
			this.LbSerialPortSettingsParity.Location = new Point(13, 50);
			this.LbSerialPortSettingsParity.Name = "LbSerialPortSettingsParity";
			this.LbSerialPortSettingsParity.Size = new Size(33, 13);
			this.LbSerialPortSettingsParity.TabIndex = 15;
			this.LbSerialPortSettingsParity.Text = "Parity";
			// 
			// CbSerialPortSettingsParity
			// 
			this.CbSerialPortSettingsParity.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.CbSerialPortSettingsParity.ForeColor = SystemColors.ControlText;
			this.CbSerialPortSettingsParity.FormattingEnabled = true;
			this.CbSerialPortSettingsParity.Items.AddRange(new object[] { "None", "Even", "Odd" });
			this.CbSerialPortSettingsParity.Location = new Point(80, 47);
			this.CbSerialPortSettingsParity.Name = "CbSerialPortSettingsParity";
			this.CbSerialPortSettingsParity.Size = new Size(60, 21);
			this.CbSerialPortSettingsParity.TabIndex = 14;
			this.CbSerialPortSettingsParity.SelectedIndexChanged += new EventHandler(this.CbSerialPortSettingsParity_SelectedIndexChanged);
			// 
			// LbSerialPortSettingsBaudrate
			// 
			this.LbSerialPortSettingsBaudrate.AutoSize = true;
			this.LbSerialPortSettingsBaudrate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbSerialPortSettingsBaudrate.ForeColor = SystemColors.ControlText;
			this.LbSerialPortSettingsBaudrate.Location = new Point(13, 29);
			this.LbSerialPortSettingsBaudrate.Name = "LbSerialPortSettingsBaudrate";
			this.LbSerialPortSettingsBaudrate.Size = new Size(50, 13);
			this.LbSerialPortSettingsBaudrate.TabIndex = 13;
			this.LbSerialPortSettingsBaudrate.Text = "Baudrate";
			// 
			// CbSerialPortSettingsBaudrate
			// 
			this.CbSerialPortSettingsBaudrate.Enabled = false;
			this.CbSerialPortSettingsBaudrate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.CbSerialPortSettingsBaudrate.ForeColor = SystemColors.ControlText;
			this.CbSerialPortSettingsBaudrate.FormattingEnabled = true;
			this.CbSerialPortSettingsBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "14400", "19200" });
			this.CbSerialPortSettingsBaudrate.Location = new Point(80, 26);
			this.CbSerialPortSettingsBaudrate.Name = "CbSerialPortSettingsBaudrate";
			this.CbSerialPortSettingsBaudrate.Size = new Size(60, 21);
			this.CbSerialPortSettingsBaudrate.TabIndex = 11;
			// 
			// TbActMode
			// 
			this.TbActMode.Location = new Point(76, 139);
			this.TbActMode.Name = "TbActMode";
			this.TbActMode.ReadOnly = true;
			this.TbActMode.Size = new Size(69, 20);
			this.TbActMode.TabIndex = 6;
			// 
			// ReadingTimer
			// 
			this.ReadingTimer.Interval = 1000;
			this.ReadingTimer.Tick += new EventHandler(this.ReadingTimer_Tick);
			// 
			// GbRTC
			// 
			this.GbRTC.Controls.Add(this.TbSynchronizeSeconds);
			this.GbRTC.Controls.Add(this.TbSynchronizeMinute);
			this.GbRTC.Controls.Add(this.TbSynchronizeHour);
			this.GbRTC.Controls.Add(this.Chb_RTC_SynchronizePCTime);
			this.GbRTC.Controls.Add(this.CbSynchronizeDay);
			this.GbRTC.Controls.Add(this.TbSynchronizeYear);
			this.GbRTC.Controls.Add(this.TbSynchronizeMonth);
			this.GbRTC.Controls.Add(this.TbSynchronizeDaynumber);
			this.GbRTC.Controls.Add(this.label4);
			this.GbRTC.Controls.Add(this.LbDate);
			this.GbRTC.Controls.Add(this.Tb_RTC_Date);
			this.GbRTC.Controls.Add(this.label3);
			this.GbRTC.Controls.Add(this.LbDay);
			this.GbRTC.Controls.Add(this.Tb_RTC_Day);
			this.GbRTC.Controls.Add(this.label2);
			this.GbRTC.Controls.Add(this.LbTime);
			this.GbRTC.Controls.Add(this.Tb_RTC_Time);
			this.GbRTC.Controls.Add(this.BtSynchronize);
			this.GbRTC.Controls.Add(this.label56);
			this.GbRTC.Controls.Add(this.label58);
			this.GbRTC.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.GbRTC.Location = new Point(3, 227);
			this.GbRTC.Name = "GbRTC";
			this.GbRTC.Size = new Size(150, 220);
			this.GbRTC.TabIndex = 1;
			this.GbRTC.TabStop = false;
			this.GbRTC.Text = "RTC";
			// 
			// TbSynchronizeSeconds
			// 
			this.TbSynchronizeSeconds.Location = new Point(120, 98);
			this.TbSynchronizeSeconds.MaxLength = 2;
			this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
			this.TbSynchronizeSeconds.Size = new Size(24, 20);
			this.TbSynchronizeSeconds.TabIndex = 6;
			// 
			// TbSynchronizeMinute
			// 
			this.TbSynchronizeMinute.Location = new Point(80, 98);
			this.TbSynchronizeMinute.MaxLength = 2;
			this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
			this.TbSynchronizeMinute.Size = new Size(24, 20);
			this.TbSynchronizeMinute.TabIndex = 5;
			// 
			// TbSynchronizeHour
			// 
			this.TbSynchronizeHour.Location = new Point(38, 98);
			this.TbSynchronizeHour.MaxLength = 2;
			this.TbSynchronizeHour.Name = "TbSynchronizeHour";
			this.TbSynchronizeHour.Size = new Size(24, 20);
			this.TbSynchronizeHour.TabIndex = 4;
			// 
			// Chb_RTC_SynchronizePCTime
			// 
			this.Chb_RTC_SynchronizePCTime.AutoSize = true;
			this.Chb_RTC_SynchronizePCTime.Checked = true;
			this.Chb_RTC_SynchronizePCTime.CheckState = CheckState.Checked;
			this.Chb_RTC_SynchronizePCTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Chb_RTC_SynchronizePCTime.Location = new Point(6, 78);
			this.Chb_RTC_SynchronizePCTime.Name = "Chb_RTC_SynchronizePCTime";
			this.Chb_RTC_SynchronizePCTime.Size = new Size(66, 17);
			this.Chb_RTC_SynchronizePCTime.TabIndex = 3;
			this.Chb_RTC_SynchronizePCTime.Text = "PC Time";
			this.Chb_RTC_SynchronizePCTime.UseVisualStyleBackColor = true;
			// 
			// CbSynchronizeDay
			// 
			this.CbSynchronizeDay.FormattingEnabled = true;
			this.CbSynchronizeDay.Items.AddRange(new object[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" });
			this.CbSynchronizeDay.Location = new Point(38, 119);
			this.CbSynchronizeDay.Name = "CbSynchronizeDay";
			this.CbSynchronizeDay.Size = new Size(106, 21);
			this.CbSynchronizeDay.TabIndex = 7;
			// 
			// TbSynchronizeYear
			// 
			this.TbSynchronizeYear.Location = new Point(97, 141);
			this.TbSynchronizeYear.Name = "TbSynchronizeYear";
			this.TbSynchronizeYear.Size = new Size(47, 20);
			this.TbSynchronizeYear.TabIndex = 10;
			// 
			// TbSynchronizeMonth
			// 
			this.TbSynchronizeMonth.Location = new Point(68, 141);
			this.TbSynchronizeMonth.MaxLength = 2;
			this.TbSynchronizeMonth.Name = "TbSynchronizeMonth";
			this.TbSynchronizeMonth.Size = new Size(24, 20);
			this.TbSynchronizeMonth.TabIndex = 9;
			// 
			// TbSynchronizeDaynumber
			// 
			this.TbSynchronizeDaynumber.Location = new Point(38, 141);
			this.TbSynchronizeDaynumber.MaxLength = 2;
			this.TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
			this.TbSynchronizeDaynumber.Size = new Size(25, 20);
			this.TbSynchronizeDaynumber.TabIndex = 8;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label4.Location = new Point(3, 144);
			this.label4.Name = "label4";
			this.label4.Size = new Size(33, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Date:";
			// 
			// LbDate
			// 
			this.LbDate.AutoSize = true;
			this.LbDate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbDate.Location = new Point(3, 58);
			this.LbDate.Name = "LbDate";
			this.LbDate.Size = new Size(33, 13);
			this.LbDate.TabIndex = 0;
			this.LbDate.Text = "Date:";
			// 
			// Tb_RTC_Date
			// 
			this.Tb_RTC_Date.Location = new Point(38, 55);
			this.Tb_RTC_Date.Name = "Tb_RTC_Date";
			this.Tb_RTC_Date.ReadOnly = true;
			this.Tb_RTC_Date.Size = new Size(106, 20);
			this.Tb_RTC_Date.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label3.Location = new Point(3, 122);
			this.label3.Name = "label3";
			this.label3.Size = new Size(29, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Day:";
			// 
			// LbDay
			// 
			this.LbDay.AutoSize = true;
			this.LbDay.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbDay.Location = new Point(3, 37);
			this.LbDay.Name = "LbDay";
			this.LbDay.Size = new Size(29, 13);
			this.LbDay.TabIndex = 0;
			this.LbDay.Text = "Day:";
			// 
			// Tb_RTC_Day
			// 
			this.Tb_RTC_Day.Location = new Point(38, 34);
			this.Tb_RTC_Day.Name = "Tb_RTC_Day";
			this.Tb_RTC_Day.ReadOnly = true;
			this.Tb_RTC_Day.Size = new Size(106, 20);
			this.Tb_RTC_Day.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.label2.Location = new Point(3, 101);
			this.label2.Name = "label2";
			this.label2.Size = new Size(33, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Time:";
			// 
			// LbTime
			// 
			this.LbTime.AutoSize = true;
			this.LbTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbTime.Location = new Point(3, 16);
			this.LbTime.Name = "LbTime";
			this.LbTime.Size = new Size(33, 13);
			this.LbTime.TabIndex = 0;
			this.LbTime.Text = "Time:";
			// 
			// Tb_RTC_Time
			// 
			this.Tb_RTC_Time.Location = new Point(38, 13);
			this.Tb_RTC_Time.Name = "Tb_RTC_Time";
			this.Tb_RTC_Time.ReadOnly = true;
			this.Tb_RTC_Time.Size = new Size(106, 20);
			this.Tb_RTC_Time.TabIndex = 0;
			// 
			// BtSynchronize
			// 
			this.BtSynchronize.BackColor = SystemColors.Control;
			this.BtSynchronize.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.BtSynchronize.ForeColor = SystemColors.ControlText;
			this.BtSynchronize.Image = ((Image)(resources.GetObject("BtSynchronize.Image")));
			this.BtSynchronize.ImageAlign = ContentAlignment.MiddleLeft;
			this.BtSynchronize.Location = new Point(6, 164);
			this.BtSynchronize.Name = "BtSynchronize";
			this.BtSynchronize.Size = new Size(138, 23);
			this.BtSynchronize.TabIndex = 11;
			this.BtSynchronize.Text = "Synchronize";
			this.BtSynchronize.UseVisualStyleBackColor = false;
			this.BtSynchronize.Click += new EventHandler(this.BtSynchronize_Click);
			// 
			// label56
			// 
			this.label56.AutoSize = true;
			this.label56.Location = new Point(108, 101);
			this.label56.Name = "label56";
			this.label56.Size = new Size(11, 13);
			this.label56.TabIndex = 40;
			this.label56.Text = ":";
			// 
			// label58
			// 
			this.label58.AutoSize = true;
			this.label58.Location = new Point(67, 101);
			this.label58.Name = "label58";
			this.label58.Size = new Size(11, 13);
			this.label58.TabIndex = 41;
			this.label58.Text = ":";
			// 
			// TbSetTempCorr
			// 
			this.TbSetTempCorr.Location = new Point(76, 160);
			this.TbSetTempCorr.Name = "TbSetTempCorr";
			this.TbSetTempCorr.ReadOnly = true;
			this.TbSetTempCorr.Size = new Size(69, 20);
			this.TbSetTempCorr.TabIndex = 7;
			// 
			// TbOutsideTemp
			// 
			this.TbOutsideTemp.Location = new Point(76, 118);
			this.TbOutsideTemp.Name = "TbOutsideTemp";
			this.TbOutsideTemp.Size = new Size(69, 20);
			this.TbOutsideTemp.TabIndex = 5;
			this.TbOutsideTemp.Enter += new EventHandler(this.TbOutsideTemp_Enter);
			this.TbOutsideTemp.KeyDown += new KeyEventHandler(this.TbOutsideTemp_KeyDown);
			this.TbOutsideTemp.Leave += new EventHandler(this.TbOutsideTemp_Leave);
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 5000;
			this.toolTip1.InitialDelay = 100;
			this.toolTip1.ReshowDelay = 500;
			this.toolTip1.ShowAlways = true;
			// 
			// PbMinSize
			// 
			this.PbMinSize.Image = ((Image)(resources.GetObject("PbMinSize.Image")));
			this.PbMinSize.Location = new Point(126, 197);
			this.PbMinSize.Name = "PbMinSize";
			this.PbMinSize.Size = new Size(21, 21);
			this.PbMinSize.TabIndex = 121;
			this.PbMinSize.TabStop = false;
			this.toolTip1.SetToolTip(this.PbMinSize, "Resize window");
			this.PbMinSize.Click += new EventHandler(this.PbMinSize_Click);
			// 
			// PbMaxSize
			// 
			this.PbMaxSize.Image = ((Image)(resources.GetObject("PbMaxSize.Image")));
			this.PbMaxSize.Location = new Point(126, 197);
			this.PbMaxSize.Name = "PbMaxSize";
			this.PbMaxSize.Size = new Size(21, 21);
			this.PbMaxSize.TabIndex = 120;
			this.PbMaxSize.TabStop = false;
			this.toolTip1.SetToolTip(this.PbMaxSize, "Resize window");
			this.PbMaxSize.Click += new EventHandler(this.PbMaxSize_Click);
			// 
			// GbDigitalOutputs
			// 
			this.GbDigitalOutputs.Controls.Add(this.BtDOHeat);
			this.GbDigitalOutputs.Controls.Add(this.btoutcool);
			this.GbDigitalOutputs.Controls.Add(this.btoutfan1);
			this.GbDigitalOutputs.Controls.Add(this.btoutfan2);
			this.GbDigitalOutputs.Controls.Add(this.btoutfan3);
			this.GbDigitalOutputs.Controls.Add(this.LbDOHeat);
			this.GbDigitalOutputs.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.GbDigitalOutputs.Location = new Point(159, 27);
			this.GbDigitalOutputs.Name = "GbDigitalOutputs";
			this.GbDigitalOutputs.Size = new Size(150, 101);
			this.GbDigitalOutputs.TabIndex = 2;
			this.GbDigitalOutputs.TabStop = false;
			this.GbDigitalOutputs.Text = "Digital outputs";
			// 
			// LbDOHeat
			// 
			this.LbDOHeat.AutoSize = true;
			this.LbDOHeat.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbDOHeat.Location = new Point(2, 18);
			this.LbDOHeat.Name = "LbDOHeat";
			this.LbDOHeat.Size = new Size(23, 13);
			this.LbDOHeat.TabIndex = 121;
			this.LbDOHeat.Text = "DO";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.mainToolStripMenuItem, this.toolsToolStripMenuItem });
			this.menuStrip1.Location = new Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new Size(707, 25);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// mainToolStripMenuItem
			// 
			this.mainToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.refreshToolStripMenuItem, this.writeAllToEepromToolStripMenuItem, this.sWResetToolStripMenuItem, this.closeToolStripMenuItem });
			this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
			this.mainToolStripMenuItem.Size = new Size(49, 21);
			this.mainToolStripMenuItem.Text = "Main";
			// 
			// refreshToolStripMenuItem
			// 
			this.refreshToolStripMenuItem.Image = ((Image)(resources.GetObject("refreshToolStripMenuItem.Image")));
			this.refreshToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
			this.refreshToolStripMenuItem.Size = new Size(227, 26);
			this.refreshToolStripMenuItem.Text = "Refresh   (F5)";
			this.refreshToolStripMenuItem.Click += new EventHandler(this.refreshToolStripMenuItem_Click);
			// 
			// writeAllToEepromToolStripMenuItem
			// 
			this.writeAllToEepromToolStripMenuItem.Image = ((Image)(resources.GetObject("writeAllToEepromToolStripMenuItem.Image")));
			this.writeAllToEepromToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
			this.writeAllToEepromToolStripMenuItem.Size = new Size(227, 26);
			this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom   (F8)";
			this.writeAllToEepromToolStripMenuItem.Click += new EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
			// 
			// sWResetToolStripMenuItem
			// 
			this.sWResetToolStripMenuItem.Image = ((Image)(resources.GetObject("sWResetToolStripMenuItem.Image")));
			this.sWResetToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.sWResetToolStripMenuItem.Name = "sWResetToolStripMenuItem";
			this.sWResetToolStripMenuItem.Size = new Size(227, 26);
			this.sWResetToolStripMenuItem.Text = "SW reset    (F9)";
			this.sWResetToolStripMenuItem.Click += new EventHandler(this.sWResetToolStripMenuItem_Click);
			// 
			// closeToolStripMenuItem
			// 
			this.closeToolStripMenuItem.Image = ((Image)(resources.GetObject("closeToolStripMenuItem.Image")));
			this.closeToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			this.closeToolStripMenuItem.Size = new Size(227, 26);
			this.closeToolStripMenuItem.Text = "Close   (Alt+F4)";
			this.closeToolStripMenuItem.Click += new EventHandler(this.closeToolStripMenuItem_Click);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.graphToolStripMenuItem, this.createRegisterFileToolStripMenuItem, this.openSettingFileToolStripMenuItem, this.timeScheduleToolStripMenuItem });
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Size = new Size(52, 21);
			this.toolsToolStripMenuItem.Text = "Tools";
			// 
			// graphToolStripMenuItem
			// 
			this.graphToolStripMenuItem.Image = ((Image)(resources.GetObject("graphToolStripMenuItem.Image")));
			this.graphToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
			this.graphToolStripMenuItem.Size = new Size(187, 26);
			this.graphToolStripMenuItem.Text = "Chart";
			this.graphToolStripMenuItem.Click += new EventHandler(this.graphToolStripMenuItem_Click);
			// 
			// createRegisterFileToolStripMenuItem
			// 
			this.createRegisterFileToolStripMenuItem.Image = ((Image)(resources.GetObject("createRegisterFileToolStripMenuItem.Image")));
			this.createRegisterFileToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
			this.createRegisterFileToolStripMenuItem.Size = new Size(187, 26);
			this.createRegisterFileToolStripMenuItem.Text = "Create register list";
			this.createRegisterFileToolStripMenuItem.Click += new EventHandler(this.createRegisterFileToolStripMenuItem_Click);
			// 
			// openSettingFileToolStripMenuItem
			// 
			this.openSettingFileToolStripMenuItem.Image = ((Image)(resources.GetObject("openSettingFileToolStripMenuItem.Image")));
			this.openSettingFileToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
			this.openSettingFileToolStripMenuItem.Size = new Size(187, 26);
			this.openSettingFileToolStripMenuItem.Text = "Open register list";
			this.openSettingFileToolStripMenuItem.Click += new EventHandler(this.openSettingFileToolStripMenuItem_Click);
			// 
			// timeScheduleToolStripMenuItem
			// 
			this.timeScheduleToolStripMenuItem.Image = ((Image)(resources.GetObject("timeScheduleToolStripMenuItem.Image")));
			this.timeScheduleToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
			this.timeScheduleToolStripMenuItem.Name = "timeScheduleToolStripMenuItem";
			this.timeScheduleToolStripMenuItem.Size = new Size(187, 26);
			this.timeScheduleToolStripMenuItem.Text = "Time schedule";
			this.timeScheduleToolStripMenuItem.Click += new EventHandler(this.timeScheduleToolStripMenuItem_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusSTATUS, this.toolStripStatusUPTIME, this.toolStripStatusINIT, this.PictureEepromWrite, this.toolStripStatusCOMMISSIONING, this.toolStripProgressBar1 });
			this.statusStrip1.Location = new Point(0, 567);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.ShowItemToolTips = true;
			this.statusStrip1.Size = new Size(707, 25);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 118;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusSTATUS
			// 
			this.toolStripStatusSTATUS.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.toolStripStatusSTATUS.Image = ((Image)(resources.GetObject("toolStripStatusSTATUS.Image")));
			this.toolStripStatusSTATUS.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
			this.toolStripStatusSTATUS.Size = new Size(58, 20);
			this.toolStripStatusSTATUS.Text = "Status";
			this.toolStripStatusSTATUS.ToolTipText = "Status";
			// 
			// toolStripStatusUPTIME
			// 
			this.toolStripStatusUPTIME.Image = ((Image)(resources.GetObject("toolStripStatusUPTIME.Image")));
			this.toolStripStatusUPTIME.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
			this.toolStripStatusUPTIME.Size = new Size(70, 20);
			this.toolStripStatusUPTIME.Text = "Uptime";
			this.toolStripStatusUPTIME.ToolTipText = "Uptime";
			// 
			// toolStripStatusINIT
			// 
			this.toolStripStatusINIT.Image = ((Image)(resources.GetObject("toolStripStatusINIT.Image")));
			this.toolStripStatusINIT.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripStatusINIT.Name = "toolStripStatusINIT";
			this.toolStripStatusINIT.Size = new Size(45, 20);
			this.toolStripStatusINIT.Text = "Init";
			this.toolStripStatusINIT.ToolTipText = "Init state";
			this.toolStripStatusINIT.Visible = false;
			// 
			// PictureEepromWrite
			// 
			this.PictureEepromWrite.Image = ((Image)(resources.GetObject("PictureEepromWrite.Image")));
			this.PictureEepromWrite.ImageScaling = ToolStripItemImageScaling.None;
			this.PictureEepromWrite.Name = "PictureEepromWrite";
			this.PictureEepromWrite.Size = new Size(20, 20);
			this.PictureEepromWrite.ToolTipText = "Eeprom writes";
			// 
			// toolStripStatusCOMMISSIONING
			// 
			this.toolStripStatusCOMMISSIONING.Image = ((Image)(resources.GetObject("toolStripStatusCOMMISSIONING.Image")));
			this.toolStripStatusCOMMISSIONING.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripStatusCOMMISSIONING.Name = "toolStripStatusCOMMISSIONING";
			this.toolStripStatusCOMMISSIONING.Size = new Size(117, 20);
			this.toolStripStatusCOMMISSIONING.Text = "Commissioning";
			this.toolStripStatusCOMMISSIONING.ToolTipText = "Commissioning";
			this.toolStripStatusCOMMISSIONING.Visible = false;
			// 
			// toolStripProgressBar1
			// 
			this.toolStripProgressBar1.Maximum = 137;
			this.toolStripProgressBar1.Name = "toolStripProgressBar1";
			this.toolStripProgressBar1.Size = new Size(100, 19);
			this.toolStripProgressBar1.Visible = false;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// GbInitialization
			// 
			this.GbInitialization.Controls.Add(this.BtInitialization);
			this.GbInitialization.Controls.Add(this.TbInitialization);
			this.GbInitialization.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.GbInitialization.Location = new Point(0, 460);
			this.GbInitialization.Name = "GbInitialization";
			this.GbInitialization.Size = new Size(712, 110);
			this.GbInitialization.TabIndex = 119;
			this.GbInitialization.TabStop = false;
			this.GbInitialization.Text = "Initialization";
			// 
			// BtInitialization
			// 
			this.BtInitialization.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.BtInitialization.Location = new Point(577, 81);
			this.BtInitialization.Name = "BtInitialization";
			this.BtInitialization.Size = new Size(127, 23);
			this.BtInitialization.TabIndex = 48;
			this.BtInitialization.Text = "Initialization";
			this.BtInitialization.UseVisualStyleBackColor = true;
			this.BtInitialization.Click += new EventHandler(this.BtInitialization_Click);
			// 
			// TbInitialization
			// 
			this.TbInitialization.Location = new Point(5, 19);
			this.TbInitialization.Multiline = true;
			this.TbInitialization.Name = "TbInitialization";
			this.TbInitialization.Size = new Size(566, 85);
			this.TbInitialization.TabIndex = 47;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.PbMinSize);
			this.groupBox1.Controls.Add(this.PbMaxSize);
			this.groupBox1.Controls.Add(this.TbSetptHeat);
			this.groupBox1.Controls.Add(this.LbPIDHeat);
			this.groupBox1.Controls.Add(this.TbSetTempCorr);
			this.groupBox1.Controls.Add(this.TbPIDCool);
			this.groupBox1.Controls.Add(this.TbPIDHeat);
			this.groupBox1.Controls.Add(this.TbSetptCool);
			this.groupBox1.Controls.Add(this.TbOutsideTemp);
			this.groupBox1.Controls.Add(this.LbSetpointHeat);
			this.groupBox1.Controls.Add(this.TbActMode);
			this.groupBox1.Controls.Add(this.TbActTemp);
			this.groupBox1.Controls.Add(this.LbPIDCool);
			this.groupBox1.Controls.Add(this.LbSetpointCool);
			this.groupBox1.Controls.Add(this.LbTempCorrection);
			this.groupBox1.Controls.Add(this.LbActualTemp);
			this.groupBox1.Controls.Add(this.LbActualMode);
			this.groupBox1.Controls.Add(this.LbOutsideTemp);
			this.groupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBox1.Location = new Point(159, 227);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(150, 220);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			// 
			// LbPIDHeat
			// 
			this.LbPIDHeat.AutoSize = true;
			this.LbPIDHeat.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbPIDHeat.Location = new Point(3, 16);
			this.LbPIDHeat.Name = "LbPIDHeat";
			this.LbPIDHeat.Size = new Size(51, 13);
			this.LbPIDHeat.TabIndex = 121;
			this.LbPIDHeat.Text = "PID Heat";
			// 
			// LbSetpointHeat
			// 
			this.LbSetpointHeat.AutoSize = true;
			this.LbSetpointHeat.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbSetpointHeat.Location = new Point(2, 57);
			this.LbSetpointHeat.Name = "LbSetpointHeat";
			this.LbSetpointHeat.Size = new Size(70, 13);
			this.LbSetpointHeat.TabIndex = 121;
			this.LbSetpointHeat.Text = "Setpoint heat";
			// 
			// LbPIDCool
			// 
			this.LbPIDCool.AutoSize = true;
			this.LbPIDCool.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbPIDCool.Location = new Point(3, 37);
			this.LbPIDCool.Name = "LbPIDCool";
			this.LbPIDCool.Size = new Size(49, 13);
			this.LbPIDCool.TabIndex = 121;
			this.LbPIDCool.Text = "PID Cool";
			// 
			// LbSetpointCool
			// 
			this.LbSetpointCool.AutoSize = true;
			this.LbSetpointCool.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbSetpointCool.Location = new Point(2, 79);
			this.LbSetpointCool.Name = "LbSetpointCool";
			this.LbSetpointCool.Size = new Size(69, 13);
			this.LbSetpointCool.TabIndex = 121;
			this.LbSetpointCool.Text = "Setpoint cool";
			// 
			// LbTempCorrection
			// 
			this.LbTempCorrection.AutoSize = true;
			this.LbTempCorrection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbTempCorrection.Location = new Point(3, 163);
			this.LbTempCorrection.Name = "LbTempCorrection";
			this.LbTempCorrection.Size = new Size(58, 13);
			this.LbTempCorrection.TabIndex = 121;
			this.LbTempCorrection.Text = "Temp corr.";
			// 
			// LbActualTemp
			// 
			this.LbActualTemp.AutoSize = true;
			this.LbActualTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbActualTemp.Location = new Point(3, 100);
			this.LbActualTemp.Name = "LbActualTemp";
			this.LbActualTemp.Size = new Size(63, 13);
			this.LbActualTemp.TabIndex = 121;
			this.LbActualTemp.Text = "Actual temp";
			// 
			// LbActualMode
			// 
			this.LbActualMode.AutoSize = true;
			this.LbActualMode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbActualMode.Location = new Point(3, 141);
			this.LbActualMode.Name = "LbActualMode";
			this.LbActualMode.Size = new Size(66, 13);
			this.LbActualMode.TabIndex = 121;
			this.LbActualMode.Text = "Actual mode";
			// 
			// LbOutsideTemp
			// 
			this.LbOutsideTemp.AutoSize = true;
			this.LbOutsideTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbOutsideTemp.Location = new Point(2, 121);
			this.LbOutsideTemp.Name = "LbOutsideTemp";
			this.LbOutsideTemp.Size = new Size(69, 13);
			this.LbOutsideTemp.TabIndex = 121;
			this.LbOutsideTemp.Text = "Outside temp";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.btdi1);
			this.groupBox5.Controls.Add(this.btdi2);
			this.groupBox5.Controls.Add(this.LbDIWindow);
			this.groupBox5.Controls.Add(this.LbDIPresence);
			this.groupBox5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.groupBox5.Location = new Point(159, 134);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new Size(150, 87);
			this.groupBox5.TabIndex = 120;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Digital inputs";
			// 
			// btdi1
			// 
			this.btdi1.Enabled = false;
			this.btdi1.FlatStyle = FlatStyle.Flat;
			this.btdi1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.btdi1.Location = new Point(82, 15);
			this.btdi1.Name = "btdi1";
			this.btdi1.Size = new Size(62, 21);
			this.btdi1.TabIndex = 0;
			this.btdi1.Text = "DI1";
			this.btdi1.UseVisualStyleBackColor = true;
			// 
			// btdi2
			// 
			this.btdi2.Enabled = false;
			this.btdi2.FlatStyle = FlatStyle.Flat;
			this.btdi2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.btdi2.Location = new Point(82, 36);
			this.btdi2.Name = "btdi2";
			this.btdi2.Size = new Size(62, 21);
			this.btdi2.TabIndex = 0;
			this.btdi2.Text = "DI2";
			this.btdi2.UseVisualStyleBackColor = true;
			// 
			// LbDIWindow
			// 
			this.LbDIWindow.AutoSize = true;
			this.LbDIWindow.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbDIWindow.Location = new Point(7, 40);
			this.LbDIWindow.Name = "LbDIWindow";
			this.LbDIWindow.Size = new Size(46, 13);
			this.LbDIWindow.TabIndex = 28;
			this.LbDIWindow.Text = "Window";
			// 
			// LbDIPresence
			// 
			this.LbDIPresence.AutoSize = true;
			this.LbDIPresence.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.LbDIPresence.Location = new Point(7, 19);
			this.LbDIPresence.Name = "LbDIPresence";
			this.LbDIPresence.Size = new Size(52, 13);
			this.LbDIPresence.TabIndex = 28;
			this.LbDIPresence.Text = "Presence";
			// 
			// FormUC120
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(707, 592);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.GbDigitalOutputs);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.GbRTC);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.GbSettings);
			this.Controls.Add(this.GbInitialization);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximumSize = new Size(725, 630);
			this.MinimumSize = new Size(320, 490);
			this.Name = "FormUC120";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "UC 102";
			this.Activated += new EventHandler(this.FormUC120_Activated);
			this.FormClosed += new FormClosedEventHandler(this.FormUC120_FormClosed);
			this.Load += new EventHandler(this.FormUC120_Load);
			this.KeyDown += new KeyEventHandler(this.FormUC120_KeyDown);
			this.GbSettings.ResumeLayout(false);
			this.GbSettings.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPagePresenceMode.ResumeLayout(false);
			this.tabControl2.ResumeLayout(false);
			this.tabPage7.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			((ISupportInitialize)(this.pictureBox10)).EndInit();
			((ISupportInitialize)(this.pictureBox25)).EndInit();
			((ISupportInitialize)(this.pictureBox19)).EndInit();
			((ISupportInitialize)(this.pictureBox11)).EndInit();
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			((ISupportInitialize)(this.pictureBox22)).EndInit();
			((ISupportInitialize)(this.pictureBox23)).EndInit();
			((ISupportInitialize)(this.pictureBox24)).EndInit();
			((ISupportInitialize)(this.pictureBox21)).EndInit();
			((ISupportInitialize)(this.pictureBox18)).EndInit();
			((ISupportInitialize)(this.pictureBox12)).EndInit();
			((ISupportInitialize)(this.pictureBox16)).EndInit();
			((ISupportInitialize)(this.pictureBox17)).EndInit();
			((ISupportInitialize)(this.pictureBox15)).EndInit();
			((ISupportInitialize)(this.pictureBox13)).EndInit();
			((ISupportInitialize)(this.pictureBox14)).EndInit();
			this.tabPage8.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.groupBox12.PerformLayout();
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			((ISupportInitialize)(this.pictureBox2)).EndInit();
			((ISupportInitialize)(this.pictureBox3)).EndInit();
			((ISupportInitialize)(this.pictureBox4)).EndInit();
			this.groupBox13.ResumeLayout(false);
			this.groupBox13.PerformLayout();
			((ISupportInitialize)(this.pictureBox5)).EndInit();
			((ISupportInitialize)(this.pictureBox6)).EndInit();
			((ISupportInitialize)(this.pictureBox7)).EndInit();
			((ISupportInitialize)(this.pictureBox8)).EndInit();
			((ISupportInitialize)(this.pictureBox9)).EndInit();
			((ISupportInitialize)(this.pictureBox20)).EndInit();
			((ISupportInitialize)(this.pictureBox26)).EndInit();
			((ISupportInitialize)(this.pictureBox27)).EndInit();
			((ISupportInitialize)(this.pictureBox28)).EndInit();
			((ISupportInitialize)(this.pictureBox29)).EndInit();
			((ISupportInitialize)(this.pictureBox30)).EndInit();
			this.tabPageEditModes.ResumeLayout(false);
			this.groupBox27.ResumeLayout(false);
			this.groupBox27.PerformLayout();
			this.groupBox26.ResumeLayout(false);
			this.groupBox26.PerformLayout();
			this.groupBox25.ResumeLayout(false);
			this.groupBox25.PerformLayout();
			this.groupBox24.ResumeLayout(false);
			this.groupBox24.PerformLayout();
			this.tabPageControllerSettings.ResumeLayout(false);
			this.tabPageControllerSettings.PerformLayout();
			this.GbControllerSettingsRegulationType.ResumeLayout(false);
			this.GbControllerSettingsRegulationType.PerformLayout();
			this.GbControllerSettingsValveExerciseUC.ResumeLayout(false);
			this.GbControllerSettingsValveExerciseUC.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.GbControllerSettingsValvePolarityUC.ResumeLayout(false);
			this.GbControllerSettingsValvePolarityUC.PerformLayout();
			this.GbControllerSettingsSymbolState.ResumeLayout(false);
			this.GbControllerSettingsSymbolState.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.GbControllerSettingsShowMode.ResumeLayout(false);
			this.GbControllerSettingsShowMode.PerformLayout();
			this.GbControllerSettingsTemperatureCorrection.ResumeLayout(false);
			this.GbControllerSettingsTemperatureCorrection.PerformLayout();
			this.GbControllerSettingsPresenceModeType.ResumeLayout(false);
			this.GbControllerSettingsPresenceModeType.PerformLayout();
			this.tabPageTemperature.ResumeLayout(false);
			this.tabPageTemperature.PerformLayout();
			this.tabPageInputs.ResumeLayout(false);
			this.tabPageOutputs.ResumeLayout(false);
			this.tabPageOutputs.PerformLayout();
			this.tabPageSerialPortSettings.ResumeLayout(false);
			this.tabPageSerialPortSettings.PerformLayout();
			this.GbRTC.ResumeLayout(false);
			this.GbRTC.PerformLayout();
			((ISupportInitialize)(this.PbMinSize)).EndInit();
			((ISupportInitialize)(this.PbMaxSize)).EndInit();
			this.GbDigitalOutputs.ResumeLayout(false);
			this.GbDigitalOutputs.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.GbInitialization.ResumeLayout(false);
			this.GbInitialization.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Owns ReadingTimer, toolTip1 and serialPort1, which are constructed with it. Disposing
		/// the container disposes them, which also closes the port.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private GroupBox GbSettings;
		/// <summary>
		/// A Label despite the Tb prefix, like TbFirmwareHex and TbModulHexa, so the user cannot
		/// edit it.
		/// </summary>
		private Label TbAddress;
		private Label TbFirmwareHex;
		private Label TbModulHexa;
		private Button BtWriteAllToEeprom;
		/// <summary>
		/// Hidden, and its list differs from CbSerialPortSettingsBaudrate from index 4 on. Here
		/// index 4 is "19200", there it is "14400", so an index from one box does not pick the same
		/// rate in the other.
		/// </summary>
		private ComboBox CbBaudrate;
		/// <summary>
		/// Editable drop-down, so a user can type a value outside 1 to 10. The Enter, KeyDown and
		/// Leave handlers receive that typed text.
		/// </summary>
		private ComboBox CbNewAddress;
		private Label LbBaudrate;
		private Label LbNewAddress;
		private Label LbFirmware;
		private Label LbModul;
		private Label LbAddress;
		private Button BtDOHeat;
		private Button btoutcool;
		private Button btoutfan1;
		private Button btoutfan2;
		private Button btoutfan3;
		private TextBox TbPIDHeat;
		private TextBox TbPIDCool;
		private TextBox TbSetptHeat;
		private TextBox TbSetptCool;
		private TextBox TbActTemp;
		private TabControl tabControl1;
		private TabPage tabPagePresenceMode;
		private TabControl tabControl2;
		private TabPage tabPage7;
		private GroupBox groupBox9;
		private CheckBox Chb_PresenceMode_Allowed_Economy;
		private CheckBox Chb_PresenceMode_Allowed_Comfort;
		private CheckBox Chb_PresenceMode_Allowed_Precomfort;
		private PictureBox pictureBox10;
		private PictureBox pictureBox25;
		private PictureBox pictureBox19;
		private PictureBox pictureBox11;
		private GroupBox groupBox10;
		private PictureBox pictureBox22;
		private PictureBox pictureBox23;
		private PictureBox pictureBox24;
		private PictureBox pictureBox21;
		private PictureBox pictureBox18;
		private PictureBox pictureBox12;
		private CheckBox Chb_PresenceMode_Allowed_Party;
		private CheckBox Chb_PresenceMode_Allowed_Auto;
		private CheckBox Chb_PresenceMode_Allowed_Depression;
		private CheckBox Chb_PresenceMode_Allowed_Night;
		private CheckBox Chb_PresenceMode_Allowed_Day;
		private PictureBox pictureBox16;
		private PictureBox pictureBox17;
		private PictureBox pictureBox15;
		private PictureBox pictureBox13;
		private PictureBox pictureBox14;
		private TabPage tabPage8;
		private GroupBox groupBox12;
		private RadioButton Rb_PresenceMode_SET_Economy;
		private RadioButton Rb_PresenceMode_SET_Precomfort;
		private RadioButton Rb_PresenceMode_SET_Comfort;
		private PictureBox pictureBox1;
		private PictureBox pictureBox2;
		private PictureBox pictureBox3;
		private PictureBox pictureBox4;
		private GroupBox groupBox13;
		private RadioButton Rb_PresenceMode_SET_Party;
		private RadioButton Rb_PresenceMode_SET_Auto;
		private RadioButton Rb_PresenceMode_SET_Depression;
		private RadioButton Rb_PresenceMode_SET_Night;
		private RadioButton Rb_PresenceMode_SET_Day;
		private PictureBox pictureBox5;
		private PictureBox pictureBox6;
		private PictureBox pictureBox7;
		private PictureBox pictureBox8;
		private PictureBox pictureBox9;
		private PictureBox pictureBox20;
		private PictureBox pictureBox26;
		private PictureBox pictureBox27;
		private PictureBox pictureBox28;
		private PictureBox pictureBox29;
		private PictureBox pictureBox30;
		private TabPage tabPageEditModes;
		private GroupBox groupBox27;
		private CheckBox Chb_EditModes_DayTemp;
		private CheckBox Chb_EditModes_Time;
		private CheckBox Chb_EditModes_NightTemp;
		private CheckBox Chb_EditModes_CoolingDepressTemp;
		private CheckBox Chb_EditModes_DepressTemp;
		private CheckBox Chb_EditModes_CoolingNightTemp;
		private CheckBox Chb_EditModes_CoolingDayTemp;
		private GroupBox groupBox26;
		private CheckBox Chb_EditModes_TimeProgram;
		private GroupBox groupBox25;
		private CheckBox Chb_EditModes_PresenceMode;
		private GroupBox groupBox24;
		private CheckBox Chb_EditModes_TempCorrection;
		private RadioButton Chb_ControllerSettings_COreversed_On;
		private RadioButton Chb_ControllerSettings_COreversed_Off;
		private RadioButton Chb_ControllerSettings_Valvepolarity_NO;
		private RadioButton Chb_ControllerSettings_NC;
		private RadioButton Rb_ControllerSettings_SymbolState_MediaState;
		private RadioButton RbSymbolStateValveState;
		private RadioButton ValveExcerciseOFFproUC;
		private RadioButton Rb_ControllerSettings_ValveExcercise_ON;
		private TabPage tabPageControllerSettings;
		private RadioButton Chb_ControllerSettings_RegulationType_PI;
		/// <summary>
		/// Checked by default, as are the Off, NC and valve-exercise Off buttons. Each two-button
		/// group wires CheckedChanged to one button only. Toggling a pair flips both buttons, so
		/// that one handler fires for either choice and has to read Checked.
		/// </summary>
		private RadioButton Chb_ControllerSettings_RegulationType_ONOFF;
		private GroupBox GbControllerSettingsRegulationType;
		private GroupBox GbControllerSettingsShowMode;
		private GroupBox GbControllerSettingsValvePolarityUC;
		private GroupBox GbControllerSettingsSymbolState;
		private GroupBox groupBox3;
		private GroupBox GbControllerSettingsValveExerciseUC;
		private GroupBox GbControllerSettingsTemperatureCorrection;
		private RadioButton Rb_ControllerSettings_TempCorr_Absolute;
		private GroupBox GbControllerSettingsPresenceModeType;
		private RadioButton Rb_ControllerSettings_PresenceMode_Residential;
		private RadioButton Rb_ControllerSettings_TempCorr_Relative;
		private RadioButton Rb_ControllerSettings_PresenceMode_Hotel;
		private GroupBox groupBox2;
		private RadioButton ResetTempCorrectionDisable;
		private RadioButton Rb_ControllerSettings_ResetTempCorrection_Enable;
		private CheckBox Chb_ControllerSettings_Showmode_Time;
		private CheckBox Chb_ControllerSettings_Showmode_OutTemp;
		private CheckBox Chb_ControllerSettings_Showmode_Temp;
		private Label LbSuperLongPushTime;
		private ComboBox Cb_ControllerSettings_QuickEditMode;
		private TextBox Tb_ControllerSettings_SuperLongPushTime;
		private TextBox Tb_ControllerSettings_Iconst;
		private Label LbLongPushTime;
		private Label label24;
		private Label label20;
		private Label label26;
		private Label label16;
		private Label label15;
		private Label label14;
		private Label label5;
		private TextBox Tb_ControllerSettings_TbLongPushTime;
		private TextBox Tb_ControllerSettings_Pband;
		private Label LbChangeOverPeriod;
		private TextBox Tb_ControllerSettings_ChangeOverPeriod;
		private Label LbTimeScheduleStep;
		private TextBox Tb_ControllerSettings_TimeSchedStep;
		private Label LbEditReturnTime;
		private TextBox Tb_ControllerSettings_EditReturnTime;
		private Label LbQuickEditMode;
		private Label LbShowMode;
		private TextBox Tb_ControllerSettings_Showtime;
		private Label label1;
		private Label LbIConst;
		private Label LbPBand;
		private TabPage tabPageTemperature;
		private Label LbTemperatureMinUserSettingsTemp;
		private Label LbTemperatureMaxUserSettingsTemp;
		private Label label129;
		private Label label126;
		private TextBox Tb_Temperature_MinUserSettingsTemp;
		private Label label28;
		private Label label130;
		private Label LbTemperatureSetTempCorrection;
		private TextBox Tb_Temperature_MaxUserSettingsTemp;
		private Label label125;
		private TextBox Tb_Temperature_SetDayHeatingTemp;
		private Label label27;
		private TextBox Tb_Temperature_SetTempCorrection;
		private TextBox Tb_Temperature_SetDayCoolingTemp;
		private TextBox Tb_Temperature_SetDepressionCoolingTemp;
		private TextBox Tb_Temperature_MaxRelativeTempCorrection;
		private TextBox Tb_Temperature_SetDepressionHeatingTemp;
		private TextBox Tb_Temperature_SetNightHeatingTemp;
		private Label LbTemperatureSetDepressionCoolingTemp;
		private TextBox Tb_Temperature_SetNightCoolingTemp;
		private Label LbTemperatureSetDepressionHeatingTemp;
		private TextBox Tb_Temperature_MinRelativeTempCorrection;
		private Label label37;
		private Label label123;
		private Label label23;
		private Label LbTemperatureMinRelativeTempCorrection;
		private Label label36;
		private Label LbTemperatureSetDayHeatingTemp;
		private Label label22;
		private Label LbTemperatureSetDayCoolingTemp;
		private Label LbTemperatureMaxRelativeTempCorrection;
		private Label LbTemperatureSetNightCoolingTemp;
		private Label LbTemperatureSetNightHeatingTemp;
		private TabPage tabPageInputs;
		private TabPage tabPageOutputs;
		private TabPage tabPageSerialPortSettings;
		private Label LbSerialPortSettingsStopBits;
		/// <summary>
		/// Index 0 is "One", but StopBits.One is 1 and 0 is StopBits.None. This box and the parity
		/// box are editable, not DropDownList, so their text can also be something typed outside
		/// the list.
		/// </summary>
		private ComboBox CbSerialPortSettingsStopBits;
		private Label LbSerialPortSettingsParity;
		/// <summary>
		/// Items run None, Even, Odd, which is not the order of System.IO.Ports.Parity (None 0, Odd
		/// 1, Even 2). Index 1 shows "Even", but casting 1 to Parity gives Odd, so map by item text
		/// rather than by index.
		/// </summary>
		private ComboBox CbSerialPortSettingsParity;
		private Label LbSerialPortSettingsBaudrate;
		private ComboBox CbSerialPortSettingsBaudrate;
		private TextBox TbActMode;
		/// <summary>
		/// A WinForms timer at 1000 ms, not started here. Tick is raised on the UI thread, so a
		/// slow serial read inside it blocks the form for that time.
		/// </summary>
		private Timer ReadingTimer;
		private GroupBox GbRTC;
		private TextBox TbSynchronizeSeconds;
		private TextBox TbSynchronizeMinute;
		private TextBox TbSynchronizeHour;
		private CheckBox Chb_RTC_SynchronizePCTime;
		/// <summary>
		/// Monday is first, while DayOfWeek puts Sunday at 0. For a Monday, DayOfWeek value 1 sits
		/// at index 0 here.
		/// </summary>
		private ComboBox CbSynchronizeDay;
		private TextBox TbSynchronizeYear;
		private TextBox TbSynchronizeMonth;
		private TextBox TbSynchronizeDaynumber;
		private Label label4;
		private Label LbDate;
		private TextBox Tb_RTC_Date;
		private Label label3;
		private Label LbDay;
		private TextBox Tb_RTC_Day;
		private Label label2;
		private Label LbTime;
		private TextBox Tb_RTC_Time;
		private Button BtSynchronize;
		private Label label56;
		private Label label58;
		private TextBox TbSetTempCorr;
		private TextBox TbOutsideTemp;
		private ToolTip toolTip1;
		/// <summary>
		/// Shares location and size with PbMaxSize and is added to groupBox1 first. It therefore
		/// sits on top and takes the clicks while both are visible.
		/// </summary>
		private PictureBox PbMinSize;
		private PictureBox PbMaxSize;
		private GroupBox GbDigitalOutputs;
		private Label LbDOHeat;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem mainToolStripMenuItem;
		private ToolStripMenuItem refreshToolStripMenuItem;
		private ToolStripMenuItem writeAllToEepromToolStripMenuItem;
		private ToolStripMenuItem sWResetToolStripMenuItem;
		private ToolStripMenuItem closeToolStripMenuItem;
		private ToolStripMenuItem toolsToolStripMenuItem;
		private ToolStripMenuItem graphToolStripMenuItem;
		private ToolStripMenuItem createRegisterFileToolStripMenuItem;
		private ToolStripMenuItem openSettingFileToolStripMenuItem;
		private ToolStripMenuItem timeScheduleToolStripMenuItem;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusSTATUS;
		private ToolStripStatusLabel toolStripStatusUPTIME;
		private ToolStripStatusLabel toolStripStatusINIT;
		private ToolStripStatusLabel PictureEepromWrite;
		private ToolStripStatusLabel toolStripStatusCOMMISSIONING;
		private ToolStripProgressBar toolStripProgressBar1;
		private SaveFileDialog saveFileDialog1;
		private OpenFileDialog openFileDialog1;
		/// <summary>
		/// A CheckBox despite the Tb prefix. Its value box starts at "100", shown beside a % label.
		/// </summary>
		private CheckBox Tb_Outputs_ManualOverheat;
		private Label label9;
		private TextBox Tb_Outputs_ManualOverheat_Value;
		private GroupBox GbInitialization;
		private Button BtInitialization;
		private TextBox TbInitialization;
		private GroupBox groupBox1;
		private Label LbPIDHeat;
		private Label LbSetpointHeat;
		private Label LbPIDCool;
		private Label LbSetpointCool;
		private Label LbTempCorrection;
		private Label LbActualTemp;
		private Label LbActualMode;
		private Label LbOutsideTemp;
		private GroupBox groupBox5;
		private Button btdi1;
		private Button btdi2;
		private Label LbDIWindow;
		private Label LbDIPresence;
		private Label label47;
		private TextBox Tb_ControllerSettings_TempSensCorr;
		private Label LbTempSensorCorr;
		private Label label51;
		private TextBox Tb_ControllerSettings_TempStep;
		private Label LbTemperatureStep;
		private ComboBox CbInputsNormalStateDI2;
		private Button BtInputsDI2;
		private ComboBox CbInputsDI1regulationDI2;
		private ComboBox CbInputsNormalStateDI1;
		private ComboBox CbInputsDI1regulationDI1;
		private Button BtInputsDI1;
		private SerialPort serialPort1;
	}
}
