namespace Caldelio
{
    partial class FormUS100
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.TbWholePositionTime = new System.Windows.Forms.TextBox();
            this.TbBlindSwitchShortTime = new System.Windows.Forms.TextBox();
            this.TbBlindRotationTime = new System.Windows.Forms.TextBox();
            this.TbBlindMoveShortTime = new System.Windows.Forms.TextBox();
            this.TbBlindWaitingTime = new System.Windows.Forms.TextBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.Tb_Outside_Temp = new System.Windows.Forms.TextBox();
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
            this.CbQuickEditMode = new System.Windows.Forms.ComboBox();
            this.TbShowTime = new System.Windows.Forms.TextBox();
            this.TbLongPushTime = new System.Windows.Forms.TextBox();
            this.TbSuperLongPushTime = new System.Windows.Forms.TextBox();
            this.TbPband = new System.Windows.Forms.TextBox();
            this.TbIconst = new System.Windows.Forms.TextBox();
            this.TbTimeSchedStep = new System.Windows.Forms.TextBox();
            this.TbEditReturnTime = new System.Windows.Forms.TextBox();
            this.TbTempStep = new System.Windows.Forms.TextBox();
            this.TbTempSensCorr = new System.Windows.Forms.TextBox();
            this.TbChangeOverPeriod = new System.Windows.Forms.TextBox();
            this.TbOutTempSensCorr = new System.Windows.Forms.TextBox();
            this.TbSetTempCorrection = new System.Windows.Forms.TextBox();
            this.TbSetDayHeatingTemp = new System.Windows.Forms.TextBox();
            this.TbSetNightHeatingTemp = new System.Windows.Forms.TextBox();
            this.CbSynchronizeDay = new System.Windows.Forms.ComboBox();
            this.TbSynchronizeHour = new System.Windows.Forms.TextBox();
            this.TbSynchronizeMonth = new System.Windows.Forms.TextBox();
            this.TbSynchronizeDaynumber = new System.Windows.Forms.TextBox();
            this.TbSynchronizeYear = new System.Windows.Forms.TextBox();
            this.BtSynchronize = new System.Windows.Forms.Button();
            this.ChbSynchronizePCTime = new System.Windows.Forms.CheckBox();
            this.TbSynchronizeMinute = new System.Windows.Forms.TextBox();
            this.TbSynchronizeSeconds = new System.Windows.Forms.TextBox();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            this.SuspendLayout();
            // 
            // TbWholePositionTime
            // 
            this.TbWholePositionTime.Location = new System.Drawing.Point(12, 38);
            this.TbWholePositionTime.Name = "TbWholePositionTime";
            this.TbWholePositionTime.Size = new System.Drawing.Size(150, 20);
            this.TbWholePositionTime.TabIndex = 0;
            this.TbWholePositionTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbWholePositionTime_KeyDown);
            this.TbWholePositionTime.Leave += new System.EventHandler(this.TbWholePositionTime_Leave);
            // 
            // TbBlindSwitchShortTime
            // 
            this.TbBlindSwitchShortTime.Location = new System.Drawing.Point(172, 38);
            this.TbBlindSwitchShortTime.Name = "TbBlindSwitchShortTime";
            this.TbBlindSwitchShortTime.Size = new System.Drawing.Size(150, 20);
            this.TbBlindSwitchShortTime.TabIndex = 1;
            this.TbBlindSwitchShortTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbBlindSwitchShortTime_KeyDown);
            this.TbBlindSwitchShortTime.Leave += new System.EventHandler(this.TbBlindSwitchShortTime_Leave);
            // 
            // TbBlindRotationTime
            // 
            this.TbBlindRotationTime.Location = new System.Drawing.Point(332, 38);
            this.TbBlindRotationTime.Name = "TbBlindRotationTime";
            this.TbBlindRotationTime.Size = new System.Drawing.Size(150, 20);
            this.TbBlindRotationTime.TabIndex = 2;
            this.TbBlindRotationTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbBlindRotationTime_KeyDown);
            this.TbBlindRotationTime.Leave += new System.EventHandler(this.TbBlindRotationTime_Leave);
            // 
            // TbBlindMoveShortTime
            // 
            this.TbBlindMoveShortTime.Location = new System.Drawing.Point(492, 38);
            this.TbBlindMoveShortTime.Name = "TbBlindMoveShortTime";
            this.TbBlindMoveShortTime.Size = new System.Drawing.Size(150, 20);
            this.TbBlindMoveShortTime.TabIndex = 3;
            this.TbBlindMoveShortTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbBlindMoveShortTime_KeyDown);
            this.TbBlindMoveShortTime.Leave += new System.EventHandler(this.TbBlindMoveShortTime_Leave);
            // 
            // TbBlindWaitingTime
            // 
            this.TbBlindWaitingTime.Location = new System.Drawing.Point(652, 38);
            this.TbBlindWaitingTime.Name = "TbBlindWaitingTime";
            this.TbBlindWaitingTime.Size = new System.Drawing.Size(150, 20);
            this.TbBlindWaitingTime.TabIndex = 4;
            this.TbBlindWaitingTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbBlindWaitingTime_KeyDown);
            this.TbBlindWaitingTime.Leave += new System.EventHandler(this.TbBlindWaitingTime_Leave);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Location = new System.Drawing.Point(12, 64);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(150, 20);
            this.PbMaxSize.TabIndex = 5;
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // PbMinSize
            // 
            this.PbMinSize.Location = new System.Drawing.Point(172, 64);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(150, 20);
            this.PbMinSize.TabIndex = 6;
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // GbInitialization
            // 
            this.GbInitialization.Location = new System.Drawing.Point(332, 64);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(150, 80);
            this.GbInitialization.TabIndex = 7;
            this.GbInitialization.Text = "GbInitialization";
            // 
            // Tb_Outside_Temp
            // 
            this.Tb_Outside_Temp.Location = new System.Drawing.Point(492, 64);
            this.Tb_Outside_Temp.Name = "Tb_Outside_Temp";
            this.Tb_Outside_Temp.Size = new System.Drawing.Size(150, 20);
            this.Tb_Outside_Temp.TabIndex = 8;
            this.Tb_Outside_Temp.Enter += new System.EventHandler(this.Tb_Outside_Temp_Enter);
            this.Tb_Outside_Temp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tb_Outside_Temp_KeyDown);
            this.Tb_Outside_Temp.Leave += new System.EventHandler(this.Tb_Outside_Temp_Leave);
            // 
            // Chb_PresenceMode_Allowed_Comfort
            // 
            this.Chb_PresenceMode_Allowed_Comfort.Location = new System.Drawing.Point(652, 64);
            this.Chb_PresenceMode_Allowed_Comfort.Name = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Comfort.TabIndex = 9;
            this.Chb_PresenceMode_Allowed_Comfort.Text = "Chb_PresenceMode_Allowed_Comfort";
            this.Chb_PresenceMode_Allowed_Comfort.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Comfort_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Precomfort
            // 
            this.Chb_PresenceMode_Allowed_Precomfort.Location = new System.Drawing.Point(12, 150);
            this.Chb_PresenceMode_Allowed_Precomfort.Name = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Precomfort.TabIndex = 10;
            this.Chb_PresenceMode_Allowed_Precomfort.Text = "Chb_PresenceMode_Allowed_Precomfort";
            this.Chb_PresenceMode_Allowed_Precomfort.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Precomfort_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Economy
            // 
            this.Chb_PresenceMode_Allowed_Economy.Location = new System.Drawing.Point(172, 150);
            this.Chb_PresenceMode_Allowed_Economy.Name = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Economy.TabIndex = 11;
            this.Chb_PresenceMode_Allowed_Economy.Text = "Chb_PresenceMode_Allowed_Economy";
            this.Chb_PresenceMode_Allowed_Economy.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Economy_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Day
            // 
            this.Chb_PresenceMode_Allowed_Day.Location = new System.Drawing.Point(332, 150);
            this.Chb_PresenceMode_Allowed_Day.Name = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Day.TabIndex = 12;
            this.Chb_PresenceMode_Allowed_Day.Text = "Chb_PresenceMode_Allowed_Day";
            this.Chb_PresenceMode_Allowed_Day.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Day_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Night
            // 
            this.Chb_PresenceMode_Allowed_Night.Location = new System.Drawing.Point(492, 150);
            this.Chb_PresenceMode_Allowed_Night.Name = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Night.TabIndex = 13;
            this.Chb_PresenceMode_Allowed_Night.Text = "Chb_PresenceMode_Allowed_Night";
            this.Chb_PresenceMode_Allowed_Night.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Night_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Depression
            // 
            this.Chb_PresenceMode_Allowed_Depression.Location = new System.Drawing.Point(652, 150);
            this.Chb_PresenceMode_Allowed_Depression.Name = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Depression.TabIndex = 14;
            this.Chb_PresenceMode_Allowed_Depression.Text = "Chb_PresenceMode_Allowed_Depression";
            this.Chb_PresenceMode_Allowed_Depression.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Depression_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Auto
            // 
            this.Chb_PresenceMode_Allowed_Auto.Location = new System.Drawing.Point(12, 176);
            this.Chb_PresenceMode_Allowed_Auto.Name = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Auto.TabIndex = 15;
            this.Chb_PresenceMode_Allowed_Auto.Text = "Chb_PresenceMode_Allowed_Auto";
            this.Chb_PresenceMode_Allowed_Auto.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Auto_CheckedChanged);
            // 
            // Chb_PresenceMode_Allowed_Party
            // 
            this.Chb_PresenceMode_Allowed_Party.Location = new System.Drawing.Point(172, 176);
            this.Chb_PresenceMode_Allowed_Party.Name = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.Size = new System.Drawing.Size(150, 20);
            this.Chb_PresenceMode_Allowed_Party.TabIndex = 16;
            this.Chb_PresenceMode_Allowed_Party.Text = "Chb_PresenceMode_Allowed_Party";
            this.Chb_PresenceMode_Allowed_Party.CheckedChanged += new System.EventHandler(this.Chb_PresenceMode_Allowed_Party_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Comfort
            // 
            this.Rb_PresenceMode_SET_Comfort.Location = new System.Drawing.Point(332, 176);
            this.Rb_PresenceMode_SET_Comfort.Name = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Comfort.TabIndex = 17;
            this.Rb_PresenceMode_SET_Comfort.Text = "Rb_PresenceMode_SET_Comfort";
            this.Rb_PresenceMode_SET_Comfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Comfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Precomfort
            // 
            this.Rb_PresenceMode_SET_Precomfort.Location = new System.Drawing.Point(492, 176);
            this.Rb_PresenceMode_SET_Precomfort.Name = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Precomfort.TabIndex = 18;
            this.Rb_PresenceMode_SET_Precomfort.Text = "Rb_PresenceMode_SET_Precomfort";
            this.Rb_PresenceMode_SET_Precomfort.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Precomfort_CheckedChanged);
            // 
            // Rb_PresenceMode_SET_Economy
            // 
            this.Rb_PresenceMode_SET_Economy.Location = new System.Drawing.Point(652, 176);
            this.Rb_PresenceMode_SET_Economy.Name = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.Size = new System.Drawing.Size(150, 20);
            this.Rb_PresenceMode_SET_Economy.TabIndex = 19;
            this.Rb_PresenceMode_SET_Economy.Text = "Rb_PresenceMode_SET_Economy";
            this.Rb_PresenceMode_SET_Economy.CheckedChanged += new System.EventHandler(this.Rb_PresenceMode_SET_Economy_CheckedChanged);
            // 
            // CbQuickEditMode
            // 
            this.CbQuickEditMode.Items.AddRange(new object[] {
            "None",
            "Presence"});
            this.CbQuickEditMode.Location = new System.Drawing.Point(12, 202);
            this.CbQuickEditMode.Name = "CbQuickEditMode";
            this.CbQuickEditMode.Size = new System.Drawing.Size(150, 20);
            this.CbQuickEditMode.TabIndex = 20;
            this.CbQuickEditMode.SelectedIndexChanged += new System.EventHandler(this.CbQuickEditMode_SelectedIndexChanged);
            // 
            // TbShowTime
            // 
            this.TbShowTime.Location = new System.Drawing.Point(172, 202);
            this.TbShowTime.Name = "TbShowTime";
            this.TbShowTime.Size = new System.Drawing.Size(150, 20);
            this.TbShowTime.TabIndex = 21;
            this.TbShowTime.Enter += new System.EventHandler(this.TbShowTime_Enter);
            this.TbShowTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbShowTime_KeyDown);
            this.TbShowTime.Leave += new System.EventHandler(this.TbShowTime_Leave);
            // 
            // TbLongPushTime
            // 
            this.TbLongPushTime.Location = new System.Drawing.Point(332, 202);
            this.TbLongPushTime.Name = "TbLongPushTime";
            this.TbLongPushTime.Size = new System.Drawing.Size(150, 20);
            this.TbLongPushTime.TabIndex = 22;
            this.TbLongPushTime.Enter += new System.EventHandler(this.TbLongPushTime_Enter);
            this.TbLongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbLongPushTime_KeyDown);
            this.TbLongPushTime.Leave += new System.EventHandler(this.TbLongPushTime_Leave);
            // 
            // TbSuperLongPushTime
            // 
            this.TbSuperLongPushTime.Location = new System.Drawing.Point(492, 202);
            this.TbSuperLongPushTime.Name = "TbSuperLongPushTime";
            this.TbSuperLongPushTime.Size = new System.Drawing.Size(150, 20);
            this.TbSuperLongPushTime.TabIndex = 23;
            this.TbSuperLongPushTime.Enter += new System.EventHandler(this.TbSuperLongPushTime_Enter);
            this.TbSuperLongPushTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSuperLongPushTime_KeyDown);
            this.TbSuperLongPushTime.Leave += new System.EventHandler(this.TbSuperLongPushTime_Leave);
            // 
            // TbPband
            // 
            this.TbPband.Location = new System.Drawing.Point(652, 202);
            this.TbPband.Name = "TbPband";
            this.TbPband.Size = new System.Drawing.Size(150, 20);
            this.TbPband.TabIndex = 24;
            this.TbPband.Enter += new System.EventHandler(this.TbPband_Enter);
            this.TbPband.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbPband_KeyDown);
            this.TbPband.Leave += new System.EventHandler(this.TbPband_Leave);
            // 
            // TbIconst
            // 
            this.TbIconst.Location = new System.Drawing.Point(12, 228);
            this.TbIconst.Name = "TbIconst";
            this.TbIconst.Size = new System.Drawing.Size(150, 20);
            this.TbIconst.TabIndex = 25;
            this.TbIconst.Enter += new System.EventHandler(this.TbIconst_Enter);
            this.TbIconst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbIconst_KeyDown);
            this.TbIconst.Leave += new System.EventHandler(this.TbIconst_Leave);
            // 
            // TbTimeSchedStep
            // 
            this.TbTimeSchedStep.Location = new System.Drawing.Point(172, 228);
            this.TbTimeSchedStep.Name = "TbTimeSchedStep";
            this.TbTimeSchedStep.Size = new System.Drawing.Size(150, 20);
            this.TbTimeSchedStep.TabIndex = 26;
            this.TbTimeSchedStep.Enter += new System.EventHandler(this.TbTimeSchedStep_Enter);
            this.TbTimeSchedStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTimeSchedStep_KeyDown);
            this.TbTimeSchedStep.Leave += new System.EventHandler(this.TbTimeSchedStep_Leave);
            // 
            // TbEditReturnTime
            // 
            this.TbEditReturnTime.Location = new System.Drawing.Point(332, 228);
            this.TbEditReturnTime.Name = "TbEditReturnTime";
            this.TbEditReturnTime.Size = new System.Drawing.Size(150, 20);
            this.TbEditReturnTime.TabIndex = 27;
            this.TbEditReturnTime.Enter += new System.EventHandler(this.TbEditReturnTime_Enter);
            this.TbEditReturnTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbEditReturnTime_KeyDown);
            this.TbEditReturnTime.Leave += new System.EventHandler(this.TbEditReturnTime_Leave);
            // 
            // TbTempStep
            // 
            this.TbTempStep.Location = new System.Drawing.Point(492, 228);
            this.TbTempStep.Name = "TbTempStep";
            this.TbTempStep.Size = new System.Drawing.Size(150, 20);
            this.TbTempStep.TabIndex = 28;
            this.TbTempStep.Enter += new System.EventHandler(this.TbTempStep_Enter);
            this.TbTempStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTempStep_KeyDown);
            this.TbTempStep.Leave += new System.EventHandler(this.TbTempStep_Leave);
            // 
            // TbTempSensCorr
            // 
            this.TbTempSensCorr.Location = new System.Drawing.Point(652, 228);
            this.TbTempSensCorr.Name = "TbTempSensCorr";
            this.TbTempSensCorr.Size = new System.Drawing.Size(150, 20);
            this.TbTempSensCorr.TabIndex = 29;
            this.TbTempSensCorr.Enter += new System.EventHandler(this.TbTempSensCorr_Enter);
            this.TbTempSensCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbTempSensCorr_KeyDown);
            this.TbTempSensCorr.Leave += new System.EventHandler(this.TbTempSensCorr_Leave);
            // 
            // TbChangeOverPeriod
            // 
            this.TbChangeOverPeriod.Location = new System.Drawing.Point(12, 254);
            this.TbChangeOverPeriod.Name = "TbChangeOverPeriod";
            this.TbChangeOverPeriod.Size = new System.Drawing.Size(150, 20);
            this.TbChangeOverPeriod.TabIndex = 30;
            this.TbChangeOverPeriod.Enter += new System.EventHandler(this.TbChangeOverPeriod_Enter);
            this.TbChangeOverPeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbChangeOverPeriod_KeyDown);
            this.TbChangeOverPeriod.Leave += new System.EventHandler(this.TbChangeOverPeriod_Leave);
            // 
            // TbOutTempSensCorr
            // 
            this.TbOutTempSensCorr.Location = new System.Drawing.Point(172, 254);
            this.TbOutTempSensCorr.Name = "TbOutTempSensCorr";
            this.TbOutTempSensCorr.Size = new System.Drawing.Size(150, 20);
            this.TbOutTempSensCorr.TabIndex = 31;
            this.TbOutTempSensCorr.Enter += new System.EventHandler(this.TbOutTempSensCorr_Enter);
            this.TbOutTempSensCorr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbOutTempSensCorr_KeyDown);
            this.TbOutTempSensCorr.Leave += new System.EventHandler(this.TbOutTempSensCorr_Leave);
            // 
            // TbSetTempCorrection
            // 
            this.TbSetTempCorrection.Location = new System.Drawing.Point(332, 254);
            this.TbSetTempCorrection.Name = "TbSetTempCorrection";
            this.TbSetTempCorrection.Size = new System.Drawing.Size(150, 20);
            this.TbSetTempCorrection.TabIndex = 32;
            this.TbSetTempCorrection.Enter += new System.EventHandler(this.TbSetTempCorrection_Enter);
            this.TbSetTempCorrection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetTempCorrection_KeyDown);
            this.TbSetTempCorrection.Leave += new System.EventHandler(this.TbSetTempCorrection_Leave);
            // 
            // TbSetDayHeatingTemp
            // 
            this.TbSetDayHeatingTemp.Location = new System.Drawing.Point(492, 254);
            this.TbSetDayHeatingTemp.Name = "TbSetDayHeatingTemp";
            this.TbSetDayHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.TbSetDayHeatingTemp.TabIndex = 33;
            this.TbSetDayHeatingTemp.Enter += new System.EventHandler(this.TbSetDayHeatingTemp_Enter);
            this.TbSetDayHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetDayHeatingTemp_KeyDown);
            this.TbSetDayHeatingTemp.Leave += new System.EventHandler(this.TbSetDayHeatingTemp_Leave);
            // 
            // TbSetNightHeatingTemp
            // 
            this.TbSetNightHeatingTemp.Location = new System.Drawing.Point(652, 254);
            this.TbSetNightHeatingTemp.Name = "TbSetNightHeatingTemp";
            this.TbSetNightHeatingTemp.Size = new System.Drawing.Size(150, 20);
            this.TbSetNightHeatingTemp.TabIndex = 34;
            this.TbSetNightHeatingTemp.Enter += new System.EventHandler(this.TbSetNightHeatingTemp_Enter);
            this.TbSetNightHeatingTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbSetNightHeatingTemp_KeyDown);
            // 
            // CbSynchronizeDay
            // 
            this.CbSynchronizeDay.Location = new System.Drawing.Point(12, 280);
            this.CbSynchronizeDay.Name = "CbSynchronizeDay";
            this.CbSynchronizeDay.Size = new System.Drawing.Size(150, 20);
            this.CbSynchronizeDay.TabIndex = 35;
            // 
            // TbSynchronizeHour
            // 
            this.TbSynchronizeHour.Location = new System.Drawing.Point(172, 280);
            this.TbSynchronizeHour.Name = "TbSynchronizeHour";
            this.TbSynchronizeHour.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeHour.TabIndex = 36;
            // 
            // TbSynchronizeMonth
            // 
            this.TbSynchronizeMonth.Location = new System.Drawing.Point(332, 280);
            this.TbSynchronizeMonth.Name = "TbSynchronizeMonth";
            this.TbSynchronizeMonth.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMonth.TabIndex = 37;
            // 
            // TbSynchronizeDaynumber
            // 
            this.TbSynchronizeDaynumber.Location = new System.Drawing.Point(492, 280);
            this.TbSynchronizeDaynumber.Name = "TbSynchronizeDaynumber";
            this.TbSynchronizeDaynumber.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeDaynumber.TabIndex = 38;
            // 
            // TbSynchronizeYear
            // 
            this.TbSynchronizeYear.Location = new System.Drawing.Point(652, 280);
            this.TbSynchronizeYear.Name = "TbSynchronizeYear";
            this.TbSynchronizeYear.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeYear.TabIndex = 39;
            // 
            // BtSynchronize
            // 
            this.BtSynchronize.Location = new System.Drawing.Point(12, 306);
            this.BtSynchronize.Name = "BtSynchronize";
            this.BtSynchronize.Size = new System.Drawing.Size(150, 20);
            this.BtSynchronize.TabIndex = 40;
            this.BtSynchronize.Text = "BtSynchronize";
            this.BtSynchronize.Click += new System.EventHandler(this.BtSynchronize_Click);
            // 
            // ChbSynchronizePCTime
            // 
            this.ChbSynchronizePCTime.Location = new System.Drawing.Point(172, 306);
            this.ChbSynchronizePCTime.Name = "ChbSynchronizePCTime";
            this.ChbSynchronizePCTime.Size = new System.Drawing.Size(150, 20);
            this.ChbSynchronizePCTime.TabIndex = 41;
            this.ChbSynchronizePCTime.Text = "ChbSynchronizePCTime";
            // 
            // TbSynchronizeMinute
            // 
            this.TbSynchronizeMinute.Location = new System.Drawing.Point(332, 306);
            this.TbSynchronizeMinute.Name = "TbSynchronizeMinute";
            this.TbSynchronizeMinute.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeMinute.TabIndex = 42;
            // 
            // TbSynchronizeSeconds
            // 
            this.TbSynchronizeSeconds.Location = new System.Drawing.Point(492, 306);
            this.TbSynchronizeSeconds.Name = "TbSynchronizeSeconds";
            this.TbSynchronizeSeconds.Size = new System.Drawing.Size(150, 20);
            this.TbSynchronizeSeconds.TabIndex = 43;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 44;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mainToolStripMenuItem
            // 
            this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.writeAllToEepromToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            this.mainToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom";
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
            this.graphToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.graphToolStripMenuItem.Text = "Chart";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // ReadingTimer
            // 
            // 
            // FormUS100
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 344);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Controls.Add(this.TbWholePositionTime);
            this.Controls.Add(this.TbBlindSwitchShortTime);
            this.Controls.Add(this.TbBlindRotationTime);
            this.Controls.Add(this.TbBlindMoveShortTime);
            this.Controls.Add(this.TbBlindWaitingTime);
            this.Controls.Add(this.PbMaxSize);
            this.Controls.Add(this.PbMinSize);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.Tb_Outside_Temp);
            this.Controls.Add(this.Chb_PresenceMode_Allowed_Comfort);
            this.Controls.Add(this.Chb_PresenceMode_Allowed_Precomfort);
            this.Controls.Add(this.Chb_PresenceMode_Allowed_Economy);
            this.Controls.Add(this.Chb_PresenceMode_Allowed_Day);
            this.Controls.Add(this.Chb_PresenceMode_Allowed_Night);
            this.Controls.Add(this.Chb_PresenceMode_Allowed_Depression);
            this.Controls.Add(this.Chb_PresenceMode_Allowed_Auto);
            this.Controls.Add(this.Chb_PresenceMode_Allowed_Party);
            this.Controls.Add(this.Rb_PresenceMode_SET_Comfort);
            this.Controls.Add(this.Rb_PresenceMode_SET_Precomfort);
            this.Controls.Add(this.Rb_PresenceMode_SET_Economy);
            this.Controls.Add(this.CbQuickEditMode);
            this.Controls.Add(this.TbShowTime);
            this.Controls.Add(this.TbLongPushTime);
            this.Controls.Add(this.TbSuperLongPushTime);
            this.Controls.Add(this.TbPband);
            this.Controls.Add(this.TbIconst);
            this.Controls.Add(this.TbTimeSchedStep);
            this.Controls.Add(this.TbEditReturnTime);
            this.Controls.Add(this.TbTempStep);
            this.Controls.Add(this.TbTempSensCorr);
            this.Controls.Add(this.TbChangeOverPeriod);
            this.Controls.Add(this.TbOutTempSensCorr);
            this.Controls.Add(this.TbSetTempCorrection);
            this.Controls.Add(this.TbSetDayHeatingTemp);
            this.Controls.Add(this.TbSetNightHeatingTemp);
            this.Controls.Add(this.CbSynchronizeDay);
            this.Controls.Add(this.TbSynchronizeHour);
            this.Controls.Add(this.TbSynchronizeMonth);
            this.Controls.Add(this.TbSynchronizeDaynumber);
            this.Controls.Add(this.TbSynchronizeYear);
            this.Controls.Add(this.BtSynchronize);
            this.Controls.Add(this.ChbSynchronizePCTime);
            this.Controls.Add(this.TbSynchronizeMinute);
            this.Controls.Add(this.TbSynchronizeSeconds);
            this.Name = "FormUS100";
            this.Text = "FormUS100";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUS100_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox TbWholePositionTime;
        private System.Windows.Forms.TextBox TbBlindSwitchShortTime;
        private System.Windows.Forms.TextBox TbBlindRotationTime;
        private System.Windows.Forms.TextBox TbBlindMoveShortTime;
        private System.Windows.Forms.TextBox TbBlindWaitingTime;
        private System.Windows.Forms.PictureBox PbMaxSize;
        private System.Windows.Forms.PictureBox PbMinSize;
        private System.Windows.Forms.GroupBox GbInitialization;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.TextBox Tb_Outside_Temp;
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
        private System.Windows.Forms.ComboBox CbQuickEditMode;
        private System.Windows.Forms.TextBox TbShowTime;
        private System.Windows.Forms.TextBox TbLongPushTime;
        private System.Windows.Forms.TextBox TbSuperLongPushTime;
        private System.Windows.Forms.TextBox TbPband;
        private System.Windows.Forms.TextBox TbIconst;
        private System.Windows.Forms.TextBox TbTimeSchedStep;
        private System.Windows.Forms.TextBox TbEditReturnTime;
        private System.Windows.Forms.TextBox TbTempStep;
        private System.Windows.Forms.TextBox TbTempSensCorr;
        private System.Windows.Forms.TextBox TbChangeOverPeriod;
        private System.Windows.Forms.TextBox TbOutTempSensCorr;
        private System.Windows.Forms.TextBox TbSetTempCorrection;
        private System.Windows.Forms.TextBox TbSetDayHeatingTemp;
        private System.Windows.Forms.TextBox TbSetNightHeatingTemp;
        private System.Windows.Forms.ComboBox CbSynchronizeDay;
        private System.Windows.Forms.TextBox TbSynchronizeHour;
        private System.Windows.Forms.TextBox TbSynchronizeMonth;
        private System.Windows.Forms.TextBox TbSynchronizeDaynumber;
        private System.Windows.Forms.TextBox TbSynchronizeYear;
        private System.Windows.Forms.Button BtSynchronize;
        private System.Windows.Forms.CheckBox ChbSynchronizePCTime;
        private System.Windows.Forms.TextBox TbSynchronizeMinute;
        private System.Windows.Forms.TextBox TbSynchronizeSeconds;
        private System.Windows.Forms.ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
    }
}
