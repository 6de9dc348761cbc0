using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_0334_fw_0209
    {
        private void InitializeComponent()
        {
            components = new Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Form_id_0334_fw_0209));
            btdi1 = new Button();
            groupBox17 = new GroupBox();
            TbAddress = new Label();
            TbFirmwareHex = new Label();
            TbModulHexa = new Label();
            BtWriteAllToEeprom = new Button();
            CbBaudrate = new ComboBox();
            CbNewAddress = new ComboBox();
            LbBaudrate = new Label();
            label98 = new Label();
            LbFirmware = new Label();
            LbModul = new Label();
            label100 = new Label();
            btoutheat = new Button();
            TbPIDHeat = new TextBox();
            textBox19 = new TextBox();
            textBox23 = new TextBox();
            tabControl1 = new TabControl();
            tabPage3 = new TabPage();
            tabControl2 = new TabControl();
            tabPage7 = new TabPage();
            groupBox9 = new GroupBox();
            Chb_PresenceMode_Allowed_Comfort = new CheckBox();
            Chb_PresenceMode_Allowed_Precomfort = new CheckBox();
            Chb_PresenceMode_Allowed_Economy = new CheckBox();
            pictureBox10 = new PictureBox();
            pictureBox25 = new PictureBox();
            pictureBox19 = new PictureBox();
            pictureBox11 = new PictureBox();
            groupBox10 = new GroupBox();
            pictureBox22 = new PictureBox();
            pictureBox23 = new PictureBox();
            pictureBox24 = new PictureBox();
            pictureBox21 = new PictureBox();
            pictureBox18 = new PictureBox();
            pictureBox12 = new PictureBox();
            Chb_PresenceMode_Allowed_Party = new CheckBox();
            Chb_PresenceMode_Allowed_Auto = new CheckBox();
            Chb_PresenceMode_Allowed_Depression = new CheckBox();
            Chb_PresenceMode_Allowed_Night = new CheckBox();
            Chb_PresenceMode_Allowed_Day = new CheckBox();
            pictureBox16 = new PictureBox();
            pictureBox17 = new PictureBox();
            pictureBox15 = new PictureBox();
            pictureBox13 = new PictureBox();
            pictureBox14 = new PictureBox();
            tabPage8 = new TabPage();
            groupBox12 = new GroupBox();
            Rb_PresenceMode_SET_Economy = new RadioButton();
            Rb_PresenceMode_SET_Precomfort = new RadioButton();
            Rb_PresenceMode_SET_Comfort = new RadioButton();
            pictureBox1 = new PictureBox();
            pictureBox2 = new PictureBox();
            pictureBox3 = new PictureBox();
            pictureBox4 = new PictureBox();
            groupBox13 = new GroupBox();
            Rb_PresenceMode_SET_Party = new RadioButton();
            Rb_PresenceMode_SET_Auto = new RadioButton();
            Rb_PresenceMode_SET_Depression = new RadioButton();
            Rb_PresenceMode_SET_Night = new RadioButton();
            Rb_PresenceMode_SET_Day = new RadioButton();
            pictureBox5 = new PictureBox();
            pictureBox6 = new PictureBox();
            pictureBox7 = new PictureBox();
            pictureBox8 = new PictureBox();
            pictureBox9 = new PictureBox();
            pictureBox20 = new PictureBox();
            pictureBox26 = new PictureBox();
            pictureBox27 = new PictureBox();
            pictureBox28 = new PictureBox();
            pictureBox29 = new PictureBox();
            pictureBox30 = new PictureBox();
            tabPage9 = new TabPage();
            groupBox27 = new GroupBox();
            Chb_EditModes_DayTemp = new CheckBox();
            Chb_EditModes_Time = new CheckBox();
            Chb_EditModes_NightTemp = new CheckBox();
            Chb_EditModes_DepressTemp = new CheckBox();
            groupBox26 = new GroupBox();
            Chb_EditModes_TimeProgram = new CheckBox();
            groupBox25 = new GroupBox();
            Chb_EditModes_PresenceMode = new CheckBox();
            groupBox24 = new GroupBox();
            Chb_EditModes_TempCorrection = new CheckBox();
            tabPage4 = new TabPage();
            GbControllerSettingsRegulationType = new GroupBox();
            Chb_ControllerSettings_RegulationType_ONOFF = new RadioButton();
            Chb_ControllerSettings_RegulationType_PI = new RadioButton();
            groupBox4 = new GroupBox();
            Rb_ControllerSettings_DIFunction__Presence = new RadioButton();
            Rb_ControllerSettings_DIFunction_Window = new RadioButton();
            groupBox3 = new GroupBox();
            Rb_ControllerSettings_ResetTempCorrection_Disable = new RadioButton();
            Rb_ControllerSettings_ResetTempCorrection_Enable = new RadioButton();
            groupBox19 = new GroupBox();
            Rb_ControllerSettings_ValveExercise_On = new RadioButton();
            RbVeOff = new RadioButton();
            ValvePolarityFC010 = new GroupBox();
            RbValvePolNCproFC = new RadioButton();
            Rb_ControllerSettings_ValvePolarity_NO = new RadioButton();
            groupBox20 = new GroupBox();
            Rb_ControllerSettings_TracingRegulation_ON = new RadioButton();
            Rb_ControllerSettings_TracingRegulation_OFF = new RadioButton();
            label132 = new Label();
            label47 = new Label();
            Tb_ControllerSettings_TempSensorCorr = new TextBox();
            Tb_ControllerSettings_OutTempSensorCorr = new TextBox();
            label46 = new Label();
            label131 = new Label();
            label51 = new Label();
            Tb_ControllerSettings_TemperatureStep = new TextBox();
            label48 = new Label();
            groupBox1 = new GroupBox();
            Rb_ControllerSettings_ControllerType_IRCAverageTemp = new RadioButton();
            Rb_ControllerSettings_ControllerType_IRCExternalTemp = new RadioButton();
            Rb_ControllerSettings_ControllerType_FloorController = new RadioButton();
            groupBox14 = new GroupBox();
            Chb_ControllerSettings_ShowMode_Humidity = new CheckBox();
            Chb_ControllerSettings_ShowMode_Tempcorr = new CheckBox();
            Chb_ControllerSettings_ShowMode_RegulationTemp = new CheckBox();
            Chb_ControllerSettings_ShowMode_Time = new CheckBox();
            Chb_ControllerSettings_ShowMode_OutTemp = new CheckBox();
            Chb_ControllerSettings_ShowMode_Temp = new CheckBox();
            label73 = new Label();
            Cb_ControllerSettings_QuickEditMode = new ComboBox();
            Tb_ControllerSettings_SuperLongPushTime = new TextBox();
            Tb_ControllerSettings_Iconst = new TextBox();
            label71 = new Label();
            label24 = new Label();
            label20 = new Label();
            label26 = new Label();
            label16 = new Label();
            label15 = new Label();
            label14 = new Label();
            label5 = new Label();
            Tb_ControllerSettings_LongPushTime = new TextBox();
            Tb_ControllerSettings_PBand = new TextBox();
            label17 = new Label();
            Tb_ControllerSettings_TimeSchedStep = new TextBox();
            label21 = new Label();
            Tb_ControllerSettings_EditReturnTime = new TextBox();
            label4 = new Label();
            label72 = new Label();
            Tb_ControllerSettings_ShowTime = new TextBox();
            label1 = new Label();
            label11 = new Label();
            label8 = new Label();
            groupBox7 = new GroupBox();
            Rb_ControllerSettings_TempCorr_Absolute = new RadioButton();
            RbTcRelative = new RadioButton();
            groupBox6 = new GroupBox();
            RbPmResidential = new RadioButton();
            Rb_ControllerSettings_PresenceMode_Hotel = new RadioButton();
            tabPage1 = new TabPage();
            Tb_Temperature_MaxTracingExternalTemp = new TextBox();
            Tb_Temperature_MaxExternalTemp = new TextBox();
            label10 = new Label();
            label25 = new Label();
            label29 = new Label();
            label30 = new Label();
            label127 = new Label();
            label129 = new Label();
            Tb_Temperature_MinUserSettingsTemp = new TextBox();
            label128 = new Label();
            label28 = new Label();
            label130 = new Label();
            label19 = new Label();
            Tb_Temperature_MaxUserSettingsTemp = new TextBox();
            Tb_Temperature_SetDayHeatingTemp = new TextBox();
            label27 = new Label();
            Tb_Temperature_SetTempCorrection = new TextBox();
            Tb_Temperature_MaxRelativeTempCorrection = new TextBox();
            Tb_Temperature_SetDepressionHeatingTemp = new TextBox();
            Tb_Temperature_SetNightHeatingTemp = new TextBox();
            label12 = new Label();
            Tb_Temperature_MinRelativeTempCorrection = new TextBox();
            label37 = new Label();
            label23 = new Label();
            label34 = new Label();
            label36 = new Label();
            label18 = new Label();
            label22 = new Label();
            label35 = new Label();
            label13 = new Label();
            tabPage6 = new TabPage();
            groupBox21 = new GroupBox();
            Bt_Inputs_DI1 = new Button();
            Cb_Inputs_DI1_NormalState = new ComboBox();
            Cb_Inputs_DI1_regulation = new ComboBox();
            tabPage2 = new TabPage();
            label9 = new Label();
            Tb_Outputs_ManualOverHeat_Value = new TextBox();
            Chb_Outputs_ManualOverHeat = new CheckBox();
            tabPage5 = new TabPage();
            label2 = new Label();
            Cb_SerialPortSettings_StopBits = new ComboBox();
            label3 = new Label();
            Cb_SerialPortSettings_Parity = new ComboBox();
            label7 = new Label();
            Cb_SerialPortSettings_Baudrate = new ComboBox();
            TbBacklight = new TabPage();
            groupBox8 = new GroupBox();
            label66 = new Label();
            label67 = new Label();
            label68 = new Label();
            Tb_Backlight_KNOBAfterglow = new TextBox();
            label69 = new Label();
            label70 = new Label();
            label74 = new Label();
            Tb_Backlight_KNOBIntensityLow = new TextBox();
            Tb_Backlight_KNOBIntensityHight = new TextBox();
            groupBox16 = new GroupBox();
            label80 = new Label();
            label135 = new Label();
            label102 = new Label();
            Tb_Backlight_LCDAfterglow = new TextBox();
            label136 = new Label();
            label149 = new Label();
            label150 = new Label();
            Tb_Backlight_LCDIntensityLow = new TextBox();
            Tb_Backlight_LCDIntensityHight = new TextBox();
            groupBox18 = new GroupBox();
            label75 = new Label();
            Cb_Backlight_Afterglow = new ComboBox();
            Cb_Backlight_Knob = new ComboBox();
            label76 = new Label();
            Cb_Backlight_LCD = new ComboBox();
            label77 = new Label();
            Cb_Backlight_Mode = new ComboBox();
            label78 = new Label();
            TbRH = new TabPage();
            label64 = new Label();
            TbRHCorr = new TextBox();
            label65 = new Label();
            textBox42 = new TextBox();
            GbInitialization = new GroupBox();
            ChbPt1000 = new CheckBox();
            BtInitialization = new Button();
            TbInitialization = new TextBox();
            ReadingTimer = new System.Windows.Forms.Timer(components);
            groupBox11 = new GroupBox();
            PbMinSize = new PictureBox();
            PbMaxSize = new PictureBox();
            label56 = new Label();
            label58 = new Label();
            TbSynchronizeSeconds = new TextBox();
            TbSynchronizeMinute = new TextBox();
            TbSynchronizeHour = new TextBox();
            ChbSynchronizePCTime = new CheckBox();
            CbSynchronizeDay = new ComboBox();
            TbSynchronizeYear = new TextBox();
            TbSynchronizeMonth = new TextBox();
            TbSynchronizeDaynumber = new TextBox();
            TbDate = new TextBox();
            TbDay = new TextBox();
            TbTime = new TextBox();
            BtSynchronize = new Button();
            label43 = new Label();
            LbDate = new Label();
            label40 = new Label();
            LbDay = new Label();
            label39 = new Label();
            LbTime = new Label();
            textBox36 = new TextBox();
            textBox24 = new TextBox();
            toolTip1 = new ToolTip(components);
            groupBox5 = new GroupBox();
            label44 = new Label();
            groupBox15 = new GroupBox();
            label49 = new Label();
            menuStrip1 = new MenuStrip();
            mainToolStripMenuItem = new ToolStripMenuItem();
            refreshToolStripMenuItem = new ToolStripMenuItem();
            writeAllToEepromToolStripMenuItem = new ToolStripMenuItem();
            sWResetToolStripMenuItem = new ToolStripMenuItem();
            closeToolStripMenuItem = new ToolStripMenuItem();
            toolsToolStripMenuItem = new ToolStripMenuItem();
            graphToolStripMenuItem = new ToolStripMenuItem();
            createRegisterFileToolStripMenuItem = new ToolStripMenuItem();
            openSettingFileToolStripMenuItem = new ToolStripMenuItem();
            timeScheduleToolStripMenuItem = new ToolStripMenuItem();
            statusStrip1 = new StatusStrip();
            toolStripStatusSTATUS = new ToolStripStatusLabel();
            toolStripStatusUPTIME = new ToolStripStatusLabel();
            toolStripStatusINIT = new ToolStripStatusLabel();
            toolStripProgressBar1 = new ToolStripProgressBar();
            toolStripStatusCOMMISSIONING = new ToolStripStatusLabel();
            PictureEepromWrite = new ToolStripStatusLabel();
            saveFileDialog1 = new SaveFileDialog();
            openFileDialog1 = new OpenFileDialog();
            serialPort1 = new System.IO.Ports.SerialPort(components);
            groupBox2 = new GroupBox();
            TbActRH = new TextBox();
            label63 = new Label();
            label38 = new Label();
            label31 = new Label();
            label33 = new Label();
            label32 = new Label();
            label41 = new Label();
            label42 = new Label();
            groupBox17.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage3.SuspendLayout();
            tabControl2.SuspendLayout();
            tabPage7.SuspendLayout();
            groupBox9.SuspendLayout();
            ((ISupportInitialize)pictureBox10).BeginInit();
            ((ISupportInitialize)pictureBox25).BeginInit();
            ((ISupportInitialize)pictureBox19).BeginInit();
            ((ISupportInitialize)pictureBox11).BeginInit();
            groupBox10.SuspendLayout();
            ((ISupportInitialize)pictureBox22).BeginInit();
            ((ISupportInitialize)pictureBox23).BeginInit();
            ((ISupportInitialize)pictureBox24).BeginInit();
            ((ISupportInitialize)pictureBox21).BeginInit();
            ((ISupportInitialize)pictureBox18).BeginInit();
            ((ISupportInitialize)pictureBox12).BeginInit();
            ((ISupportInitialize)pictureBox16).BeginInit();
            ((ISupportInitialize)pictureBox17).BeginInit();
            ((ISupportInitialize)pictureBox15).BeginInit();
            ((ISupportInitialize)pictureBox13).BeginInit();
            ((ISupportInitialize)pictureBox14).BeginInit();
            tabPage8.SuspendLayout();
            groupBox12.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)pictureBox2).BeginInit();
            ((ISupportInitialize)pictureBox3).BeginInit();
            ((ISupportInitialize)pictureBox4).BeginInit();
            groupBox13.SuspendLayout();
            ((ISupportInitialize)pictureBox5).BeginInit();
            ((ISupportInitialize)pictureBox6).BeginInit();
            ((ISupportInitialize)pictureBox7).BeginInit();
            ((ISupportInitialize)pictureBox8).BeginInit();
            ((ISupportInitialize)pictureBox9).BeginInit();
            ((ISupportInitialize)pictureBox20).BeginInit();
            ((ISupportInitialize)pictureBox26).BeginInit();
            ((ISupportInitialize)pictureBox27).BeginInit();
            ((ISupportInitialize)pictureBox28).BeginInit();
            ((ISupportInitialize)pictureBox29).BeginInit();
            ((ISupportInitialize)pictureBox30).BeginInit();
            tabPage9.SuspendLayout();
            groupBox27.SuspendLayout();
            groupBox26.SuspendLayout();
            groupBox25.SuspendLayout();
            groupBox24.SuspendLayout();
            tabPage4.SuspendLayout();
            GbControllerSettingsRegulationType.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox19.SuspendLayout();
            ValvePolarityFC010.SuspendLayout();
            groupBox20.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox14.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox6.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage6.SuspendLayout();
            groupBox21.SuspendLayout();
            tabPage2.SuspendLayout();
            tabPage5.SuspendLayout();
            TbBacklight.SuspendLayout();
            groupBox8.SuspendLayout();
            groupBox16.SuspendLayout();
            groupBox18.SuspendLayout();
            TbRH.SuspendLayout();
            GbInitialization.SuspendLayout();
            groupBox11.SuspendLayout();
            ((ISupportInitialize)PbMinSize).BeginInit();
            ((ISupportInitialize)PbMaxSize).BeginInit();
            groupBox5.SuspendLayout();
            groupBox15.SuspendLayout();
            menuStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // btdi1
            // 
            btdi1.Enabled = false;
            btdi1.FlatStyle = FlatStyle.Flat;
            btdi1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            btdi1.Location = new Point(81, 13);
            btdi1.Name = "btdi1";
            btdi1.Size = new Size(62, 21);
            btdi1.TabIndex = 0;
            btdi1.Text = "DI1";
            btdi1.UseVisualStyleBackColor = true;
            // 
            // groupBox17
            // 
            groupBox17.BackColor = Color.Transparent;
            groupBox17.Controls.Add(TbAddress);
            groupBox17.Controls.Add(TbFirmwareHex);
            groupBox17.Controls.Add(TbModulHexa);
            groupBox17.Controls.Add(BtWriteAllToEeprom);
            groupBox17.Controls.Add(CbBaudrate);
            groupBox17.Controls.Add(CbNewAddress);
            groupBox17.Controls.Add(LbBaudrate);
            groupBox17.Controls.Add(label98);
            groupBox17.Controls.Add(LbFirmware);
            groupBox17.Controls.Add(LbModul);
            groupBox17.Controls.Add(label100);
            groupBox17.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            groupBox17.Location = new Point(3, 27);
            groupBox17.Name = "groupBox17";
            groupBox17.Size = new Size(150, 164);
            groupBox17.TabIndex = 3;
            groupBox17.TabStop = false;
            groupBox17.Text = "Settings";
            // 
            // TbAddress
            // 
            TbAddress.BorderStyle = BorderStyle.Fixed3D;
            TbAddress.Location = new Point(75, 59);
            TbAddress.Name = "TbAddress";
            TbAddress.Size = new Size(69, 21);
            TbAddress.TabIndex = 172;
            TbAddress.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // TbFirmwareHex
            // 
            TbFirmwareHex.BorderStyle = BorderStyle.Fixed3D;
            TbFirmwareHex.Location = new Point(75, 37);
            TbFirmwareHex.Name = "TbFirmwareHex";
            TbFirmwareHex.Size = new Size(69, 21);
            TbFirmwareHex.TabIndex = 171;
            TbFirmwareHex.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // TbModulHexa
            // 
            TbModulHexa.BorderStyle = BorderStyle.Fixed3D;
            TbModulHexa.Location = new Point(75, 15);
            TbModulHexa.Name = "TbModulHexa";
            TbModulHexa.Size = new Size(69, 21);
            TbModulHexa.TabIndex = 170;
            TbModulHexa.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // BtWriteAllToEeprom
            // 
            BtWriteAllToEeprom.BackColor = SystemColors.Control;
            BtWriteAllToEeprom.BackgroundImageLayout = ImageLayout.Center;
            BtWriteAllToEeprom.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            BtWriteAllToEeprom.Image = (Image)componentResourceManager.GetObject("BtWriteAllToEeprom.Image");
            BtWriteAllToEeprom.ImageAlign = ContentAlignment.MiddleLeft;
            BtWriteAllToEeprom.Location = new Point(9, 129);
            BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            BtWriteAllToEeprom.Size = new Size(135, 25);
            BtWriteAllToEeprom.TabIndex = 30;
            BtWriteAllToEeprom.Text = "Write all to eeprom";
            BtWriteAllToEeprom.TextAlign = ContentAlignment.MiddleRight;
            toolTip1.SetToolTip(BtWriteAllToEeprom, "Write all to eeprom");
            BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            BtWriteAllToEeprom.Click += BtWriteAllToEeprom_Click;
            // 
            // CbBaudrate
            // 
            CbBaudrate.DropDownStyle = ComboBoxStyle.DropDownList;
            CbBaudrate.FlatStyle = FlatStyle.Flat;
            CbBaudrate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            CbBaudrate.FormattingEnabled = true;
            CbBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            CbBaudrate.Location = new Point(75, 105);
            CbBaudrate.Name = "CbBaudrate";
            CbBaudrate.Size = new Size(69, 21);
            CbBaudrate.TabIndex = 29;
            CbBaudrate.Visible = false;
            CbBaudrate.SelectedIndexChanged += CbNewBaudrate_SelectedIndexChanged;
            // 
            // CbNewAddress
            // 
            CbNewAddress.FlatStyle = FlatStyle.Flat;
            CbNewAddress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            CbNewAddress.FormattingEnabled = true;
            CbNewAddress.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            CbNewAddress.Location = new Point(75, 82);
            CbNewAddress.Name = "CbNewAddress";
            CbNewAddress.Size = new Size(69, 21);
            CbNewAddress.TabIndex = 28;
            CbNewAddress.SelectedIndexChanged += CbNewAddress_SelectedIndexChanged;
            CbNewAddress.Enter += CbNewAddress_Enter;
            CbNewAddress.KeyDown += CbNewAddress_KeyDown;
            CbNewAddress.Leave += CbNewAddress_Leave;
            // 
            // LbBaudrate
            // 
            LbBaudrate.AutoSize = true;
            LbBaudrate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            LbBaudrate.Location = new Point(6, 108);
            LbBaudrate.Name = "LbBaudrate";
            LbBaudrate.Size = new Size(53, 13);
            LbBaudrate.TabIndex = 0;
            LbBaudrate.Text = "Baudrate:";
            LbBaudrate.Visible = false;
            // 
            // label98
            // 
            label98.AutoSize = true;
            label98.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label98.Location = new Point(6, 59);
            label98.Name = "label98";
            label98.Size = new Size(48, 13);
            label98.TabIndex = 0;
            label98.Text = "Address:";
            // 
            // LbFirmware
            // 
            LbFirmware.AutoSize = true;
            LbFirmware.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            LbFirmware.Location = new Point(6, 41);
            LbFirmware.Name = "LbFirmware";
            LbFirmware.Size = new Size(52, 13);
            LbFirmware.TabIndex = 0;
            LbFirmware.Text = "Firmware:";
            // 
            // LbModul
            // 
            LbModul.AutoSize = true;
            LbModul.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            LbModul.Location = new Point(6, 19);
            LbModul.Name = "LbModul";
            LbModul.Size = new Size(45, 13);
            LbModul.TabIndex = 0;
            LbModul.Text = "Module:";
            // 
            // label100
            // 
            label100.AutoSize = true;
            label100.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label100.Location = new Point(6, 80);
            label100.Name = "label100";
            label100.Size = new Size(72, 13);
            label100.TabIndex = 0;
            label100.Text = "New address:";
            // 
            // btoutheat
            // 
            btoutheat.BackColor = Color.Transparent;
            btoutheat.Enabled = false;
            btoutheat.FlatStyle = FlatStyle.Flat;
            btoutheat.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            btoutheat.ForeColor = SystemColors.ControlText;
            btoutheat.Location = new Point(81, 18);
            btoutheat.Name = "btoutheat";
            btoutheat.Size = new Size(62, 21);
            btoutheat.TabIndex = 0;
            btoutheat.Text = "DO Heat";
            btoutheat.UseVisualStyleBackColor = false;
            btoutheat.Click += btoutheat_Click;
            // 
            // TbPIDHeat
            // 
            TbPIDHeat.Location = new Point(79, 13);
            TbPIDHeat.Name = "TbPIDHeat";
            TbPIDHeat.ReadOnly = true;
            TbPIDHeat.Size = new Size(64, 20);
            TbPIDHeat.TabIndex = 0;
            // 
            // textBox19
            // 
            textBox19.Location = new Point(79, 34);
            textBox19.Name = "textBox19";
            textBox19.ReadOnly = true;
            textBox19.Size = new Size(64, 20);
            textBox19.TabIndex = 0;
            // 
            // textBox23
            // 
            textBox23.Location = new Point(79, 55);
            textBox23.Name = "textBox23";
            textBox23.ReadOnly = true;
            textBox23.Size = new Size(64, 20);
            textBox23.TabIndex = 0;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage9);
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage6);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage5);
            tabControl1.Controls.Add(TbBacklight);
            tabControl1.Controls.Add(TbRH);
            tabControl1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            tabControl1.Location = new Point(317, 27);
            tabControl1.Multiline = true;
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(400, 420);
            tabControl1.TabIndex = 5;
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(tabControl2);
            tabPage3.Location = new Point(4, 40);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new Size(392, 376);
            tabPage3.TabIndex = 8;
            tabPage3.Text = "Presence mode";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            tabControl2.Alignment = TabAlignment.Bottom;
            tabControl2.Controls.Add(tabPage7);
            tabControl2.Controls.Add(tabPage8);
            tabControl2.Dock = DockStyle.Fill;
            tabControl2.Location = new Point(0, 0);
            tabControl2.Multiline = true;
            tabControl2.Name = "tabControl2";
            tabControl2.SelectedIndex = 0;
            tabControl2.Size = new Size(392, 376);
            tabControl2.TabIndex = 2;
            tabControl2.SelectedIndexChanged += tabControl2_SelectedIndexChanged;
            // 
            // tabPage7
            // 
            tabPage7.Controls.Add(groupBox9);
            tabPage7.Controls.Add(groupBox10);
            tabPage7.Location = new Point(4, 4);
            tabPage7.Name = "tabPage7";
            tabPage7.Padding = new Padding(3);
            tabPage7.Size = new Size(384, 350);
            tabPage7.TabIndex = 0;
            tabPage7.Text = "Allowed modes";
            tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(Chb_PresenceMode_Allowed_Comfort);
            groupBox9.Controls.Add(Chb_PresenceMode_Allowed_Precomfort);
            groupBox9.Controls.Add(Chb_PresenceMode_Allowed_Economy);
            groupBox9.Controls.Add(pictureBox10);
            groupBox9.Controls.Add(pictureBox25);
            groupBox9.Controls.Add(pictureBox19);
            groupBox9.Controls.Add(pictureBox11);
            groupBox9.Enabled = false;
            groupBox9.Location = new Point(3, 3);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new Size(191, 144);
            groupBox9.TabIndex = 1;
            groupBox9.TabStop = false;
            groupBox9.Text = "Hotel";
            // 
            // Chb_PresenceMode_Allowed_Comfort
            // 
            Chb_PresenceMode_Allowed_Comfort.AutoSize = true;
            Chb_PresenceMode_Allowed_Comfort.Location = new Point(6, 34);
            Chb_PresenceMode_Allowed_Comfort.Name = "Chb_PresenceMode_Allowed_Comfort";
            Chb_PresenceMode_Allowed_Comfort.Size = new Size(69, 17);
            Chb_PresenceMode_Allowed_Comfort.TabIndex = 130;
            Chb_PresenceMode_Allowed_Comfort.Text = "Comfort";
            Chb_PresenceMode_Allowed_Comfort.UseVisualStyleBackColor = true;
            Chb_PresenceMode_Allowed_Comfort.CheckedChanged += Chb_PresenceMode_Allowed_Comfort_CheckedChanged;
            // 
            // Chb_PresenceMode_Allowed_Precomfort
            // 
            Chb_PresenceMode_Allowed_Precomfort.AutoSize = true;
            Chb_PresenceMode_Allowed_Precomfort.Location = new Point(6, 74);
            Chb_PresenceMode_Allowed_Precomfort.Name = "Chb_PresenceMode_Allowed_Precomfort";
            Chb_PresenceMode_Allowed_Precomfort.Size = new Size(87, 17);
            Chb_PresenceMode_Allowed_Precomfort.TabIndex = 130;
            Chb_PresenceMode_Allowed_Precomfort.Text = "Precomfort";
            Chb_PresenceMode_Allowed_Precomfort.UseVisualStyleBackColor = true;
            Chb_PresenceMode_Allowed_Precomfort.CheckedChanged += Chb_PresenceMode_Allowed_Precomfort_CheckedChanged;
            // 
            // Chb_PresenceMode_Allowed_Economy
            // 
            Chb_PresenceMode_Allowed_Economy.AutoSize = true;
            Chb_PresenceMode_Allowed_Economy.Location = new Point(6, 117);
            Chb_PresenceMode_Allowed_Economy.Name = "Chb_PresenceMode_Allowed_Economy";
            Chb_PresenceMode_Allowed_Economy.Size = new Size(77, 17);
            Chb_PresenceMode_Allowed_Economy.TabIndex = 130;
            Chb_PresenceMode_Allowed_Economy.Text = "Economy";
            Chb_PresenceMode_Allowed_Economy.UseVisualStyleBackColor = true;
            Chb_PresenceMode_Allowed_Economy.CheckedChanged += Chb_PresenceMode_Allowed_Economy_CheckedChanged;
            // 
            // pictureBox10
            // 
            pictureBox10.Image = (Image)componentResourceManager.GetObject("pictureBox10.Image");
            pictureBox10.Location = new Point(151, 27);
            pictureBox10.Name = "pictureBox10";
            pictureBox10.Size = new Size(16, 25);
            pictureBox10.TabIndex = 129;
            pictureBox10.TabStop = false;
            // 
            // pictureBox25
            // 
            pictureBox25.Image = (Image)componentResourceManager.GetObject("pictureBox25.Image");
            pictureBox25.Location = new Point(136, 99);
            pictureBox25.Name = "pictureBox25";
            pictureBox25.Size = new Size(46, 35);
            pictureBox25.TabIndex = 132;
            pictureBox25.TabStop = false;
            // 
            // pictureBox19
            // 
            pictureBox19.Image = (Image)componentResourceManager.GetObject("pictureBox19.Image");
            pictureBox19.Location = new Point(136, 56);
            pictureBox19.Name = "pictureBox19";
            pictureBox19.Size = new Size(46, 35);
            pictureBox19.TabIndex = 132;
            pictureBox19.TabStop = false;
            // 
            // pictureBox11
            // 
            pictureBox11.Image = (Image)componentResourceManager.GetObject("pictureBox11.Image");
            pictureBox11.Location = new Point(136, 16);
            pictureBox11.Name = "pictureBox11";
            pictureBox11.Size = new Size(46, 35);
            pictureBox11.TabIndex = 128;
            pictureBox11.TabStop = false;
            // 
            // groupBox10
            // 
            groupBox10.Controls.Add(pictureBox22);
            groupBox10.Controls.Add(pictureBox23);
            groupBox10.Controls.Add(pictureBox24);
            groupBox10.Controls.Add(pictureBox21);
            groupBox10.Controls.Add(pictureBox18);
            groupBox10.Controls.Add(pictureBox12);
            groupBox10.Controls.Add(Chb_PresenceMode_Allowed_Party);
            groupBox10.Controls.Add(Chb_PresenceMode_Allowed_Auto);
            groupBox10.Controls.Add(Chb_PresenceMode_Allowed_Depression);
            groupBox10.Controls.Add(Chb_PresenceMode_Allowed_Night);
            groupBox10.Controls.Add(Chb_PresenceMode_Allowed_Day);
            groupBox10.Controls.Add(pictureBox16);
            groupBox10.Controls.Add(pictureBox17);
            groupBox10.Controls.Add(pictureBox15);
            groupBox10.Controls.Add(pictureBox13);
            groupBox10.Controls.Add(pictureBox14);
            groupBox10.Enabled = false;
            groupBox10.Location = new Point(200, 3);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new Size(191, 223);
            groupBox10.TabIndex = 1;
            groupBox10.TabStop = false;
            groupBox10.Text = "Residential";
            // 
            // pictureBox22
            // 
            pictureBox22.Image = (Image)componentResourceManager.GetObject("pictureBox22.Image");
            pictureBox22.Location = new Point(145, 176);
            pictureBox22.Name = "pictureBox22";
            pictureBox22.Size = new Size(37, 37);
            pictureBox22.TabIndex = 138;
            pictureBox22.TabStop = false;
            // 
            // pictureBox23
            // 
            pictureBox23.Image = (Image)componentResourceManager.GetObject("pictureBox23.Image");
            pictureBox23.Location = new Point(113, 176);
            pictureBox23.Name = "pictureBox23";
            pictureBox23.Size = new Size(26, 37);
            pictureBox23.TabIndex = 137;
            pictureBox23.TabStop = false;
            // 
            // pictureBox24
            // 
            pictureBox24.Image = (Image)componentResourceManager.GetObject("pictureBox24.Image");
            pictureBox24.Location = new Point(72, 178);
            pictureBox24.Name = "pictureBox24";
            pictureBox24.Size = new Size(35, 35);
            pictureBox24.TabIndex = 136;
            pictureBox24.TabStop = false;
            // 
            // pictureBox21
            // 
            pictureBox21.Image = (Image)componentResourceManager.GetObject("pictureBox21.Image");
            pictureBox21.Location = new Point(145, 136);
            pictureBox21.Name = "pictureBox21";
            pictureBox21.Size = new Size(37, 37);
            pictureBox21.TabIndex = 135;
            pictureBox21.TabStop = false;
            // 
            // pictureBox18
            // 
            pictureBox18.Image = (Image)componentResourceManager.GetObject("pictureBox18.Image");
            pictureBox18.Location = new Point(136, 99);
            pictureBox18.Name = "pictureBox18";
            pictureBox18.Size = new Size(46, 35);
            pictureBox18.TabIndex = 134;
            pictureBox18.TabStop = false;
            // 
            // pictureBox12
            // 
            pictureBox12.Image = (Image)componentResourceManager.GetObject("pictureBox12.Image");
            pictureBox12.Location = new Point(151, 68);
            pictureBox12.Name = "pictureBox12";
            pictureBox12.Size = new Size(16, 25);
            pictureBox12.TabIndex = 133;
            pictureBox12.TabStop = false;
            // 
            // Chb_PresenceMode_Allowed_Party
            // 
            Chb_PresenceMode_Allowed_Party.AutoSize = true;
            Chb_PresenceMode_Allowed_Party.Location = new Point(6, 196);
            Chb_PresenceMode_Allowed_Party.Name = "Chb_PresenceMode_Allowed_Party";
            Chb_PresenceMode_Allowed_Party.Size = new Size(55, 17);
            Chb_PresenceMode_Allowed_Party.TabIndex = 130;
            Chb_PresenceMode_Allowed_Party.Text = "Party";
            Chb_PresenceMode_Allowed_Party.UseVisualStyleBackColor = true;
            Chb_PresenceMode_Allowed_Party.CheckedChanged += Chb_PresenceMode_Allowed_Party_CheckedChanged;
            // 
            // Chb_PresenceMode_Allowed_Auto
            // 
            Chb_PresenceMode_Allowed_Auto.AutoSize = true;
            Chb_PresenceMode_Allowed_Auto.Location = new Point(6, 157);
            Chb_PresenceMode_Allowed_Auto.Name = "Chb_PresenceMode_Allowed_Auto";
            Chb_PresenceMode_Allowed_Auto.Size = new Size(52, 17);
            Chb_PresenceMode_Allowed_Auto.TabIndex = 130;
            Chb_PresenceMode_Allowed_Auto.Text = "Auto";
            Chb_PresenceMode_Allowed_Auto.UseVisualStyleBackColor = true;
            Chb_PresenceMode_Allowed_Auto.CheckedChanged += Chb_PresenceMode_Allowed_Auto_CheckedChanged;
            // 
            // Chb_PresenceMode_Allowed_Depression
            // 
            Chb_PresenceMode_Allowed_Depression.AutoSize = true;
            Chb_PresenceMode_Allowed_Depression.Location = new Point(6, 117);
            Chb_PresenceMode_Allowed_Depression.Name = "Chb_PresenceMode_Allowed_Depression";
            Chb_PresenceMode_Allowed_Depression.Size = new Size(89, 17);
            Chb_PresenceMode_Allowed_Depression.TabIndex = 130;
            Chb_PresenceMode_Allowed_Depression.Text = "Depression";
            Chb_PresenceMode_Allowed_Depression.UseVisualStyleBackColor = true;
            Chb_PresenceMode_Allowed_Depression.CheckedChanged += Chb_PresenceMode_Allowed_Depression_CheckedChanged;
            // 
            // Chb_PresenceMode_Allowed_Night
            // 
            Chb_PresenceMode_Allowed_Night.AutoSize = true;
            Chb_PresenceMode_Allowed_Night.Location = new Point(6, 76);
            Chb_PresenceMode_Allowed_Night.Name = "Chb_PresenceMode_Allowed_Night";
            Chb_PresenceMode_Allowed_Night.Size = new Size(56, 17);
            Chb_PresenceMode_Allowed_Night.TabIndex = 130;
            Chb_PresenceMode_Allowed_Night.Text = "Night";
            Chb_PresenceMode_Allowed_Night.UseVisualStyleBackColor = true;
            Chb_PresenceMode_Allowed_Night.CheckedChanged += Chb_PresenceMode_Allowed_Night_CheckedChanged;
            // 
            // Chb_PresenceMode_Allowed_Day
            // 
            Chb_PresenceMode_Allowed_Day.AutoSize = true;
            Chb_PresenceMode_Allowed_Day.Location = new Point(6, 34);
            Chb_PresenceMode_Allowed_Day.Name = "Chb_PresenceMode_Allowed_Day";
            Chb_PresenceMode_Allowed_Day.Size = new Size(48, 17);
            Chb_PresenceMode_Allowed_Day.TabIndex = 130;
            Chb_PresenceMode_Allowed_Day.Text = "Day";
            Chb_PresenceMode_Allowed_Day.UseVisualStyleBackColor = true;
            Chb_PresenceMode_Allowed_Day.CheckedChanged += Chb_PresenceMode_Allowed_Day_CheckedChanged;
            // 
            // pictureBox16
            // 
            pictureBox16.Image = (Image)componentResourceManager.GetObject("pictureBox16.Image");
            pictureBox16.Location = new Point(136, 58);
            pictureBox16.Name = "pictureBox16";
            pictureBox16.Size = new Size(46, 35);
            pictureBox16.TabIndex = 132;
            pictureBox16.TabStop = false;
            // 
            // pictureBox17
            // 
            pictureBox17.Image = (Image)componentResourceManager.GetObject("pictureBox17.Image");
            pictureBox17.Location = new Point(95, 59);
            pictureBox17.Name = "pictureBox17";
            pictureBox17.Size = new Size(26, 37);
            pictureBox17.TabIndex = 131;
            pictureBox17.TabStop = false;
            // 
            // pictureBox15
            // 
            pictureBox15.Image = (Image)componentResourceManager.GetObject("pictureBox15.Image");
            pictureBox15.Location = new Point(151, 27);
            pictureBox15.Name = "pictureBox15";
            pictureBox15.Size = new Size(16, 25);
            pictureBox15.TabIndex = 129;
            pictureBox15.TabStop = false;
            // 
            // pictureBox13
            // 
            pictureBox13.Image = (Image)componentResourceManager.GetObject("pictureBox13.Image");
            pictureBox13.Location = new Point(95, 16);
            pictureBox13.Name = "pictureBox13";
            pictureBox13.Size = new Size(35, 35);
            pictureBox13.TabIndex = 127;
            pictureBox13.TabStop = false;
            // 
            // pictureBox14
            // 
            pictureBox14.Image = (Image)componentResourceManager.GetObject("pictureBox14.Image");
            pictureBox14.Location = new Point(136, 16);
            pictureBox14.Name = "pictureBox14";
            pictureBox14.Size = new Size(46, 35);
            pictureBox14.TabIndex = 128;
            pictureBox14.TabStop = false;
            // 
            // tabPage8
            // 
            tabPage8.Controls.Add(groupBox12);
            tabPage8.Controls.Add(groupBox13);
            tabPage8.Location = new Point(4, 4);
            tabPage8.Name = "tabPage8";
            tabPage8.Padding = new Padding(3);
            tabPage8.Size = new Size(384, 350);
            tabPage8.TabIndex = 1;
            tabPage8.Text = "Set mode";
            tabPage8.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            groupBox12.Controls.Add(Rb_PresenceMode_SET_Economy);
            groupBox12.Controls.Add(Rb_PresenceMode_SET_Precomfort);
            groupBox12.Controls.Add(Rb_PresenceMode_SET_Comfort);
            groupBox12.Controls.Add(pictureBox1);
            groupBox12.Controls.Add(pictureBox2);
            groupBox12.Controls.Add(pictureBox3);
            groupBox12.Controls.Add(pictureBox4);
            groupBox12.Enabled = false;
            groupBox12.Location = new Point(3, 3);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new Size(191, 144);
            groupBox12.TabIndex = 3;
            groupBox12.TabStop = false;
            groupBox12.Text = "Hotel";
            // 
            // Rb_PresenceMode_SET_Economy
            // 
            Rb_PresenceMode_SET_Economy.AutoSize = true;
            Rb_PresenceMode_SET_Economy.Location = new Point(6, 117);
            Rb_PresenceMode_SET_Economy.Name = "Rb_PresenceMode_SET_Economy";
            Rb_PresenceMode_SET_Economy.Size = new Size(76, 17);
            Rb_PresenceMode_SET_Economy.TabIndex = 133;
            Rb_PresenceMode_SET_Economy.TabStop = true;
            Rb_PresenceMode_SET_Economy.Text = "Economy";
            Rb_PresenceMode_SET_Economy.UseVisualStyleBackColor = true;
            Rb_PresenceMode_SET_Economy.CheckedChanged += Rb_PresenceMode_SET_Economy_CheckedChanged;
            // 
            // Rb_PresenceMode_SET_Precomfort
            // 
            Rb_PresenceMode_SET_Precomfort.AutoSize = true;
            Rb_PresenceMode_SET_Precomfort.Location = new Point(6, 74);
            Rb_PresenceMode_SET_Precomfort.Name = "Rb_PresenceMode_SET_Precomfort";
            Rb_PresenceMode_SET_Precomfort.Size = new Size(86, 17);
            Rb_PresenceMode_SET_Precomfort.TabIndex = 133;
            Rb_PresenceMode_SET_Precomfort.TabStop = true;
            Rb_PresenceMode_SET_Precomfort.Text = "Precomfort";
            Rb_PresenceMode_SET_Precomfort.UseVisualStyleBackColor = true;
            Rb_PresenceMode_SET_Precomfort.CheckedChanged += Rb_PresenceMode_SET_Precomfort_CheckedChanged;
            // 
            // Rb_PresenceMode_SET_Comfort
            // 
            Rb_PresenceMode_SET_Comfort.AutoSize = true;
            Rb_PresenceMode_SET_Comfort.Location = new Point(6, 34);
            Rb_PresenceMode_SET_Comfort.Name = "Rb_PresenceMode_SET_Comfort";
            Rb_PresenceMode_SET_Comfort.Size = new Size(68, 17);
            Rb_PresenceMode_SET_Comfort.TabIndex = 133;
            Rb_PresenceMode_SET_Comfort.TabStop = true;
            Rb_PresenceMode_SET_Comfort.Text = "Comfort";
            Rb_PresenceMode_SET_Comfort.UseVisualStyleBackColor = true;
            Rb_PresenceMode_SET_Comfort.CheckedChanged += Rb_PresenceMode_SET_Comfort_CheckedChanged;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = (Image)componentResourceManager.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(151, 27);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(16, 25);
            pictureBox1.TabIndex = 129;
            pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            pictureBox2.Image = (Image)componentResourceManager.GetObject("pictureBox2.Image");
            pictureBox2.Location = new Point(136, 99);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(46, 35);
            pictureBox2.TabIndex = 132;
            pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            pictureBox3.Image = (Image)componentResourceManager.GetObject("pictureBox3.Image");
            pictureBox3.Location = new Point(136, 56);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(46, 35);
            pictureBox3.TabIndex = 132;
            pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            pictureBox4.Image = (Image)componentResourceManager.GetObject("pictureBox4.Image");
            pictureBox4.Location = new Point(136, 16);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(46, 35);
            pictureBox4.TabIndex = 128;
            pictureBox4.TabStop = false;
            // 
            // groupBox13
            // 
            groupBox13.Controls.Add(Rb_PresenceMode_SET_Party);
            groupBox13.Controls.Add(Rb_PresenceMode_SET_Auto);
            groupBox13.Controls.Add(Rb_PresenceMode_SET_Depression);
            groupBox13.Controls.Add(Rb_PresenceMode_SET_Night);
            groupBox13.Controls.Add(Rb_PresenceMode_SET_Day);
            groupBox13.Controls.Add(pictureBox5);
            groupBox13.Controls.Add(pictureBox6);
            groupBox13.Controls.Add(pictureBox7);
            groupBox13.Controls.Add(pictureBox8);
            groupBox13.Controls.Add(pictureBox9);
            groupBox13.Controls.Add(pictureBox20);
            groupBox13.Controls.Add(pictureBox26);
            groupBox13.Controls.Add(pictureBox27);
            groupBox13.Controls.Add(pictureBox28);
            groupBox13.Controls.Add(pictureBox29);
            groupBox13.Controls.Add(pictureBox30);
            groupBox13.Enabled = false;
            groupBox13.Location = new Point(200, 3);
            groupBox13.Name = "groupBox13";
            groupBox13.Size = new Size(191, 223);
            groupBox13.TabIndex = 2;
            groupBox13.TabStop = false;
            groupBox13.Text = "Residential";
            // 
            // Rb_PresenceMode_SET_Party
            // 
            Rb_PresenceMode_SET_Party.AutoSize = true;
            Rb_PresenceMode_SET_Party.Location = new Point(6, 196);
            Rb_PresenceMode_SET_Party.Name = "Rb_PresenceMode_SET_Party";
            Rb_PresenceMode_SET_Party.Size = new Size(54, 17);
            Rb_PresenceMode_SET_Party.TabIndex = 139;
            Rb_PresenceMode_SET_Party.TabStop = true;
            Rb_PresenceMode_SET_Party.Text = "Party";
            Rb_PresenceMode_SET_Party.UseVisualStyleBackColor = true;
            Rb_PresenceMode_SET_Party.CheckedChanged += Rb_PresenceMode_SET_Party_CheckedChanged;
            // 
            // Rb_PresenceMode_SET_Auto
            // 
            Rb_PresenceMode_SET_Auto.AutoSize = true;
            Rb_PresenceMode_SET_Auto.Location = new Point(6, 157);
            Rb_PresenceMode_SET_Auto.Name = "Rb_PresenceMode_SET_Auto";
            Rb_PresenceMode_SET_Auto.Size = new Size(51, 17);
            Rb_PresenceMode_SET_Auto.TabIndex = 139;
            Rb_PresenceMode_SET_Auto.TabStop = true;
            Rb_PresenceMode_SET_Auto.Text = "Auto";
            Rb_PresenceMode_SET_Auto.UseVisualStyleBackColor = true;
            Rb_PresenceMode_SET_Auto.CheckedChanged += Rb_PresenceMode_SET_Auto_CheckedChanged;
            // 
            // Rb_PresenceMode_SET_Depression
            // 
            Rb_PresenceMode_SET_Depression.AutoSize = true;
            Rb_PresenceMode_SET_Depression.Location = new Point(6, 117);
            Rb_PresenceMode_SET_Depression.Name = "Rb_PresenceMode_SET_Depression";
            Rb_PresenceMode_SET_Depression.Size = new Size(88, 17);
            Rb_PresenceMode_SET_Depression.TabIndex = 139;
            Rb_PresenceMode_SET_Depression.TabStop = true;
            Rb_PresenceMode_SET_Depression.Text = "Depression";
            Rb_PresenceMode_SET_Depression.UseVisualStyleBackColor = true;
            Rb_PresenceMode_SET_Depression.CheckedChanged += Rb_PresenceMode_SET_Depression_CheckedChanged;
            // 
            // Rb_PresenceMode_SET_Night
            // 
            Rb_PresenceMode_SET_Night.AutoSize = true;
            Rb_PresenceMode_SET_Night.Location = new Point(6, 76);
            Rb_PresenceMode_SET_Night.Name = "Rb_PresenceMode_SET_Night";
            Rb_PresenceMode_SET_Night.Size = new Size(55, 17);
            Rb_PresenceMode_SET_Night.TabIndex = 139;
            Rb_PresenceMode_SET_Night.TabStop = true;
            Rb_PresenceMode_SET_Night.Text = "Night";
            Rb_PresenceMode_SET_Night.UseVisualStyleBackColor = true;
            Rb_PresenceMode_SET_Night.CheckedChanged += Rb_PresenceMode_SET_Night_CheckedChanged;
            // 
            // Rb_PresenceMode_SET_Day
            // 
            Rb_PresenceMode_SET_Day.AutoSize = true;
            Rb_PresenceMode_SET_Day.Location = new Point(6, 34);
            Rb_PresenceMode_SET_Day.Name = "Rb_PresenceMode_SET_Day";
            Rb_PresenceMode_SET_Day.Size = new Size(47, 17);
            Rb_PresenceMode_SET_Day.TabIndex = 139;
            Rb_PresenceMode_SET_Day.TabStop = true;
            Rb_PresenceMode_SET_Day.Text = "Day";
            Rb_PresenceMode_SET_Day.UseVisualStyleBackColor = true;
            Rb_PresenceMode_SET_Day.CheckedChanged += Rb_PresenceMode_SET_Day_CheckedChanged;
            // 
            // pictureBox5
            // 
            pictureBox5.Image = (Image)componentResourceManager.GetObject("pictureBox5.Image");
            pictureBox5.Location = new Point(145, 176);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new Size(37, 37);
            pictureBox5.TabIndex = 138;
            pictureBox5.TabStop = false;
            // 
            // pictureBox6
            // 
            pictureBox6.Image = (Image)componentResourceManager.GetObject("pictureBox6.Image");
            pictureBox6.Location = new Point(113, 176);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new Size(26, 37);
            pictureBox6.TabIndex = 137;
            pictureBox6.TabStop = false;
            // 
            // pictureBox7
            // 
            pictureBox7.Image = (Image)componentResourceManager.GetObject("pictureBox7.Image");
            pictureBox7.Location = new Point(72, 178);
            pictureBox7.Name = "pictureBox7";
            pictureBox7.Size = new Size(35, 35);
            pictureBox7.TabIndex = 136;
            pictureBox7.TabStop = false;
            // 
            // pictureBox8
            // 
            pictureBox8.Image = (Image)componentResourceManager.GetObject("pictureBox8.Image");
            pictureBox8.Location = new Point(145, 136);
            pictureBox8.Name = "pictureBox8";
            pictureBox8.Size = new Size(37, 37);
            pictureBox8.TabIndex = 135;
            pictureBox8.TabStop = false;
            // 
            // pictureBox9
            // 
            pictureBox9.Image = (Image)componentResourceManager.GetObject("pictureBox9.Image");
            pictureBox9.Location = new Point(136, 99);
            pictureBox9.Name = "pictureBox9";
            pictureBox9.Size = new Size(46, 35);
            pictureBox9.TabIndex = 134;
            pictureBox9.TabStop = false;
            // 
            // pictureBox20
            // 
            pictureBox20.Image = (Image)componentResourceManager.GetObject("pictureBox20.Image");
            pictureBox20.Location = new Point(151, 68);
            pictureBox20.Name = "pictureBox20";
            pictureBox20.Size = new Size(16, 25);
            pictureBox20.TabIndex = 133;
            pictureBox20.TabStop = false;
            // 
            // pictureBox26
            // 
            pictureBox26.Image = (Image)componentResourceManager.GetObject("pictureBox26.Image");
            pictureBox26.Location = new Point(136, 58);
            pictureBox26.Name = "pictureBox26";
            pictureBox26.Size = new Size(46, 35);
            pictureBox26.TabIndex = 132;
            pictureBox26.TabStop = false;
            // 
            // pictureBox27
            // 
            pictureBox27.Image = (Image)componentResourceManager.GetObject("pictureBox27.Image");
            pictureBox27.Location = new Point(95, 59);
            pictureBox27.Name = "pictureBox27";
            pictureBox27.Size = new Size(26, 37);
            pictureBox27.TabIndex = 131;
            pictureBox27.TabStop = false;
            // 
            // pictureBox28
            // 
            pictureBox28.Image = (Image)componentResourceManager.GetObject("pictureBox28.Image");
            pictureBox28.Location = new Point(151, 27);
            pictureBox28.Name = "pictureBox28";
            pictureBox28.Size = new Size(16, 25);
            pictureBox28.TabIndex = 129;
            pictureBox28.TabStop = false;
            // 
            // pictureBox29
            // 
            pictureBox29.Image = (Image)componentResourceManager.GetObject("pictureBox29.Image");
            pictureBox29.Location = new Point(95, 16);
            pictureBox29.Name = "pictureBox29";
            pictureBox29.Size = new Size(35, 35);
            pictureBox29.TabIndex = 127;
            pictureBox29.TabStop = false;
            // 
            // pictureBox30
            // 
            pictureBox30.Image = (Image)componentResourceManager.GetObject("pictureBox30.Image");
            pictureBox30.Location = new Point(136, 16);
            pictureBox30.Name = "pictureBox30";
            pictureBox30.Size = new Size(46, 35);
            pictureBox30.TabIndex = 128;
            pictureBox30.TabStop = false;
            // 
            // tabPage9
            // 
            tabPage9.Controls.Add(groupBox27);
            tabPage9.Controls.Add(groupBox26);
            tabPage9.Controls.Add(groupBox25);
            tabPage9.Controls.Add(groupBox24);
            tabPage9.Location = new Point(4, 40);
            tabPage9.Name = "tabPage9";
            tabPage9.Size = new Size(392, 376);
            tabPage9.TabIndex = 12;
            tabPage9.Text = "Edit modes";
            tabPage9.UseVisualStyleBackColor = true;
            // 
            // groupBox27
            // 
            groupBox27.Controls.Add(Chb_EditModes_DayTemp);
            groupBox27.Controls.Add(Chb_EditModes_Time);
            groupBox27.Controls.Add(Chb_EditModes_NightTemp);
            groupBox27.Controls.Add(Chb_EditModes_DepressTemp);
            groupBox27.Enabled = false;
            groupBox27.Location = new Point(5, 50);
            groupBox27.Name = "groupBox27";
            groupBox27.Size = new Size(189, 156);
            groupBox27.TabIndex = 12;
            groupBox27.TabStop = false;
            groupBox27.Text = "Super long edit";
            // 
            // Chb_EditModes_DayTemp
            // 
            Chb_EditModes_DayTemp.AutoSize = true;
            Chb_EditModes_DayTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Chb_EditModes_DayTemp.Location = new Point(13, 21);
            Chb_EditModes_DayTemp.Name = "Chb_EditModes_DayTemp";
            Chb_EditModes_DayTemp.Size = new Size(71, 17);
            Chb_EditModes_DayTemp.TabIndex = 1;
            Chb_EditModes_DayTemp.Text = "Day temp";
            Chb_EditModes_DayTemp.UseVisualStyleBackColor = true;
            Chb_EditModes_DayTemp.CheckedChanged += Chb_EditModes_DayTemp_CheckedChanged;
            // 
            // Chb_EditModes_Time
            // 
            Chb_EditModes_Time.AutoSize = true;
            Chb_EditModes_Time.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Chb_EditModes_Time.Location = new Point(13, 72);
            Chb_EditModes_Time.Name = "Chb_EditModes_Time";
            Chb_EditModes_Time.Size = new Size(49, 17);
            Chb_EditModes_Time.TabIndex = 7;
            Chb_EditModes_Time.Text = "Time";
            Chb_EditModes_Time.UseVisualStyleBackColor = true;
            Chb_EditModes_Time.CheckedChanged += Chb_EditModes_Time_CheckedChanged;
            // 
            // Chb_EditModes_NightTemp
            // 
            Chb_EditModes_NightTemp.AutoSize = true;
            Chb_EditModes_NightTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Chb_EditModes_NightTemp.Location = new Point(13, 38);
            Chb_EditModes_NightTemp.Name = "Chb_EditModes_NightTemp";
            Chb_EditModes_NightTemp.Size = new Size(77, 17);
            Chb_EditModes_NightTemp.TabIndex = 2;
            Chb_EditModes_NightTemp.Text = "Night temp";
            Chb_EditModes_NightTemp.UseVisualStyleBackColor = true;
            Chb_EditModes_NightTemp.CheckedChanged += Chb_EditModes_NightTemp_CheckedChanged;
            // 
            // Chb_EditModes_DepressTemp
            // 
            Chb_EditModes_DepressTemp.AutoSize = true;
            Chb_EditModes_DepressTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Chb_EditModes_DepressTemp.Location = new Point(13, 55);
            Chb_EditModes_DepressTemp.Name = "Chb_EditModes_DepressTemp";
            Chb_EditModes_DepressTemp.Size = new Size(91, 17);
            Chb_EditModes_DepressTemp.TabIndex = 3;
            Chb_EditModes_DepressTemp.Text = "Depress temp";
            Chb_EditModes_DepressTemp.UseVisualStyleBackColor = true;
            Chb_EditModes_DepressTemp.CheckedChanged += Chb_EditModes_DepressTemp_CheckedChanged;
            // 
            // groupBox26
            // 
            groupBox26.Controls.Add(Chb_EditModes_TimeProgram);
            groupBox26.Enabled = false;
            groupBox26.Location = new Point(5, 212);
            groupBox26.Name = "groupBox26";
            groupBox26.Size = new Size(189, 47);
            groupBox26.TabIndex = 11;
            groupBox26.TabStop = false;
            groupBox26.Text = "Long edit";
            // 
            // Chb_EditModes_TimeProgram
            // 
            Chb_EditModes_TimeProgram.AutoSize = true;
            Chb_EditModes_TimeProgram.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Chb_EditModes_TimeProgram.Location = new Point(13, 19);
            Chb_EditModes_TimeProgram.Name = "Chb_EditModes_TimeProgram";
            Chb_EditModes_TimeProgram.Size = new Size(90, 17);
            Chb_EditModes_TimeProgram.TabIndex = 8;
            Chb_EditModes_TimeProgram.Text = "Time program";
            Chb_EditModes_TimeProgram.UseVisualStyleBackColor = true;
            Chb_EditModes_TimeProgram.CheckedChanged += Chb_EditModes_TimeProgram_CheckedChanged;
            // 
            // groupBox25
            // 
            groupBox25.Controls.Add(Chb_EditModes_PresenceMode);
            groupBox25.Enabled = false;
            groupBox25.Location = new Point(5, 265);
            groupBox25.Name = "groupBox25";
            groupBox25.Size = new Size(189, 58);
            groupBox25.TabIndex = 10;
            groupBox25.TabStop = false;
            groupBox25.Text = "Quick/super long edit";
            // 
            // Chb_EditModes_PresenceMode
            // 
            Chb_EditModes_PresenceMode.AutoSize = true;
            Chb_EditModes_PresenceMode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Chb_EditModes_PresenceMode.Location = new Point(13, 19);
            Chb_EditModes_PresenceMode.Name = "Chb_EditModes_PresenceMode";
            Chb_EditModes_PresenceMode.Size = new Size(100, 17);
            Chb_EditModes_PresenceMode.TabIndex = 8;
            Chb_EditModes_PresenceMode.Text = "Presence mode";
            Chb_EditModes_PresenceMode.UseVisualStyleBackColor = true;
            Chb_EditModes_PresenceMode.CheckedChanged += Chb_EditModes_PresenceMode_CheckedChanged;
            // 
            // groupBox24
            // 
            groupBox24.Controls.Add(Chb_EditModes_TempCorrection);
            groupBox24.Enabled = false;
            groupBox24.Location = new Point(5, 3);
            groupBox24.Name = "groupBox24";
            groupBox24.Size = new Size(189, 41);
            groupBox24.TabIndex = 9;
            groupBox24.TabStop = false;
            groupBox24.Text = "Instant edit";
            // 
            // Chb_EditModes_TempCorrection
            // 
            Chb_EditModes_TempCorrection.AutoSize = true;
            Chb_EditModes_TempCorrection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Chb_EditModes_TempCorrection.Location = new Point(13, 15);
            Chb_EditModes_TempCorrection.Name = "Chb_EditModes_TempCorrection";
            Chb_EditModes_TempCorrection.Size = new Size(103, 17);
            Chb_EditModes_TempCorrection.TabIndex = 0;
            Chb_EditModes_TempCorrection.Text = "Temp correction";
            Chb_EditModes_TempCorrection.UseVisualStyleBackColor = true;
            Chb_EditModes_TempCorrection.CheckedChanged += Chb_EditModes_TempCorrection_CheckedChanged;
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(GbControllerSettingsRegulationType);
            tabPage4.Controls.Add(groupBox4);
            tabPage4.Controls.Add(groupBox3);
            tabPage4.Controls.Add(groupBox19);
            tabPage4.Controls.Add(ValvePolarityFC010);
            tabPage4.Controls.Add(groupBox20);
            tabPage4.Controls.Add(label132);
            tabPage4.Controls.Add(label47);
            tabPage4.Controls.Add(Tb_ControllerSettings_TempSensorCorr);
            tabPage4.Controls.Add(Tb_ControllerSettings_OutTempSensorCorr);
            tabPage4.Controls.Add(label46);
            tabPage4.Controls.Add(label131);
            tabPage4.Controls.Add(label51);
            tabPage4.Controls.Add(Tb_ControllerSettings_TemperatureStep);
            tabPage4.Controls.Add(label48);
            tabPage4.Controls.Add(groupBox1);
            tabPage4.Controls.Add(groupBox14);
            tabPage4.Controls.Add(label73);
            tabPage4.Controls.Add(Cb_ControllerSettings_QuickEditMode);
            tabPage4.Controls.Add(Tb_ControllerSettings_SuperLongPushTime);
            tabPage4.Controls.Add(Tb_ControllerSettings_Iconst);
            tabPage4.Controls.Add(label71);
            tabPage4.Controls.Add(label24);
            tabPage4.Controls.Add(label20);
            tabPage4.Controls.Add(label26);
            tabPage4.Controls.Add(label16);
            tabPage4.Controls.Add(label15);
            tabPage4.Controls.Add(label14);
            tabPage4.Controls.Add(label5);
            tabPage4.Controls.Add(Tb_ControllerSettings_LongPushTime);
            tabPage4.Controls.Add(Tb_ControllerSettings_PBand);
            tabPage4.Controls.Add(label17);
            tabPage4.Controls.Add(Tb_ControllerSettings_TimeSchedStep);
            tabPage4.Controls.Add(label21);
            tabPage4.Controls.Add(Tb_ControllerSettings_EditReturnTime);
            tabPage4.Controls.Add(label4);
            tabPage4.Controls.Add(label72);
            tabPage4.Controls.Add(Tb_ControllerSettings_ShowTime);
            tabPage4.Controls.Add(label1);
            tabPage4.Controls.Add(label11);
            tabPage4.Controls.Add(label8);
            tabPage4.Controls.Add(groupBox7);
            tabPage4.Controls.Add(groupBox6);
            tabPage4.Location = new Point(4, 40);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new Size(392, 376);
            tabPage4.TabIndex = 9;
            tabPage4.Text = "Controller settings";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // GbControllerSettingsRegulationType
            // 
            GbControllerSettingsRegulationType.Controls.Add(Chb_ControllerSettings_RegulationType_ONOFF);
            GbControllerSettingsRegulationType.Controls.Add(Chb_ControllerSettings_RegulationType_PI);
            GbControllerSettingsRegulationType.Location = new Point(204, 285);
            GbControllerSettingsRegulationType.Name = "GbControllerSettingsRegulationType";
            GbControllerSettingsRegulationType.Size = new Size(180, 38);
            GbControllerSettingsRegulationType.TabIndex = 152;
            GbControllerSettingsRegulationType.TabStop = false;
            GbControllerSettingsRegulationType.Text = "Regulation type";
            // 
            // Chb_ControllerSettings_RegulationType_ONOFF
            // 
            Chb_ControllerSettings_RegulationType_ONOFF.AutoSize = true;
            Chb_ControllerSettings_RegulationType_ONOFF.Checked = true;
            Chb_ControllerSettings_RegulationType_ONOFF.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Chb_ControllerSettings_RegulationType_ONOFF.Location = new Point(99, 15);
            Chb_ControllerSettings_RegulationType_ONOFF.Name = "Chb_ControllerSettings_RegulationType_ONOFF";
            Chb_ControllerSettings_RegulationType_ONOFF.Size = new Size(58, 17);
            Chb_ControllerSettings_RegulationType_ONOFF.TabIndex = 1;
            Chb_ControllerSettings_RegulationType_ONOFF.TabStop = true;
            Chb_ControllerSettings_RegulationType_ONOFF.Text = "On/Off";
            Chb_ControllerSettings_RegulationType_ONOFF.UseVisualStyleBackColor = true;
            Chb_ControllerSettings_RegulationType_ONOFF.CheckedChanged += Chb_ControllerSettings_RegulationType_ONOFF_CheckedChanged;
            // 
            // Chb_ControllerSettings_RegulationType_PI
            // 
            Chb_ControllerSettings_RegulationType_PI.AutoSize = true;
            Chb_ControllerSettings_RegulationType_PI.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Chb_ControllerSettings_RegulationType_PI.Location = new Point(6, 15);
            Chb_ControllerSettings_RegulationType_PI.Name = "Chb_ControllerSettings_RegulationType_PI";
            Chb_ControllerSettings_RegulationType_PI.Size = new Size(35, 17);
            Chb_ControllerSettings_RegulationType_PI.TabIndex = 0;
            Chb_ControllerSettings_RegulationType_PI.TabStop = true;
            Chb_ControllerSettings_RegulationType_PI.Text = "PI";
            Chb_ControllerSettings_RegulationType_PI.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(Rb_ControllerSettings_DIFunction__Presence);
            groupBox4.Controls.Add(Rb_ControllerSettings_DIFunction_Window);
            groupBox4.Location = new Point(204, 324);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(180, 46);
            groupBox4.TabIndex = 151;
            groupBox4.TabStop = false;
            groupBox4.Text = "DI function";
            // 
            // Rb_ControllerSettings_DIFunction__Presence
            // 
            Rb_ControllerSettings_DIFunction__Presence.AutoSize = true;
            Rb_ControllerSettings_DIFunction__Presence.Checked = true;
            Rb_ControllerSettings_DIFunction__Presence.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Rb_ControllerSettings_DIFunction__Presence.Location = new Point(90, 20);
            Rb_ControllerSettings_DIFunction__Presence.Name = "Rb_ControllerSettings_DIFunction__Presence";
            Rb_ControllerSettings_DIFunction__Presence.Size = new Size(70, 17);
            Rb_ControllerSettings_DIFunction__Presence.TabIndex = 0;
            Rb_ControllerSettings_DIFunction__Presence.TabStop = true;
            Rb_ControllerSettings_DIFunction__Presence.Text = "Presence";
            Rb_ControllerSettings_DIFunction__Presence.UseVisualStyleBackColor = true;
            // 
            // Rb_ControllerSettings_DIFunction_Window
            // 
            Rb_ControllerSettings_DIFunction_Window.AutoSize = true;
            Rb_ControllerSettings_DIFunction_Window.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Rb_ControllerSettings_DIFunction_Window.Location = new Point(9, 20);
            Rb_ControllerSettings_DIFunction_Window.Name = "Rb_ControllerSettings_DIFunction_Window";
            Rb_ControllerSettings_DIFunction_Window.Size = new Size(64, 17);
            Rb_ControllerSettings_DIFunction_Window.TabIndex = 0;
            Rb_ControllerSettings_DIFunction_Window.Text = "Window";
            Rb_ControllerSettings_DIFunction_Window.UseVisualStyleBackColor = true;
            Rb_ControllerSettings_DIFunction_Window.CheckedChanged += Rb_ControllerSettings_DIFunction_Window_CheckedChanged;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(Rb_ControllerSettings_ResetTempCorrection_Disable);
            groupBox3.Controls.Add(Rb_ControllerSettings_ResetTempCorrection_Enable);
            groupBox3.Location = new Point(3, 332);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(195, 37);
            groupBox3.TabIndex = 150;
            groupBox3.TabStop = false;
            groupBox3.Text = "Reset temp correction";
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Disable
            // 
            Rb_ControllerSettings_ResetTempCorrection_Disable.AutoSize = true;
            Rb_ControllerSettings_ResetTempCorrection_Disable.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Rb_ControllerSettings_ResetTempCorrection_Disable.Location = new Point(99, 16);
            Rb_ControllerSettings_ResetTempCorrection_Disable.Name = "Rb_ControllerSettings_ResetTempCorrection_Disable";
            Rb_ControllerSettings_ResetTempCorrection_Disable.Size = new Size(60, 17);
            Rb_ControllerSettings_ResetTempCorrection_Disable.TabIndex = 1;
            Rb_ControllerSettings_ResetTempCorrection_Disable.TabStop = true;
            Rb_ControllerSettings_ResetTempCorrection_Disable.Text = "Disable";
            Rb_ControllerSettings_ResetTempCorrection_Disable.UseVisualStyleBackColor = true;
            // 
            // Rb_ControllerSettings_ResetTempCorrection_Enable
            // 
            Rb_ControllerSettings_ResetTempCorrection_Enable.AutoSize = true;
            Rb_ControllerSettings_ResetTempCorrection_Enable.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Rb_ControllerSettings_ResetTempCorrection_Enable.Location = new Point(6, 16);
            Rb_ControllerSettings_ResetTempCorrection_Enable.Name = "Rb_ControllerSettings_ResetTempCorrection_Enable";
            Rb_ControllerSettings_ResetTempCorrection_Enable.Size = new Size(58, 17);
            Rb_ControllerSettings_ResetTempCorrection_Enable.TabIndex = 0;
            Rb_ControllerSettings_ResetTempCorrection_Enable.TabStop = true;
            Rb_ControllerSettings_ResetTempCorrection_Enable.Text = "Enable";
            Rb_ControllerSettings_ResetTempCorrection_Enable.UseVisualStyleBackColor = true;
            Rb_ControllerSettings_ResetTempCorrection_Enable.CheckedChanged += Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged;
            // 
            // groupBox19
            // 
            groupBox19.Controls.Add(Rb_ControllerSettings_ValveExercise_On);
            groupBox19.Controls.Add(RbVeOff);
            groupBox19.Location = new Point(3, 80);
            groupBox19.Name = "groupBox19";
            groupBox19.Size = new Size(195, 38);
            groupBox19.TabIndex = 148;
            groupBox19.TabStop = false;
            groupBox19.Text = "Valve exercise";
            // 
            // Rb_ControllerSettings_ValveExercise_On
            // 
            Rb_ControllerSettings_ValveExercise_On.AutoSize = true;
            Rb_ControllerSettings_ValveExercise_On.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Rb_ControllerSettings_ValveExercise_On.Location = new Point(6, 15);
            Rb_ControllerSettings_ValveExercise_On.Name = "Rb_ControllerSettings_ValveExercise_On";
            Rb_ControllerSettings_ValveExercise_On.Size = new Size(39, 17);
            Rb_ControllerSettings_ValveExercise_On.TabIndex = 1;
            Rb_ControllerSettings_ValveExercise_On.TabStop = true;
            Rb_ControllerSettings_ValveExercise_On.Text = "On";
            Rb_ControllerSettings_ValveExercise_On.UseVisualStyleBackColor = true;
            Rb_ControllerSettings_ValveExercise_On.CheckedChanged += Rb_ControllerSettings_ValveExercise_On_CheckedChanged;
            // 
            // RbVeOff
            // 
            RbVeOff.AutoSize = true;
            RbVeOff.Checked = true;
            RbVeOff.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            RbVeOff.Location = new Point(99, 15);
            RbVeOff.Name = "RbVeOff";
            RbVeOff.Size = new Size(39, 17);
            RbVeOff.TabIndex = 0;
            RbVeOff.TabStop = true;
            RbVeOff.Text = "Off";
            RbVeOff.UseVisualStyleBackColor = true;
            // 
            // ValvePolarityFC010
            // 
            ValvePolarityFC010.Controls.Add(RbValvePolNCproFC);
            ValvePolarityFC010.Controls.Add(Rb_ControllerSettings_ValvePolarity_NO);
            ValvePolarityFC010.Location = new Point(3, 118);
            ValvePolarityFC010.Name = "ValvePolarityFC010";
            ValvePolarityFC010.Size = new Size(195, 38);
            ValvePolarityFC010.TabIndex = 143;
            ValvePolarityFC010.TabStop = false;
            ValvePolarityFC010.Text = "Valve polarity";
            // 
            // RbValvePolNCproFC
            // 
            RbValvePolNCproFC.AutoSize = true;
            RbValvePolNCproFC.Checked = true;
            RbValvePolNCproFC.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            RbValvePolNCproFC.Location = new Point(99, 16);
            RbValvePolNCproFC.Name = "RbValvePolNCproFC";
            RbValvePolNCproFC.Size = new Size(40, 17);
            RbValvePolNCproFC.TabIndex = 1;
            RbValvePolNCproFC.TabStop = true;
            RbValvePolNCproFC.Text = "NC";
            RbValvePolNCproFC.UseVisualStyleBackColor = true;
            // 
            // Rb_ControllerSettings_ValvePolarity_NO
            // 
            Rb_ControllerSettings_ValvePolarity_NO.AutoSize = true;
            Rb_ControllerSettings_ValvePolarity_NO.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Rb_ControllerSettings_ValvePolarity_NO.Location = new Point(6, 16);
            Rb_ControllerSettings_ValvePolarity_NO.Name = "Rb_ControllerSettings_ValvePolarity_NO";
            Rb_ControllerSettings_ValvePolarity_NO.Size = new Size(41, 17);
            Rb_ControllerSettings_ValvePolarity_NO.TabIndex = 0;
            Rb_ControllerSettings_ValvePolarity_NO.TabStop = true;
            Rb_ControllerSettings_ValvePolarity_NO.Text = "NO";
            Rb_ControllerSettings_ValvePolarity_NO.UseVisualStyleBackColor = true;
            Rb_ControllerSettings_ValvePolarity_NO.CheckedChanged += Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged;
            // 
            // groupBox20
            // 
            groupBox20.Controls.Add(Rb_ControllerSettings_TracingRegulation_ON);
            groupBox20.Controls.Add(Rb_ControllerSettings_TracingRegulation_OFF);
            groupBox20.Location = new Point(3, 156);
            groupBox20.Name = "groupBox20";
            groupBox20.Size = new Size(195, 38);
            groupBox20.TabIndex = 1;
            groupBox20.TabStop = false;
            groupBox20.Text = "Tracing regulation";
            // 
            // Rb_ControllerSettings_TracingRegulation_ON
            // 
            Rb_ControllerSettings_TracingRegulation_ON.AutoSize = true;
            Rb_ControllerSettings_TracingRegulation_ON.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Rb_ControllerSettings_TracingRegulation_ON.Location = new Point(6, 15);
            Rb_ControllerSettings_TracingRegulation_ON.Name = "Rb_ControllerSettings_TracingRegulation_ON";
            Rb_ControllerSettings_TracingRegulation_ON.Size = new Size(39, 17);
            Rb_ControllerSettings_TracingRegulation_ON.TabIndex = 1;
            Rb_ControllerSettings_TracingRegulation_ON.Text = "On";
            Rb_ControllerSettings_TracingRegulation_ON.UseVisualStyleBackColor = true;
            Rb_ControllerSettings_TracingRegulation_ON.CheckedChanged += Rb_ControllerSettings_TracingRegulation_ON_CheckedChanged;
            // 
            // Rb_ControllerSettings_TracingRegulation_OFF
            // 
            Rb_ControllerSettings_TracingRegulation_OFF.AutoSize = true;
            Rb_ControllerSettings_TracingRegulation_OFF.Checked = true;
            Rb_ControllerSettings_TracingRegulation_OFF.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Rb_ControllerSettings_TracingRegulation_OFF.Location = new Point(99, 15);
            Rb_ControllerSettings_TracingRegulation_OFF.Name = "Rb_ControllerSettings_TracingRegulation_OFF";
            Rb_ControllerSettings_TracingRegulation_OFF.Size = new Size(39, 17);
            Rb_ControllerSettings_TracingRegulation_OFF.TabIndex = 0;
            Rb_ControllerSettings_TracingRegulation_OFF.TabStop = true;
            Rb_ControllerSettings_TracingRegulation_OFF.Text = "Off";
            Rb_ControllerSettings_TracingRegulation_OFF.UseVisualStyleBackColor = true;
            // 
            // label132
            // 
            label132.AutoSize = true;
            label132.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label132.Location = new Point(361, 210);
            label132.Name = "label132";
            label132.Size = new Size(18, 13);
            label132.TabIndex = 141;
            label132.Text = "°C";
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label47.Location = new Point(361, 190);
            label47.Name = "label47";
            label47.Size = new Size(18, 13);
            label47.TabIndex = 142;
            label47.Text = "°C";
            // 
            // Tb_ControllerSettings_TempSensorCorr
            // 
            Tb_ControllerSettings_TempSensorCorr.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_ControllerSettings_TempSensorCorr.Location = new Point(315, 187);
            Tb_ControllerSettings_TempSensorCorr.MaxLength = 6;
            Tb_ControllerSettings_TempSensorCorr.Name = "Tb_ControllerSettings_TempSensorCorr";
            Tb_ControllerSettings_TempSensorCorr.Size = new Size(40, 20);
            Tb_ControllerSettings_TempSensorCorr.TabIndex = 137;
            Tb_ControllerSettings_TempSensorCorr.Enter += Tb_ControllerSettings_TempSensorCorr_Enter;
            Tb_ControllerSettings_TempSensorCorr.KeyDown += Tb_ControllerSettings_TempSensorCorr_KeyDown;
            Tb_ControllerSettings_TempSensorCorr.Leave += Tb_ControllerSettings_TempSensorCorr_Leave;
            // 
            // Tb_ControllerSettings_OutTempSensorCorr
            // 
            Tb_ControllerSettings_OutTempSensorCorr.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_ControllerSettings_OutTempSensorCorr.Location = new Point(315, 207);
            Tb_ControllerSettings_OutTempSensorCorr.MaxLength = 6;
            Tb_ControllerSettings_OutTempSensorCorr.Name = "Tb_ControllerSettings_OutTempSensorCorr";
            Tb_ControllerSettings_OutTempSensorCorr.Size = new Size(40, 20);
            Tb_ControllerSettings_OutTempSensorCorr.TabIndex = 138;
            Tb_ControllerSettings_OutTempSensorCorr.Enter += Tb_ControllerSettings_OutTempSensorCorr_Enter;
            Tb_ControllerSettings_OutTempSensorCorr.KeyDown += Tb_ControllerSettings_OutTempSensorCorr_KeyDown;
            Tb_ControllerSettings_OutTempSensorCorr.Leave += Tb_ControllerSettings_OutTempSensorCorr_Leave;
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label46.Location = new Point(204, 190);
            label46.Name = "label46";
            label46.Size = new Size(92, 13);
            label46.TabIndex = 140;
            label46.Text = "Temp sensor corr.";
            // 
            // label131
            // 
            label131.AutoSize = true;
            label131.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label131.Location = new Point(204, 211);
            label131.Name = "label131";
            label131.Size = new Size(105, 13);
            label131.TabIndex = 139;
            label131.Text = "Out temp sensor corr";
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label51.Location = new Point(361, 170);
            label51.Name = "label51";
            label51.Size = new Size(18, 13);
            label51.TabIndex = 136;
            label51.Text = "°C";
            // 
            // Tb_ControllerSettings_TemperatureStep
            // 
            Tb_ControllerSettings_TemperatureStep.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_ControllerSettings_TemperatureStep.Location = new Point(315, 167);
            Tb_ControllerSettings_TemperatureStep.MaxLength = 6;
            Tb_ControllerSettings_TemperatureStep.Name = "Tb_ControllerSettings_TemperatureStep";
            Tb_ControllerSettings_TemperatureStep.Size = new Size(40, 20);
            Tb_ControllerSettings_TemperatureStep.TabIndex = 134;
            Tb_ControllerSettings_TemperatureStep.Enter += Tb_ControllerSettings_TemperatureStep_Enter;
            Tb_ControllerSettings_TemperatureStep.KeyDown += Tb_ControllerSettings_TemperatureStep_KeyDown;
            Tb_ControllerSettings_TemperatureStep.Leave += Tb_ControllerSettings_TemperatureStep_Leave;
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label48.Location = new Point(204, 170);
            label48.Name = "label48";
            label48.Size = new Size(90, 13);
            label48.TabIndex = 135;
            label48.Text = "Temperature step";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(Rb_ControllerSettings_ControllerType_IRCAverageTemp);
            groupBox1.Controls.Add(Rb_ControllerSettings_ControllerType_IRCExternalTemp);
            groupBox1.Controls.Add(Rb_ControllerSettings_ControllerType_FloorController);
            groupBox1.Location = new Point(3, 263);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(195, 69);
            groupBox1.TabIndex = 133;
            groupBox1.TabStop = false;
            groupBox1.Text = "Controller type";
            // 
            // Rb_ControllerSettings_ControllerType_IRCAverageTemp
            // 
            Rb_ControllerSettings_ControllerType_IRCAverageTemp.AutoSize = true;
            Rb_ControllerSettings_ControllerType_IRCAverageTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Rb_ControllerSettings_ControllerType_IRCAverageTemp.Location = new Point(6, 47);
            Rb_ControllerSettings_ControllerType_IRCAverageTemp.Name = "Rb_ControllerSettings_ControllerType_IRCAverageTemp";
            Rb_ControllerSettings_ControllerType_IRCAverageTemp.Size = new Size(117, 17);
            Rb_ControllerSettings_ControllerType_IRCAverageTemp.TabIndex = 4;
            Rb_ControllerSettings_ControllerType_IRCAverageTemp.TabStop = true;
            Rb_ControllerSettings_ControllerType_IRCAverageTemp.Text = "IRC (average temp)";
            Rb_ControllerSettings_ControllerType_IRCAverageTemp.UseVisualStyleBackColor = true;
            Rb_ControllerSettings_ControllerType_IRCAverageTemp.CheckedChanged += Rb_ControllerSettings_ControllerType_IRCAverageTemp_CheckedChanged;
            // 
            // Rb_ControllerSettings_ControllerType_IRCExternalTemp
            // 
            Rb_ControllerSettings_ControllerType_IRCExternalTemp.AutoSize = true;
            Rb_ControllerSettings_ControllerType_IRCExternalTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Rb_ControllerSettings_ControllerType_IRCExternalTemp.Location = new Point(6, 30);
            Rb_ControllerSettings_ControllerType_IRCExternalTemp.Name = "Rb_ControllerSettings_ControllerType_IRCExternalTemp";
            Rb_ControllerSettings_ControllerType_IRCExternalTemp.Size = new Size(118, 17);
            Rb_ControllerSettings_ControllerType_IRCExternalTemp.TabIndex = 3;
            Rb_ControllerSettings_ControllerType_IRCExternalTemp.TabStop = true;
            Rb_ControllerSettings_ControllerType_IRCExternalTemp.Text = "IRC (extrernal temp)";
            Rb_ControllerSettings_ControllerType_IRCExternalTemp.UseVisualStyleBackColor = true;
            Rb_ControllerSettings_ControllerType_IRCExternalTemp.CheckedChanged += Rb_ControllerSettings_ControllerType_IRCExternalTemp_CheckedChanged;
            // 
            // Rb_ControllerSettings_ControllerType_FloorController
            // 
            Rb_ControllerSettings_ControllerType_FloorController.AutoSize = true;
            Rb_ControllerSettings_ControllerType_FloorController.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Rb_ControllerSettings_ControllerType_FloorController.Location = new Point(6, 13);
            Rb_ControllerSettings_ControllerType_FloorController.Name = "Rb_ControllerSettings_ControllerType_FloorController";
            Rb_ControllerSettings_ControllerType_FloorController.Size = new Size(94, 17);
            Rb_ControllerSettings_ControllerType_FloorController.TabIndex = 2;
            Rb_ControllerSettings_ControllerType_FloorController.TabStop = true;
            Rb_ControllerSettings_ControllerType_FloorController.Text = "Floor controller";
            Rb_ControllerSettings_ControllerType_FloorController.UseVisualStyleBackColor = true;
            Rb_ControllerSettings_ControllerType_FloorController.CheckedChanged += Rb_ControllerSettings_ControllerType_FloorController_CheckedChanged;
            // 
            // groupBox14
            // 
            groupBox14.Controls.Add(Chb_ControllerSettings_ShowMode_Humidity);
            groupBox14.Controls.Add(Chb_ControllerSettings_ShowMode_Tempcorr);
            groupBox14.Controls.Add(Chb_ControllerSettings_ShowMode_RegulationTemp);
            groupBox14.Controls.Add(Chb_ControllerSettings_ShowMode_Time);
            groupBox14.Controls.Add(Chb_ControllerSettings_ShowMode_OutTemp);
            groupBox14.Controls.Add(Chb_ControllerSettings_ShowMode_Temp);
            groupBox14.Enabled = false;
            groupBox14.Location = new Point(3, 194);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new Size(195, 70);
            groupBox14.TabIndex = 133;
            groupBox14.TabStop = false;
            groupBox14.Text = "Show mode";
            // 
            // Chb_ControllerSettings_ShowMode_Humidity
            // 
            Chb_ControllerSettings_ShowMode_Humidity.AutoSize = true;
            Chb_ControllerSettings_ShowMode_Humidity.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Chb_ControllerSettings_ShowMode_Humidity.Location = new Point(116, 41);
            Chb_ControllerSettings_ShowMode_Humidity.Name = "Chb_ControllerSettings_ShowMode_Humidity";
            Chb_ControllerSettings_ShowMode_Humidity.Size = new Size(66, 17);
            Chb_ControllerSettings_ShowMode_Humidity.TabIndex = 3;
            Chb_ControllerSettings_ShowMode_Humidity.Text = "Humidity";
            Chb_ControllerSettings_ShowMode_Humidity.UseVisualStyleBackColor = true;
            Chb_ControllerSettings_ShowMode_Humidity.CheckedChanged += Chb_ControllerSettings_ShowMode_Humidity_CheckedChanged;
            // 
            // Chb_ControllerSettings_ShowMode_Tempcorr
            // 
            Chb_ControllerSettings_ShowMode_Tempcorr.AutoSize = true;
            Chb_ControllerSettings_ShowMode_Tempcorr.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Chb_ControllerSettings_ShowMode_Tempcorr.Location = new Point(6, 41);
            Chb_ControllerSettings_ShowMode_Tempcorr.Name = "Chb_ControllerSettings_ShowMode_Tempcorr";
            Chb_ControllerSettings_ShowMode_Tempcorr.Size = new Size(74, 17);
            Chb_ControllerSettings_ShowMode_Tempcorr.TabIndex = 2;
            Chb_ControllerSettings_ShowMode_Tempcorr.Text = "Temp corr";
            Chb_ControllerSettings_ShowMode_Tempcorr.UseVisualStyleBackColor = true;
            Chb_ControllerSettings_ShowMode_Tempcorr.CheckedChanged += Chb_ControllerSettings_ShowMode_Tempcorr_CheckedChanged;
            // 
            // Chb_ControllerSettings_ShowMode_RegulationTemp
            // 
            Chb_ControllerSettings_ShowMode_RegulationTemp.AutoSize = true;
            Chb_ControllerSettings_ShowMode_RegulationTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Chb_ControllerSettings_ShowMode_RegulationTemp.Location = new Point(6, 27);
            Chb_ControllerSettings_ShowMode_RegulationTemp.Name = "Chb_ControllerSettings_ShowMode_RegulationTemp";
            Chb_ControllerSettings_ShowMode_RegulationTemp.Size = new Size(103, 17);
            Chb_ControllerSettings_ShowMode_RegulationTemp.TabIndex = 1;
            Chb_ControllerSettings_ShowMode_RegulationTemp.Text = "Regulation temp";
            Chb_ControllerSettings_ShowMode_RegulationTemp.UseVisualStyleBackColor = true;
            Chb_ControllerSettings_ShowMode_RegulationTemp.CheckedChanged += Chb_ControllerSettings_ShowMode_RegulationTemp_CheckedChanged;
            // 
            // Chb_ControllerSettings_ShowMode_Time
            // 
            Chb_ControllerSettings_ShowMode_Time.AutoSize = true;
            Chb_ControllerSettings_ShowMode_Time.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Chb_ControllerSettings_ShowMode_Time.Location = new Point(116, 27);
            Chb_ControllerSettings_ShowMode_Time.Name = "Chb_ControllerSettings_ShowMode_Time";
            Chb_ControllerSettings_ShowMode_Time.Size = new Size(49, 17);
            Chb_ControllerSettings_ShowMode_Time.TabIndex = 0;
            Chb_ControllerSettings_ShowMode_Time.Text = "Time";
            Chb_ControllerSettings_ShowMode_Time.UseVisualStyleBackColor = true;
            Chb_ControllerSettings_ShowMode_Time.CheckedChanged += Chb_ControllerSettings_ShowMode_Time_CheckedChanged;
            // 
            // Chb_ControllerSettings_ShowMode_OutTemp
            // 
            Chb_ControllerSettings_ShowMode_OutTemp.AutoSize = true;
            Chb_ControllerSettings_ShowMode_OutTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Chb_ControllerSettings_ShowMode_OutTemp.Location = new Point(116, 13);
            Chb_ControllerSettings_ShowMode_OutTemp.Name = "Chb_ControllerSettings_ShowMode_OutTemp";
            Chb_ControllerSettings_ShowMode_OutTemp.Size = new Size(69, 17);
            Chb_ControllerSettings_ShowMode_OutTemp.TabIndex = 0;
            Chb_ControllerSettings_ShowMode_OutTemp.Text = "Out temp";
            Chb_ControllerSettings_ShowMode_OutTemp.UseVisualStyleBackColor = true;
            Chb_ControllerSettings_ShowMode_OutTemp.CheckedChanged += Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged;
            // 
            // Chb_ControllerSettings_ShowMode_Temp
            // 
            Chb_ControllerSettings_ShowMode_Temp.AutoSize = true;
            Chb_ControllerSettings_ShowMode_Temp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Chb_ControllerSettings_ShowMode_Temp.Location = new Point(6, 13);
            Chb_ControllerSettings_ShowMode_Temp.Name = "Chb_ControllerSettings_ShowMode_Temp";
            Chb_ControllerSettings_ShowMode_Temp.Size = new Size(53, 17);
            Chb_ControllerSettings_ShowMode_Temp.TabIndex = 0;
            Chb_ControllerSettings_ShowMode_Temp.Text = "Temp";
            Chb_ControllerSettings_ShowMode_Temp.UseVisualStyleBackColor = true;
            Chb_ControllerSettings_ShowMode_Temp.CheckedChanged += Chb_ControllerSettings_ShowMode_Temp_CheckedChanged;
            // 
            // label73
            // 
            label73.AutoSize = true;
            label73.Enabled = false;
            label73.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label73.Location = new Point(204, 70);
            label73.Name = "label73";
            label73.Size = new Size(106, 13);
            label73.TabIndex = 3;
            label73.Text = "Super long push time";
            // 
            // Cb_ControllerSettings_QuickEditMode
            // 
            Cb_ControllerSettings_QuickEditMode.Enabled = false;
            Cb_ControllerSettings_QuickEditMode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Cb_ControllerSettings_QuickEditMode.FormattingEnabled = true;
            Cb_ControllerSettings_QuickEditMode.Items.AddRange(new object[] { "None", "Presence" });
            Cb_ControllerSettings_QuickEditMode.Location = new Point(315, 6);
            Cb_ControllerSettings_QuickEditMode.Name = "Cb_ControllerSettings_QuickEditMode";
            Cb_ControllerSettings_QuickEditMode.Size = new Size(69, 21);
            Cb_ControllerSettings_QuickEditMode.TabIndex = 2;
            Cb_ControllerSettings_QuickEditMode.SelectedIndexChanged += Cb_ControllerSettings_QuickEditMode_SelectedIndexChanged;
            // 
            // Tb_ControllerSettings_SuperLongPushTime
            // 
            Tb_ControllerSettings_SuperLongPushTime.Enabled = false;
            Tb_ControllerSettings_SuperLongPushTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_ControllerSettings_SuperLongPushTime.Location = new Point(315, 67);
            Tb_ControllerSettings_SuperLongPushTime.Name = "Tb_ControllerSettings_SuperLongPushTime";
            Tb_ControllerSettings_SuperLongPushTime.Size = new Size(40, 20);
            Tb_ControllerSettings_SuperLongPushTime.TabIndex = 2;
            Tb_ControllerSettings_SuperLongPushTime.Enter += Tb_ControllerSettings_SuperLongPushTime_Enter;
            Tb_ControllerSettings_SuperLongPushTime.KeyDown += Tb_ControllerSettings_SuperLongPushTime_KeyDown;
            Tb_ControllerSettings_SuperLongPushTime.Leave += Tb_ControllerSettings_SuperLongPushTime_Leave;
            // 
            // Tb_ControllerSettings_Iconst
            // 
            Tb_ControllerSettings_Iconst.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_ControllerSettings_Iconst.Location = new Point(315, 107);
            Tb_ControllerSettings_Iconst.Name = "Tb_ControllerSettings_Iconst";
            Tb_ControllerSettings_Iconst.Size = new Size(40, 20);
            Tb_ControllerSettings_Iconst.TabIndex = 3;
            Tb_ControllerSettings_Iconst.Enter += Tb_ControllerSettings_Iconst_Enter;
            Tb_ControllerSettings_Iconst.KeyDown += Tb_ControllerSettings_Iconst_KeyDown;
            Tb_ControllerSettings_Iconst.Leave += Tb_ControllerSettings_Iconst_Leave;
            // 
            // label71
            // 
            label71.AutoSize = true;
            label71.Enabled = false;
            label71.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label71.Location = new Point(204, 50);
            label71.Name = "label71";
            label71.Size = new Size(79, 13);
            label71.TabIndex = 3;
            label71.Text = "Long push time";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label24.Location = new Point(361, 212);
            label24.Name = "label24";
            label24.Size = new Size(23, 13);
            label24.TabIndex = 1;
            label24.Text = "min";
            label24.Visible = false;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label20.Location = new Point(361, 129);
            label20.Name = "label20";
            label20.Size = new Size(23, 13);
            label20.TabIndex = 1;
            label20.Text = "min";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Enabled = false;
            label26.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label26.Location = new Point(361, 150);
            label26.Name = "label26";
            label26.Size = new Size(12, 13);
            label26.TabIndex = 1;
            label26.Text = "s";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Enabled = false;
            label16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label16.Location = new Point(361, 30);
            label16.Name = "label16";
            label16.Size = new Size(12, 13);
            label16.TabIndex = 1;
            label16.Text = "s";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Enabled = false;
            label15.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label15.Location = new Point(361, 50);
            label15.Name = "label15";
            label15.Size = new Size(12, 13);
            label15.TabIndex = 1;
            label15.Text = "s";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Enabled = false;
            label14.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label14.Location = new Point(361, 70);
            label14.Name = "label14";
            label14.Size = new Size(12, 13);
            label14.TabIndex = 1;
            label14.Text = "s";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label5.Location = new Point(361, 110);
            label5.Name = "label5";
            label5.Size = new Size(12, 13);
            label5.TabIndex = 1;
            label5.Text = "s";
            // 
            // Tb_ControllerSettings_LongPushTime
            // 
            Tb_ControllerSettings_LongPushTime.Enabled = false;
            Tb_ControllerSettings_LongPushTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_ControllerSettings_LongPushTime.Location = new Point(315, 47);
            Tb_ControllerSettings_LongPushTime.Name = "Tb_ControllerSettings_LongPushTime";
            Tb_ControllerSettings_LongPushTime.Size = new Size(40, 20);
            Tb_ControllerSettings_LongPushTime.TabIndex = 2;
            Tb_ControllerSettings_LongPushTime.Enter += Tb_ControllerSettings_LongPushTime_Enter;
            Tb_ControllerSettings_LongPushTime.KeyDown += Tb_ControllerSettings_LongPushTime_KeyDown;
            Tb_ControllerSettings_LongPushTime.Leave += Tb_ControllerSettings_LongPushTime_Leave;
            // 
            // Tb_ControllerSettings_PBand
            // 
            Tb_ControllerSettings_PBand.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_ControllerSettings_PBand.Location = new Point(315, 87);
            Tb_ControllerSettings_PBand.Name = "Tb_ControllerSettings_PBand";
            Tb_ControllerSettings_PBand.Size = new Size(40, 20);
            Tb_ControllerSettings_PBand.TabIndex = 3;
            Tb_ControllerSettings_PBand.Enter += Tb_ControllerSettings_PBand_Enter;
            Tb_ControllerSettings_PBand.KeyDown += Tb_ControllerSettings_PBand_KeyDown;
            Tb_ControllerSettings_PBand.Leave += Tb_ControllerSettings_PBand_Leave;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label17.Location = new Point(204, 130);
            label17.Name = "label17";
            label17.Size = new Size(88, 13);
            label17.TabIndex = 3;
            label17.Text = "Time sched. step";
            // 
            // Tb_ControllerSettings_TimeSchedStep
            // 
            Tb_ControllerSettings_TimeSchedStep.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_ControllerSettings_TimeSchedStep.Location = new Point(315, 127);
            Tb_ControllerSettings_TimeSchedStep.Name = "Tb_ControllerSettings_TimeSchedStep";
            Tb_ControllerSettings_TimeSchedStep.Size = new Size(40, 20);
            Tb_ControllerSettings_TimeSchedStep.TabIndex = 2;
            Tb_ControllerSettings_TimeSchedStep.Enter += Tb_ControllerSettings_TimeSchedStep_Enter;
            Tb_ControllerSettings_TimeSchedStep.KeyDown += Tb_ControllerSettings_TimeSchedStep_KeyDown;
            Tb_ControllerSettings_TimeSchedStep.Leave += Tb_ControllerSettings_TimeSchedStep_Leave;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Enabled = false;
            label21.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label21.Location = new Point(204, 150);
            label21.Name = "label21";
            label21.Size = new Size(77, 13);
            label21.TabIndex = 3;
            label21.Text = "Edit return time";
            // 
            // Tb_ControllerSettings_EditReturnTime
            // 
            Tb_ControllerSettings_EditReturnTime.Enabled = false;
            Tb_ControllerSettings_EditReturnTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_ControllerSettings_EditReturnTime.Location = new Point(315, 147);
            Tb_ControllerSettings_EditReturnTime.Name = "Tb_ControllerSettings_EditReturnTime";
            Tb_ControllerSettings_EditReturnTime.Size = new Size(40, 20);
            Tb_ControllerSettings_EditReturnTime.TabIndex = 2;
            Tb_ControllerSettings_EditReturnTime.Enter += Tb_ControllerSettings_EditReturnTime_Enter;
            Tb_ControllerSettings_EditReturnTime.KeyDown += Tb_ControllerSettings_EditReturnTime_KeyDown;
            Tb_ControllerSettings_EditReturnTime.Leave += Tb_ControllerSettings_EditReturnTime_Leave;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Enabled = false;
            label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label4.Location = new Point(204, 9);
            label4.Name = "label4";
            label4.Size = new Size(84, 13);
            label4.TabIndex = 3;
            label4.Text = "Quick edit mode";
            // 
            // label72
            // 
            label72.AutoSize = true;
            label72.Enabled = false;
            label72.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label72.Location = new Point(204, 30);
            label72.Name = "label72";
            label72.Size = new Size(56, 13);
            label72.TabIndex = 3;
            label72.Text = "Show time";
            // 
            // Tb_ControllerSettings_ShowTime
            // 
            Tb_ControllerSettings_ShowTime.Enabled = false;
            Tb_ControllerSettings_ShowTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_ControllerSettings_ShowTime.Location = new Point(315, 27);
            Tb_ControllerSettings_ShowTime.Name = "Tb_ControllerSettings_ShowTime";
            Tb_ControllerSettings_ShowTime.Size = new Size(40, 20);
            Tb_ControllerSettings_ShowTime.TabIndex = 2;
            Tb_ControllerSettings_ShowTime.Enter += Tb_ControllerSettings_ShowTime_Enter;
            Tb_ControllerSettings_ShowTime.KeyDown += Tb_ControllerSettings_ShowTime_KeyDown;
            Tb_ControllerSettings_ShowTime.Leave += Tb_ControllerSettings_ShowTime_Leave;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label1.Location = new Point(361, 90);
            label1.Name = "label1";
            label1.Size = new Size(14, 13);
            label1.TabIndex = 1;
            label1.Text = "K";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label11.Location = new Point(204, 110);
            label11.Name = "label11";
            label11.Size = new Size(39, 13);
            label11.TabIndex = 1;
            label11.Text = "I const";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label8.Location = new Point(204, 90);
            label8.Name = "label8";
            label8.Size = new Size(41, 13);
            label8.TabIndex = 1;
            label8.Text = "P band";
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(Rb_ControllerSettings_TempCorr_Absolute);
            groupBox7.Controls.Add(RbTcRelative);
            groupBox7.Location = new Point(3, 42);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new Size(195, 38);
            groupBox7.TabIndex = 1;
            groupBox7.TabStop = false;
            groupBox7.Text = "Temperature correction";
            // 
            // Rb_ControllerSettings_TempCorr_Absolute
            // 
            Rb_ControllerSettings_TempCorr_Absolute.AutoSize = true;
            Rb_ControllerSettings_TempCorr_Absolute.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Rb_ControllerSettings_TempCorr_Absolute.Location = new Point(6, 15);
            Rb_ControllerSettings_TempCorr_Absolute.Name = "Rb_ControllerSettings_TempCorr_Absolute";
            Rb_ControllerSettings_TempCorr_Absolute.Size = new Size(66, 17);
            Rb_ControllerSettings_TempCorr_Absolute.TabIndex = 1;
            Rb_ControllerSettings_TempCorr_Absolute.TabStop = true;
            Rb_ControllerSettings_TempCorr_Absolute.Text = "Absolute";
            Rb_ControllerSettings_TempCorr_Absolute.UseVisualStyleBackColor = true;
            Rb_ControllerSettings_TempCorr_Absolute.CheckedChanged += Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged;
            // 
            // RbTcRelative
            // 
            RbTcRelative.AutoSize = true;
            RbTcRelative.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            RbTcRelative.Location = new Point(99, 15);
            RbTcRelative.Name = "RbTcRelative";
            RbTcRelative.Size = new Size(64, 17);
            RbTcRelative.TabIndex = 0;
            RbTcRelative.TabStop = true;
            RbTcRelative.Text = "Relative";
            RbTcRelative.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(RbPmResidential);
            groupBox6.Controls.Add(Rb_ControllerSettings_PresenceMode_Hotel);
            groupBox6.Location = new Point(3, 4);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(195, 38);
            groupBox6.TabIndex = 1;
            groupBox6.TabStop = false;
            groupBox6.Text = "Presence mode type";
            // 
            // RbPmResidential
            // 
            RbPmResidential.AutoSize = true;
            RbPmResidential.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            RbPmResidential.Location = new Point(99, 14);
            RbPmResidential.Name = "RbPmResidential";
            RbPmResidential.Size = new Size(77, 17);
            RbPmResidential.TabIndex = 1;
            RbPmResidential.TabStop = true;
            RbPmResidential.Text = "Residential";
            RbPmResidential.UseVisualStyleBackColor = true;
            // 
            // Rb_ControllerSettings_PresenceMode_Hotel
            // 
            Rb_ControllerSettings_PresenceMode_Hotel.AutoSize = true;
            Rb_ControllerSettings_PresenceMode_Hotel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Rb_ControllerSettings_PresenceMode_Hotel.Location = new Point(6, 14);
            Rb_ControllerSettings_PresenceMode_Hotel.Name = "Rb_ControllerSettings_PresenceMode_Hotel";
            Rb_ControllerSettings_PresenceMode_Hotel.Size = new Size(50, 17);
            Rb_ControllerSettings_PresenceMode_Hotel.TabIndex = 0;
            Rb_ControllerSettings_PresenceMode_Hotel.TabStop = true;
            Rb_ControllerSettings_PresenceMode_Hotel.Text = "Hotel";
            Rb_ControllerSettings_PresenceMode_Hotel.UseVisualStyleBackColor = true;
            Rb_ControllerSettings_PresenceMode_Hotel.CheckedChanged += Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(Tb_Temperature_MaxTracingExternalTemp);
            tabPage1.Controls.Add(Tb_Temperature_MaxExternalTemp);
            tabPage1.Controls.Add(label10);
            tabPage1.Controls.Add(label25);
            tabPage1.Controls.Add(label29);
            tabPage1.Controls.Add(label30);
            tabPage1.Controls.Add(label127);
            tabPage1.Controls.Add(label129);
            tabPage1.Controls.Add(Tb_Temperature_MinUserSettingsTemp);
            tabPage1.Controls.Add(label128);
            tabPage1.Controls.Add(label28);
            tabPage1.Controls.Add(label130);
            tabPage1.Controls.Add(label19);
            tabPage1.Controls.Add(Tb_Temperature_MaxUserSettingsTemp);
            tabPage1.Controls.Add(Tb_Temperature_SetDayHeatingTemp);
            tabPage1.Controls.Add(label27);
            tabPage1.Controls.Add(Tb_Temperature_SetTempCorrection);
            tabPage1.Controls.Add(Tb_Temperature_MaxRelativeTempCorrection);
            tabPage1.Controls.Add(Tb_Temperature_SetDepressionHeatingTemp);
            tabPage1.Controls.Add(Tb_Temperature_SetNightHeatingTemp);
            tabPage1.Controls.Add(label12);
            tabPage1.Controls.Add(Tb_Temperature_MinRelativeTempCorrection);
            tabPage1.Controls.Add(label37);
            tabPage1.Controls.Add(label23);
            tabPage1.Controls.Add(label34);
            tabPage1.Controls.Add(label36);
            tabPage1.Controls.Add(label18);
            tabPage1.Controls.Add(label22);
            tabPage1.Controls.Add(label35);
            tabPage1.Controls.Add(label13);
            tabPage1.Location = new Point(4, 40);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(392, 376);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Temperature";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // Tb_Temperature_MaxTracingExternalTemp
            // 
            Tb_Temperature_MaxTracingExternalTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_Temperature_MaxTracingExternalTemp.Location = new Point(159, 269);
            Tb_Temperature_MaxTracingExternalTemp.MaxLength = 7;
            Tb_Temperature_MaxTracingExternalTemp.Name = "Tb_Temperature_MaxTracingExternalTemp";
            Tb_Temperature_MaxTracingExternalTemp.Size = new Size(48, 20);
            Tb_Temperature_MaxTracingExternalTemp.TabIndex = 21;
            Tb_Temperature_MaxTracingExternalTemp.Enter += Tb_Temperature_MaxTracingExternalTemp_Enter;
            Tb_Temperature_MaxTracingExternalTemp.KeyDown += Tb_Temperature_MaxTracingExternalTemp_KeyDown;
            Tb_Temperature_MaxTracingExternalTemp.Leave += Tb_Temperature_MaxTracingExternalTemp_Leave;
            // 
            // Tb_Temperature_MaxExternalTemp
            // 
            Tb_Temperature_MaxExternalTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_Temperature_MaxExternalTemp.Location = new Point(159, 247);
            Tb_Temperature_MaxExternalTemp.MaxLength = 7;
            Tb_Temperature_MaxExternalTemp.Name = "Tb_Temperature_MaxExternalTemp";
            Tb_Temperature_MaxExternalTemp.Size = new Size(48, 20);
            Tb_Temperature_MaxExternalTemp.TabIndex = 20;
            Tb_Temperature_MaxExternalTemp.Enter += Tb_Temperature_MaxExternalTemp_Enter;
            Tb_Temperature_MaxExternalTemp.KeyDown += Tb_Temperature_MaxExternalTemp_KeyDown;
            Tb_Temperature_MaxExternalTemp.Leave += Tb_Temperature_MaxExternalTemp_Leave;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label10.Location = new Point(213, 272);
            label10.Name = "label10";
            label10.Size = new Size(18, 13);
            label10.TabIndex = 24;
            label10.Text = "°C";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label25.Location = new Point(6, 250);
            label25.Name = "label25";
            label25.Size = new Size(93, 13);
            label25.TabIndex = 22;
            label25.Text = "Max external temp";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label29.Location = new Point(213, 250);
            label29.Name = "label29";
            label29.Size = new Size(18, 13);
            label29.TabIndex = 25;
            label29.Text = "°C";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label30.Location = new Point(6, 272);
            label30.Name = "label30";
            label30.Size = new Size(128, 13);
            label30.TabIndex = 23;
            label30.Text = "Max tracing external temp";
            // 
            // label127
            // 
            label127.AutoSize = true;
            label127.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label127.Location = new Point(6, 192);
            label127.Name = "label127";
            label127.Size = new Size(112, 13);
            label127.TabIndex = 18;
            label127.Text = "Min user settings temp";
            // 
            // label129
            // 
            label129.AutoSize = true;
            label129.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label129.Location = new Point(213, 192);
            label129.Name = "label129";
            label129.Size = new Size(18, 13);
            label129.TabIndex = 19;
            label129.Text = "°C";
            // 
            // Tb_Temperature_MinUserSettingsTemp
            // 
            Tb_Temperature_MinUserSettingsTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_Temperature_MinUserSettingsTemp.Location = new Point(159, 189);
            Tb_Temperature_MinUserSettingsTemp.MaxLength = 7;
            Tb_Temperature_MinUserSettingsTemp.Name = "Tb_Temperature_MinUserSettingsTemp";
            Tb_Temperature_MinUserSettingsTemp.Size = new Size(48, 20);
            Tb_Temperature_MinUserSettingsTemp.TabIndex = 17;
            Tb_Temperature_MinUserSettingsTemp.Enter += Tb_Temperature_MinUserSettingsTemp_Enter;
            Tb_Temperature_MinUserSettingsTemp.KeyDown += Tb_Temperature_MinUserSettingsTemp_KeyDown;
            Tb_Temperature_MinUserSettingsTemp.Leave += Tb_Temperature_MinUserSettingsTemp_Leave;
            // 
            // label128
            // 
            label128.AutoSize = true;
            label128.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label128.Location = new Point(6, 214);
            label128.Name = "label128";
            label128.Size = new Size(115, 13);
            label128.TabIndex = 14;
            label128.Text = "Max user settings temp";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label28.Location = new Point(213, 91);
            label28.Name = "label28";
            label28.Size = new Size(18, 13);
            label28.TabIndex = 16;
            label28.Text = "°C";
            // 
            // label130
            // 
            label130.AutoSize = true;
            label130.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label130.Location = new Point(213, 214);
            label130.Name = "label130";
            label130.Size = new Size(18, 13);
            label130.TabIndex = 16;
            label130.Text = "°C";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label19.Location = new Point(6, 12);
            label19.Name = "label19";
            label19.Size = new Size(102, 13);
            label19.TabIndex = 14;
            label19.Text = "Set temp correction:";
            // 
            // Tb_Temperature_MaxUserSettingsTemp
            // 
            Tb_Temperature_MaxUserSettingsTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_Temperature_MaxUserSettingsTemp.Location = new Point(159, 211);
            Tb_Temperature_MaxUserSettingsTemp.MaxLength = 7;
            Tb_Temperature_MaxUserSettingsTemp.Name = "Tb_Temperature_MaxUserSettingsTemp";
            Tb_Temperature_MaxUserSettingsTemp.Size = new Size(48, 20);
            Tb_Temperature_MaxUserSettingsTemp.TabIndex = 13;
            Tb_Temperature_MaxUserSettingsTemp.Enter += Tb_Temperature_MaxUserSettingsTemp_Enter;
            Tb_Temperature_MaxUserSettingsTemp.KeyDown += Tb_Temperature_MaxUserSettingsTemp_KeyDown;
            Tb_Temperature_MaxUserSettingsTemp.Leave += Tb_Temperature_MaxUserSettingsTemp_Leave;
            // 
            // Tb_Temperature_SetDayHeatingTemp
            // 
            Tb_Temperature_SetDayHeatingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_Temperature_SetDayHeatingTemp.Location = new Point(159, 44);
            Tb_Temperature_SetDayHeatingTemp.MaxLength = 7;
            Tb_Temperature_SetDayHeatingTemp.Name = "Tb_Temperature_SetDayHeatingTemp";
            Tb_Temperature_SetDayHeatingTemp.Size = new Size(48, 20);
            Tb_Temperature_SetDayHeatingTemp.TabIndex = 13;
            Tb_Temperature_SetDayHeatingTemp.Enter += Tb_Temperature_SetDayHeatingTemp_Enter;
            Tb_Temperature_SetDayHeatingTemp.KeyDown += Tb_Temperature_SetDayHeatingTemp_KeyDown;
            Tb_Temperature_SetDayHeatingTemp.Leave += Tb_Temperature_SetDayHeatingTemp_Leave;
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label27.Location = new Point(213, 69);
            label27.Name = "label27";
            label27.Size = new Size(18, 13);
            label27.TabIndex = 16;
            label27.Text = "°C";
            // 
            // Tb_Temperature_SetTempCorrection
            // 
            Tb_Temperature_SetTempCorrection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_Temperature_SetTempCorrection.Location = new Point(159, 9);
            Tb_Temperature_SetTempCorrection.MaxLength = 7;
            Tb_Temperature_SetTempCorrection.Name = "Tb_Temperature_SetTempCorrection";
            Tb_Temperature_SetTempCorrection.Size = new Size(48, 20);
            Tb_Temperature_SetTempCorrection.TabIndex = 13;
            Tb_Temperature_SetTempCorrection.Enter += Tb_Temperature_SetTempCorrection_Enter;
            Tb_Temperature_SetTempCorrection.KeyDown += Tb_Temperature_SetTempCorrection_KeyDown;
            Tb_Temperature_SetTempCorrection.Leave += Tb_Temperature_SetTempCorrection_Leave;
            // 
            // Tb_Temperature_MaxRelativeTempCorrection
            // 
            Tb_Temperature_MaxRelativeTempCorrection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_Temperature_MaxRelativeTempCorrection.Location = new Point(159, 152);
            Tb_Temperature_MaxRelativeTempCorrection.MaxLength = 7;
            Tb_Temperature_MaxRelativeTempCorrection.Name = "Tb_Temperature_MaxRelativeTempCorrection";
            Tb_Temperature_MaxRelativeTempCorrection.Size = new Size(48, 20);
            Tb_Temperature_MaxRelativeTempCorrection.TabIndex = 13;
            Tb_Temperature_MaxRelativeTempCorrection.Enter += Tb_Temperature_MaxRelativeTempCorrection_Enter;
            Tb_Temperature_MaxRelativeTempCorrection.KeyDown += Tb_Temperature_MaxRelativeTempCorrection_KeyDown;
            Tb_Temperature_MaxRelativeTempCorrection.Leave += Tb_Temperature_MaxRelativeTempCorrection_Leave;
            // 
            // Tb_Temperature_SetDepressionHeatingTemp
            // 
            Tb_Temperature_SetDepressionHeatingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_Temperature_SetDepressionHeatingTemp.Location = new Point(159, 88);
            Tb_Temperature_SetDepressionHeatingTemp.MaxLength = 7;
            Tb_Temperature_SetDepressionHeatingTemp.Name = "Tb_Temperature_SetDepressionHeatingTemp";
            Tb_Temperature_SetDepressionHeatingTemp.Size = new Size(48, 20);
            Tb_Temperature_SetDepressionHeatingTemp.TabIndex = 13;
            Tb_Temperature_SetDepressionHeatingTemp.Enter += Tb_Temperature_SetDepressionHeatingTemp_Enter;
            Tb_Temperature_SetDepressionHeatingTemp.KeyDown += Tb_Temperature_SetDepressionHeatingTemp_KeyDown;
            Tb_Temperature_SetDepressionHeatingTemp.Leave += Tb_Temperature_SetDepressionHeatingTemp_Leave;
            // 
            // Tb_Temperature_SetNightHeatingTemp
            // 
            Tb_Temperature_SetNightHeatingTemp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_Temperature_SetNightHeatingTemp.Location = new Point(159, 66);
            Tb_Temperature_SetNightHeatingTemp.MaxLength = 7;
            Tb_Temperature_SetNightHeatingTemp.Name = "Tb_Temperature_SetNightHeatingTemp";
            Tb_Temperature_SetNightHeatingTemp.Size = new Size(48, 20);
            Tb_Temperature_SetNightHeatingTemp.TabIndex = 13;
            Tb_Temperature_SetNightHeatingTemp.Enter += Tb_Temperature_SetNightHeatingTemp_Enter;
            Tb_Temperature_SetNightHeatingTemp.KeyDown += Tb_Temperature_SetNightHeatingTemp_KeyDown;
            Tb_Temperature_SetNightHeatingTemp.Leave += Tb_Temperature_SetNightHeatingTemp_Leave;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label12.Location = new Point(6, 91);
            label12.Name = "label12";
            label12.Size = new Size(141, 13);
            label12.TabIndex = 14;
            label12.Text = "Set depression heating temp";
            // 
            // Tb_Temperature_MinRelativeTempCorrection
            // 
            Tb_Temperature_MinRelativeTempCorrection.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_Temperature_MinRelativeTempCorrection.Location = new Point(159, 130);
            Tb_Temperature_MinRelativeTempCorrection.MaxLength = 7;
            Tb_Temperature_MinRelativeTempCorrection.Name = "Tb_Temperature_MinRelativeTempCorrection";
            Tb_Temperature_MinRelativeTempCorrection.Size = new Size(48, 20);
            Tb_Temperature_MinRelativeTempCorrection.TabIndex = 13;
            Tb_Temperature_MinRelativeTempCorrection.Enter += Tb_Temperature_MinRelativeTempCorrection_Enter;
            Tb_Temperature_MinRelativeTempCorrection.KeyDown += Tb_Temperature_MinRelativeTempCorrection_KeyDown;
            Tb_Temperature_MinRelativeTempCorrection.Leave += Tb_Temperature_MinRelativeTempCorrection_Leave;
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label37.Location = new Point(213, 155);
            label37.Name = "label37";
            label37.Size = new Size(18, 13);
            label37.TabIndex = 16;
            label37.Text = "°C";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label23.Location = new Point(213, 47);
            label23.Name = "label23";
            label23.Size = new Size(18, 13);
            label23.TabIndex = 16;
            label23.Text = "°C";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label34.Location = new Point(6, 133);
            label34.Name = "label34";
            label34.Size = new Size(137, 13);
            label34.TabIndex = 14;
            label34.Text = "Min relative temp correction";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label36.Location = new Point(213, 133);
            label36.Name = "label36";
            label36.Size = new Size(18, 13);
            label36.TabIndex = 16;
            label36.Text = "°C";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label18.Location = new Point(6, 47);
            label18.Name = "label18";
            label18.Size = new Size(107, 13);
            label18.TabIndex = 14;
            label18.Text = "Set day heating temp";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label22.Location = new Point(213, 12);
            label22.Name = "label22";
            label22.Size = new Size(18, 13);
            label22.TabIndex = 16;
            label22.Text = "°C";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label35.Location = new Point(6, 155);
            label35.Name = "label35";
            label35.Size = new Size(140, 13);
            label35.TabIndex = 14;
            label35.Text = "Max relative temp correction";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label13.Location = new Point(6, 69);
            label13.Name = "label13";
            label13.Size = new Size(113, 13);
            label13.TabIndex = 14;
            label13.Text = "Set night heating temp";
            // 
            // tabPage6
            // 
            tabPage6.Controls.Add(groupBox21);
            tabPage6.Location = new Point(4, 40);
            tabPage6.Name = "tabPage6";
            tabPage6.Size = new Size(392, 376);
            tabPage6.TabIndex = 11;
            tabPage6.Text = "Inputs";
            tabPage6.UseVisualStyleBackColor = true;
            // 
            // groupBox21
            // 
            groupBox21.Controls.Add(Bt_Inputs_DI1);
            groupBox21.Controls.Add(Cb_Inputs_DI1_NormalState);
            groupBox21.Controls.Add(Cb_Inputs_DI1_regulation);
            groupBox21.Location = new Point(3, 3);
            groupBox21.Name = "groupBox21";
            groupBox21.Size = new Size(386, 42);
            groupBox21.TabIndex = 43;
            groupBox21.TabStop = false;
            // 
            // Bt_Inputs_DI1
            // 
            Bt_Inputs_DI1.Enabled = false;
            Bt_Inputs_DI1.FlatStyle = FlatStyle.Flat;
            Bt_Inputs_DI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Bt_Inputs_DI1.Location = new Point(6, 13);
            Bt_Inputs_DI1.Name = "Bt_Inputs_DI1";
            Bt_Inputs_DI1.Size = new Size(41, 21);
            Bt_Inputs_DI1.TabIndex = 40;
            Bt_Inputs_DI1.Text = "DI1";
            Bt_Inputs_DI1.UseVisualStyleBackColor = true;
            // 
            // Cb_Inputs_DI1_NormalState
            // 
            Cb_Inputs_DI1_NormalState.DropDownStyle = ComboBoxStyle.DropDownList;
            Cb_Inputs_DI1_NormalState.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Cb_Inputs_DI1_NormalState.FormattingEnabled = true;
            Cb_Inputs_DI1_NormalState.Items.AddRange(new object[] { "Normally close", "Normally open" });
            Cb_Inputs_DI1_NormalState.Location = new Point(222, 13);
            Cb_Inputs_DI1_NormalState.Name = "Cb_Inputs_DI1_NormalState";
            Cb_Inputs_DI1_NormalState.Size = new Size(144, 21);
            Cb_Inputs_DI1_NormalState.TabIndex = 42;
            Cb_Inputs_DI1_NormalState.SelectedIndexChanged += Cb_Inputs_DI1_NormalState_SelectedIndexChanged;
            // 
            // Cb_Inputs_DI1_regulation
            // 
            Cb_Inputs_DI1_regulation.DropDownStyle = ComboBoxStyle.DropDownList;
            Cb_Inputs_DI1_regulation.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Cb_Inputs_DI1_regulation.FormattingEnabled = true;
            Cb_Inputs_DI1_regulation.Items.AddRange(new object[] { "Regulation enable", "Regulation disable" });
            Cb_Inputs_DI1_regulation.Location = new Point(53, 13);
            Cb_Inputs_DI1_regulation.Name = "Cb_Inputs_DI1_regulation";
            Cb_Inputs_DI1_regulation.Size = new Size(163, 21);
            Cb_Inputs_DI1_regulation.TabIndex = 42;
            Cb_Inputs_DI1_regulation.SelectedIndexChanged += Cb_Inputs_DI1_regulation_SelectedIndexChanged;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(label9);
            tabPage2.Controls.Add(Tb_Outputs_ManualOverHeat_Value);
            tabPage2.Controls.Add(Chb_Outputs_ManualOverHeat);
            tabPage2.Location = new Point(4, 40);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(392, 376);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Outputs";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label9.Location = new Point(273, 11);
            label9.Name = "label9";
            label9.Size = new Size(15, 13);
            label9.TabIndex = 45;
            label9.Text = "%";
            // 
            // Tb_Outputs_ManualOverHeat_Value
            // 
            Tb_Outputs_ManualOverHeat_Value.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_Outputs_ManualOverHeat_Value.Location = new Point(199, 8);
            Tb_Outputs_ManualOverHeat_Value.MaxLength = 7;
            Tb_Outputs_ManualOverHeat_Value.Name = "Tb_Outputs_ManualOverHeat_Value";
            Tb_Outputs_ManualOverHeat_Value.Size = new Size(68, 20);
            Tb_Outputs_ManualOverHeat_Value.TabIndex = 44;
            Tb_Outputs_ManualOverHeat_Value.Text = "100";
            Tb_Outputs_ManualOverHeat_Value.Enter += Tb_Outputs_ManualOverHeat_Value_Enter;
            Tb_Outputs_ManualOverHeat_Value.KeyDown += Tb_Outputs_ManualOverHeat_Value_KeyDown;
            Tb_Outputs_ManualOverHeat_Value.Leave += Tb_Outputs_ManualOverHeat_Value_Leave;
            // 
            // Chb_Outputs_ManualOverHeat
            // 
            Chb_Outputs_ManualOverHeat.AutoSize = true;
            Chb_Outputs_ManualOverHeat.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Chb_Outputs_ManualOverHeat.Location = new Point(6, 10);
            Chb_Outputs_ManualOverHeat.Name = "Chb_Outputs_ManualOverHeat";
            Chb_Outputs_ManualOverHeat.Size = new Size(129, 17);
            Chb_Outputs_ManualOverHeat.TabIndex = 42;
            Chb_Outputs_ManualOverHeat.Text = "Manual override heat ";
            Chb_Outputs_ManualOverHeat.UseVisualStyleBackColor = true;
            Chb_Outputs_ManualOverHeat.CheckedChanged += Chb_Outputs_ManualOverHeat_CheckedChanged;
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add(label2);
            tabPage5.Controls.Add(Cb_SerialPortSettings_StopBits);
            tabPage5.Controls.Add(label3);
            tabPage5.Controls.Add(Cb_SerialPortSettings_Parity);
            tabPage5.Controls.Add(label7);
            tabPage5.Controls.Add(Cb_SerialPortSettings_Baudrate);
            tabPage5.Location = new Point(4, 40);
            tabPage5.Name = "tabPage5";
            tabPage5.Size = new Size(392, 376);
            tabPage5.TabIndex = 10;
            tabPage5.Text = "Serial port settings";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label2.ForeColor = SystemColors.ControlText;
            label2.Location = new Point(13, 71);
            label2.Name = "label2";
            label2.Size = new Size(48, 13);
            label2.TabIndex = 17;
            label2.Text = "Stop bits";
            // 
            // Cb_SerialPortSettings_StopBits
            // 
            Cb_SerialPortSettings_StopBits.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Cb_SerialPortSettings_StopBits.ForeColor = SystemColors.ControlText;
            Cb_SerialPortSettings_StopBits.FormattingEnabled = true;
            Cb_SerialPortSettings_StopBits.Items.AddRange(new object[] { "One", "Two" });
            Cb_SerialPortSettings_StopBits.Location = new Point(80, 68);
            Cb_SerialPortSettings_StopBits.Name = "Cb_SerialPortSettings_StopBits";
            Cb_SerialPortSettings_StopBits.Size = new Size(60, 21);
            Cb_SerialPortSettings_StopBits.TabIndex = 16;
            Cb_SerialPortSettings_StopBits.SelectedIndexChanged += Cb_SerialPortSettings_StopBits_SelectedIndexChanged;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label3.ForeColor = SystemColors.ControlText;
            label3.Location = new Point(13, 50);
            label3.Name = "label3";
            label3.Size = new Size(33, 13);
            label3.TabIndex = 15;
            label3.Text = "Parity";
            // 
            // Cb_SerialPortSettings_Parity
            // 
            Cb_SerialPortSettings_Parity.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Cb_SerialPortSettings_Parity.ForeColor = SystemColors.ControlText;
            Cb_SerialPortSettings_Parity.FormattingEnabled = true;
            Cb_SerialPortSettings_Parity.Items.AddRange(new object[] { "None", "Even", "Odd" });
            Cb_SerialPortSettings_Parity.Location = new Point(80, 47);
            Cb_SerialPortSettings_Parity.Name = "Cb_SerialPortSettings_Parity";
            Cb_SerialPortSettings_Parity.Size = new Size(60, 21);
            Cb_SerialPortSettings_Parity.TabIndex = 14;
            Cb_SerialPortSettings_Parity.SelectedIndexChanged += Cb_SerialPortSettings_Parity_SelectedIndexChanged;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label7.ForeColor = SystemColors.ControlText;
            label7.Location = new Point(13, 29);
            label7.Name = "label7";
            label7.Size = new Size(50, 13);
            label7.TabIndex = 13;
            label7.Text = "Baudrate";
            // 
            // Cb_SerialPortSettings_Baudrate
            // 
            Cb_SerialPortSettings_Baudrate.Enabled = false;
            Cb_SerialPortSettings_Baudrate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Cb_SerialPortSettings_Baudrate.ForeColor = SystemColors.ControlText;
            Cb_SerialPortSettings_Baudrate.FormattingEnabled = true;
            Cb_SerialPortSettings_Baudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "14400", "19200" });
            Cb_SerialPortSettings_Baudrate.Location = new Point(80, 26);
            Cb_SerialPortSettings_Baudrate.Name = "Cb_SerialPortSettings_Baudrate";
            Cb_SerialPortSettings_Baudrate.Size = new Size(60, 21);
            Cb_SerialPortSettings_Baudrate.TabIndex = 11;
            // 
            // TbBacklight
            // 
            TbBacklight.Controls.Add(groupBox8);
            TbBacklight.Controls.Add(groupBox16);
            TbBacklight.Controls.Add(groupBox18);
            TbBacklight.Location = new Point(4, 40);
            TbBacklight.Name = "TbBacklight";
            TbBacklight.Size = new Size(392, 376);
            TbBacklight.TabIndex = 13;
            TbBacklight.Text = "BL";
            TbBacklight.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(label66);
            groupBox8.Controls.Add(label67);
            groupBox8.Controls.Add(label68);
            groupBox8.Controls.Add(Tb_Backlight_KNOBAfterglow);
            groupBox8.Controls.Add(label69);
            groupBox8.Controls.Add(label70);
            groupBox8.Controls.Add(label74);
            groupBox8.Controls.Add(Tb_Backlight_KNOBIntensityLow);
            groupBox8.Controls.Add(Tb_Backlight_KNOBIntensityHight);
            groupBox8.Enabled = false;
            groupBox8.Location = new Point(5, 223);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new Size(192, 89);
            groupBox8.TabIndex = 38;
            groupBox8.TabStop = false;
            groupBox8.Text = "KNOB";
            // 
            // label66
            // 
            label66.AutoSize = true;
            label66.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label66.Location = new Point(167, 61);
            label66.Name = "label66";
            label66.Size = new Size(12, 13);
            label66.TabIndex = 31;
            label66.Text = "s";
            // 
            // label67
            // 
            label67.AutoSize = true;
            label67.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label67.Location = new Point(167, 19);
            label67.Name = "label67";
            label67.Size = new Size(15, 13);
            label67.TabIndex = 28;
            label67.Text = "%";
            // 
            // label68
            // 
            label68.AutoSize = true;
            label68.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label68.Location = new Point(6, 61);
            label68.Name = "label68";
            label68.Size = new Size(67, 13);
            label68.TabIndex = 30;
            label68.Text = "Knob action:";
            // 
            // Tb_Backlight_KNOBAfterglow
            // 
            Tb_Backlight_KNOBAfterglow.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_Backlight_KNOBAfterglow.Location = new Point(95, 58);
            Tb_Backlight_KNOBAfterglow.MaxLength = 6;
            Tb_Backlight_KNOBAfterglow.Name = "Tb_Backlight_KNOBAfterglow";
            Tb_Backlight_KNOBAfterglow.Size = new Size(65, 20);
            Tb_Backlight_KNOBAfterglow.TabIndex = 29;
            Tb_Backlight_KNOBAfterglow.Enter += Tb_Backlight_KNOBAfterglow_Enter;
            Tb_Backlight_KNOBAfterglow.KeyDown += Tb_Backlight_KNOBAfterglow_KeyDown;
            Tb_Backlight_KNOBAfterglow.Leave += Tb_Backlight_KNOBAfterglow_Leave;
            // 
            // label69
            // 
            label69.AutoSize = true;
            label69.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label69.Location = new Point(167, 40);
            label69.Name = "label69";
            label69.Size = new Size(15, 13);
            label69.TabIndex = 28;
            label69.Text = "%";
            // 
            // label70
            // 
            label70.AutoSize = true;
            label70.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label70.Location = new Point(6, 19);
            label70.Name = "label70";
            label70.Size = new Size(72, 13);
            label70.TabIndex = 24;
            label70.Text = "Intensity high:";
            // 
            // label74
            // 
            label74.AutoSize = true;
            label74.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label74.Location = new Point(6, 40);
            label74.Name = "label74";
            label74.Size = new Size(68, 13);
            label74.TabIndex = 24;
            label74.Text = "Intensity low:";
            // 
            // Tb_Backlight_KNOBIntensityLow
            // 
            Tb_Backlight_KNOBIntensityLow.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_Backlight_KNOBIntensityLow.Location = new Point(95, 37);
            Tb_Backlight_KNOBIntensityLow.MaxLength = 6;
            Tb_Backlight_KNOBIntensityLow.Name = "Tb_Backlight_KNOBIntensityLow";
            Tb_Backlight_KNOBIntensityLow.Size = new Size(65, 20);
            Tb_Backlight_KNOBIntensityLow.TabIndex = 19;
            Tb_Backlight_KNOBIntensityLow.Enter += Tb_Backlight_KNOBIntensityLow_Enter;
            Tb_Backlight_KNOBIntensityLow.KeyDown += Tb_Backlight_KNOBIntensityLow_KeyDown;
            Tb_Backlight_KNOBIntensityLow.Leave += Tb_Backlight_KNOBIntensityLow_Leave;
            // 
            // Tb_Backlight_KNOBIntensityHight
            // 
            Tb_Backlight_KNOBIntensityHight.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_Backlight_KNOBIntensityHight.Location = new Point(95, 16);
            Tb_Backlight_KNOBIntensityHight.MaxLength = 6;
            Tb_Backlight_KNOBIntensityHight.Name = "Tb_Backlight_KNOBIntensityHight";
            Tb_Backlight_KNOBIntensityHight.Size = new Size(65, 20);
            Tb_Backlight_KNOBIntensityHight.TabIndex = 19;
            Tb_Backlight_KNOBIntensityHight.Enter += Tb_Backlight_KNOBIntensityHight_Enter;
            Tb_Backlight_KNOBIntensityHight.KeyDown += Tb_Backlight_KNOBIntensityHight_KeyDown;
            Tb_Backlight_KNOBIntensityHight.Leave += Tb_Backlight_KNOBIntensityHight_Leave;
            // 
            // groupBox16
            // 
            groupBox16.Controls.Add(label80);
            groupBox16.Controls.Add(label135);
            groupBox16.Controls.Add(label102);
            groupBox16.Controls.Add(Tb_Backlight_LCDAfterglow);
            groupBox16.Controls.Add(label136);
            groupBox16.Controls.Add(label149);
            groupBox16.Controls.Add(label150);
            groupBox16.Controls.Add(Tb_Backlight_LCDIntensityLow);
            groupBox16.Controls.Add(Tb_Backlight_LCDIntensityHight);
            groupBox16.Enabled = false;
            groupBox16.Location = new Point(5, 128);
            groupBox16.Name = "groupBox16";
            groupBox16.Size = new Size(192, 89);
            groupBox16.TabIndex = 37;
            groupBox16.TabStop = false;
            groupBox16.Text = "LCD";
            // 
            // label80
            // 
            label80.AutoSize = true;
            label80.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label80.Location = new Point(167, 62);
            label80.Name = "label80";
            label80.Size = new Size(12, 13);
            label80.TabIndex = 34;
            label80.Text = "s";
            // 
            // label135
            // 
            label135.AutoSize = true;
            label135.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label135.Location = new Point(167, 19);
            label135.Name = "label135";
            label135.Size = new Size(15, 13);
            label135.TabIndex = 28;
            label135.Text = "%";
            // 
            // label102
            // 
            label102.AutoSize = true;
            label102.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label102.Location = new Point(6, 62);
            label102.Name = "label102";
            label102.Size = new Size(67, 13);
            label102.TabIndex = 33;
            label102.Text = "Knob action:";
            // 
            // Tb_Backlight_LCDAfterglow
            // 
            Tb_Backlight_LCDAfterglow.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_Backlight_LCDAfterglow.Location = new Point(95, 59);
            Tb_Backlight_LCDAfterglow.MaxLength = 6;
            Tb_Backlight_LCDAfterglow.Name = "Tb_Backlight_LCDAfterglow";
            Tb_Backlight_LCDAfterglow.Size = new Size(65, 20);
            Tb_Backlight_LCDAfterglow.TabIndex = 32;
            Tb_Backlight_LCDAfterglow.Enter += Tb_Backlight_LCDAfterglow_Enter;
            Tb_Backlight_LCDAfterglow.KeyDown += Tb_Backlight_LCDAfterglow_KeyDown;
            Tb_Backlight_LCDAfterglow.Leave += Tb_Backlight_LCDAfterglow_Leave;
            // 
            // label136
            // 
            label136.AutoSize = true;
            label136.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label136.Location = new Point(167, 40);
            label136.Name = "label136";
            label136.Size = new Size(15, 13);
            label136.TabIndex = 28;
            label136.Text = "%";
            // 
            // label149
            // 
            label149.AutoSize = true;
            label149.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label149.Location = new Point(6, 19);
            label149.Name = "label149";
            label149.Size = new Size(72, 13);
            label149.TabIndex = 24;
            label149.Text = "Intensity high:";
            // 
            // label150
            // 
            label150.AutoSize = true;
            label150.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label150.Location = new Point(6, 40);
            label150.Name = "label150";
            label150.Size = new Size(68, 13);
            label150.TabIndex = 24;
            label150.Text = "Intensity low:";
            // 
            // Tb_Backlight_LCDIntensityLow
            // 
            Tb_Backlight_LCDIntensityLow.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_Backlight_LCDIntensityLow.Location = new Point(95, 37);
            Tb_Backlight_LCDIntensityLow.MaxLength = 6;
            Tb_Backlight_LCDIntensityLow.Name = "Tb_Backlight_LCDIntensityLow";
            Tb_Backlight_LCDIntensityLow.Size = new Size(65, 20);
            Tb_Backlight_LCDIntensityLow.TabIndex = 19;
            Tb_Backlight_LCDIntensityLow.Enter += Tb_Backlight_LCDIntensityLow_Enter;
            Tb_Backlight_LCDIntensityLow.KeyDown += Tb_Backlight_LCDIntensityLow_KeyDown;
            Tb_Backlight_LCDIntensityLow.Leave += Tb_Backlight_LCDIntensityLow_Leave;
            // 
            // Tb_Backlight_LCDIntensityHight
            // 
            Tb_Backlight_LCDIntensityHight.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Tb_Backlight_LCDIntensityHight.Location = new Point(95, 16);
            Tb_Backlight_LCDIntensityHight.MaxLength = 6;
            Tb_Backlight_LCDIntensityHight.Name = "Tb_Backlight_LCDIntensityHight";
            Tb_Backlight_LCDIntensityHight.Size = new Size(65, 20);
            Tb_Backlight_LCDIntensityHight.TabIndex = 19;
            Tb_Backlight_LCDIntensityHight.Enter += Tb_Backlight_LCDIntensityHight_Enter;
            Tb_Backlight_LCDIntensityHight.KeyDown += Tb_Backlight_LCDIntensityHight_KeyDown;
            Tb_Backlight_LCDIntensityHight.Leave += Tb_Backlight_LCDIntensityHight_Leave;
            // 
            // groupBox18
            // 
            groupBox18.Controls.Add(label75);
            groupBox18.Controls.Add(Cb_Backlight_Afterglow);
            groupBox18.Controls.Add(Cb_Backlight_Knob);
            groupBox18.Controls.Add(label76);
            groupBox18.Controls.Add(Cb_Backlight_LCD);
            groupBox18.Controls.Add(label77);
            groupBox18.Controls.Add(Cb_Backlight_Mode);
            groupBox18.Controls.Add(label78);
            groupBox18.Enabled = false;
            groupBox18.Location = new Point(5, 7);
            groupBox18.Name = "groupBox18";
            groupBox18.Size = new Size(192, 115);
            groupBox18.TabIndex = 36;
            groupBox18.TabStop = false;
            groupBox18.Text = "Mode";
            // 
            // label75
            // 
            label75.AutoSize = true;
            label75.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label75.Location = new Point(6, 91);
            label75.Name = "label75";
            label75.Size = new Size(67, 13);
            label75.TabIndex = 31;
            label75.Text = "Knob action:";
            // 
            // Cb_Backlight_Afterglow
            // 
            Cb_Backlight_Afterglow.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Cb_Backlight_Afterglow.FormattingEnabled = true;
            Cb_Backlight_Afterglow.Items.AddRange(new object[] { "Off", "On" });
            Cb_Backlight_Afterglow.Location = new Point(95, 88);
            Cb_Backlight_Afterglow.Name = "Cb_Backlight_Afterglow";
            Cb_Backlight_Afterglow.Size = new Size(91, 21);
            Cb_Backlight_Afterglow.TabIndex = 30;
            Cb_Backlight_Afterglow.SelectedIndexChanged += Cb_Backlight_Afterglow_SelectedIndexChanged;
            // 
            // Cb_Backlight_Knob
            // 
            Cb_Backlight_Knob.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Cb_Backlight_Knob.FormattingEnabled = true;
            Cb_Backlight_Knob.Items.AddRange(new object[] { "Manual low", "Manual high" });
            Cb_Backlight_Knob.Location = new Point(95, 64);
            Cb_Backlight_Knob.Name = "Cb_Backlight_Knob";
            Cb_Backlight_Knob.Size = new Size(91, 21);
            Cb_Backlight_Knob.TabIndex = 29;
            Cb_Backlight_Knob.SelectedIndexChanged += Cb_Backlight_Knob_SelectedIndexChanged;
            // 
            // label76
            // 
            label76.AutoSize = true;
            label76.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label76.Location = new Point(6, 67);
            label76.Name = "label76";
            label76.Size = new Size(40, 13);
            label76.TabIndex = 28;
            label76.Text = "KNOB:";
            // 
            // Cb_Backlight_LCD
            // 
            Cb_Backlight_LCD.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Cb_Backlight_LCD.FormattingEnabled = true;
            Cb_Backlight_LCD.Items.AddRange(new object[] { "Manual low", "Manual high" });
            Cb_Backlight_LCD.Location = new Point(95, 40);
            Cb_Backlight_LCD.Name = "Cb_Backlight_LCD";
            Cb_Backlight_LCD.Size = new Size(91, 21);
            Cb_Backlight_LCD.TabIndex = 27;
            Cb_Backlight_LCD.SelectedIndexChanged += Cb_Backlight_LCD_SelectedIndexChanged;
            // 
            // label77
            // 
            label77.AutoSize = true;
            label77.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label77.Location = new Point(6, 43);
            label77.Name = "label77";
            label77.Size = new Size(31, 13);
            label77.TabIndex = 26;
            label77.Text = "LCD:";
            // 
            // Cb_Backlight_Mode
            // 
            Cb_Backlight_Mode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            Cb_Backlight_Mode.FormattingEnabled = true;
            Cb_Backlight_Mode.Items.AddRange(new object[] { "Off", "On" });
            Cb_Backlight_Mode.Location = new Point(95, 16);
            Cb_Backlight_Mode.Name = "Cb_Backlight_Mode";
            Cb_Backlight_Mode.Size = new Size(91, 21);
            Cb_Backlight_Mode.TabIndex = 25;
            Cb_Backlight_Mode.SelectedIndexChanged += Cb_Backlight_Mode_SelectedIndexChanged;
            // 
            // label78
            // 
            label78.AutoSize = true;
            label78.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label78.Location = new Point(6, 19);
            label78.Name = "label78";
            label78.Size = new Size(59, 13);
            label78.TabIndex = 24;
            label78.Text = "Central BL:";
            // 
            // TbRH
            // 
            TbRH.Controls.Add(label64);
            TbRH.Controls.Add(TbRHCorr);
            TbRH.Controls.Add(label65);
            TbRH.Location = new Point(4, 40);
            TbRH.Name = "TbRH";
            TbRH.Size = new Size(392, 376);
            TbRH.TabIndex = 14;
            TbRH.Text = "RH";
            TbRH.UseVisualStyleBackColor = true;
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label64.Location = new Point(9, 11);
            label64.Name = "label64";
            label64.Size = new Size(110, 13);
            label64.TabIndex = 21;
            label64.Text = "RH sensor correction:";
            // 
            // TbRHCorr
            // 
            TbRHCorr.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            TbRHCorr.Location = new Point(163, 8);
            TbRHCorr.MaxLength = 7;
            TbRHCorr.Name = "TbRHCorr";
            TbRHCorr.Size = new Size(48, 20);
            TbRHCorr.TabIndex = 20;
            TbRHCorr.Enter += TbRHCorr_Enter;
            TbRHCorr.KeyDown += TbRHCorr_KeyDown;
            TbRHCorr.Leave += TbRHCorr_Leave;
            // 
            // label65
            // 
            label65.AutoSize = true;
            label65.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label65.Location = new Point(219, 11);
            label65.Name = "label65";
            label65.Size = new Size(15, 13);
            label65.TabIndex = 22;
            label65.Text = "%";
            // 
            // textBox42
            // 
            textBox42.Location = new Point(79, 97);
            textBox42.Name = "textBox42";
            textBox42.ReadOnly = true;
            textBox42.Size = new Size(64, 20);
            textBox42.TabIndex = 0;
            // 
            // GbInitialization
            // 
            GbInitialization.Controls.Add(ChbPt1000);
            GbInitialization.Controls.Add(BtInitialization);
            GbInitialization.Controls.Add(TbInitialization);
            GbInitialization.Location = new Point(3, 453);
            GbInitialization.Name = "GbInitialization";
            GbInitialization.Size = new Size(713, 115);
            GbInitialization.TabIndex = 6;
            GbInitialization.TabStop = false;
            GbInitialization.Text = "Initialization";
            // 
            // ChbPt1000
            // 
            ChbPt1000.AutoSize = true;
            ChbPt1000.Location = new Point(572, 21);
            ChbPt1000.Name = "ChbPt1000";
            ChbPt1000.Size = new Size(60, 17);
            ChbPt1000.TabIndex = 49;
            ChbPt1000.Text = "Pt1000";
            ChbPt1000.UseVisualStyleBackColor = true;
            // 
            // BtInitialization
            // 
            BtInitialization.Location = new Point(572, 81);
            BtInitialization.Name = "BtInitialization";
            BtInitialization.Size = new Size(127, 23);
            BtInitialization.TabIndex = 48;
            BtInitialization.Text = "Initialization";
            BtInitialization.UseVisualStyleBackColor = true;
            BtInitialization.Click += BtInitialization_Click;
            // 
            // TbInitialization
            // 
            TbInitialization.Location = new Point(6, 19);
            TbInitialization.Multiline = true;
            TbInitialization.Name = "TbInitialization";
            TbInitialization.Size = new Size(558, 85);
            TbInitialization.TabIndex = 47;
            // 
            // ReadingTimer
            // 
            ReadingTimer.Interval = 500;
            ReadingTimer.Tick += ReadingTimer_Tick;
            // 
            // groupBox11
            // 
            groupBox11.Controls.Add(PbMinSize);
            groupBox11.Controls.Add(PbMaxSize);
            groupBox11.Controls.Add(label56);
            groupBox11.Controls.Add(label58);
            groupBox11.Controls.Add(TbSynchronizeSeconds);
            groupBox11.Controls.Add(TbSynchronizeMinute);
            groupBox11.Controls.Add(TbSynchronizeHour);
            groupBox11.Controls.Add(ChbSynchronizePCTime);
            groupBox11.Controls.Add(CbSynchronizeDay);
            groupBox11.Controls.Add(TbSynchronizeYear);
            groupBox11.Controls.Add(TbSynchronizeMonth);
            groupBox11.Controls.Add(TbSynchronizeDaynumber);
            groupBox11.Controls.Add(TbDate);
            groupBox11.Controls.Add(TbDay);
            groupBox11.Controls.Add(TbTime);
            groupBox11.Controls.Add(BtSynchronize);
            groupBox11.Controls.Add(label43);
            groupBox11.Controls.Add(LbDate);
            groupBox11.Controls.Add(label40);
            groupBox11.Controls.Add(LbDay);
            groupBox11.Controls.Add(label39);
            groupBox11.Controls.Add(LbTime);
            groupBox11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            groupBox11.Location = new Point(159, 197);
            groupBox11.Name = "groupBox11";
            groupBox11.Size = new Size(151, 250);
            groupBox11.TabIndex = 4;
            groupBox11.TabStop = false;
            groupBox11.Text = "RTC";
            // 
            // PbMinSize
            // 
            PbMinSize.Image = (Image)componentResourceManager.GetObject("PbMinSize.Image");
            PbMinSize.Location = new Point(128, 227);
            PbMinSize.Name = "PbMinSize";
            PbMinSize.Size = new Size(21, 21);
            PbMinSize.TabIndex = 45;
            PbMinSize.TabStop = false;
            toolTip1.SetToolTip(PbMinSize, "Resize window");
            PbMinSize.Click += PbMinSize_Click;
            // 
            // PbMaxSize
            // 
            PbMaxSize.Image = (Image)componentResourceManager.GetObject("PbMaxSize.Image");
            PbMaxSize.Location = new Point(128, 227);
            PbMaxSize.Name = "PbMaxSize";
            PbMaxSize.Size = new Size(21, 21);
            PbMaxSize.TabIndex = 44;
            PbMaxSize.TabStop = false;
            toolTip1.SetToolTip(PbMaxSize, "Resize window");
            PbMaxSize.Click += PbMaxSize_Click;
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.Location = new Point(107, 102);
            label56.Name = "label56";
            label56.Size = new Size(11, 13);
            label56.TabIndex = 40;
            label56.Text = ":";
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.Location = new Point(65, 102);
            label58.Name = "label58";
            label58.Size = new Size(11, 13);
            label58.TabIndex = 41;
            label58.Text = ":";
            // 
            // TbSynchronizeSeconds
            // 
            TbSynchronizeSeconds.Location = new Point(121, 99);
            TbSynchronizeSeconds.MaxLength = 2;
            TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            TbSynchronizeSeconds.Size = new Size(24, 20);
            TbSynchronizeSeconds.TabIndex = 35;
            // 
            // TbSynchronizeMinute
            // 
            TbSynchronizeMinute.Location = new Point(77, 99);
            TbSynchronizeMinute.MaxLength = 2;
            TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            TbSynchronizeMinute.Size = new Size(24, 20);
            TbSynchronizeMinute.TabIndex = 34;
            // 
            // TbSynchronizeHour
            // 
            TbSynchronizeHour.Location = new Point(38, 99);
            TbSynchronizeHour.MaxLength = 2;
            TbSynchronizeHour.Name = "TbSynchronizeHour";
            TbSynchronizeHour.Size = new Size(24, 20);
            TbSynchronizeHour.TabIndex = 33;
            // 
            // ChbSynchronizePCTime
            // 
            ChbSynchronizePCTime.AutoSize = true;
            ChbSynchronizePCTime.Checked = true;
            ChbSynchronizePCTime.CheckState = CheckState.Checked;
            ChbSynchronizePCTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            ChbSynchronizePCTime.Location = new Point(9, 81);
            ChbSynchronizePCTime.Name = "ChbSynchronizePCTime";
            ChbSynchronizePCTime.Size = new Size(66, 17);
            ChbSynchronizePCTime.TabIndex = 32;
            ChbSynchronizePCTime.Text = "PC Time";
            ChbSynchronizePCTime.UseVisualStyleBackColor = true;
            // 
            // CbSynchronizeDay
            // 
            CbSynchronizeDay.FormattingEnabled = true;
            CbSynchronizeDay.Items.AddRange(new object[] { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" });
            CbSynchronizeDay.Location = new Point(38, 120);
            CbSynchronizeDay.Name = "CbSynchronizeDay";
            CbSynchronizeDay.Size = new Size(107, 21);
            CbSynchronizeDay.TabIndex = 36;
            // 
            // TbSynchronizeYear
            // 
            TbSynchronizeYear.Location = new Point(98, 142);
            TbSynchronizeYear.Name = "TbSynchronizeYear";
            TbSynchronizeYear.Size = new Size(47, 20);
            TbSynchronizeYear.TabIndex = 39;
            // 
            // TbSynchronizeMonth
            // 
            TbSynchronizeMonth.Location = new Point(68, 142);
            TbSynchronizeMonth.MaxLength = 2;
            TbSynchronizeMonth.Name = "TbSynchronizeMonth";
            TbSynchronizeMonth.Size = new Size(24, 20);
            TbSynchronizeMonth.TabIndex = 38;
            // 
            // TbSynchronizeDaynumber
            // 
            TbSynchronizeDaynumber.Location = new Point(38, 142);
            TbSynchronizeDaynumber.MaxLength = 2;
            TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
            TbSynchronizeDaynumber.Size = new Size(24, 20);
            TbSynchronizeDaynumber.TabIndex = 37;
            // 
            // TbDate
            // 
            TbDate.Location = new Point(38, 55);
            TbDate.Name = "TbDate";
            TbDate.ReadOnly = true;
            TbDate.Size = new Size(106, 20);
            TbDate.TabIndex = 0;
            // 
            // TbDay
            // 
            TbDay.Location = new Point(38, 34);
            TbDay.Name = "TbDay";
            TbDay.ReadOnly = true;
            TbDay.Size = new Size(106, 20);
            TbDay.TabIndex = 0;
            // 
            // TbTime
            // 
            TbTime.Location = new Point(38, 13);
            TbTime.Name = "TbTime";
            TbTime.ReadOnly = true;
            TbTime.Size = new Size(106, 20);
            TbTime.TabIndex = 0;
            // 
            // BtSynchronize
            // 
            BtSynchronize.BackColor = SystemColors.Control;
            BtSynchronize.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            BtSynchronize.ForeColor = SystemColors.ControlText;
            BtSynchronize.Image = (Image)componentResourceManager.GetObject("BtSynchronize.Image");
            BtSynchronize.ImageAlign = ContentAlignment.MiddleLeft;
            BtSynchronize.Location = new Point(9, 168);
            BtSynchronize.Name = "BtSynchronize";
            BtSynchronize.Size = new Size(136, 23);
            BtSynchronize.TabIndex = 40;
            BtSynchronize.Text = "Synchronize";
            BtSynchronize.UseVisualStyleBackColor = false;
            BtSynchronize.Click += BtSynchronize_Click;
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label43.Location = new Point(6, 145);
            label43.Name = "label43";
            label43.Size = new Size(33, 13);
            label43.TabIndex = 0;
            label43.Text = "Date:";
            // 
            // LbDate
            // 
            LbDate.AutoSize = true;
            LbDate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            LbDate.Location = new Point(6, 58);
            LbDate.Name = "LbDate";
            LbDate.Size = new Size(33, 13);
            LbDate.TabIndex = 0;
            LbDate.Text = "Date:";
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label40.Location = new Point(6, 122);
            label40.Name = "label40";
            label40.Size = new Size(29, 13);
            label40.TabIndex = 0;
            label40.Text = "Day:";
            // 
            // LbDay
            // 
            LbDay.AutoSize = true;
            LbDay.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            LbDay.Location = new Point(6, 37);
            LbDay.Name = "LbDay";
            LbDay.Size = new Size(29, 13);
            LbDay.TabIndex = 0;
            LbDay.Text = "Day:";
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label39.Location = new Point(6, 102);
            label39.Name = "label39";
            label39.Size = new Size(33, 13);
            label39.TabIndex = 0;
            label39.Text = "Time:";
            // 
            // LbTime
            // 
            LbTime.AutoSize = true;
            LbTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            LbTime.Location = new Point(6, 16);
            LbTime.Name = "LbTime";
            LbTime.Size = new Size(33, 13);
            LbTime.TabIndex = 0;
            LbTime.Text = "Time:";
            // 
            // textBox36
            // 
            textBox36.Location = new Point(79, 118);
            textBox36.Name = "textBox36";
            textBox36.ReadOnly = true;
            textBox36.Size = new Size(64, 20);
            textBox36.TabIndex = 0;
            // 
            // textBox24
            // 
            textBox24.Enabled = false;
            textBox24.Location = new Point(79, 76);
            textBox24.Name = "textBox24";
            textBox24.ReadOnly = true;
            textBox24.Size = new Size(64, 20);
            textBox24.TabIndex = 24;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(label44);
            groupBox5.Controls.Add(btdi1);
            groupBox5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            groupBox5.Location = new Point(159, 27);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(151, 56);
            groupBox5.TabIndex = 1;
            groupBox5.TabStop = false;
            groupBox5.Text = "Digital inputs";
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label44.Location = new Point(6, 17);
            label44.Name = "label44";
            label44.Size = new Size(52, 13);
            label44.TabIndex = 53;
            label44.Text = "Presence";
            // 
            // groupBox15
            // 
            groupBox15.Controls.Add(btoutheat);
            groupBox15.Controls.Add(label49);
            groupBox15.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
            groupBox15.Location = new Point(159, 89);
            groupBox15.Name = "groupBox15";
            groupBox15.Size = new Size(151, 102);
            groupBox15.TabIndex = 2;
            groupBox15.TabStop = false;
            groupBox15.Text = "Digital outputs";
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label49.Location = new Point(6, 22);
            label49.Name = "label49";
            label49.Size = new Size(30, 13);
            label49.TabIndex = 54;
            label49.Text = "Heat";
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { mainToolStripMenuItem, toolsToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(716, 24);
            menuStrip1.TabIndex = 117;
            menuStrip1.Text = "menuStrip1";
            // 
            // mainToolStripMenuItem
            // 
            mainToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { refreshToolStripMenuItem, writeAllToEepromToolStripMenuItem, sWResetToolStripMenuItem, closeToolStripMenuItem });
            mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            mainToolStripMenuItem.Size = new Size(46, 20);
            mainToolStripMenuItem.Text = "Main";
            // 
            // refreshToolStripMenuItem
            // 
            refreshToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("refreshToolStripMenuItem.Image");
            refreshToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            refreshToolStripMenuItem.Size = new Size(208, 26);
            refreshToolStripMenuItem.Text = "Refresh   (F5)";
            refreshToolStripMenuItem.Click += refreshToolStripMenuItem_Click;
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            writeAllToEepromToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("writeAllToEepromToolStripMenuItem.Image");
            writeAllToEepromToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            writeAllToEepromToolStripMenuItem.Size = new Size(208, 26);
            writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom   (F8)";
            writeAllToEepromToolStripMenuItem.Click += writeAllToEepromToolStripMenuItem_Click;
            // 
            // sWResetToolStripMenuItem
            // 
            sWResetToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("sWResetToolStripMenuItem.Image");
            sWResetToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            sWResetToolStripMenuItem.Name = "sWResetToolStripMenuItem";
            sWResetToolStripMenuItem.Size = new Size(208, 26);
            sWResetToolStripMenuItem.Text = "SW reset    (F9)";
            sWResetToolStripMenuItem.Click += sWResetToolStripMenuItem_Click;
            // 
            // closeToolStripMenuItem
            // 
            closeToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("closeToolStripMenuItem.Image");
            closeToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            closeToolStripMenuItem.Size = new Size(208, 26);
            closeToolStripMenuItem.Text = "Close   (Alt+F4)";
            closeToolStripMenuItem.Click += closeToolStripMenuItem_Click;
            // 
            // toolsToolStripMenuItem
            // 
            toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { graphToolStripMenuItem, createRegisterFileToolStripMenuItem, openSettingFileToolStripMenuItem, timeScheduleToolStripMenuItem });
            toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            toolsToolStripMenuItem.Size = new Size(46, 20);
            toolsToolStripMenuItem.Text = "Tools";
            // 
            // graphToolStripMenuItem
            // 
            graphToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("graphToolStripMenuItem.Image");
            graphToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            graphToolStripMenuItem.Size = new Size(172, 26);
            graphToolStripMenuItem.Text = "Chart";
            graphToolStripMenuItem.Click += graphToolStripMenuItem_Click;
            // 
            // createRegisterFileToolStripMenuItem
            // 
            createRegisterFileToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("createRegisterFileToolStripMenuItem.Image");
            createRegisterFileToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            createRegisterFileToolStripMenuItem.Size = new Size(172, 26);
            createRegisterFileToolStripMenuItem.Text = "Create register list";
            createRegisterFileToolStripMenuItem.Click += createRegisterFileToolStripMenuItem_Click;
            // 
            // openSettingFileToolStripMenuItem
            // 
            openSettingFileToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("openSettingFileToolStripMenuItem.Image");
            openSettingFileToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            openSettingFileToolStripMenuItem.Size = new Size(172, 26);
            openSettingFileToolStripMenuItem.Text = "Open register list";
            openSettingFileToolStripMenuItem.Click += openSettingFileToolStripMenuItem_Click;
            // 
            // timeScheduleToolStripMenuItem
            // 
            timeScheduleToolStripMenuItem.Image = (Image)componentResourceManager.GetObject("timeScheduleToolStripMenuItem.Image");
            timeScheduleToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            timeScheduleToolStripMenuItem.Name = "timeScheduleToolStripMenuItem";
            timeScheduleToolStripMenuItem.Size = new Size(172, 26);
            timeScheduleToolStripMenuItem.Text = "Time schedule";
            timeScheduleToolStripMenuItem.Click += timeScheduleToolStripMenuItem_Click;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripStatusSTATUS, toolStripStatusUPTIME, toolStripStatusINIT, toolStripProgressBar1, toolStripStatusCOMMISSIONING, PictureEepromWrite });
            statusStrip1.Location = new Point(0, 575);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(716, 25);
            statusStrip1.SizingGrip = false;
            statusStrip1.TabIndex = 118;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusSTATUS
            // 
            toolStripStatusSTATUS.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            toolStripStatusSTATUS.Image = (Image)componentResourceManager.GetObject("toolStripStatusSTATUS.Image");
            toolStripStatusSTATUS.ImageScaling = ToolStripItemImageScaling.None;
            toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            toolStripStatusSTATUS.Size = new Size(58, 20);
            toolStripStatusSTATUS.Text = "Status";
            // 
            // toolStripStatusUPTIME
            // 
            toolStripStatusUPTIME.Image = (Image)componentResourceManager.GetObject("toolStripStatusUPTIME.Image");
            toolStripStatusUPTIME.ImageScaling = ToolStripItemImageScaling.None;
            toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            toolStripStatusUPTIME.Size = new Size(66, 20);
            toolStripStatusUPTIME.Text = "Uptime";
            // 
            // toolStripStatusINIT
            // 
            toolStripStatusINIT.Image = (Image)componentResourceManager.GetObject("toolStripStatusINIT.Image");
            toolStripStatusINIT.ImageScaling = ToolStripItemImageScaling.None;
            toolStripStatusINIT.Name = "toolStripStatusINIT";
            toolStripStatusINIT.Size = new Size(44, 20);
            toolStripStatusINIT.Text = "Init";
            toolStripStatusINIT.Visible = false;
            // 
            // toolStripProgressBar1
            // 
            toolStripProgressBar1.Maximum = 137;
            toolStripProgressBar1.Name = "toolStripProgressBar1";
            toolStripProgressBar1.Size = new Size(100, 19);
            toolStripProgressBar1.Visible = false;
            // 
            // toolStripStatusCOMMISSIONING
            // 
            toolStripStatusCOMMISSIONING.Image = (Image)componentResourceManager.GetObject("toolStripStatusCOMMISSIONING.Image");
            toolStripStatusCOMMISSIONING.ImageScaling = ToolStripItemImageScaling.None;
            toolStripStatusCOMMISSIONING.Name = "toolStripStatusCOMMISSIONING";
            toolStripStatusCOMMISSIONING.Size = new Size(111, 20);
            toolStripStatusCOMMISSIONING.Text = "Commissioning";
            toolStripStatusCOMMISSIONING.Visible = false;
            // 
            // PictureEepromWrite
            // 
            PictureEepromWrite.Image = (Image)componentResourceManager.GetObject("PictureEepromWrite.Image");
            PictureEepromWrite.ImageScaling = ToolStripItemImageScaling.None;
            PictureEepromWrite.Name = "PictureEepromWrite";
            PictureEepromWrite.Size = new Size(20, 20);
            PictureEepromWrite.ToolTipText = "Eeprom writes";
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(TbActRH);
            groupBox2.Controls.Add(label63);
            groupBox2.Controls.Add(label38);
            groupBox2.Controls.Add(label31);
            groupBox2.Controls.Add(label33);
            groupBox2.Controls.Add(label32);
            groupBox2.Controls.Add(label41);
            groupBox2.Controls.Add(label42);
            groupBox2.Controls.Add(textBox19);
            groupBox2.Controls.Add(textBox24);
            groupBox2.Controls.Add(textBox23);
            groupBox2.Controls.Add(textBox42);
            groupBox2.Controls.Add(TbPIDHeat);
            groupBox2.Controls.Add(textBox36);
            groupBox2.Location = new Point(3, 197);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(150, 250);
            groupBox2.TabIndex = 119;
            groupBox2.TabStop = false;
            // 
            // TbActRH
            // 
            TbActRH.Location = new Point(79, 139);
            TbActRH.Name = "TbActRH";
            TbActRH.ReadOnly = true;
            TbActRH.Size = new Size(64, 20);
            TbActRH.TabIndex = 76;
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            label63.Location = new Point(3, 142);
            label63.Name = "label63";
            label63.Size = new Size(45, 13);
            label63.TabIndex = 77;
            label63.Text = "Act. RH";
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Location = new Point(3, 121);
            label38.Name = "label38";
            label38.Size = new Size(70, 13);
            label38.TabIndex = 34;
            label38.Text = "Set temp corr";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new Point(3, 58);
            label31.Name = "label31";
            label31.Size = new Size(52, 13);
            label31.TabIndex = 33;
            label31.Text = "Act. temp";
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new Point(3, 100);
            label33.Name = "label33";
            label33.Size = new Size(66, 13);
            label33.TabIndex = 35;
            label33.Text = "Actual mode";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new Point(3, 37);
            label32.Name = "label32";
            label32.Size = new Size(56, 13);
            label32.TabIndex = 30;
            label32.Text = "Setp. heat";
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Location = new Point(3, 79);
            label41.Name = "label41";
            label41.Size = new Size(69, 13);
            label41.TabIndex = 32;
            label41.Text = "Outside temp";
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Location = new Point(3, 16);
            label42.Name = "label42";
            label42.Size = new Size(51, 13);
            label42.TabIndex = 31;
            label42.Text = "PID Heat";
            // 
            // Form_id_0334_fw_0209
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(716, 600);
            Controls.Add(groupBox17);
            Controls.Add(groupBox2);
            Controls.Add(statusStrip1);
            Controls.Add(menuStrip1);
            Controls.Add(groupBox15);
            Controls.Add(groupBox5);
            Controls.Add(groupBox11);
            Controls.Add(GbInitialization);
            Controls.Add(tabControl1);
            Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            KeyPreview = true;
            MinimumSize = new Size(320, 490);
            Name = "Form_id_0334_fw_0208";
            Activated += FormFC010_Activated;
            FormClosed += FormFC010_FormClosed;
            Load += FormFC010_Load;
            KeyDown += FormUC300_KeyDown;
            groupBox17.ResumeLayout(false);
            groupBox17.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabControl2.ResumeLayout(false);
            tabPage7.ResumeLayout(false);
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            ((ISupportInitialize)pictureBox10).EndInit();
            ((ISupportInitialize)pictureBox25).EndInit();
            ((ISupportInitialize)pictureBox19).EndInit();
            ((ISupportInitialize)pictureBox11).EndInit();
            groupBox10.ResumeLayout(false);
            groupBox10.PerformLayout();
            ((ISupportInitialize)pictureBox22).EndInit();
            ((ISupportInitialize)pictureBox23).EndInit();
            ((ISupportInitialize)pictureBox24).EndInit();
            ((ISupportInitialize)pictureBox21).EndInit();
            ((ISupportInitialize)pictureBox18).EndInit();
            ((ISupportInitialize)pictureBox12).EndInit();
            ((ISupportInitialize)pictureBox16).EndInit();
            ((ISupportInitialize)pictureBox17).EndInit();
            ((ISupportInitialize)pictureBox15).EndInit();
            ((ISupportInitialize)pictureBox13).EndInit();
            ((ISupportInitialize)pictureBox14).EndInit();
            tabPage8.ResumeLayout(false);
            groupBox12.ResumeLayout(false);
            groupBox12.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)pictureBox2).EndInit();
            ((ISupportInitialize)pictureBox3).EndInit();
            ((ISupportInitialize)pictureBox4).EndInit();
            groupBox13.ResumeLayout(false);
            groupBox13.PerformLayout();
            ((ISupportInitialize)pictureBox5).EndInit();
            ((ISupportInitialize)pictureBox6).EndInit();
            ((ISupportInitialize)pictureBox7).EndInit();
            ((ISupportInitialize)pictureBox8).EndInit();
            ((ISupportInitialize)pictureBox9).EndInit();
            ((ISupportInitialize)pictureBox20).EndInit();
            ((ISupportInitialize)pictureBox26).EndInit();
            ((ISupportInitialize)pictureBox27).EndInit();
            ((ISupportInitialize)pictureBox28).EndInit();
            ((ISupportInitialize)pictureBox29).EndInit();
            ((ISupportInitialize)pictureBox30).EndInit();
            tabPage9.ResumeLayout(false);
            groupBox27.ResumeLayout(false);
            groupBox27.PerformLayout();
            groupBox26.ResumeLayout(false);
            groupBox26.PerformLayout();
            groupBox25.ResumeLayout(false);
            groupBox25.PerformLayout();
            groupBox24.ResumeLayout(false);
            groupBox24.PerformLayout();
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            GbControllerSettingsRegulationType.ResumeLayout(false);
            GbControllerSettingsRegulationType.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox19.ResumeLayout(false);
            groupBox19.PerformLayout();
            ValvePolarityFC010.ResumeLayout(false);
            ValvePolarityFC010.PerformLayout();
            groupBox20.ResumeLayout(false);
            groupBox20.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox14.ResumeLayout(false);
            groupBox14.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            tabPage6.ResumeLayout(false);
            groupBox21.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            tabPage5.ResumeLayout(false);
            tabPage5.PerformLayout();
            TbBacklight.ResumeLayout(false);
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            groupBox16.ResumeLayout(false);
            groupBox16.PerformLayout();
            groupBox18.ResumeLayout(false);
            groupBox18.PerformLayout();
            TbRH.ResumeLayout(false);
            TbRH.PerformLayout();
            GbInitialization.ResumeLayout(false);
            GbInitialization.PerformLayout();
            groupBox11.ResumeLayout(false);
            groupBox11.PerformLayout();
            ((ISupportInitialize)PbMinSize).EndInit();
            ((ISupportInitialize)PbMaxSize).EndInit();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox15.ResumeLayout(false);
            groupBox15.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
