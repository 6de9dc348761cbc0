namespace Caldelio
{
    partial class FormUI
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PnContent = new System.Windows.Forms.Panel();
            this.components = new System.ComponentModel.Container();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.Panel_PushButton = new System.Windows.Forms.Panel();
            this.PanelLatchPUSH = new System.Windows.Forms.Panel();
            this.GbKnobSettings = new System.Windows.Forms.GroupBox();
            this.Gb_Digital_Digitalinputs = new System.Windows.Forms.GroupBox();
            this.Gbox_Digital = new System.Windows.Forms.GroupBox();
            this.GboxRTC = new System.Windows.Forms.GroupBox();
            this.Gbox_TPO = new System.Windows.Forms.GroupBox();
            this.timeScheduleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GbHumidity = new System.Windows.Forms.GroupBox();
            this.GboxRH = new System.Windows.Forms.GroupBox();
            this.Panel_DO1 = new System.Windows.Forms.Panel();
            this.PanelDO1 = new System.Windows.Forms.Panel();
            this.Gb_Digital_DigitalOutputs = new System.Windows.Forms.GroupBox();
            this.Panel_DO2 = new System.Windows.Forms.Panel();
            this.PanelDO2 = new System.Windows.Forms.Panel();
            this.PanelLatchDI1 = new System.Windows.Forms.Panel();
            this.PanelLatchDI2 = new System.Windows.Forms.Panel();
            this.Panel_DI1 = new System.Windows.Forms.Panel();
            this.Panel_DI2 = new System.Windows.Forms.Panel();
            this.Panel_DO3 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.TpTemperature = new System.Windows.Forms.TabPage();
            this.Panel_CFFirmware = new System.Windows.Forms.Panel();
            this.Panel_Address = new System.Windows.Forms.Panel();
            this.Panel_NewAddress = new System.Windows.Forms.Panel();
            this.Panel_Baudrate = new System.Windows.Forms.Panel();
            this.LbDI1Count = new System.Windows.Forms.Label();
            this.LbDI2Count = new System.Windows.Forms.Label();
            this.LbPushCount = new System.Windows.Forms.Label();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.Tb_Temperature_SetTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDayTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetNightTemp = new System.Windows.Forms.TextBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.Tb_Temperature_SetOutsideTemp = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDHWTemp = new System.Windows.Forms.TextBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.Tb_Temperature_SetHeatingCurve = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetTemp_Min = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetTemp_Max = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetOutsideTemp_Min = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetOutsideTemp_Max = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDHWTemp_Min = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_SetDHWTemp_Max = new System.Windows.Forms.TextBox();
            this.Cb_Temperature_OperationMode = new System.Windows.Forms.ComboBox();
            this.Tb_Temperature_DecShowPlace = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_DecSetPlace = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_Corr = new System.Windows.Forms.TextBox();
            this.Tb_Temperature_Step = new System.Windows.Forms.TextBox();
            this.TbAddress = new System.Windows.Forms.TextBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.webSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TbFirmwareHex = new System.Windows.Forms.TextBox();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.Tb_CFFirmware = new System.Windows.Forms.TextBox();
            this.TbModulHexa = new System.Windows.Forms.TextBox();
            this.LbModul = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.TpTemperature.SuspendLayout();
            this.PnContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.TpTemperature);
            this.tabControl1.Location = new System.Drawing.Point(12, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(790, 142);
            this.tabControl1.TabIndex = 0;
            // 
            // TpTemperature
            // 
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDayTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetNightTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetOutsideTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDHWTemp);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetHeatingCurve);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetTemp_Min);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetTemp_Max);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetOutsideTemp_Min);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetOutsideTemp_Max);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDHWTemp_Min);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_SetDHWTemp_Max);
            this.TpTemperature.Controls.Add(this.Cb_Temperature_OperationMode);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_DecShowPlace);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_DecSetPlace);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_Corr);
            this.TpTemperature.Controls.Add(this.Tb_Temperature_Step);
            this.TpTemperature.Location = new System.Drawing.Point(4, 22);
            this.TpTemperature.Name = "TpTemperature";
            this.TpTemperature.Padding = new System.Windows.Forms.Padding(3);
            this.TpTemperature.Size = new System.Drawing.Size(782, 116);
            this.TpTemperature.TabIndex = 0;
            this.TpTemperature.Text = "Temperature";
            this.TpTemperature.UseVisualStyleBackColor = true;
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Location = new System.Drawing.Point(12, 175);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbBaudrate.TabIndex = 1;
            // 
            // Panel_PushButton
            // 
            this.Panel_PushButton.Location = new System.Drawing.Point(172, 175);
            this.Panel_PushButton.Name = "Panel_PushButton";
            this.Panel_PushButton.Size = new System.Drawing.Size(150, 80);
            this.Panel_PushButton.TabIndex = 2;
            // 
            // PanelLatchPUSH
            // 
            this.PanelLatchPUSH.Location = new System.Drawing.Point(332, 175);
            this.PanelLatchPUSH.Name = "PanelLatchPUSH";
            this.PanelLatchPUSH.Size = new System.Drawing.Size(150, 80);
            this.PanelLatchPUSH.TabIndex = 3;
            // 
            // GbKnobSettings
            // 
            this.GbKnobSettings.Location = new System.Drawing.Point(492, 175);
            this.GbKnobSettings.Name = "GbKnobSettings";
            this.GbKnobSettings.Size = new System.Drawing.Size(150, 80);
            this.GbKnobSettings.TabIndex = 4;
            this.GbKnobSettings.Text = "GbKnobSettings";
            // 
            // Gb_Digital_Digitalinputs
            // 
            this.Gb_Digital_Digitalinputs.Location = new System.Drawing.Point(652, 175);
            this.Gb_Digital_Digitalinputs.Name = "Gb_Digital_Digitalinputs";
            this.Gb_Digital_Digitalinputs.Size = new System.Drawing.Size(150, 80);
            this.Gb_Digital_Digitalinputs.TabIndex = 5;
            this.Gb_Digital_Digitalinputs.Text = "Gb_Digital_Digitalinputs";
            // 
            // Gbox_Digital
            // 
            this.Gbox_Digital.Location = new System.Drawing.Point(12, 261);
            this.Gbox_Digital.Name = "Gbox_Digital";
            this.Gbox_Digital.Size = new System.Drawing.Size(150, 80);
            this.Gbox_Digital.TabIndex = 6;
            this.Gbox_Digital.Text = "Gbox_Digital";
            // 
            // GboxRTC
            // 
            this.GboxRTC.Location = new System.Drawing.Point(172, 261);
            this.GboxRTC.Name = "GboxRTC";
            this.GboxRTC.Size = new System.Drawing.Size(150, 80);
            this.GboxRTC.TabIndex = 7;
            this.GboxRTC.Text = "GboxRTC";
            // 
            // Gbox_TPO
            // 
            this.Gbox_TPO.Location = new System.Drawing.Point(332, 261);
            this.Gbox_TPO.Name = "Gbox_TPO";
            this.Gbox_TPO.Size = new System.Drawing.Size(150, 80);
            this.Gbox_TPO.TabIndex = 8;
            this.Gbox_TPO.Text = "Gbox_TPO";
            // 
            // GbHumidity
            // 
            this.GbHumidity.Location = new System.Drawing.Point(492, 261);
            this.GbHumidity.Name = "GbHumidity";
            this.GbHumidity.Size = new System.Drawing.Size(150, 80);
            this.GbHumidity.TabIndex = 9;
            this.GbHumidity.Text = "GbHumidity";
            // 
            // GboxRH
            // 
            this.GboxRH.Location = new System.Drawing.Point(652, 261);
            this.GboxRH.Name = "GboxRH";
            this.GboxRH.Size = new System.Drawing.Size(150, 80);
            this.GboxRH.TabIndex = 10;
            this.GboxRH.Text = "GboxRH";
            // 
            // Panel_DO1
            // 
            this.Panel_DO1.Location = new System.Drawing.Point(12, 347);
            this.Panel_DO1.Name = "Panel_DO1";
            this.Panel_DO1.Size = new System.Drawing.Size(150, 80);
            this.Panel_DO1.TabIndex = 11;
            // 
            // PanelDO1
            // 
            this.PanelDO1.Location = new System.Drawing.Point(172, 347);
            this.PanelDO1.Name = "PanelDO1";
            this.PanelDO1.Size = new System.Drawing.Size(150, 80);
            this.PanelDO1.TabIndex = 12;
            // 
            // Gb_Digital_DigitalOutputs
            // 
            this.Gb_Digital_DigitalOutputs.Location = new System.Drawing.Point(332, 347);
            this.Gb_Digital_DigitalOutputs.Name = "Gb_Digital_DigitalOutputs";
            this.Gb_Digital_DigitalOutputs.Size = new System.Drawing.Size(150, 80);
            this.Gb_Digital_DigitalOutputs.TabIndex = 13;
            this.Gb_Digital_DigitalOutputs.Text = "Gb_Digital_DigitalOutputs";
            // 
            // Panel_DO2
            // 
            this.Panel_DO2.Location = new System.Drawing.Point(492, 347);
            this.Panel_DO2.Name = "Panel_DO2";
            this.Panel_DO2.Size = new System.Drawing.Size(150, 80);
            this.Panel_DO2.TabIndex = 14;
            // 
            // PanelDO2
            // 
            this.PanelDO2.Location = new System.Drawing.Point(652, 347);
            this.PanelDO2.Name = "PanelDO2";
            this.PanelDO2.Size = new System.Drawing.Size(150, 80);
            this.PanelDO2.TabIndex = 15;
            // 
            // PanelLatchDI1
            // 
            this.PanelLatchDI1.Location = new System.Drawing.Point(12, 433);
            this.PanelLatchDI1.Name = "PanelLatchDI1";
            this.PanelLatchDI1.Size = new System.Drawing.Size(150, 80);
            this.PanelLatchDI1.TabIndex = 16;
            // 
            // PanelLatchDI2
            // 
            this.PanelLatchDI2.Location = new System.Drawing.Point(172, 433);
            this.PanelLatchDI2.Name = "PanelLatchDI2";
            this.PanelLatchDI2.Size = new System.Drawing.Size(150, 80);
            this.PanelLatchDI2.TabIndex = 17;
            // 
            // Panel_DI1
            // 
            this.Panel_DI1.Location = new System.Drawing.Point(332, 433);
            this.Panel_DI1.Name = "Panel_DI1";
            this.Panel_DI1.Size = new System.Drawing.Size(150, 80);
            this.Panel_DI1.TabIndex = 18;
            // 
            // Panel_DI2
            // 
            this.Panel_DI2.Location = new System.Drawing.Point(492, 433);
            this.Panel_DI2.Name = "Panel_DI2";
            this.Panel_DI2.Size = new System.Drawing.Size(150, 80);
            this.Panel_DI2.TabIndex = 19;
            // 
            // Panel_DO3
            // 
            this.Panel_DO3.Location = new System.Drawing.Point(652, 433);
            this.Panel_DO3.Name = "Panel_DO3";
            this.Panel_DO3.Size = new System.Drawing.Size(150, 80);
            this.Panel_DO3.TabIndex = 20;
            // 
            // Panel_CFFirmware
            // 
            this.Panel_CFFirmware.Location = new System.Drawing.Point(12, 519);
            this.Panel_CFFirmware.Name = "Panel_CFFirmware";
            this.Panel_CFFirmware.Size = new System.Drawing.Size(150, 80);
            this.Panel_CFFirmware.TabIndex = 21;
            // 
            // Panel_Address
            // 
            this.Panel_Address.Location = new System.Drawing.Point(172, 519);
            this.Panel_Address.Name = "Panel_Address";
            this.Panel_Address.Size = new System.Drawing.Size(150, 80);
            this.Panel_Address.TabIndex = 22;
            // 
            // Panel_NewAddress
            // 
            this.Panel_NewAddress.Location = new System.Drawing.Point(332, 519);
            this.Panel_NewAddress.Name = "Panel_NewAddress";
            this.Panel_NewAddress.Size = new System.Drawing.Size(150, 80);
            this.Panel_NewAddress.TabIndex = 23;
            // 
            // Panel_Baudrate
            // 
            this.Panel_Baudrate.Location = new System.Drawing.Point(492, 519);
            this.Panel_Baudrate.Name = "Panel_Baudrate";
            this.Panel_Baudrate.Size = new System.Drawing.Size(150, 80);
            this.Panel_Baudrate.TabIndex = 24;
            // 
            // LbDI1Count
            // 
            this.LbDI1Count.Location = new System.Drawing.Point(652, 519);
            this.LbDI1Count.Name = "LbDI1Count";
            this.LbDI1Count.Size = new System.Drawing.Size(150, 20);
            this.LbDI1Count.TabIndex = 25;
            this.LbDI1Count.Text = "LbDI1Count";
            this.LbDI1Count.AutoSize = true;
            // 
            // LbDI2Count
            // 
            this.LbDI2Count.Location = new System.Drawing.Point(12, 605);
            this.LbDI2Count.Name = "LbDI2Count";
            this.LbDI2Count.Size = new System.Drawing.Size(150, 20);
            this.LbDI2Count.TabIndex = 26;
            this.LbDI2Count.Text = "LbDI2Count";
            this.LbDI2Count.AutoSize = true;
            // 
            // LbPushCount
            // 
            this.LbPushCount.Location = new System.Drawing.Point(172, 605);
            this.LbPushCount.Name = "LbPushCount";
            this.LbPushCount.Size = new System.Drawing.Size(150, 20);
            this.LbPushCount.TabIndex = 27;
            this.LbPushCount.Text = "LbPushCount";
            this.LbPushCount.AutoSize = true;
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.Location = new System.Drawing.Point(332, 605);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.LbBaudrate.TabIndex = 28;
            this.LbBaudrate.Text = "LbBaudrate";
            this.LbBaudrate.AutoSize = true;
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(492, 605);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(150, 80);
            this.GbInitialization.TabIndex = 29;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // Tb_Temperature_SetTemp
            // 
            this.Tb_Temperature_SetTemp.Location = new System.Drawing.Point(6, 6);
            this.Tb_Temperature_SetTemp.Name = "Tb_Temperature_SetTemp";
            this.Tb_Temperature_SetTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetTemp.TabIndex = 30;
            // 
            // Tb_Temperature_SetDayTemp
            // 
            this.Tb_Temperature_SetDayTemp.Location = new System.Drawing.Point(161, 6);
            this.Tb_Temperature_SetDayTemp.Name = "Tb_Temperature_SetDayTemp";
            this.Tb_Temperature_SetDayTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDayTemp.TabIndex = 31;
            // 
            // Tb_Temperature_SetNightTemp
            // 
            this.Tb_Temperature_SetNightTemp.Location = new System.Drawing.Point(316, 6);
            this.Tb_Temperature_SetNightTemp.Name = "Tb_Temperature_SetNightTemp";
            this.Tb_Temperature_SetNightTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetNightTemp.TabIndex = 32;
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(652, 605);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(150, 20);
            this.PbMinSize.TabIndex = 33;
            // 
            // Tb_Temperature_SetOutsideTemp
            // 
            this.Tb_Temperature_SetOutsideTemp.Location = new System.Drawing.Point(471, 6);
            this.Tb_Temperature_SetOutsideTemp.Name = "Tb_Temperature_SetOutsideTemp";
            this.Tb_Temperature_SetOutsideTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetOutsideTemp.TabIndex = 34;
            // 
            // Tb_Temperature_SetDHWTemp
            // 
            this.Tb_Temperature_SetDHWTemp.Location = new System.Drawing.Point(626, 6);
            this.Tb_Temperature_SetDHWTemp.Name = "Tb_Temperature_SetDHWTemp";
            this.Tb_Temperature_SetDHWTemp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDHWTemp.TabIndex = 35;
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(12, 691);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(150, 20);
            this.PbMaxSize.TabIndex = 36;
            // 
            // Tb_Temperature_SetHeatingCurve
            // 
            this.Tb_Temperature_SetHeatingCurve.Location = new System.Drawing.Point(6, 32);
            this.Tb_Temperature_SetHeatingCurve.Name = "Tb_Temperature_SetHeatingCurve";
            this.Tb_Temperature_SetHeatingCurve.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetHeatingCurve.TabIndex = 37;
            // 
            // Tb_Temperature_SetTemp_Min
            // 
            this.Tb_Temperature_SetTemp_Min.Location = new System.Drawing.Point(161, 32);
            this.Tb_Temperature_SetTemp_Min.Name = "Tb_Temperature_SetTemp_Min";
            this.Tb_Temperature_SetTemp_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetTemp_Min.TabIndex = 38;
            // 
            // Tb_Temperature_SetTemp_Max
            // 
            this.Tb_Temperature_SetTemp_Max.Location = new System.Drawing.Point(316, 32);
            this.Tb_Temperature_SetTemp_Max.Name = "Tb_Temperature_SetTemp_Max";
            this.Tb_Temperature_SetTemp_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetTemp_Max.TabIndex = 39;
            // 
            // Tb_Temperature_SetOutsideTemp_Min
            // 
            this.Tb_Temperature_SetOutsideTemp_Min.Location = new System.Drawing.Point(471, 32);
            this.Tb_Temperature_SetOutsideTemp_Min.Name = "Tb_Temperature_SetOutsideTemp_Min";
            this.Tb_Temperature_SetOutsideTemp_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetOutsideTemp_Min.TabIndex = 40;
            // 
            // Tb_Temperature_SetOutsideTemp_Max
            // 
            this.Tb_Temperature_SetOutsideTemp_Max.Location = new System.Drawing.Point(626, 32);
            this.Tb_Temperature_SetOutsideTemp_Max.Name = "Tb_Temperature_SetOutsideTemp_Max";
            this.Tb_Temperature_SetOutsideTemp_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetOutsideTemp_Max.TabIndex = 41;
            // 
            // Tb_Temperature_SetDHWTemp_Min
            // 
            this.Tb_Temperature_SetDHWTemp_Min.Location = new System.Drawing.Point(6, 58);
            this.Tb_Temperature_SetDHWTemp_Min.Name = "Tb_Temperature_SetDHWTemp_Min";
            this.Tb_Temperature_SetDHWTemp_Min.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDHWTemp_Min.TabIndex = 42;
            // 
            // Tb_Temperature_SetDHWTemp_Max
            // 
            this.Tb_Temperature_SetDHWTemp_Max.Location = new System.Drawing.Point(161, 58);
            this.Tb_Temperature_SetDHWTemp_Max.Name = "Tb_Temperature_SetDHWTemp_Max";
            this.Tb_Temperature_SetDHWTemp_Max.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_SetDHWTemp_Max.TabIndex = 43;
            // 
            // Cb_Temperature_OperationMode
            // 
            this.Cb_Temperature_OperationMode.Location = new System.Drawing.Point(316, 58);
            this.Cb_Temperature_OperationMode.Name = "Cb_Temperature_OperationMode";
            this.Cb_Temperature_OperationMode.Size = new System.Drawing.Size(150, 20);
            this.Cb_Temperature_OperationMode.TabIndex = 44;
            // 
            // Tb_Temperature_DecShowPlace
            // 
            this.Tb_Temperature_DecShowPlace.Location = new System.Drawing.Point(471, 58);
            this.Tb_Temperature_DecShowPlace.Name = "Tb_Temperature_DecShowPlace";
            this.Tb_Temperature_DecShowPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_DecShowPlace.TabIndex = 45;
            // 
            // Tb_Temperature_DecSetPlace
            // 
            this.Tb_Temperature_DecSetPlace.Location = new System.Drawing.Point(626, 58);
            this.Tb_Temperature_DecSetPlace.Name = "Tb_Temperature_DecSetPlace";
            this.Tb_Temperature_DecSetPlace.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_DecSetPlace.TabIndex = 46;
            // 
            // Tb_Temperature_Corr
            // 
            this.Tb_Temperature_Corr.Location = new System.Drawing.Point(6, 84);
            this.Tb_Temperature_Corr.Name = "Tb_Temperature_Corr";
            this.Tb_Temperature_Corr.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_Corr.TabIndex = 47;
            // 
            // Tb_Temperature_Step
            // 
            this.Tb_Temperature_Step.Location = new System.Drawing.Point(161, 84);
            this.Tb_Temperature_Step.Name = "Tb_Temperature_Step";
            this.Tb_Temperature_Step.Size = new System.Drawing.Size(150, 20);
            this.Tb_Temperature_Step.TabIndex = 48;
            // 
            // TbAddress
            // 
            this.TbAddress.Location = new System.Drawing.Point(172, 691);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(150, 20);
            this.TbAddress.TabIndex = 49;
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(332, 691);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(150, 20);
            this.CbNewAddress.TabIndex = 50;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.Location = new System.Drawing.Point(492, 691);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(150, 20);
            this.TbFirmwareHex.TabIndex = 51;
            // 
            // LbFirmware
            // 
            this.LbFirmware.Location = new System.Drawing.Point(652, 691);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(150, 20);
            this.LbFirmware.TabIndex = 52;
            this.LbFirmware.Text = "LbFirmware";
            this.LbFirmware.AutoSize = true;
            // 
            // Tb_CFFirmware
            // 
            this.Tb_CFFirmware.Location = new System.Drawing.Point(12, 717);
            this.Tb_CFFirmware.Name = "Tb_CFFirmware";
            this.Tb_CFFirmware.Size = new System.Drawing.Size(150, 20);
            this.Tb_CFFirmware.TabIndex = 53;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.Location = new System.Drawing.Point(172, 717);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(150, 20);
            this.TbModulHexa.TabIndex = 54;
            // 
            // LbModul
            // 
            this.LbModul.Location = new System.Drawing.Point(332, 717);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(150, 20);
            this.LbModul.TabIndex = 55;
            this.LbModul.Text = "LbModul";
            this.LbModul.AutoSize = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.timeScheduleToolStripMenuItem,
            this.webSettingsToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 56;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // timeScheduleToolStripMenuItem
            // 
            this.timeScheduleToolStripMenuItem.Name = "timeScheduleToolStripMenuItem";
            this.timeScheduleToolStripMenuItem.Text = "timeScheduleToolStripMenuItem";
            // 
            // webSettingsToolStripMenuItem
            // 
            this.webSettingsToolStripMenuItem.Name = "webSettingsToolStripMenuItem";
            this.webSettingsToolStripMenuItem.Text = "webSettingsToolStripMenuItem";
            // 
            // PnContent
            // 
            this.PnContent.AutoScroll = true;
            this.PnContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnContent.Name = "PnContent";
            this.PnContent.TabIndex = 0;
            // 
            // FormUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 749);
            this.PnContent.Controls.Add(this.tabControl1);
            this.Controls.Add(this.PnContent);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.PnContent.Controls.Add(this.CbBaudrate);
            this.PnContent.Controls.Add(this.Panel_PushButton);
            this.PnContent.Controls.Add(this.PanelLatchPUSH);
            this.PnContent.Controls.Add(this.GbKnobSettings);
            this.PnContent.Controls.Add(this.Gb_Digital_Digitalinputs);
            this.PnContent.Controls.Add(this.Gbox_Digital);
            this.PnContent.Controls.Add(this.GboxRTC);
            this.PnContent.Controls.Add(this.Gbox_TPO);
            this.PnContent.Controls.Add(this.GbHumidity);
            this.PnContent.Controls.Add(this.GboxRH);
            this.PnContent.Controls.Add(this.Panel_DO1);
            this.PnContent.Controls.Add(this.PanelDO1);
            this.PnContent.Controls.Add(this.Gb_Digital_DigitalOutputs);
            this.PnContent.Controls.Add(this.Panel_DO2);
            this.PnContent.Controls.Add(this.PanelDO2);
            this.PnContent.Controls.Add(this.PanelLatchDI1);
            this.PnContent.Controls.Add(this.PanelLatchDI2);
            this.PnContent.Controls.Add(this.Panel_DI1);
            this.PnContent.Controls.Add(this.Panel_DI2);
            this.PnContent.Controls.Add(this.Panel_DO3);
            this.PnContent.Controls.Add(this.Panel_CFFirmware);
            this.PnContent.Controls.Add(this.Panel_Address);
            this.PnContent.Controls.Add(this.Panel_NewAddress);
            this.PnContent.Controls.Add(this.Panel_Baudrate);
            this.PnContent.Controls.Add(this.LbDI1Count);
            this.PnContent.Controls.Add(this.LbDI2Count);
            this.PnContent.Controls.Add(this.LbPushCount);
            this.PnContent.Controls.Add(this.LbBaudrate);
            this.PnContent.Controls.Add(this.GbInitialization);
            this.PnContent.Controls.Add(this.PbMinSize);
            this.PnContent.Controls.Add(this.PbMaxSize);
            this.PnContent.Controls.Add(this.TbAddress);
            this.PnContent.Controls.Add(this.CbNewAddress);
            this.PnContent.Controls.Add(this.TbFirmwareHex);
            this.PnContent.Controls.Add(this.LbFirmware);
            this.PnContent.Controls.Add(this.Tb_CFFirmware);
            this.PnContent.Controls.Add(this.TbModulHexa);
            this.PnContent.Controls.Add(this.LbModul);
            this.Name = "FormUI";
            this.Text = "FormUI";
            this.Load += new System.EventHandler(this.FormUI_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormUI_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.TpTemperature.ResumeLayout(false);
            this.TpTemperature.PerformLayout();
            this.PnContent.ResumeLayout(false);
            this.PnContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.Panel Panel_PushButton;
        private System.Windows.Forms.Panel PanelLatchPUSH;
        private System.Windows.Forms.GroupBox GbKnobSettings;
        private System.Windows.Forms.GroupBox Gb_Digital_Digitalinputs;
        private System.Windows.Forms.GroupBox Gbox_Digital;
        private System.Windows.Forms.GroupBox GboxRTC;
        private System.Windows.Forms.GroupBox Gbox_TPO;
        private System.Windows.Forms.ToolStripMenuItem timeScheduleToolStripMenuItem;
        private System.Windows.Forms.GroupBox GbHumidity;
        private System.Windows.Forms.GroupBox GboxRH;
        private System.Windows.Forms.Panel Panel_DO1;
        private System.Windows.Forms.Panel PanelDO1;
        private System.Windows.Forms.GroupBox Gb_Digital_DigitalOutputs;
        private System.Windows.Forms.Panel Panel_DO2;
        private System.Windows.Forms.Panel PanelDO2;
        private System.Windows.Forms.Panel PanelLatchDI1;
        private System.Windows.Forms.Panel PanelLatchDI2;
        private System.Windows.Forms.Panel Panel_DI1;
        private System.Windows.Forms.Panel Panel_DI2;
        private System.Windows.Forms.Panel Panel_DO3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage TpTemperature;
        private System.Windows.Forms.Panel Panel_CFFirmware;
        private System.Windows.Forms.Panel Panel_Address;
        private System.Windows.Forms.Panel Panel_NewAddress;
        private System.Windows.Forms.Panel Panel_Baudrate;
        private System.Windows.Forms.Label LbDI1Count;
        private System.Windows.Forms.Label LbDI2Count;
        private System.Windows.Forms.Label LbPushCount;
        private System.Windows.Forms.Label LbBaudrate;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDayTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetNightTemp;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.TextBox Tb_Temperature_SetHeatingCurve;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTemp_Min;
        private System.Windows.Forms.TextBox Tb_Temperature_SetTemp_Max;
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp_Min;
        private System.Windows.Forms.TextBox Tb_Temperature_SetOutsideTemp_Max;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp_Min;
        private System.Windows.Forms.TextBox Tb_Temperature_SetDHWTemp_Max;
        private System.Windows.Forms.ComboBox Cb_Temperature_OperationMode;
        private System.Windows.Forms.TextBox Tb_Temperature_DecShowPlace;
        private System.Windows.Forms.TextBox Tb_Temperature_DecSetPlace;
        private System.Windows.Forms.TextBox Tb_Temperature_Corr;
        private System.Windows.Forms.TextBox Tb_Temperature_Step;
        private System.Windows.Forms.TextBox TbAddress;
        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.ToolStripMenuItem webSettingsToolStripMenuItem;
        private System.Windows.Forms.TextBox TbFirmwareHex;
        private System.Windows.Forms.Label LbFirmware;
        private System.Windows.Forms.TextBox Tb_CFFirmware;
        private System.Windows.Forms.TextBox TbModulHexa;
        private System.Windows.Forms.Label LbModul;
        private System.Windows.Forms.Panel PnContent;
        private System.Windows.Forms.MenuStrip menuStrip1;
    }
}
